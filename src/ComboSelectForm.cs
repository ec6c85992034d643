/*
 * Shows the system options in a tabbed dialog of check boxes, text boxes and combo boxes. It fills
 * them from the shared SysOptions object and from two INI entries. The constructor only builds and
 * skins the controls. The Load handler translates captions, binds the table lists, opens the INI
 * file and then runs LoadSettings, which copies each stored value into its control. That order
 * matters because LoadSettings depends on both tableNames and iniConfig. The buttons and the Enter
 * key hand off to SaveOptions or the parameterless ApplySettings, and one handler closes the form
 * without calling either.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Weighbridge;
using Weighing;

public sealed partial class ComboSelectForm : Form
{
	/// <summary>
	/// Null until OnFormLoad creates it. LoadSettings reads through it, so calling LoadSettings
	/// before the Load event would throw NullReferenceException on the first INI read.
	/// </summary>
	private IniFile iniConfig;

	/// <summary>
	/// Only its key order is used in this file: LoadSettings turns Keys into a list and uses a
	/// table name's position as a combo index. If it is still null when LoadSettings runs, the
	/// blacklist lookup throws NullReferenceException.
	/// </summary>
	private Dictionary<string, string> tableNames;

	/// <summary>
	/// Holds whatever OptionsHelper.Options returned when the form was constructed. LoadSettings
	/// reads every option value through this reference, not through OptionsHelper again.
	/// </summary>
	private readonly SysOptions options = OptionsHelper.Options;

	private IContainer components = null;

	/// <summary>
	/// Paired with matchLastRecordBox: the check holds IsMatchingLastRecord and the box shows
	/// MatchingLastRecordTime. Many check-and-box pairs below follow the same pattern, and
	/// LoadSettings sets each half independently.
	/// </summary>
	private CheckBox matchLastRecordCheck;

	private TextBox matchLastRecordBox;

	private Button okButton;

	private Panel buttonPanel;

	private Button cancelButton;

	private TableLayoutPanel buttonLayout;

	private Button applyButton;

	private TabControl settingsTabs;

	private TabPage generalTab;

	private TableLayoutPanel generalLayout;

	private CheckBox writePriberaLogCheck;

	/// <summary>
	/// Its state comes from the INI file rather than from options, so it is the one check box here
	/// that SysOptions does not drive.
	/// </summary>
	private CheckBox startupCheck;

	private CheckBox getCarNumAfterStableCheck;

	private CheckBox writeComLogCheck;

	private CheckBox readCardOnSignalCheck;

	private CheckBox dayLogCheck;

	private CheckBox selectPrinterCheck;

	private CheckBox printFirstWeighingCheck;

	private CheckBox deleteTempCardCheck;

	private CheckBox platformWeighingCheck;

	private CheckBox entranceGuardCheck;

	private CheckBox carPlanOnlyCheck;

	private TableLayoutPanel standardMergeLayout;

	private CheckBox loadingAreaCheck;

	private TextBox loadingAreaBox;

	private TableLayoutPanel tareRangeLayout;

	private CheckBox firstWeightTareCheck;

	private TextBox tareRangeBox;

	private CheckBox orificeLoadingCheck;

	private CheckBox donotUpdateLoadingCheck;

	private TableLayoutPanel loadingLayout;

	private TabPage weighingTab;

	private TabPage displayTab;

	private TableLayoutPanel displayLayout;

	private CheckBox infraRedCheck;

	private CheckBox ignoreIrCheck;

	private CheckBox equipmentAlarmCheck;

	private CheckBox openGateSignalCheck;

	private CheckBox exceptionVoiceCheck;

	private CheckBox exceptionLedCheck;

	private TabPage printTab;

	private TableLayoutPanel printLayout;

	private CheckBox standardMergeCheck;

	private CheckBox standardMergeWpcCheck;

	private CheckBox printReportTypeCheck;

	private CheckBox saveInTonsCheck;

	private CheckBox printDefaultCheck;

	private TableLayoutPanel deductLayout;

	private CheckBox serialPrefixCheck;

	private TextBox serialPrefixBox;

	private TableLayoutPanel timeoutLayout;

	private CheckBox printCopiesCheck;

	private TextBox printCopiesBox;

	private TableLayoutPanel monitorLayout;

	private CheckBox delayPrintCheck;

	private TextBox delayPrintBox;

	private TableLayoutPanel delayLayout;

	private TabPage settingsTab;

	private TableLayoutPanel settingsLayout;

	private TableLayoutPanel comboLayout;

	private Label lockImageLabel;

	/// <summary>
	/// Its SelectedIndex carries LockImageIndex shifted down by one, so the item order in the list
	/// decides which stored number maps to which image.
	/// </summary>
	private ComboBox lockImageCombo;

	private TableLayoutPanel lockLayout;

	private Label telephoneLabel;

	/// <summary>
	/// Public, unlike most controls here, so code holding a reference to the form can read or set
	/// the title text directly. LoadSettings fills it from options.MainFormTitle.
	/// </summary>
	public TextBox mainFormTitleBox;

	private CheckBox doubleClickEditorCheck;

	private CheckBox standardOverloadCheck;

	private CheckBox nineRowsCheck;

	private CheckBox showMainGridCheck;

	private CheckBox autoPoundTypeCheck;

	private CheckBox hideSumPanelCheck;

	private CheckBox addWeightByCarCheck;

	private CheckBox addHistoryCarCheck;

	private CheckBox getTareToStandardCheck;

	private CheckBox openMonitorCheck;

	private TableLayoutPanel monitorPercentLayout;

	private Label monitorPercentLabel;

	private TextBox monitorPercentBox;

	private TableLayoutPanel downWeightLayout;

	private CheckBox showTotalCheck;

	private TextBox pageSizeBox;

	private CheckBox logTextBoxCheck;

	private TableLayoutPanel leftMenuLayout;

	private CheckBox autoRootCheck;

	/// <summary>
	/// Shows the raw string read from the INI file in LoadSettings, with no conversion, rather than
	/// a SysOptions value.
	/// </summary>
	private TextBox iniValueBox;

	private TableLayoutPanel screenLockLayout;

	private CheckBox leftMenuVisibleCheck;

	private TextBox leftMenuCloseBox;

	private TableLayoutPanel autoLockLayout;

	private CheckBox screenLockCheck;

	private TextBox autoLockBox;

	private CheckBox weighingChartCheck;

	private TableLayoutPanel overloadLayout;

	private CheckBox autoRefreshGridCheck;

	private TextBox refreshIntervalBox;

	private TableLayoutPanel refreshLayout;

	private Label pageSizeLabel;

	/// <summary>
	/// Public like mainFormTitleBox, and filled from options.Telephone as an unconverted string.
	/// </summary>
	public TextBox telephoneBox;

	private TabPage carTab;

	private TableLayoutPanel carLayout;

	private CheckBox filterCarNumberCheck;

	private CheckBox carOptionCheck2;

	private CheckBox matchOneWrongCheck;

	private CheckBox matchTwoWrongCheck;

	private CheckBox resetPlateCheck;

	private TabPage plateTab;

	private TableLayoutPanel plateLayout;

	private CheckBox saveTareCheck;

	private CheckBox carFileEnableCheck;

	private TabPage weightTab;

	private TableLayoutPanel weightLayout;

	private TableLayoutPanel weightAfterLayout;

	private CheckBox weightShortTimeCheck;

	private TextBox weightShortTimeBox;

	private TableLayoutPanel weightLongLayout;

	private CheckBox weightLongTimeCheck;

	private TextBox weightLongTimeBox;

	private TableLayoutPanel entranceTimeLayout;

	private CheckBox resetAfterSaveCheck;

	private TextBox resetAfterTimesBox;

	private TableLayoutPanel resetLayout;

	private CheckBox resetAfterDownCheck;

	private TextBox weightAfterDownBox;

	private CheckBox resetAfterExceptionCheck;

	private TableLayoutPanel exceptionLayout;

	private Label exceptionLabel;

	private TextBox exceptionResetBox;

	private TableLayoutPanel exceptionSecondsLayout;

	private CheckBox setNoNumberCheck;

	private TextBox setNoNumberBox;

	private TableLayoutPanel setNoNumberLayout;

	private CheckBox overloadLimitCheck;

	private TextBox overloadLimitBox;

	private TableLayoutPanel overloadPercentLayout;

	private CheckBox entranceTimeCheck;

	private TextBox entranceGuardTimeBox;

	private TableLayoutPanel entranceBoxLayout;

	private CheckBox stableToSaveCheck;

	private TextBox stableMinTimesBox;

	private TableLayoutPanel stableLayout;

	private Label stableTypeLabel;

	private ComboBox saveStableTypeCombo;

	private TableLayoutPanel stableTypeLayout;

	private CheckBox axleDelayCheck;

	private TextBox axleDelayBox;

	private TableLayoutPanel axleDelayLayout;

	private CheckBox weighDelayCheck;

	private TextBox weighDelayBox;

	private TableLayoutPanel downPercentLayout;

	/// <summary>
	/// Used as free text rather than by index, so any typed percentage can be shown whether or not
	/// it is one of the list items.
	/// </summary>
	private ComboBox downWeightPercentCombo;

	private CheckBox downToSaveCheck;

	private ComboBox printerCombo;

	private CheckBox mustSelectGoodsCheck;

	private CheckBox singleCardReaderCheck;

	private CheckBox reverseCardNumberCheck;

	private ToolTip toolTip;

	private CheckBox saveYzTableCheck;

	private CheckBox fixedInOutCheck;

	private CheckBox publicWeighingCheck;

	private CheckBox notClearPlateCheck;

	private CheckBox printPreCarNumberCheck;

	private CheckBox saveToCarFileCheck;

	private CheckBox saveAxleCheck;

	private TableLayoutPanel blacklistTableLayout;

	private ComboBox blacklistCombo;

	private CheckBox blacklistEnableCheck;

	private TableLayoutPanel orderPromptLayout;

	private CheckBox orderPromptCheck;

	private TextBox orderPromptBox;

	private CheckBox overloadManualCheck;

	private Label orderPromptLabel;

	private TextBox serialNumberBox;

	private CheckBox ioInfraredCheck;

	private CheckBox irAlarmVoiceCheck;

	private TableLayoutPanel serialLayout;

	private TableLayoutPanel mqttLayout;

	private TableLayoutPanel carNumberLayout;

	private TextBox uiConfigUrlBox;

	private TableLayoutPanel taskLayout;

	private TableLayoutPanel sensorLayout;

	private Label sensorIpLabel;

	private TextBox reUploadTimeBox;

	private CheckBox downloadGoodsCheck;

	private CheckBox downloadQrCheck;

	private CheckBox downloadRechargeCheck;

	private TableLayoutPanel downloadLayout;

	private Label failReUploadLabel;

	private TextBox failReUploadBox;

	private CheckBox downloadOrderCheck;

	private CheckBox downloadGoodsPriceCheck;

	private CheckBox downloadConsignerPriceCheck;

	private CheckBox downloadDeductionCheck;

	private CheckBox downloadConsigneeCheck;

	private CheckBox downloadConsignerCheck;

	private CheckBox downloadCarPlanCheck;

	private CheckBox downloadCarNumbersCheck;

	private CheckBox uploadSummaryCheck;

	private CheckBox savePicVideoCheck;

	private CheckBox taskSyncCheck;

	private TableLayoutPanel mqttBoxLayout;

	private TextBox axleFilePathBox;

	private CheckBox axleEnableCheck;

	private Button browseButton;

	private Button uploadButton;

	private CheckBox accessWhitelistCheck;

	private CheckBox orderMaintainCheck;

	private TableLayoutPanel whitelistLayout;

	/// <summary>
	/// Unlike the blacklist pair, OnFormLoad never hides this combo or its check box, whatever the
	/// user's privileges.
	/// </summary>
	private ComboBox whitelistCombo;

	private CheckBox whitelistEnableCheck;

	private CheckBox noCarFileWarnCheck;

	private CheckBox inOutCheck;

	private CheckBox closeGateResetCheck;

	private CheckBox overloadRecheckPrintCheck;

	private CheckBox overloadNotSavedCheck;

	private CheckBox drawCameraAreaCheck;

	private CheckBox doNotRequireFirstCheck;

	private CheckBox linkOverloadBillCheck;

	private CheckBox axleMeterCheck;

	private CheckBox autoWeighingCheck;

	private CheckBox saveAfterPlateCheck;

	private CheckBox manualPayCheck;

	private CheckBox manualPrintCheck;

	private CheckBox mqttWeightCheck;

	private CheckBox mqttPaymentCheck;

	private CheckBox carNumberModifyCheck;

	private TableLayoutPanel carNumberModifyLayout;

	private Label axleFilePathLabel;

	private TextBox taskCronBox;

	private Button chooseButton;

	private CheckBox downloadUiConfigCheck;

	private CheckBox saveScreenCheck;

	private TableLayoutPanel sensorBoxLayout;

	private CheckBox bridatixInstrumentCheck;

	private TextBox sensorIpBox;

	private CheckBox monthPaymentCheck;

	private CheckBox hiddenPaymentCheck;

	private CheckBox weighingSavePrintCheck;

	private TableLayoutPanel tareErrorLayout;

	private TextBox tareErrorBox;

	private CheckBox tareErrorCheck;

	private TabPage paymentTab;

	private TableLayoutPanel paymentLayout;

	private CheckBox balanceReminderCheck;

	private CheckBox rechargeDeductCheck;

	private CheckBox inputRechargeDeductCheck;

	private CheckBox networkVoiceCheck;

	private TextBox paymentTimeoutBox;

	private CheckBox manualNoCarPlanCheck;

	private Label paymentTimeoutLabel;

	private TableLayoutPanel backupLayout;

	private CheckBox backupDataCheck;

	private TextBox backupMonthBox;

	private Label backupMonthLabel;

	private CheckBox cancelSplitLimitCheck;

	private TableLayoutPanel splitLayout;

	private CheckBox theoreticalSplitCheck;

	private TableLayoutPanel exceptionAlarmLayout;

	private CheckBox weightAlarmCheck;

	private CheckBox limitCustCarCheck;

	private CheckBox tareExceptionCheck;

	private CheckBox overloadByArchCheck;

	private CheckBox orderOverloadCheck;

	private CheckBox initWeighingRoleCheck;

	private CheckBox carPlanOpenGateCheck;

	private CheckBox mixedCargoCheck;

	private CheckBox carPlanPrintCheck;

	private CheckBox overloadGateOpenCheck;

	private CheckBox overloadVehicleCheck;

	private CheckBox addOrderIdCheck;

	private CheckBox enableCacheCheck;

	private TableLayoutPanel cacheLayout;

	private CheckBox temporaryCustomersCheck;

	private TableLayoutPanel orderForwardLayout;

	private CheckBox orderForwardWarnCheck;

	private TextBox orderForwardWeightBox;

	private CheckBox separationStationCheck;

	private CheckBox overloadReweighingCheck;

	private TableLayoutPanel orderErrorLayout;

	private CheckBox orderErrorBurstCheck;

	private TextBox orderErrorWeightBox;

	private TableLayoutPanel outRangeLayout;

	private TextBox outRangeTextBox;

	private CheckBox downloadOrderCarNumCheck;

	private CheckBox downloadSecondOverloadCheck;

	private CheckBox tareSavingButtonCheck;

	private CheckBox cashCustomerGateCheck;

	private CheckBox loadingStatusCheck;

	private TableLayoutPanel saveOptionsLayout;

	private CheckBox outRangeReweighCheck;

	private TextBox outRangeValueBox;

	private CheckBox writeAlarmLogCheck;

	private CheckBox externalSignalSaveCheck;

	private CheckBox noCarPlanInfoCheck;

	private CheckBox weixinMessageCheck;

	private CheckBox carPlateQueueCheck;

	private TableLayoutPanel remoteLayout;

	private CheckBox remoteMonitorCheck;

	/// <summary>
	/// Starts empty. LoadSettings adds the serial port names present when it runs, then tries to
	/// select the stored port among them.
	/// </summary>
	private ComboBox remoteComPortCombo;

	private CheckBox paperNotificationCheck;

	/// <summary>
	/// Only builds and skins the controls. No option value is read until the Load event runs
	/// LoadSettings.
	/// </summary>
	public ComboSelectForm()
	{
		InitializeComponent();
		// Skinning walks the controls, so it has to run after InitializeComponent has created
		// them.
		SkinManager.ApplySkin(this, true, Array.Empty<Control>());
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
		// The whole form is translated first so that the two button captions set below are not
		// overwritten by the form-wide pass.
		Weighing.MultiLanguage.Translate(base.Name, this);
		// Each caption is set from its own pair of resource strings after the form-wide pass, so
		// the OK and Cancel text does not depend on what the designer set.
		okButton.Text = Weighing.MultiLanguage.Translate(StringResources.Get(1031728067), StringResources.Get(1031722614));
		cancelButton.Text = Weighing.MultiLanguage.Translate(StringResources.Get(1031728049), StringResources.Get(1031714099));
		// Table names must be loaded before LoadSettings, which looks up the blacklist and
		// whitelist tables by their position among these keys.
		BindDropDownList();
		// The INI file has to be open before LoadSettings, which reads the startup value and flag
		// from it.
		iniConfig = new IniFile(StringResources.Get(1031730235), 10240);
		// If LoadSettings throws, for example because a stored combo index is out of range, the
		// exception leaves this handler. The tab reset and the privilege check below then do not
		// run.
		LoadSettings();
		// Always opens on the first tab, whichever tab was last shown in the designer.
		settingsTabs.SelectedIndex = 0;
		// The blacklist controls are hidden only after LoadSettings has filled them, so their
		// values are still loaded for users without edit rights.
		if (!UserPrivilegesHelper.CurrentUserPrivileges.BlacklistEdit)
		{
			blacklistEnableCheck.Visible = false;
			blacklistCombo.Visible = false;
		}
	}

	/// <summary>
	/// Hands off to SaveOptions. This handler does no parsing or validation of the text boxes
	/// itself.
	/// </summary>
	private void OnSaveClick(object sender, EventArgs e)
	{
		SaveOptions();
	}

	/// <summary>
	/// Closes the form without calling SaveSettings or ApplySettings.
	/// </summary>
	private void ApplyListBindings(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Overload for events: the sender and arguments are ignored and control passes to the
	/// parameterless ApplySettings, so any control's event with this signature can be wired to it.
	/// </summary>
	private void ApplySettings(object sender, EventArgs e)
	{
		ApplySettings();
	}

	/// <summary>
	/// Expects the sender to be a ComboBox. For any other sender, the 'as' cast yields null, and
	/// reading SelectedItem then throws NullReferenceException.
	/// </summary>
	private void OnComboSelectionChanged(object sender, EventArgs e)
	{
		// If the selected item is not a Control, ctrl is null and ShowSettingControl receives
		// null.
		Control ctrl = (sender as ComboBox).SelectedItem as Control;
		HghlightControl(ctrl);
	}

	/// <summary>
	/// Can be attached to any control's KeyPress. Other keys pass through untouched, and e.Handled
	/// is not set here even for Enter, so the '\r' still reaches the control.
	/// </summary>
	private void OnEnterKeyPress(object sender, KeyPressEventArgs e)
	{
		// '\r' is the character the Enter key produces, so pressing Enter applies the settings.
		if (e.KeyChar == '\r')
		{
			ApplySettings();
		}
	}

	/// <summary>
	/// Copies each stored value into its control, one assignment per option, and writes nothing
	/// back to options or the INI file. Setting Checked raises CheckedChanged on every box whose
	/// state actually changes, so any handlers wired to those events run during loading.
	/// </summary>
	private void LoadSettings()
	{
		// The ports must be listed before the remote COM port selection is restored at the end of
		// this method. A stored port only matches if it is present on this machine now.
		string[] portNames = System.IO.Ports.SerialPort.GetPortNames();
		// Items are appended without clearing the list, so running this method a second time would
		// list every port twice.
		foreach (string item in portNames)
		{
			remoteComPortCombo.Items.Add(item);
		}
		// The three strings passed to Read come from StringResources. The result is shown exactly
		// as returned, while the next INI value is reduced to a true or false comparison.
		iniValueBox.Text = iniConfig.Read(StringResources.Get(1031680316), StringResources.Get(1031680300), StringResources.Get(1031680274));
		// The flag is lower-cased with the current culture before comparing, so the stored text
		// matches regardless of its case.
		startupCheck.Checked = iniConfig.Read(StringResources.Get(1031704025), StringResources.Get(1031679716), StringResources.Get(1031680269)).ToLower().Equals(StringResources.Get(1031679405));
		autoRootCheck.Checked = options.AutoRoot;
		saveYzTableCheck.Checked = options.SaveYZTable;
		// Numbers are shown with ToString, and the check box is set separately. A disabled option
		// therefore still shows its stored number, for example a time of 5 with the check box
		// cleared.
		weightShortTimeCheck.Checked = options.IsWeightShortTime;
		weightShortTimeBox.Text = options.WeightShortTime.ToString();
		weightLongTimeCheck.Checked = options.IsWeightLongTime;
		weightLongTimeBox.Text = options.WeightLongTime.ToString();
		entranceTimeCheck.Checked = options.EntranceTimeEnable;
		entranceGuardTimeBox.Text = options.EntranceGuardDataTime.ToString();
		standardMergeCheck.Checked = options.StandardMerge;
		standardMergeWpcCheck.Checked = options.StandardMergeWPC;
		printReportTypeCheck.Checked = options.PrintReportType;
		printDefaultCheck.Checked = options.PrintDefault;
		leftMenuVisibleCheck.Checked = options.LeftMenuVisible;
		leftMenuCloseBox.Text = options.LeftMenuCloseTime.ToString();
		screenLockCheck.Checked = options.ScreenLock;
		autoLockBox.Text = options.AutoLockTime.ToString();
		// The stored index is 1-based, while SelectedIndex is 0-based. For example, a stored 1
		// selects the first image. A stored 0 gives -1, which clears the selection. Any lower
		// value, or one beyond the item count, throws ArgumentOutOfRangeException.
		lockImageCombo.SelectedIndex = options.LockImageIndex - 1;
		telephoneBox.Text = options.Telephone;
		openMonitorCheck.Checked = options.IsOpenMonitor;
		monitorPercentBox.Text = options.MonitorWinPercent.ToString();
		downToSaveCheck.Checked = options.IsDownToSave;
		// Text is assigned rather than SelectedIndex, so a percentage that is not in the list is
		// still shown as typed.
		downWeightPercentCombo.Text = options.DownWeightPercent.ToString();
		// The stored type is 1-based, like LockImageIndex. A stored 2 selects the second entry,
		// and 0 leaves nothing selected.
		saveStableTypeCombo.SelectedIndex = options.SaveStableDataType - 1;
		getCarNumAfterStableCheck.Checked = options.GetCarNumAfterStable;
		selectPrinterCheck.Checked = options.SelectPrinter;
		dayLogCheck.Checked = options.IsDayLog;
		writeComLogCheck.Checked = options.IsWriteComLog;
		writePriberaLogCheck.Checked = options.IsWritePriberaLog;
		resetAfterSaveCheck.Checked = options.IsResetAfterSave;
		resetAfterTimesBox.Text = options.ResetAfterTimes.ToString();
		matchLastRecordCheck.Checked = options.IsMatchingLastRecord;
		matchLastRecordBox.Text = options.MatchingLastRecordTime.ToString();
		stableToSaveCheck.Checked = options.StableToSave;
		stableMinTimesBox.Text = options.StableMinTimes.ToString();
		// These two upload times have no enable check box in this method; only their numbers are
		// loaded.
		reUploadTimeBox.Text = options.ReUpLoadTime.ToString();
		failReUploadBox.Text = options.FailReUpLoadTime.ToString();
		inOutCheck.Checked = options.IsInOut;
		downloadOrderCheck.Checked = options.DownLoadOrder;
		filterCarNumberCheck.Checked = options.FilterCarNumber;
		showMainGridCheck.Checked = options.ShowMainGrid;
		axleDelayCheck.Checked = options.IsAxleDelay;
		axleDelayBox.Text = options.AxleDelaySeconds.ToString();
		blacklistEnableCheck.Checked = options.BlacklistEnable;
		// IndexOf returns -1 when the stored table is not a key, which leaves the combo with no
		// selection. The index is only right if the combo items were added in the same order as
		// the dictionary keys.
		blacklistCombo.SelectedIndex = this.tableNames.Keys.ToList().IndexOf(options.BlacklistTable);
		whitelistEnableCheck.Checked = options.WhitelistEnable;
		// Same lookup as the blacklist. An unknown or empty table name gives -1 and no selection.
		whitelistCombo.SelectedIndex = this.tableNames.Keys.ToList().IndexOf(options.WhitelistTable);
		weighDelayCheck.Checked = options.IsWeighDelay;
		weighDelayBox.Text = options.WeighDelaySeconds.ToString();
		// String options are assigned without ToString, so a null title leaves the box empty
		// instead of throwing. The telephone number above is handled the same way.
		mainFormTitleBox.Text = options.MainFormTitle;
		readCardOnSignalCheck.Checked = options.ReadCardOnSignal;
		printCopiesCheck.Checked = options.IsPrintCopies;
		printCopiesBox.Text = options.PrintCopies.ToString();
		setNoNumberCheck.Checked = options.IsTaoyiEnabled;
		setNoNumberBox.Text = options.SetNoNumberSeconds.ToString();
		matchOneWrongCheck.Checked = options.MatchOneWrongNum;
		matchTwoWrongCheck.Checked = options.MatchTwoWrongNum;
		resetAfterExceptionCheck.Checked = options.ResetAfterException;
		exceptionResetBox.Text = options.ExceptionResetSeconds.ToString();
		rechargeDeductCheck.Checked = options.IsRechangeDeduct;
		inputRechargeDeductCheck.Checked = options.InputRechartDeductAmount;
		saveInTonsCheck.Checked = options.SaveInTons;
		closeGateResetCheck.Checked = options.CloseGateWhenResetting;
		orderMaintainCheck.Checked = options.IsOrderMaintain;
		orderPromptCheck.Checked = options.IsOrderPrompt;
		orderPromptBox.Text = options.OrderQuantityPrompt.ToString();
		printFirstWeighingCheck.Checked = options.IsPrintFirstWeighing;
		deleteTempCardCheck.Checked = options.IsDeleteTempCard;
		autoRefreshGridCheck.Checked = options.AutoRefreshMainGrid;
		refreshIntervalBox.Text = options.MainGridRefreshInterval.ToString();
		carOptionCheck2.Checked = options.NoCarNumNotWeight;
		hideSumPanelCheck.Checked = options.HideSumPanel;
		platformWeighingCheck.Checked = options.IsPlatformWeighing;
		bridatixInstrumentCheck.Checked = options.IsBRIDATIXInstrument;
		orificeLoadingCheck.Checked = options.IsOrificeLoading;
		downloadQrCheck.Checked = options.DownloadQRCode;
		downloadCarPlanCheck.Checked = options.DownloadCarPlan;
		downloadConsignerCheck.Checked = options.DownloadConsigner;
		downloadConsigneeCheck.Checked = options.DownloadConsignee;
		downloadDeductionCheck.Checked = options.DownloadConsigneeDeduction;
		equipmentAlarmCheck.Checked = options.IsEquipmentAbnormalAlarm;
		entranceGuardCheck.Checked = options.HasEntranceGuard;
		addHistoryCarCheck.Checked = options.IsAddHistoryCarNumber;
		addWeightByCarCheck.Checked = options.IsAddWeightDataByCarNumber;
		overloadLimitCheck.Checked = options.OverloadLimit;
		// The percentage is shown as its stored number, with no percent sign added. A stored 10
		// appears as "10".
		overloadLimitBox.Text = options.OverloadLimitPercent.ToString();
		carFileEnableCheck.Checked = options.CarFileEnable;
		getTareToStandardCheck.Checked = options.GetTareToStandard;
		exceptionVoiceCheck.Checked = options.ExceptionVoiceEnable;
		exceptionLedCheck.Checked = options.ExceptionLEDEnable;
		weighingChartCheck.Checked = options.ShowWeighingChart;
		carPlanOnlyCheck.Checked = options.CarPlanWeighOnly;
		openGateSignalCheck.Checked = options.OpenGateOnSignal;
		firstWeightTareCheck.Checked = options.FirstWeightIsTare;
		saveTareCheck.Checked = options.SaveTareToCarFile;
		saveAxleCheck.Checked = options.SaveAxleToCarFile;
		saveToCarFileCheck.Checked = options.SaveToCarFile;
		showTotalCheck.Checked = options.ShowTotalInMainGrid;
		resetPlateCheck.Checked = options.IsReSetPlate;
		resetAfterDownCheck.Checked = options.IsReSetAfterDown;
		weightAfterDownBox.Text = options.WeightAfterDownPercent.ToString();
		logTextBoxCheck.Checked = options.ShowLogTextBox;
		loadingAreaCheck.Checked = options.IsLoadingAreaWeight;
		loadingAreaBox.Text = options.LoadingAreaWeightRange.ToString();
		tareRangeBox.Text = options.TareWeightRange.ToString();
		serialPrefixCheck.Checked = options.IsSerialNoPrefix;
		// Unlike the title and path strings, the prefix goes through ToString first.
		serialPrefixBox.Text = options.SerialNoPrefix.ToString();
		infraRedCheck.Checked = options.IsOpenInfraRed;
		autoPoundTypeCheck.Checked = options.AutoSelectPoundType;
		delayPrintCheck.Checked = options.IsDelayPrint;
		delayPrintBox.Text = options.DelayPrintSeconds.ToString();
		printPreCarNumberCheck.Checked = options.IsPrintPreCarNumber;
		donotUpdateLoadingCheck.Checked = options.DonotUpdateLoading;
		pageSizeBox.Text = options.MainGridPageSize.ToString();
		uploadSummaryCheck.Checked = options.IsUploadOrderSummary;
		downloadGoodsPriceCheck.Checked = options.DownloadCustomerGoodsPrice;
		downloadConsignerPriceCheck.Checked = options.DownloadConsignerPrice;
		downloadCarNumbersCheck.Checked = options.DownloadCarNumbers;
		downloadRechargeCheck.Checked = options.DownloadRechargeRecord;
		downloadGoodsCheck.Checked = options.DownloadGoods;
		mustSelectGoodsCheck.Checked = options.MustSelectGoods;
		fixedInOutCheck.Checked = options.FixedInOut;
		singleCardReaderCheck.Checked = options.SingleCardReaderMode;
		reverseCardNumberCheck.Checked = options.ReverseCardNumber;
		ignoreIrCheck.Checked = options.IgnoreIRWhenManual;
		standardOverloadCheck.Checked = options.IsStandardAndOverload;
		nineRowsCheck.Checked = options.IsShowNineRows;
		doubleClickEditorCheck.Checked = options.DoubleClickToOpenEditor;
		savePicVideoCheck.Checked = options.IsSavePicVideo2Gdzc;
		publicWeighingCheck.Checked = options.PubWeighingEnable;
		notClearPlateCheck.Checked = options.NotClearTextOnPlate;
		overloadManualCheck.Checked = options.IsOverloadManualCheck;
		accessWhitelistCheck.Checked = options.EnableAccessWhiteList;
		ioInfraredCheck.Checked = options.IoInpuSignalIsInfrared;
		// Shown as a plain count with no enable check box of its own.
		serialNumberBox.Text = options.SerialNumberCnt.ToString();
		irAlarmVoiceCheck.Checked = options.IRAlarmVoice;
		noCarFileWarnCheck.Checked = options.NotCarFileToWarning;
		drawCameraAreaCheck.Checked = options.DrawCameraRecgizeArea;
		overloadNotSavedCheck.Checked = options.SecondOverloadNotSaved;
		overloadRecheckPrintCheck.Checked = options.IsOverloadRecheckPrint;
		doNotRequireFirstCheck.Checked = options.DoNotRequiredFirst;
		linkOverloadBillCheck.Checked = options.LinkOverLoadBillCode;
		axleMeterCheck.Checked = options.IsAxleMeter;
		autoWeighingCheck.Checked = options.IsAutoWeighing;
		saveAfterPlateCheck.Checked = options.SaveAfterPlate;
		manualPayCheck.Checked = options.ManualPay;
		manualPrintCheck.Checked = options.ManualPrint;
		mqttWeightCheck.Checked = options.MqttUploadWeightInfo;
		mqttPaymentCheck.Checked = options.MqttPaymentStatus;
		axleEnableCheck.Checked = options.Axle_Enable;
		// The file path is shown unchanged. Nothing here checks that the file exists, and the
		// browse and choose buttons are not touched by this method.
		axleFilePathBox.Text = options.Axle_FilePath;
		carNumberModifyCheck.Checked = options.CarNumberModify;
		downloadUiConfigCheck.Checked = options.DownloadUIConfig;
		// The URL, the cron text and, below, the sensor IP are assigned as raw strings with no
		// format check at load time.
		uiConfigUrlBox.Text = options.DownloadUIConfigUrl;
		taskCronBox.Text = options.Task_Cron;
		taskSyncCheck.Checked = options.Task_SyncMark;
		saveScreenCheck.Checked = options.SaveWeighingScreen;
		sensorIpBox.Text = options.SensorIp;
		monthPaymentCheck.Checked = options.AppointmentIsMonthPayment;
		hiddenPaymentCheck.Checked = options.HiddenPaymentButton;
		weighingSavePrintCheck.Checked = options.WeighingSavePrint;
		tareErrorCheck.Checked = options.TareErrorPercentEnable;
		tareErrorBox.Text = options.TareErrorPercent.ToString();
		balanceReminderCheck.Checked = options.EnableBalanceReminder;
		networkVoiceCheck.Checked = options.NetworkFailureVoicePrompt;
		// Shown without a paired enable box, like the upload times.
		paymentTimeoutBox.Text = options.PaymentTimeout.ToString();
		manualNoCarPlanCheck.Checked = options.ManualWeighingNoNeedCarPlan;
		backupDataCheck.Checked = options.IsBackupWeighingData;
		// The backup month count is shown independently of backupDataCheck, following the same
		// check-and-value pattern.
		backupMonthBox.Text = options.BackupWeighingMonth.ToString();
		cancelSplitLimitCheck.Checked = options.IsCancelSplitLimit;
		theoreticalSplitCheck.Checked = options.TheoreticalWeightSplit;
		weightAlarmCheck.Checked = options.WeightExceptionAlarm;
		limitCustCarCheck.Checked = options.IsLimitCustCarCnt;
		tareExceptionCheck.Checked = options.IsTareException;
		overloadByArchCheck.Checked = options.IsOverloadByArchAlex;
		orderOverloadCheck.Checked = options.IsOrderOverload;
		initWeighingRoleCheck.Checked = options.InitWeighingRole;
		carPlanOpenGateCheck.Checked = options.HasCarPlanOpenGate;
		mixedCargoCheck.Checked = options.IsMixedCargo;
		carPlanPrintCheck.Checked = options.CarPlanPrint;
		overloadGateOpenCheck.Checked = options.IsOverloadGateOpen;
		overloadVehicleCheck.Checked = options.IsOverloadVehicle;
		addOrderIdCheck.Checked = options.IsAddOrderIdByCarNumber;
		temporaryCustomersCheck.Checked = options.IsTemporaryCustomers;
		enableCacheCheck.Checked = options.EnableCache;
		orderForwardWarnCheck.Checked = options.IsOrderForwardWarn;
		// Weights are shown as stored, with no unit conversion applied here, even though
		// saveInTonsCheck was loaded from SaveInTons above.
		orderForwardWeightBox.Text = options.OrderForwardWeight.ToString();
		separationStationCheck.Checked = options.IsSeparationStation;
		overloadReweighingCheck.Checked = options.IsOverloadReweighing;
		orderErrorBurstCheck.Checked = options.IsOrderErrorBurst;
		orderErrorWeightBox.Text = options.OrderErrorWeight.ToString();
		downloadOrderCarNumCheck.Checked = options.IsDownLoadOrderCarNum;
		downloadSecondOverloadCheck.Checked = options.IsDownLoadSecondWeighOverload;
		tareSavingButtonCheck.Checked = options.ShowTareSavingButton;
		cashCustomerGateCheck.Checked = options.NotOpenGateForCashCustomer;
		loadingStatusCheck.Checked = options.CheckLoadingStatusBeforeSaving;
		externalSignalSaveCheck.Checked = options.IsSaveByExternalSignal;
		outRangeReweighCheck.Checked = options.OutRangeReWeighing;
		// OutRangeValue is loaded even when OutRangeReWeighing is false, so turning the check box
		// on later shows the previously stored threshold.
		outRangeValueBox.Text = options.OutRangeValue.ToString();
		writeAlarmLogCheck.Checked = options.IsWriteAlarmLog;
		noCarPlanInfoCheck.Checked = options.NoCarPlanGetCarInfo;
		weixinMessageCheck.Checked = options.WeiXinMessage;
		carPlateQueueCheck.Checked = options.CarPlateNoQueue;
		remoteMonitorCheck.Checked = options.RemoteControlMonitor;
		// Setting SelectedItem only selects a port that was added above, so a saved port that is
		// missing now is not selected.
		remoteComPortCombo.SelectedItem = options.RemoteControlComPort;
		// Last assignment. When this method returns, OnFormLoad selects the first tab and then
		// applies the blacklist privilege check.
		paperNotificationCheck.Checked = options.EnablePaperNotification;
	}
}
