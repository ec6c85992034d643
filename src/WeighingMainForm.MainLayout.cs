/*
 * Builds the main weighing screen: a MainFrame sized from softSize hosts contentPanel, and every
 * child is laid out as a fraction of contentPanel's 1632-by-938 reference grid. The build runs top
 * to bottom. It loads per-weighbridge thresholds into weighParams, adds three radio groups for
 * weighing type, mode and auto mode, then the field area and a right-hand lane of action buttons
 * and summary panels. The optional record grid follows, with its toolbar and status labels. Each
 * text block gets its font by shrinking the size from 100 until every string fits its slot. The
 * results land in form fields that event handlers elsewhere in the class read.
 */
using NPinyin;
using Quartz;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using Weighing.BLL.Process;
using System.Diagnostics;
using System.Media;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// softSize is the whole drawable area, and leftMenuDisplay decides whether the frame leaves
    /// room for the navigation bar. Later controls reuse fonts, sizes and visibility chosen earlier
    /// in the method, so the order of the blocks matters.
    /// </summary>
    public void BuildMainLayout(Size softSize, bool leftMenuDisplay)
    {
        IniFile iniFile = new IniFile(GlobalVars.IniFilePath, 10240);
        // With nine rows shown, cycleCount is fixed at 130. Otherwise the field keeps whatever
        // value it already holds. It shifts the split between the field area and the grid below
        // it.
        if (sysOptions.IsShowNineRows)
        {
            cycleCount = 130;
        }
        // Both heights are on the 938-unit vertical scale. With cycleCount 130, shortHeight is 176
        // and fullHeight is 423. shortHeight is used when the grid takes the lower part of the
        // screen, and fullHeight when it does not.
        int shortHeight = 306 - cycleCount;
        int fullHeight = 553 - cycleCount;
        BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031741917)];
        // An earlier build may have left a control with the frame's name on the form. In that case
        // the current mainFrame is removed on the UI thread before a new one replaces it.
        foreach (Control control in Controls)
        {
            if (control.Name == StringResources.gwx(1031741885))
            {
                Invoke(new Action(delegate
                {
                    Controls.Remove(mainFrame);
                }));
            }
        }
        // The frame sits right of the navigation bar and under the menu strip. It receives the
        // skin's colour map and the same softSize and menu flag as this method.
        mainFrame = new MainFrame.MainFrame(SkinManager.GetColorMap())
        {
            BackColor = Color.FromArgb(0, 9, 40),
            Location = new Point(navigationBar.Right, menuStrip.Bottom),
            Name = StringResources.gwx(1031741885),
            SoftSize = softSize,
            LeftMenuDispaly = leftMenuDisplay
        };
        // Widths and heights scale from a 1920-by-1080 reference. At 1920x1080 the frame is
        // 1632x938. At 1280x720 it is 1280*1632/1920 = 1088 by 720*938/1080 = 625, since integer
        // division drops the fraction.
        if (leftMenuDisplay)
        {
            mainFrame.Size = new Size(softSize.Width * 1632 / 1920, softSize.Height * 938 / 1080);
        }
        else
        {
            // Without the left menu the frame takes 1898 of 1920 reference units, widening the
            // content area.
            mainFrame.Size = new Size(softSize.Width * 1898 / 1920, softSize.Height * 938 / 1080);
        }
        Controls.Add(mainFrame);
        // contentPanel copies the frame's size and lives inside mainFrame.pictureBox1. From here
        // on, each child position and size is contentPanel's size times an offset over 1632
        // (width) or 938 (height).
        contentPanel = new DoubleBufferedPanel
        {
            Name = StringResources.gwx(1031741869),
            Size = mainFrame.Size,
            Location = new Point(0, 0),
            BackColor = Color.Transparent
        };
        mainFrame.pictureBox1.Controls.Add(contentPanel);
        contentPanel.BringToFront();
        // Only weighbridges with a positive WeighbridgeNum are read. The per-weighbridge panels
        // and weighParams values below are filled only when at least four such records exist.
        WeighbridgeSettingBLL instance = WeighbridgeSettingBLL.Instance;
        var weighbridges = instance.GetList(weighbridge => weighbridge.WeighbridgeNum > 0);
        if (weighbridges.Count >= 4)
        {
            // enabledCount is passed to each panel so it knows how many panels share the area.
            int enabledCount = weighbridges.Count((WeighbridgeSettingEntity weighbridge0) => weighbridge0.Enble);
            // weighbridgeIndex goes up for every record in the list, enabled or not. A panel
            // therefore receives its position in the full list, which can skip numbers when some
            // weighbridges are disabled.
            int weighbridgeIndex = 1;
            foreach (WeighbridgeSettingEntity weighbridgeSettingEntity in weighbridges)
            {
                if (weighbridgeSettingEntity.Enble)
                {
                    Size panelSize = contentPanel.Size;
                    // Ten device flags go to BuildWeighbridgePanels in a fixed order: two ground
                    // coils, two traffic lights, two gates, then four gratings. The order must
                    // stay as it is for the callee.
                    bool[] signalFlags = new bool[]
                    {
                        weighbridgeSettingEntity.GroundCoil_1,
                        weighbridgeSettingEntity.GroundCoil_2,
                        weighbridgeSettingEntity.TrafficLight_1,
                        weighbridgeSettingEntity.TrafficLight_2,
                        weighbridgeSettingEntity.Gate_1,
                        weighbridgeSettingEntity.Gate_2,
                        weighbridgeSettingEntity.Grating_1,
                        weighbridgeSettingEntity.Grating_2,
                        weighbridgeSettingEntity.Grating_3,
                        weighbridgeSettingEntity.Grating_4
                    };
                    // WeighbridgeNum, not list position, picks which set of weighParams fields
                    // gets the unit and thresholds. Numbers outside 1 to 4 still get a panel, but
                    // no weighParams values are stored for them.
                    switch (weighbridgeSettingEntity.WeighbridgeNum)
                    {
                        case 1:
                            weighParams.WeightUnit1 = weighbridgeSettingEntity.unit;
                            // The Morethan, Lessthan and Oscillation strings go through StrToFloat
                            // with 10f as its second argument. The same pattern repeats for
                            // weighbridges 2 to 4.
                            weighParams.Morethan1 = Weighing.Utils.StrToFloat(weighbridgeSettingEntity.Morethan, 10f);
                            weighParams.Lessthan1 = Weighing.Utils.StrToFloat(weighbridgeSettingEntity.Lessthan, 10f);
                            weighParams.Oscillation1 = Weighing.Utils.StrToFloat(weighbridgeSettingEntity.Oscillation, 10f);
                            break;
                        case 2:
                            weighParams.WeightUnit2 = weighbridgeSettingEntity.unit;
                            weighParams.Morethan2 = Weighing.Utils.StrToFloat(weighbridgeSettingEntity.Morethan, 10f);
                            weighParams.Lessthan2 = Weighing.Utils.StrToFloat(weighbridgeSettingEntity.Lessthan, 10f);
                            weighParams.Oscillation2 = Weighing.Utils.StrToFloat(weighbridgeSettingEntity.Oscillation, 10f);
                            break;
                        case 3:
                            weighParams.WeightUnit3 = weighbridgeSettingEntity.unit;
                            weighParams.Morethan3 = Weighing.Utils.StrToFloat(weighbridgeSettingEntity.Morethan, 10f);
                            weighParams.Lessthan3 = Weighing.Utils.StrToFloat(weighbridgeSettingEntity.Lessthan, 10f);
                            weighParams.Oscillation3 = Weighing.Utils.StrToFloat(weighbridgeSettingEntity.Oscillation, 10f);
                            break;
                        case 4:
                            weighParams.WeightUnit4 = weighbridgeSettingEntity.unit;
                            weighParams.Morethan4 = Weighing.Utils.StrToFloat(weighbridgeSettingEntity.Morethan, 10f);
                            weighParams.Lessthan4 = Weighing.Utils.StrToFloat(weighbridgeSettingEntity.Lessthan, 10f);
                            weighParams.Oscillation4 = Weighing.Utils.StrToFloat(weighbridgeSettingEntity.Oscillation, 10f);
                            break;
                    }
                    // Panel metadata passed as strings: list position, enabled count and display
                    // name.
                    string[] panelInfo = new string[]
                    {
                        weighbridgeIndex.ToString(),
                        enabledCount.ToString(),
                        weighbridgeSettingEntity.WeighbridgeName
                    };
                    BuildWeighbridgePanels(panelSize, signalFlags, panelInfo);
                }
                weighbridgeIndex++;
            }
        }
        // Four translated labels for the weighing-type radios, in the order of the buttons below
        // and of sysOptions.WeighingType values 1 to 4.
        string[] weighingTypeTexts = new string[4];
        weighingTypeTexts[0] = Weighing.MultiLanguage.Translate(StringResources.gwx(1031716732), string.Empty);
        weighingTypeTexts[1] = Weighing.MultiLanguage.Translate(StringResources.gwx(1031708138), string.Empty);
        weighingTypeTexts[2] = Weighing.MultiLanguage.Translate(StringResources.gwx(1031716717), string.Empty);
        weighingTypeTexts[3] = Weighing.MultiLanguage.Translate(StringResources.gwx(1031716698), string.Empty);
        // This strip is 528 of 1632 units wide and 30 of 938 high, starting at y 235. The other
        // two radio strips share that y and height and sit to its right. All three paint their
        // border with DrawPanelBorder.
        leftPanel = new DoubleBufferedPanel
        {
            Name = StringResources.gwx(1031741841),
            Size = new Size(contentPanel.Width * 528 / 1632, contentPanel.Height * 30 / 938),
            Location = new Point(contentPanel.Width * 4 / 1632, contentPanel.Height * 235 / 938),
            BackColor = Color.Transparent
        };
        leftPanel.Paint += new PaintEventHandler(DrawPanelBorder);
        contentPanel.Controls.Add(leftPanel);
        // Starting font. If the loop below stops on its first pass, this 100-point bold font is
        // the one kept.
        Font font = new Font(StringResources.gwx(1031728082), 100f, FontStyle.Bold);
        // Font sizes are tried from 100 downward, and the largest size at which all four labels
        // fit is kept. The loop also stops once the next size would be at or below
        // heartbeatSeconds. In that case the font from the previous pass stays, or the 100-point
        // starting font when that is the first pass.
        for (int i = 0; i < 100; i++)
        {
            if (100 - i <= heartbeatSeconds)
            {
                break;
            }
            bool fits = true;
            font = new Font(StringResources.gwx(1031728082), 100 - i, FontStyle.Bold);
            for (int j = 0; j < weighingTypeTexts.Length; j++)
            {
                Size textSize = TextRenderer.MeasureText(weighingTypeTexts[j], font);
                // Each label gets a quarter of the strip less one strip height, and may use 80% of
                // that. For a 528x30 strip the limit is (132 - 30) * 0.8 = 81.6 pixels wide and 26
                // pixels high. The height subtracted here matches the offset added when placing
                // each radio.
                if (textSize.Width > (leftPanel.Width / 4 - leftPanel.Height) * 0.8 || textSize.Height > leftPanel.Height - 4)
                {
                    fits = false;
                    break;
                }
            }
            if (fits)
            {
                break;
            }
        }
        // Each radio is shown only when the current user's privileges allow that weighing type. A
        // hidden radio still exists, and it can be checked below.
        firstModeRadio = new RadioButton
        {
            Name = StringResources.gwx(1031741830),
            Font = font,
            BackColor = Color.Transparent,
            Text = weighingTypeTexts[0],
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
            AutoSize = true,
            Visible = (UserPrivilegesHelper.CurrentUserPrivileges).Purchase
        };
        // The radio is centred on the first quarter of the strip and shifted right by one strip
        // height. For a 528x30 strip and an 80x20 radio, x = 66 - 40 + 30 = 56 and y = 15 - 10 =
        // 5.
        firstModeRadio.Location = new Point(leftPanel.Width / 8 - firstModeRadio.Width / 2 + leftPanel.Height, leftPanel.Height / 2 - firstModeRadio.Height / 2);
        // All radios in this method share OnModeRadioChanged, which must tell them apart from the
        // sender.
        firstModeRadio.CheckedChanged += new EventHandler(OnModeRadioChanged);
        leftPanel.Controls.Add(firstModeRadio);
        firstModeRadio.BringToFront();
        modeTwoRadio = new RadioButton
        {
            Name = StringResources.gwx(1031741547),
            Font = font,
            BackColor = Color.Transparent,
            Text = weighingTypeTexts[1],
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
            AutoSize = true,
            Visible = (UserPrivilegesHelper.CurrentUserPrivileges).Sales
        };
        // The second radio is centred at three eighths of the strip width, using the same shift as
        // the first.
        modeTwoRadio.Location = new Point(leftPanel.Width * 3 / 8 - modeTwoRadio.Width / 2 + leftPanel.Height, leftPanel.Height / 2 - modeTwoRadio.Height / 2);
        modeTwoRadio.CheckedChanged += new EventHandler(OnModeRadioChanged);
        leftPanel.Controls.Add(modeTwoRadio);
        modeTwoRadio.BringToFront();
        modeThreeRadio = new RadioButton
        {
            Name = StringResources.gwx(1031741531),
            Font = font,
            BackColor = Color.Transparent,
            Text = weighingTypeTexts[2],
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
            AutoSize = true,
            Visible = (UserPrivilegesHelper.CurrentUserPrivileges).Turnover
        };
        // The third radio is centred at five eighths of the strip width.
        modeThreeRadio.Location = new Point(leftPanel.Width * 5 / 8 - modeThreeRadio.Width / 2 + leftPanel.Height, leftPanel.Height / 2 - modeThreeRadio.Height / 2);
        modeThreeRadio.CheckedChanged += new EventHandler(OnModeRadioChanged);
        leftPanel.Controls.Add(modeThreeRadio);
        modeThreeRadio.BringToFront();
        defaultModeRadio = new RadioButton
        {
            Name = StringResources.gwx(1031741516),
            Font = font,
            BackColor = Color.Transparent,
            Text = weighingTypeTexts[3],
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
            AutoSize = true,
            Visible = (UserPrivilegesHelper.CurrentUserPrivileges).Other
        };
        // The fourth radio is centred at seven eighths of the strip width.
        defaultModeRadio.Location = new Point(leftPanel.Width * 7 / 8 - defaultModeRadio.Width / 2 + leftPanel.Height, leftPanel.Height / 2 - defaultModeRadio.Height / 2);
        defaultModeRadio.CheckedChanged += new EventHandler(OnModeRadioChanged);
        leftPanel.Controls.Add(defaultModeRadio);
        // Handlers are already attached, so setting Checked here fires OnModeRadioChanged while
        // the form is still being built. WinForms clears the other radios in the same panel, which
        // is why each group has its own panel. Any stored value other than 2, 3 or 4 selects the
        // first radio.
        switch (sysOptions.WeighingType)
        {
            case 1:
                firstModeRadio.Checked = true;
                break;
            case 2:
                modeTwoRadio.Checked = true;
                break;
            case 3:
                modeThreeRadio.Checked = true;
                break;
            case 4:
                defaultModeRadio.Checked = true;
                break;
            default:
                firstModeRadio.Checked = true;
                break;
        }
        // Three translated labels for the mode radios, matching sysOptions.Weighingmode values 1
        // to 3.
        string[] weighingModeTexts = new string[3];
        weighingModeTexts[0] = Weighing.MultiLanguage.Translate(StringResources.gwx(1031741500), string.Empty);
        weighingModeTexts[1] = Weighing.MultiLanguage.Translate(StringResources.gwx(1031741477), string.Empty);
        weighingModeTexts[2] = Weighing.MultiLanguage.Translate(StringResources.gwx(1031741451), string.Empty);
        // The second strip is 396 units wide and starts where the first one ends, 4 + 528 = 532.
        // It uses the same y, height and border painter.
        rightPanel = new DoubleBufferedPanel
        {
            Name = StringResources.gwx(1031741681),
            Size = new Size(contentPanel.Width * 396 / 1632, contentPanel.Height * 30 / 938),
            Location = new Point(contentPanel.Width * 532 / 1632, contentPanel.Height * 235 / 938),
            BackColor = Color.Transparent
        };
        rightPanel.Paint += new PaintEventHandler(DrawPanelBorder);
        contentPanel.Controls.Add(rightPanel);
        // This is the same shrink-to-fit search as the first strip, bounded below by
        // heartbeatSeconds. Each label gets a third of the strip less its height. For 396x30 that
        // is (132 - 30) * 0.8 = 81.6 pixels, so this group usually ends with the same font as the
        // first.
        for (int i = 0; i < 100; i++)
        {
            if (100 - i <= heartbeatSeconds)
            {
                break;
            }
            bool fits = true;
            font = new Font(StringResources.gwx(1031728082), 100 - i, FontStyle.Bold);
            for (int j = 0; j < weighingModeTexts.Length; j++)
            {
                Size textSize = TextRenderer.MeasureText(weighingModeTexts[j], font);
                if (textSize.Width > (rightPanel.Width / 3 - rightPanel.Height) * 0.8 || textSize.Height > rightPanel.Height - 4)
                {
                    fits = false;
                    break;
                }
            }
            if (fits)
            {
                break;
            }
        }
        // This group's radios take the font just fitted, not the first group's font.
        autoRadio = new RadioButton
        {
            Name = StringResources.gwx(1031741670),
            Font = font,
            BackColor = Color.Transparent,
            Text = weighingModeTexts[0],
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
            AutoSize = true,
            Visible = (UserPrivilegesHelper.CurrentUserPrivileges).StandardWeighing
        };
        // Radios are centred at one, three and five sixths of the strip width. In this group each
        // one is shifted right by its own height, not the strip's.
        autoRadio.Location = new Point(rightPanel.Width / 6 - autoRadio.Width / 2 + autoRadio.Height, rightPanel.Height / 2 - autoRadio.Height / 2);
        autoRadio.CheckedChanged += new EventHandler(OnModeRadioChanged);
        rightPanel.Controls.Add(autoRadio);
        autoRadio.BringToFront();
        inRadio = new RadioButton
        {
            Name = StringResources.gwx(1031741635),
            Font = font,
            BackColor = Color.Transparent,
            Text = weighingModeTexts[1],
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
            AutoSize = true,
            Visible = (UserPrivilegesHelper.CurrentUserPrivileges).OneTimeWeighing
        };
        inRadio.Location = new Point(rightPanel.Width * 3 / 6 - inRadio.Width / 2 + inRadio.Height, rightPanel.Height / 2 - inRadio.Height / 2);
        inRadio.CheckedChanged += new EventHandler(OnModeRadioChanged);
        rightPanel.Controls.Add(inRadio);
        inRadio.BringToFront();
        outRadio = new RadioButton
        {
            Name = StringResources.gwx(1031741613),
            Font = font,
            BackColor = Color.Transparent,
            Text = weighingModeTexts[2],
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
            AutoSize = true,
            Visible = (UserPrivilegesHelper.CurrentUserPrivileges).OverloadRecheck
        };
        outRadio.Location = new Point(rightPanel.Width * 5 / 6 - outRadio.Width / 2 + outRadio.Height, rightPanel.Height / 2 - outRadio.Height / 2);
        outRadio.CheckedChanged += new EventHandler(OnModeRadioChanged);
        rightPanel.Controls.Add(outRadio);
        outRadio.BringToFront();
        // Setting Checked here also fires OnModeRadioChanged. A stored mode outside 1 to 3 falls
        // back to the first radio.
        switch (sysOptions.Weighingmode)
        {
            case 1:
                autoRadio.Checked = true;
                break;
            case 2:
                inRadio.Checked = true;
                break;
            case 3:
                outRadio.Checked = true;
                break;
            default:
                autoRadio.Checked = true;
                break;
        }
        // Two translated labels for the auto-mode radios, matching sysOptions.AutoMode values 1
        // and 2.
        string[] autoModeTexts = new string[2];
        autoModeTexts[0] = Weighing.MultiLanguage.Translate(StringResources.gwx(1031741591), string.Empty);
        autoModeTexts[1] = Weighing.MultiLanguage.Translate(StringResources.gwx(1031745403), string.Empty);
        // The third strip is 264 units wide and starts at 532 + 396 = 928.
        topPanel = new DoubleBufferedPanel
        {
            Name = StringResources.gwx(1031745389),
            Size = new Size(contentPanel.Width * 264 / 1632, contentPanel.Height * 30 / 938),
            Location = new Point(contentPanel.Width * 928 / 1632, contentPanel.Height * 235 / 938),
            BackColor = Color.Transparent
        };
        topPanel.Paint += new PaintEventHandler(DrawPanelBorder);
        contentPanel.Controls.Add(topPanel);
        // Each of the two labels gets half the strip less its height. For 264x30 that is (132 -
        // 30) * 0.8 = 81.6 pixels, the same limit as the other strips.
        for (int i = 0; i < 100; i++)
        {
            if (100 - i <= heartbeatSeconds)
            {
                break;
            }
            bool fits = true;
            font = new Font(StringResources.gwx(1031728082), 100 - i, FontStyle.Bold);
            for (int j = 0; j < autoModeTexts.Length; j++)
            {
                Size textSize = TextRenderer.MeasureText(autoModeTexts[j], font);
                if (textSize.Width > (topPanel.Width / 2 - topPanel.Height) * 0.8 || textSize.Height > topPanel.Height - 4)
                {
                    fits = false;
                    break;
                }
            }
            if (fits)
            {
                break;
            }
        }
        // The first auto-mode radio is shown only with the ManualWighing privilege.
        plateRadio = new RadioButton
        {
            Name = StringResources.gwx(1031745374),
            Font = font,
            BackColor = Color.Transparent,
            Text = autoModeTexts[0],
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
            AutoSize = true,
            Visible = (UserPrivilegesHelper.CurrentUserPrivileges).ManualWighing
        };
        // The two radios are centred at one and three quarters of the strip, shifted right by the
        // strip height.
        plateRadio.Location = new Point(topPanel.Width / 4 - plateRadio.Width / 2 + topPanel.Height, topPanel.Height / 2 - plateRadio.Height / 2);
        plateRadio.CheckedChanged += new EventHandler(OnModeRadioChanged);
        topPanel.Controls.Add(plateRadio);
        plateRadio.BringToFront();
        cardRadio = new RadioButton
        {
            Name = StringResources.gwx(1031745350),
            Font = font,
            BackColor = Color.Transparent,
            Text = autoModeTexts[1],
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
            AutoSize = true,
            Visible = (UserPrivilegesHelper.CurrentUserPrivileges).AutoWighing || (sysOptions.IsAutoWeighing)
        };
        cardRadio.Location = new Point(topPanel.Width * 3 / 4 - cardRadio.Width / 2 + topPanel.Height, topPanel.Height / 2 - cardRadio.Height / 2);
        cardRadio.CheckedChanged += new EventHandler(OnModeRadioChanged);
        topPanel.Controls.Add(cardRadio);
        cardRadio.BringToFront();
        // Any AutoMode other than 2 selects the first radio. As above, this fires
        // OnModeRadioChanged.
        switch (sysOptions.AutoMode)
        {
            case 1:
                plateRadio.Checked = true;
                break;
            case 2:
                cardRadio.Checked = true;
                break;
            default:
                plateRadio.Checked = true;
                break;
        }
        // The field area takes the short height when the record grid is shown below it, and the
        // full height when it is not.
        int fieldPanelHeight = shortHeight;
        if (!sysOptions.ShowMainGrid)
        {
            fieldPanelHeight = fullHeight;
        }
        // contentPanel2 starts at y 275, just under the radio strips, which end at 235 + 30 = 265.
        // Its width is 1162 of 1632 units.
        contentPanel2 = new DoubleBufferedPanel
        {
            Name = StringResources.gwx(1031745324),
            Size = new Size(contentPanel.Width * 1162 / 1632, contentPanel.Height * fieldPanelHeight / 938),
            Location = new Point(contentPanel.Width * 29 / 1632, contentPanel.Height * 275 / 938),
            BackColor = Color.Transparent
        };
        contentPanel.Controls.Add(contentPanel2);
        // Runs only after contentPanel2 exists, has its final size and is attached to
        // contentPanel.
        BuildFieldControls();
        // This right-hand lane starts at x 1206, beside the field area. Its height always uses
        // fullHeight, whether or not the grid is shown. Its inner layout uses a 386-by-556
        // reference.
        centerLanePanel = new DoubleBufferedPanel
        {
            Size = new Size(contentPanel.Width * 386 / 1632, contentPanel.Height * fullHeight / 938),
            Location = new Point(contentPanel.Width * 1206 / 1632, contentPanel.Height * 27 / 938),
            BackColor = Color.Transparent
        };
        contentPanel.Controls.Add(centerLanePanel);
        // The hidden title joins a translated caption, a separator and the current time formatted
        // with a resource pattern. Its font is fitted now so it is ready when shown.
        titleLabel2 = new Label
        {
            Name = StringResources.gwx(1031745297),
            Location = new Point(0, 0),
            Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031745282), string.Empty) + StringResources.gwx(1031745523) + DateTime.Now.ToString(StringResources.gwx(1031703269)),
            AutoSize = true,
            BackColor = Color.Transparent,
            ForeColor = Color.White,
            Visible = false
        };
        // The largest regular font, from 100 down, whose title text is narrower than the lane and
        // shorter than 30/556 of its height. There is no lower bound, so if nothing fits the
        // search ends at size 1.
        for (int i = 0; i < 100; i++)
        {
            font = new Font(StringResources.gwx(1031728082), 100 - i);
            Size textSize = TextRenderer.MeasureText(titleLabel2.Text, font);
            if (textSize.Width < centerLanePanel.Width && textSize.Height < centerLanePanel.Height * 30 / 556)
            {
                break;
            }
        }
        titleLabel2.Font = font;
        centerLanePanel.Controls.Add(titleLabel2);
        // These three lists run in parallel, and entry i of each describes the same button. Every
        // branch below adds to all three together to keep them aligned.
        List<string> buttonTexts = new List<string>();
        List<Button> buttons = new List<Button>();
        List<EventHandler> buttonHandlers = new List<EventHandler>();
        // All standard button fields are created up front, so later code can use them even when
        // this layout does not show them. In save-print mode ConfirmButton is created but never
        // placed.
        leftActionButton = new Button();
        ConfirmButton = new Button();
        cancelButton = new Button();
        resetButton = new Button();
        tareButton = new Button();
        zeroButton = new Button();
        helpButton = new Button();
        Button savePrintButton = new Button();
        // Save-print mode shows one combined button wired to OnRefreshClick. Otherwise six buttons
        // appear, and their order in the lists fixes their grid positions.
        if (sysOptions.WeighingSavePrint)
        {
            // Translate is given a fallback text as its second argument for these button captions.
            buttonTexts.Add(Weighing.MultiLanguage.Translate(StringResources.gwx(1031745517), StringResources.gwx(1031745493)));
            buttons.Add(savePrintButton);
            buttonHandlers.Add(new EventHandler(OnRefreshClick));
        }
        else
        {
            buttonTexts.Add(Weighing.MultiLanguage.Translate(StringResources.gwx(1031745474), StringResources.gwx(1031745456)));
            buttonTexts.Add(Weighing.MultiLanguage.Translate(StringResources.gwx(1031732262), StringResources.gwx(1031722614)));
            buttonTexts.Add(Weighing.MultiLanguage.Translate(StringResources.gwx(1031716842), StringResources.gwx(1031745453)));
            buttonTexts.Add(Weighing.MultiLanguage.Translate(StringResources.gwx(1031745446), StringResources.gwx(1031745426)));
            buttonTexts.Add(Weighing.MultiLanguage.Translate(StringResources.gwx(1031745423), StringResources.gwx(1031674458)));
            buttonTexts.Add(Weighing.MultiLanguage.Translate(StringResources.gwx(1031745149), StringResources.gwx(1031745131)));
            // Button-to-handler pairs in this layout: leftActionButton to OnWeighClick,
            // ConfirmButton to ValidateBeforePrintAsync, cancelButton to OnPrintClick, resetButton
            // to OnClearClick, tareButton to OnDetailClick, zeroButton to OnMonitorClick.
            buttons.Add(leftActionButton);
            buttons.Add(ConfirmButton);
            buttons.Add(cancelButton);
            buttons.Add(resetButton);
            buttons.Add(tareButton);
            buttons.Add(zeroButton);
            buttonHandlers.Add(new EventHandler(OnWeighClick));
            buttonHandlers.Add(new EventHandler(ValidateBeforePrintAsync));
            buttonHandlers.Add(new EventHandler(OnPrintClick));
            buttonHandlers.Add(new EventHandler(OnClearClick));
            buttonHandlers.Add(new EventHandler(OnDetailClick));
            buttonHandlers.Add(new EventHandler(OnMonitorClick));
        }
        // The font is fitted only to the texts collected so far: width up to 145/386 of the lane
        // and height up to 38/556. Buttons appended below reuse this font without being measured.
        for (int i = 0; i < 100; i++)
        {
            bool fits = true;
            font = new Font(StringResources.gwx(1031728082), 100 - i);
            for (int j = 0; j < buttonTexts.Count; j++)
            {
                Size textSize = TextRenderer.MeasureText(buttonTexts[j], font);
                if (textSize.Width > centerLanePanel.Width * 145 / 386 || textSize.Height > centerLanePanel.Height * 38 / 556)
                {
                    fits = false;
                    break;
                }
            }
            if (fits)
            {
                break;
            }
        }
        // The query comes from a resource string. Any returned row makes the extra button below
        // possible.
        bool hasWeightInformation = false;
        string weightInformationQuery = StringResources.gwx(1031745124);
        if (weight_informationBLL.Instance.GetDataTable(weightInformationQuery, Array.Empty<object>()).Rows.Count > 0)
        {
            hasWeightInformation = true;
        }
        if (hasWeightInformation)
        {
            // The extra button appears only when rows exist and either speech option is on. It is
            // wired to ShowRecordMenu.
            if (sysOptions.SpeakEnable || sysOptions.LEDSpeakEnable)
            {
                modeButton = new Button();
                buttonTexts.Add(Weighing.MultiLanguage.Translate(StringResources.gwx(1031745077), string.Empty));
                buttons.Add(modeButton);
                buttonHandlers.Add(new EventHandler(ShowRecordMenu));
            }
        }
        // With payment enabled, the reprint-style button wired to OnReweighClick is always added.
        // The payment button is added unless HiddenPaymentButton is set.
        if (sysOptions.PaymentEnabled)
        {
            if (!sysOptions.HiddenPaymentButton)
            {
                saveButton = new Button();
                buttonTexts.Add(Weighing.MultiLanguage.Translate(StringResources.gwx(1031745057), StringResources.gwx(1031794538)));
                buttons.Add(saveButton);
                buttonHandlers.Add(new EventHandler(OnPaymentClick));
            }
            reprintButton = new Button();
            buttonTexts.Add(Weighing.MultiLanguage.Translate(StringResources.gwx(1031745041), string.Empty));
            buttons.Add(reprintButton);
            buttonHandlers.Add(new EventHandler(OnReweighClick));
        }
        // Gate buttons depend on entries 4 and 5 of weighbridgeOne.DeviceConfiguration. Each adds
        // one button wired to its own open-gate handler.
        if (weighbridgeOne.DeviceConfiguration[4])
        {
            queryButton = new Button();
            buttonTexts.Add(Weighing.MultiLanguage.Translate(StringResources.gwx(1031745027), string.Empty));
            buttons.Add(queryButton);
            buttonHandlers.Add(new EventHandler(OnOpenGateOneClick));
        }
        if (weighbridgeOne.DeviceConfiguration[5])
        {
            exitButton = new Button();
            buttonTexts.Add(Weighing.MultiLanguage.Translate(StringResources.gwx(1031745267), string.Empty));
            buttons.Add(exitButton);
            buttonHandlers.Add(new EventHandler(OnOpenGateTwoClick));
        }
        // helpButton, created above, is used here for the tare-preset action, wired to
        // SaveWeightPreset.
        if (sysOptions.ShowTareSavingButton)
        {
            buttonTexts.Add(Weighing.MultiLanguage.Translate(StringResources.gwx(1031745251), StringResources.gwx(1031745232)));
            buttons.Add(helpButton);
            buttonHandlers.Add(new EventHandler(SaveWeightPreset));
        }
        // Two columns by default. Save-print mode uses one column and a fixed 36-point bold font
        // in place of the fitted one. More than eight buttons forces three columns, which
        // overrides the single column.
        int columns = 2;
        if (sysOptions.WeighingSavePrint)
        {
            columns = 1;
            font = new Font(StringResources.gwx(1031728082), 36f, FontStyle.Bold);
        }
        if (buttons.Count > 8)
        {
            columns = 3;
        }
        // Rows are the ceiling of buttons over columns. For example, 7 buttons in 2 columns give 3
        // + 1 = 4 rows.
        int rows = (buttons.Count % columns == 0) ? (buttons.Count / columns) : (buttons.Count / columns + 1);
        // Buttons fill the lane below 209/556 of its height, leaving the top for the title,
        // summary panels and paper counter. Gaps are 7% of the width and 5% of the height.
        int topOffset = (int)(centerLanePanel.Height * 209.0 / 556.0);
        int horizontalGap = (int)(centerLanePanel.Width * 0.07);
        int verticalGap = (int)(centerLanePanel.Height * 0.05);
        // For a 386x556 lane with 2 columns and 4 rows: horizontal gap 27, vertical gap 27, width
        // (386 - 27) / 2 = 179, height (556 - 209 - 81) / 4 = 66.
        int buttonWidth = (centerLanePanel.Width - (columns - 1) * horizontalGap) / columns;
        int buttonHeight = (centerLanePanel.Height - topOffset - (rows - 1) * verticalGap) / rows;
        for (int i = 0; i < buttons.Count; i++)
        {
            if (buttons[i] != null)
            {
                buttons[i].Size = new Size(buttonWidth, buttonHeight);
                // Buttons fill row by row, left to right. In the example above, button 3 lands in
                // column 1, row 1, at x = 206 and y = 209 + 93 = 302.
                buttons[i].Location = new Point((buttonWidth + horizontalGap) * (i % columns), topOffset + i / columns * (buttonHeight + verticalGap));
                buttons[i].Text = buttonTexts[i];
                buttons[i].BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031745229)];
                buttons[i].ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031745197)];
                buttons[i].Font = font;
                buttons[i].FlatStyle = FlatStyle.Flat;
                buttons[i].FlatAppearance.BorderSize = 0;
                centerLanePanel.Controls.Add(buttons[i]);
                // The Click handler comes from the same index, so a misaligned list would wire a
                // button to another button's action.
                buttons[i].Click += buttonHandlers[i];
            }
        }
        // Confirm starts disabled. Other code in the class has to enable it.
        ConfirmButton.Enabled = false;
        // The skin is applied to the whole list after the per-button colours set above.
        SkinManager.ApplySkin(buttons);
        // The three menu items share the same hover handlers. PopulateDropDownItems fills an
        // item's submenu when the mouse rests on it.
        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem
        {
            Name = StringResources.gwx(1031742032),
            Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031745165), string.Empty),
            BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031743377)],
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)]
        };
        toolStripMenuItem.MouseHover += new EventHandler(PopulateDropDownItems);
        toolStripMenuItem.MouseEnter += new EventHandler(OnMenuItemMouseEnter);
        toolStripMenuItem.MouseLeave += new EventHandler(OnMenuItemMouseLeave);
        ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem
        {
            Name = StringResources.gwx(1031742020),
            Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031744890), string.Empty),
            BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031743377)],
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)]
        };
        toolStripMenuItem2.MouseHover += new EventHandler(PopulateDropDownItems);
        toolStripMenuItem2.MouseEnter += new EventHandler(OnMenuItemMouseEnter);
        toolStripMenuItem2.MouseLeave += new EventHandler(OnMenuItemMouseLeave);
        ToolStripMenuItem toolStripMenuItem3 = new ToolStripMenuItem
        {
            Name = StringResources.gwx(1031741994),
            Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031744877), string.Empty),
            BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031743377)],
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)]
        };
        toolStripMenuItem3.MouseHover += new EventHandler(PopulateDropDownItems);
        toolStripMenuItem3.MouseEnter += new EventHandler(OnMenuItemMouseEnter);
        toolStripMenuItem3.MouseLeave += new EventHandler(OnMenuItemMouseLeave);
        ToolStripItem[] toolStripItems = new ToolStripItem[] { toolStripMenuItem, toolStripMenuItem2, toolStripMenuItem3 };
        // One ContextMenuStrip instance serves all three summary panels below, so
        // OnContextMenuOpening and the item handlers must work out which panel opened it.
        ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
        contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(OnContextMenuOpening);
        contextMenuStrip.Items.AddRange(toolStripItems);
        // Three equal summary boxes sit at lane x 0, 135 and 268, each 120 units square on the
        // 386/556 scale, starting at y 65. HideSumPanel hides them all. Each repaints through
        // FitPanelLabels.
        bottomPanel = new DoubleBufferedPanel
        {
            Name = StringResources.gwx(1031744861),
            Size = new Size(centerLanePanel.Width * 120 / 386, centerLanePanel.Height * 120 / 556),
            Location = new Point(0, centerLanePanel.Height * 65 / 556),
            BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031741917)],
            ContextMenuStrip = contextMenuStrip,
            Visible = !sysOptions.HideSumPanel
        };
        bottomPanel.Paint += new PaintEventHandler(FitPanelLabels);
        centerLanePanel.Controls.Add(bottomPanel);
        // Each summary box holds two auto-sized labels. Their initial texts come from resource
        // strings until RefreshStatistics fills them.
        weightLabel = new Label
        {
            Name = StringResources.gwx(1031744835),
            Text = StringResources.gwx(1031744813),
            AutoSize = true,
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)]
        };
        bottomPanel.Controls.Add(weightLabel);
        dateLabel = new Label
        {
            Name = StringResources.gwx(1031744794),
            Text = StringResources.gwx(1031744773),
            AutoSize = true,
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)]
        };
        bottomPanel.Controls.Add(dateLabel);
        sidePanel = new DoubleBufferedPanel
        {
            Name = StringResources.gwx(1031745010),
            Size = new Size(centerLanePanel.Width * 120 / 386, centerLanePanel.Height * 120 / 556),
            Location = new Point(centerLanePanel.Width * 135 / 386, centerLanePanel.Height * 65 / 556),
            BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031741917)],
            ContextMenuStrip = contextMenuStrip,
            Visible = !sysOptions.HideSumPanel
        };
        sidePanel.Paint += new PaintEventHandler(FitPanelLabels);
        centerLanePanel.Controls.Add(sidePanel);
        tareLabel = new Label
        {
            Name = StringResources.gwx(1031744984),
            Text = StringResources.gwx(1031744962),
            AutoSize = true,
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)]
        };
        sidePanel.Controls.Add(tareLabel);
        timeLabel = new Label
        {
            Name = StringResources.gwx(1031744947),
            Text = StringResources.gwx(1031744773),
            AutoSize = true,
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)]
        };
        sidePanel.Controls.Add(timeLabel);
        footerPanel = new DoubleBufferedPanel
        {
            Name = StringResources.gwx(1031744922),
            Size = new Size(centerLanePanel.Width * 120 / 386, centerLanePanel.Height * 120 / 556),
            Location = new Point(centerLanePanel.Width * 268 / 386, centerLanePanel.Height * 65 / 556),
            BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031741917)],
            ContextMenuStrip = contextMenuStrip,
            Visible = !sysOptions.HideSumPanel
        };
        footerPanel.Paint += new PaintEventHandler(FitPanelLabels);
        centerLanePanel.Controls.Add(footerPanel);
        netLabel = new Label
        {
            Name = StringResources.gwx(1031744896),
            Text = StringResources.gwx(1031744618),
            AutoSize = true,
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)]
        };
        footerPanel.Controls.Add(netLabel);
        operatorLabel = new Label
        {
            Name = StringResources.gwx(1031744603),
            Text = StringResources.gwx(1031744773),
            AutoSize = true,
            ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)]
        };
        footerPanel.Controls.Add(operatorLabel);
        // Runs only after each box has both of its labels, since it fills the panel it is given.
        RefreshStatistics(bottomPanel);
        RefreshStatistics(sidePanel);
        RefreshStatistics(footerPanel);
        // When totals are shown under the grid, 20 pixels are taken from the grid's height to
        // leave room for the totals label.
        int totalRowHeight = 0;
        if (sysOptions.ShowTotalInMainGrid)
        {
            totalRowHeight = 20;
        }
        if (sysOptions.ShowMainGrid)
        {
            // The grid's top is (593 - cycleCount)/938 and its height (247 + cycleCount)/938, so
            // its bottom always lands at 840/938, just above the toolbar at 845. For cycleCount
            // 130 it runs from 463 to 840 on the 938 scale.
            RecordGrid = new DataGridView
            {
                Name = StringResources.gwx(1031744578),
                Size = new Size(contentPanel.Width * 1573 / 1632, contentPanel.Height * (247 + cycleCount) / 938 - totalRowHeight),
                Location = new Point(contentPanel.Width * 18 / 1632, contentPanel.Height * (593 - cycleCount) / 938),
                BackgroundColor = SkinManager.GetColorMap()[StringResources.gwx(1031741917)],
                ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                GridColor = Color.FromArgb(5, 31, 76),
                BorderStyle = BorderStyle.None
            };
            RecordGrid.RowsDefaultCellStyle.BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031741917)];
            RecordGrid.AlternatingRowsDefaultCellStyle.BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031744555)];
            RecordGrid.EnableHeadersVisualStyles = false;
            // The header font uses the point size chosen for the auto-mode radios, so grid headers
            // match that group's text.
            RecordGrid.ColumnHeadersDefaultCellStyle.Font = new Font(RecordGrid.ColumnHeadersDefaultCellStyle.Font.Name, cardRadio.Font.Size, FontStyle.Bold);
            RecordGrid.ColumnHeadersDefaultCellStyle.ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)];
            RecordGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            RecordGrid.ColumnHeadersDefaultCellStyle.BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031741917)];
            RecordGrid.RowHeadersDefaultCellStyle.BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031741917)];
            RecordGrid.RowHeadersDefaultCellStyle.ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)];
            RecordGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            RecordGrid.GridColor = SkinManager.GetColorMap()[StringResources.gwx(1031744522)];
            // DisplayedCells column sizing is used when totals are hidden, or when WeightUnit1
            // equals one particular resource string. Otherwise the control's default column sizing
            // stays.
            if (!sysOptions.ShowTotalInMainGrid || weighParams.WeightUnit1 == StringResources.gwx(1031704896))
            {
                RecordGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            }
            RecordGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            RecordGrid.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The cell font copies the header font's family and size, without the bold style.
            RecordGrid.Font = new Font(RecordGrid.ColumnHeadersDefaultCellStyle.Font.Name, RecordGrid.ColumnHeadersDefaultCellStyle.Font.Size);
            RecordGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(OnRecordMouseDown);
            RecordGrid.CellDoubleClick += new DataGridViewCellEventHandler(OnRecordDoubleClick);
            RecordGrid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(ColorGridRow);
            RecordGrid.RowStateChanged += new DataGridViewRowStateChangedEventHandler(OnRowStateChanged);
            RecordGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            // The checkbox column goes in at index 0, so it stays first whatever columns are bound
            // later.
            selectColumn = new DataGridViewCheckBoxColumn();
            selectColumn.Name = StringResources.gwx(1031744759);
            string selectHeader = Weighing.MultiLanguage.Translate(StringResources.gwx(1031713930), string.Empty);
            selectColumn.HeaderText = selectHeader;
            RecordGrid.Columns.Insert(0, selectColumn);
            // A checkbox toggle leaves the cell dirty until the cell loses focus. This event lets
            // CommitGridEdit act at the moment of the toggle.
            RecordGrid.CurrentCellDirtyStateChanged += new EventHandler(CommitGridEdit);
            contentPanel.Controls.Add(RecordGrid);
            // The totals label goes 2 pixels under the grid's actual bottom, which already
            // includes the 20-pixel reduction. It keeps the grid's left edge and width.
            int totalLabelTop = contentPanel.Height * (593 - cycleCount) / 938 + RecordGrid.Height + 2;
            titleLabel = new Label
            {
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleLeft,
                Size = new Size(contentPanel.Width * 1573 / 1632, 25),
                ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031745197)],
                Location = new Point(contentPanel.Width * 18 / 1632, totalLabelTop),
                Visible = sysOptions.ShowTotalInMainGrid
            };
            titleLabel.Font = new Font(StringResources.gwx(1031706560), 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            contentPanel.Controls.Add(titleLabel);
            titleLabel.BringToFront();
            RecordGrid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(OnWeighingGridMouse);
            SkinManager.ApplySkin(RecordGrid);
            List<Control> toolbarControls = new List<Control>();
            int toolbarItemWidth = contentPanel.Width * 145 / 1632;
            int toolbarItemHeight = contentPanel.Height * 30 / 938;
            // The toolbar row sits at 845/938. ColumnCount is based on the form's own Width
            // divided by one toolbar item's width, plus one. Column styles are added per control
            // further down.
            mainLayout = new TableLayoutPanel
            {
                Size = new Size(contentPanel.Width - 20, contentPanel.Height * 38 / 938),
                Location = new Point(contentPanel.Width * 17 / 1632, contentPanel.Height * 845 / 938),
                ColumnCount = Width / toolbarItemWidth + 1,
                RowCount = 1
            };
            contentPanel.Controls.Add(mainLayout);
            customerComboBox = new ComboBox
            {
                Name = StringResources.gwx(1031744738),
                Size = new Size(toolbarItemWidth, toolbarItemHeight),
                DropDownStyle = ComboBoxStyle.DropDownList,
                BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031744727)],
                FlatStyle = FlatStyle.Flat,
                ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)]
            };
            object[] dateItems = new object[]
            {
                Weighing.MultiLanguage.Translate(StringResources.gwx(1031744694), string.Empty),
                Weighing.MultiLanguage.Translate(StringResources.gwx(1031744666), string.Empty),
                Weighing.MultiLanguage.Translate(StringResources.gwx(1031744652), string.Empty)
            };
            customerComboBox.Items.AddRange(dateItems);
            // DataDateSelected chooses the date-range entry. A negative value selects index 2. A
            // value above the item count is logged, and the box is left with no selection.
            if (sysOptions.DataDateSelected <= customerComboBox.Items.Count)
            {
                customerComboBox.SelectedIndex = ((sysOptions.DataDateSelected < 0) ? 2 : sysOptions.DataDateSelected);
            }
            else
            {
                LogHelper.Error(StringResources.gwx(1031744370));
            }
            // The handler is attached after the initial selection, so restoring the saved choice
            // does not run OnDataDateChanged.
            customerComboBox.SelectedIndexChanged += new EventHandler(OnDataDateChanged);
            toolbarControls.Add(customerComboBox);
            filterCombo = new ComboBox
            {
                Name = StringResources.gwx(1031744325),
                Size = new Size(toolbarItemWidth, toolbarItemHeight),
                DropDownStyle = ComboBoxStyle.DropDownList,
                BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031744727)],
                FlatStyle = FlatStyle.Flat,
                ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)]
            };
            object[] typeItems = new object[]
            {
                Weighing.MultiLanguage.Translate(StringResources.gwx(1031744310), string.Empty),
                Weighing.MultiLanguage.Translate(StringResources.gwx(1031744281), string.Empty),
                Weighing.MultiLanguage.Translate(StringResources.gwx(1031744271), string.Empty),
                Weighing.MultiLanguage.Translate(StringResources.gwx(1031744500), string.Empty),
                Weighing.MultiLanguage.Translate(StringResources.gwx(1031744475), string.Empty),
                Weighing.MultiLanguage.Translate(StringResources.gwx(1031744463), string.Empty)
            };
            filterCombo.Items.AddRange(typeItems);
            // A negative DataTypeSelected selects entry 1 of the six filter options. Other values
            // are used as they are.
            filterCombo.SelectedIndex = ((sysOptions.DataTypeSelected < 0) ? 1 : sysOptions.DataTypeSelected);
            filterCombo.SelectedIndexChanged += new EventHandler(OnDataTypeChanged);
            toolbarControls.Add(filterCombo);
            // Both filter boxes also start LaunchWorkerThread. It is attached after the first
            // handlers, so it runs after OnDataDateChanged or OnDataTypeChanged has run.
            customerComboBox.SelectedIndexChanged += new EventHandler(LaunchWorkerThread);
            filterCombo.SelectedIndexChanged += new EventHandler(LaunchWorkerThread);
            portComboBox = new ComboBox
            {
                Size = new Size(toolbarItemWidth, toolbarItemHeight),
                FlatStyle = FlatStyle.Flat,
                DropDownStyle = ComboBoxStyle.DropDownList,
                BackColor = SkinManager.GetSkin().ComboBackColor,
                ForeColor = SkinManager.GetSkin().GridForeColor
            };
            string[] sortKeys = new string[]
            {
                StringResources.gwx(1031712673),
                StringResources.gwx(1031705036),
                StringResources.gwx(1031713857)
            };
            // The sort box maps each resource key to its translated text. The keys must be
            // distinct, or ToDictionary throws.
            Dictionary<string, string> sortFields = sortKeys.ToDictionary((string key) => key, (string key) => Weighing.MultiLanguage.Translate(key, string.Empty));
            portComboBox.SetDataSouce<string, string>(sortFields, true);
            toolbarControls.Add(portComboBox);
            // Attached after the data source is bound, so any selection change made while binding
            // does not reach OnSortFieldChanged.
            portComboBox.SelectedIndexChanged += new EventHandler(OnSortFieldChanged);
            // The apply button is a third of a toolbar slot wide, shows only an image, and runs
            // OnRefreshClick2.
            applyButton = new Button
            {
                Size = new Size(toolbarItemWidth / 3, toolbarItemHeight),
                BackgroundImage = ImageResources.GetBitmap16(),
                BackgroundImageLayout = ImageLayout.Zoom,
                BackColor = SkinManager.GetSkin().ButtonBackColor,
                ForeColor = SkinManager.GetSkin().ForeColor,
                FlatStyle = FlatStyle.Flat
            };
            applyButton.FlatAppearance.BorderSize = 0;
            toolbarControls.Add(applyButton);
            applyButton.Click += new EventHandler(OnRefreshClick2);
            // Five translated toolbar captions. The buttons below take them out of order (0, 1, 4,
            // 2, 3), so index and toolbar position differ.
            string[] toolbarTexts = new string[]
            {
                Weighing.MultiLanguage.Translate(StringResources.gwx(1031744432), string.Empty),
                Weighing.MultiLanguage.Translate(StringResources.gwx(1031744409), string.Empty),
                Weighing.MultiLanguage.Translate(StringResources.gwx(1031718574), string.Empty),
                Weighing.MultiLanguage.Translate(StringResources.gwx(1031744394), string.Empty),
                Weighing.MultiLanguage.Translate(StringResources.gwx(1031674384), string.Empty)
            };
            // The caption font is the largest bold size at which each caption fits 120/1632 of the
            // width and 24/938 of the height, leaving space beside each button's image.
            for (int i = 0; i < 100; i++)
            {
                bool fits = true;
                font = new Font(StringResources.gwx(1031728082), 100 - i, FontStyle.Bold);
                for (int j = 0; j < toolbarTexts.Length; j++)
                {
                    Size textSize = TextRenderer.MeasureText(toolbarTexts[j], font);
                    if (textSize.Width > contentPanel.Width * 120 / 1632 || textSize.Height > contentPanel.Height * 24 / 938)
                    {
                        fits = false;
                        break;
                    }
                }
                if (fits)
                {
                    break;
                }
            }
            newButton = new Button
            {
                Name = StringResources.gwx(1031717304),
                Text = toolbarTexts[0],
                Size = new Size(toolbarItemWidth, toolbarItemHeight),
                BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031745229)],
                FlatStyle = FlatStyle.Flat,
                ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
                Image = ImageResources.GetBitmap23(),
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleRight
            };
            newButton.Font = font;
            newButton.FlatAppearance.BorderSize = 0;
            // Click handlers are bound by button, not by caption. Changing a caption index leaves
            // the action unchanged.
            newButton.Click += new EventHandler(ShowCaptureDialog);
            toolbarControls.Add(newButton);
            deleteButton = new Button
            {
                Name = StringResources.gwx(1031716971),
                Text = toolbarTexts[1],
                Size = new Size(toolbarItemWidth, toolbarItemHeight),
                BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031745229)],
                FlatStyle = FlatStyle.Flat,
                ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
                Image = ImageResources.GetBitmap04(),
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleRight
            };
            deleteButton.Font = font;
            deleteButton.FlatAppearance.BorderSize = 0;
            deleteButton.Click += new EventHandler(OnSettingsClick);
            toolbarControls.Add(deleteButton);
            backButton = new Button
            {
                Name = StringResources.gwx(1031744113),
                Text = toolbarTexts[4],
                Size = new Size(toolbarItemWidth, toolbarItemHeight),
                BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031745229)],
                FlatStyle = FlatStyle.Flat,
                ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
                Image = ImageResources.GetBitmap18(),
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleRight
            };
            backButton.Font = font;
            backButton.FlatAppearance.BorderSize = 0;
            backButton.Click += new EventHandler(OnManualReplenishClick);
            toolbarControls.Add(backButton);
            viewButton = new Button
            {
                Name = StringResources.gwx(1031744102),
                Text = toolbarTexts[2],
                Size = new Size(toolbarItemWidth, toolbarItemHeight),
                BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031745229)],
                FlatStyle = FlatStyle.Flat,
                ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
                Image = ImageResources.GetBitmap03(),
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleRight
            };
            viewButton.Font = font;
            viewButton.FlatAppearance.BorderSize = 0;
            viewButton.Click += new EventHandler(OnEditRecordClick);
            toolbarControls.Add(viewButton);
            importButton = new Button
            {
                Name = StringResources.gwx(1031744076),
                Text = toolbarTexts[3],
                Size = new Size(toolbarItemWidth, toolbarItemHeight),
                BackColor = SkinManager.GetColorMap()[StringResources.gwx(1031745229)],
                FlatStyle = FlatStyle.Flat,
                ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
                Image = ImageResources.GetBitmap17(),
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleRight
            };
            importButton.Font = font;
            importButton.FlatAppearance.BorderSize = 0;
            importButton.Click += new EventHandler(OnReportClick);
            toolbarControls.Add(importButton);
            // Controls enter the table in list order, one column each, with an absolute width
            // equal to their own width. Combo boxes stretch horizontally. Buttons fill their whole
            // cell.
            foreach (Control control in toolbarControls)
            {
                mainLayout.Controls.Add(control);
                mainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, control.Width));
                if (control is ComboBox)
                {
                    control.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                }
                else
                {
                    control.Dock = DockStyle.Fill;
                }
            }
            // The status line shows the translated network mode between two resource strings. When
            // licence-device info is present, its version name is added before the closing string.
            statusLabel = new Label
            {
                Name = StringResources.gwx(1031744055),
                Text = StringResources.gwx(1031712603) + Weighing.MultiLanguage.Translate(weighParams.NetworkMode, string.Empty) + StringResources.gwx(1031712595),
                AutoSize = true,
                Location = new Point(contentPanel.Width * 18 / 1632, contentPanel.Height * 883 / 938),
                ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
                BackColor = Color.Transparent
            };
            if (UserLoginManager.CurrentDogInfo != null)
            {
                statusLabel.Text = StringResources.gwx(1031712603) + Weighing.MultiLanguage.Translate(weighParams.NetworkMode, string.Empty) + StringResources.gwx(1031744018) + UserLoginManager.CurrentDogInfo.DogVerName + StringResources.gwx(1031712595);
            }
            // The largest regular size, from 100 down, whose status text is shorter than 20/938 of
            // the panel. The remaining bottom-line labels reuse this font.
            for (int i = 0; i < 100; i++)
            {
                font = new Font(StringResources.gwx(1031728082), 100 - i);
                if (TextRenderer.MeasureText(statusLabel.Text, font).Height < contentPanel.Height * 20 / 938)
                {
                    break;
                }
            }
            statusLabel.Font = font;
            contentPanel.Controls.Add(statusLabel);
            // The user label starts 20/1632 of the width to the right of the status label. It
            // joins a translated caption, a separator and the logged-in user name.
            unitLabel = new Label
            {
                Name = StringResources.gwx(1031744012),
                Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031744242), string.Empty) + StringResources.gwx(1031699144) + UserLoginManager.UserName,
                AutoSize = true,
                Location = new Point(statusLabel.Right + contentPanel.Width * 20 / 1632, contentPanel.Height * 883 / 938),
                ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
                BackColor = Color.Transparent
            };
            unitLabel.Font = font;
            contentPanel.Controls.Add(unitLabel);
            bool showExtra;
            // A flag read from the ini file. If the value is missing or does not parse, TryParse
            // leaves showExtra false and the extra text is skipped.
            bool.TryParse(Weighing.RWini.ReadIniData(StringResources.gwx(1031704025), StringResources.gwx(1031679716), StringResources.gwx(1031787366), GlobalVars.IniFilePath), out showExtra);
            if (showExtra)
            {
                LogHelper.Trace(StringResources.gwx(1031744228));
                unitLabel.Text += StringResources.gwx(1031744207) + Weighing.MultiLanguage.Translate(StringResources.gwx(1031787671), string.Empty);
            }
            // The expiry label is built hidden, with its text and font ready. Its x adds the Right
            // edges of both the status and user labels.
            remarkLabel = new Label
            {
                Name = StringResources.gwx(1031744198),
                Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031728650), string.Empty) + StringResources.gwx(1031699144) + weighParams.ExpireDate,
                AutoSize = true,
                Location = new Point(statusLabel.Right + unitLabel.Right + contentPanel.Width * 20 / 1632, contentPanel.Height * 883 / 938),
                ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
                BackColor = Color.Transparent,
                Visible = false
            };
            remarkLabel.Font = font;
            contentPanel.Controls.Add(remarkLabel);
            priceLabel = new Label
            {
                Name = StringResources.gwx(1031744173),
                Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031744155), string.Empty) + StringResources.gwx(1031699431) + sysOptions.Telephone,
                AutoSize = true,
                ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
                BackColor = Color.Transparent
            };
            priceLabel.Font = font;
            // The price label is right-aligned by hand: its left edge is 1591/1632 of the width
            // minus its measured text width, so its text ends at that mark.
            Size labelSize = TextRenderer.MeasureText(priceLabel.Text, font);
            priceLabel.Location = new Point(contentPanel.Width * 1591 / 1632 - labelSize.Width, contentPanel.Height * 883 / 938);
            contentPanel.Controls.Add(priceLabel);
            countLabel = new Label
            {
                Name = StringResources.gwx(1031744149),
                Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031770194), string.Empty),
                AutoSize = true,
                ForeColor = SkinManager.GetColorMap()[StringResources.gwx(1031743097)],
                BackColor = Color.Transparent
            };
            countLabel.Font = font;
            labelSize = TextRenderer.MeasureText(countLabel.Text, font);
            // The count label is placed against priceLabel's left edge with a 20/1632 gap. It must
            // follow the price label's placement.
            countLabel.Location = new Point(priceLabel.Left - labelSize.Width - contentPanel.Width * 20 / 1632, contentPanel.Height * 883 / 938);
            contentPanel.Controls.Add(countLabel);
        }
        else
        {
            // Without a grid, RecordGrid still gets an empty DataGridView that is never added to
            // the form, so the field is never null after this method.
            RecordGrid = new DataGridView();
        }
        if (sysOptions.EnablePaperNotification)
        {
            // The paper counter fills the space above the summary boxes. Its width runs from the
            // first box's left edge to the second box's right edge, and its height ends 5 pixels
            // above them. In a 386x556 lane that is 255 by 60.
            ticketPrinter = new PaperCountControl
            {
                Visible = sysOptions.EnablePaperNotification,
                Size = new Size(sidePanel.Right - bottomPanel.Left, bottomPanel.Top - 5),
                Name = StringResources.gwx(1031743871),
                Location = new Point(bottomPanel.Left, 0)
            };
            centerLanePanel.Controls.Add(ticketPrinter);
            ticketPrinter.BringToFront();
        }
    }
}
