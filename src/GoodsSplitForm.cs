/*
 * Lets the user split one weighing record's net weight across several goods rows and hands the
 * result to subscribed handlers. The constructor stores its inputs, builds the fixed controls,
 * then LoadGoods fills rows either from the car plan's delimited fields or from the goods name
 * string. Each row is five controls in goodsDetailPanel that share one GoodsModel in Tag and one
 * generated sn in their names, and handlers find sibling controls through that sn. UpdateTotal
 * re-sums the weight boxes after every edit or delete. OkButton_Click rebuilds goods from the
 * controls, grouped by sn, before raising messageHandler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.Entity;

public sealed class GoodsSplitForm : Form
{
	private SysOptions options = OptionsHelper.Options;

	/// <summary>
	/// Subscribers added through AddMessageHandler; OkButton_Click invokes it once with the split
	/// list.
	/// </summary>
	private EventHandler<MessageArgs> messageHandler;

	private string goodsNames;

	/// <summary>
	/// Shown as the target total; in the no-plan branch every row also starts with this full
	/// weight.
	/// </summary>
	private double netWeight;

	/// <summary>
	/// Only entries with IsUse "1"; feeds every WBS combo and is searched again at OK time to
	/// resolve WbsId from the chosen name.
	/// </summary>
	private List<PresetInfoEntity> wbsList;

	/// <summary>
	/// Cached distinct goods; the goods combo is filled from it and TextUpdate filters it.
	/// </summary>
	private List<PresetInfoEntity> goodsList;

	private PresetInfoBLL presetInfoBll = new PresetInfoBLL(PresetType.载货清单品种);

	private CarPlanModel carPlan;

	private string recordSn;

	private IContainer components = null;

	private FlowLayoutPanel goodsDetailPanel;

	private Button okButton;

	private Button addButton;

	private Label netTitleLabel;

	private Label netTotalLabel;

	private Label splitTitleLabel;

	private Label splitTotalLabel;

	private Label netUnitLabel;

	private Label splitUnitLabel;

	public GoodsSplitForm(string goodsName, double netWeight, CarPlanModel carPlanModel, string sn)
	{
		goodsNames = goodsName;
		this.netWeight = netWeight;
		carPlan = carPlanModel;
		recordSn = sn;
		InitializeComponent();
		// Must run after InitializeComponent, because it adds rows to goodsDetailPanel and writes
		// netTotalLabel.
		LoadGoods();
	}

	public void AddMessageHandler(EventHandler<MessageArgs> handler)
	{
		// Combine with a null list returns the handler itself; adding the same handler twice makes
		// it run twice.
		messageHandler = (EventHandler<MessageArgs>)Delegate.Combine(messageHandler, handler);
	}

	public void RemoveMessageHandler(EventHandler<MessageArgs> handler)
	{
		messageHandler = (EventHandler<MessageArgs>)Delegate.Remove(messageHandler, handler);
	}

	private void LoadGoods()
	{
		goodsList = PresetInfoCache2.GetInstance().GetCachedDistinctList();
		wbsList = presetInfoBll.GetList().Where(n => n.IsUse == "1").ToList();
		if (carPlan != null)
		{
			// The four arrays are parallel by position, so row i takes variety i, spec i, WBS i
			// and weight i, e.g. varieties [A,B] with weights [3,4] gives rows A=3 and B=4.
			string[] varieties = Utils.SplitString(carPlan.variety + StringResources.gwx(1031639876), StringResources.gwx(1031703283));
			string[] specs = Utils.SplitString(carPlan.specification + StringResources.gwx(1031639876), StringResources.gwx(1031703283));
			string[] wbsNames = Utils.SplitString(carPlan.memo8 + StringResources.gwx(1031639876), StringResources.gwx(1031703283));
			// Appending one delimiter before splitting lets an empty field still yield an element;
			// specs may be shorter than varieties, and a missing entry gives an empty spec.
			string[] weights = Utils.SplitString(carPlan.memo4 + StringResources.gwx(1031639876), StringResources.gwx(1031703283));
			// A missing weight entry leaves 0.0, and a variety that comes out empty adds no row.
			for (int i = 0; i < varieties.Length; i++)
			{
				double weight = 0.0;
				if (weights.Length > i)
				{
					weight = Utils.StrToDouble(weights[i], 0.0);
				}
				GoodsModel model = new GoodsModel();
				model.GoodsName = varieties[i];
				model.SpecName = specs.Length > i ? specs[i] : string.Empty;
				if (wbsNames.Length > i)
				{
					model.Wbs = wbsNames[i];
				}
				model.Weight = weight;
				if (!model.GoodsName.IsEmpty())
				{
					AddGoodsRow(model);
				}
			}
		}
		else
		{
			// With two names and a net of 10, each row starts at 10, so the split total shows 20
			// and OK is refused until the weights are edited, unless IsCancelSplitLimit is set.
			List<string> goodsNameList = Utils.SplitToList(goodsNames, StringResources.gwx(1031703283));
			foreach (string name in goodsNameList)
			{
				GoodsModel model = new GoodsModel();
				model.GoodsName = name;
				model.SpecName = string.Empty;
				model.Wbs = string.Empty;
				model.Weight = netWeight;
				AddGoodsRow(model);
			}
		}
		// Both totals use the same format string, so OkButton_Click can compare them at the
		// precision that format shows.
		netTotalLabel.Text = string.Format(StringResources.gwx(1031718653), netWeight);
		UpdateTotal();
	}

	private void AddGoodsRow(GoodsModel goods)
	{
		// A fresh GUID per row; it is appended to each control's name and is how
		// DeleteButton_Click and the spec lookup find the row's controls.
		goods.sn = Guid.NewGuid().ToString();
		ComboBox wbsCombo = new ComboBox();
		wbsCombo.Width = 150;
		wbsCombo.Name = StringResources.gwx(1031639849) + goods.sn;
		wbsCombo.Tag = goods;
		wbsCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		foreach (PresetInfoEntity item in wbsList)
		{
			wbsCombo.Items.Add(item.Field1);
		}
		wbsCombo.Text = string.Empty;
		goodsDetailPanel.Controls.Add(wbsCombo);
		ComboBox goodsCombo = new ComboBox();
		goodsCombo.Width = 150;
		goodsCombo.Name = StringResources.gwx(1031639842) + goods.sn;
		goodsCombo.Tag = goods;
		goodsCombo.DropDownStyle = ComboBoxStyle.DropDown;
		goodsCombo.TextUpdate += GoodsCombo_TextUpdate;
		goodsCombo.SelectedIndexChanged += GoodsCombo_SelectedIndexChanged;
		foreach (PresetInfoEntity item2 in goodsList)
		{
			goodsCombo.Items.Add(item2.Field1);
		}
		goodsCombo.Text = string.Empty;
		goodsDetailPanel.Controls.Add(goodsCombo);
		ComboBox specCombo = new ComboBox();
		specCombo.Width = 150;
		specCombo.Name = StringResources.gwx(1031639825) + goods.sn;
		specCombo.Tag = goods;
		specCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		specCombo.Text = string.Empty;
		goodsDetailPanel.Controls.Add(specCombo);
		TextBox weightText = new TextBox();
		weightText.Text = goods.Weight.ToString();
		weightText.Name = StringResources.gwx(1031639821) + goods.sn;
		weightText.Width = 100;
		weightText.KeyPress += WeightText_KeyPress;
		weightText.TextChanged += WeightText_TextChanged;
		weightText.Tag = goods;
		goodsDetailPanel.Controls.Add(weightText);
		Button deleteButton = new Button();
		deleteButton.Text = StringResources.gwx(1031713475);
		deleteButton.Name = StringResources.gwx(1031639814) + goods.sn;
		deleteButton.Width = 100;
		deleteButton.Tag = goods;
		deleteButton.Click += DeleteButton_Click;
		goodsDetailPanel.Controls.Add(deleteButton);
		// Selection is applied only after all five controls are in the panel, because selecting a
		// goods item fires SelectedIndexChanged, which looks up this row's spec combo.
		if (!goods.GoodsName.IsEmpty())
		{
			goodsCombo.SelectedItem = goods.GoodsName;
		}
		if (!goods.Wbs.IsEmpty())
		{
			wbsCombo.SelectedItem = goods.Wbs;
		}
	}

	/// <summary>
	/// Narrows the items to goods containing the typed text; if nothing matches, the previous items
	/// stay, and clearing the text restores the full list.
	/// </summary>
	private void GoodsCombo_TextUpdate(object sender, EventArgs e)
	{
		ComboBox combo = (ComboBox)sender;
		string searchText = combo.Text.Trim();
		if (!searchText.IsEmpty())
		{
			List<PresetInfoEntity> matches = goodsList.Where(n => n.Field1.Contains(searchText)).ToList();
			if (matches.Count > 0)
			{
				combo.Items.Clear();
				foreach (PresetInfoEntity item in matches)
				{
					combo.Items.Add(item.Field1);
				}
			}
		}
		else
		{
			combo.Items.Clear();
			foreach (PresetInfoEntity item in goodsList)
			{
				combo.Items.Add(item.Field1);
			}
		}
		// Puts the caret back at the end of the typed text after the item list has been rebuilt.
		combo.SelectionStart = combo.Text.Length;
	}

	/// <summary>
	/// Rebinds the row's spec combo to the specs for the chosen goods, then reapplies any spec
	/// preset on the row's GoodsModel.
	/// </summary>
	private void GoodsCombo_SelectedIndexChanged(object sender, EventArgs e)
	{
		ComboBox combo = (ComboBox)sender;
		GoodsModel goodsModel = combo.Tag as GoodsModel;
		string name = StringResources.gwx(1031639825) + goodsModel.sn;
		ComboBox specCombo = (ComboBox)goodsDetailPanel.Controls[name];
		if (specCombo != null)
		{
			string productName = combo.SelectedItem.ToString();
			List<PresetInfoEntity> dataSource = PresetInfoCache2.GetInstance().GetAllByFilter(productName);
			// Binding a list makes SelectedItem a PresetInfoEntity, which OkButton_Click relies on
			// to read Field9 and Field3.
			specCombo.DataSource = dataSource;
			specCombo.DisplayMember = StringResources.gwx(1031732599);
			specCombo.ValueMember = StringResources.gwx(1031730698);
			specCombo.Text = string.Empty;
		}
		if (!goodsModel.SpecName.IsEmpty())
		{
			specCombo.SelectedItem = goodsModel.SpecName;
			specCombo.Text = goodsModel.SpecName;
		}
	}

	private void DeleteButton_Click(object sender, EventArgs e)
	{
		Button button = (Button)sender;
		GoodsModel goodsModel = button.Tag as GoodsModel;
		List<Control> rowControls = new List<Control>();
		// Matches are collected first and removed afterwards, because removing controls while
		// enumerating the Controls collection would change it mid-loop.
		foreach (Control control in goodsDetailPanel.Controls)
		{
			GoodsModel goodsModel2 = control.Tag as GoodsModel;
			if (goodsModel2.sn.Contains(goodsModel.sn))
			{
				rowControls.Add(control);
			}
		}
		foreach (Control item in rowControls)
		{
			goodsDetailPanel.Controls.Remove(item);
			item.Dispose();
		}
		// Recomputes the split total without the removed weight box.
		UpdateTotal();
	}

	private void WeightText_TextChanged(object sender, EventArgs e)
	{
		UpdateTotal();
	}

	/// <summary>
	/// The weight boxes are the panel's only TextBoxes, so summing every TextBox sums the row
	/// weights; text that does not parse counts as 0.
	/// </summary>
	public void UpdateTotal()
	{
		double total = 0.0;
		foreach (Control control in goodsDetailPanel.Controls)
		{
			if (control is TextBox)
			{
				double weight = Utils.StrToDouble((control as TextBox).Text.Trim(), 0.0);
				total += weight;
			}
		}
		splitTotalLabel.Text = string.Format(StringResources.gwx(1031718653), total);
	}

	private void WeightText_KeyPress(object sender, KeyPressEventArgs e)
	{
		// Every key is swallowed except digits, '.' and backspace.
		e.Handled = true;
		if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == '\b')
		{
			e.Handled = false;
		}
	}

	private void OkButton_Click(object sender, EventArgs e)
	{
		// Both totals are parsed back from the labels, so they are compared as formatted, e.g. net
		// 12.5 with rows 5 and 7.5 passes.
		double netTotal = Utils.StrToDouble(netTotalLabel.Text.Trim(), 0.0);
		double splitTotal = Utils.StrToDouble(splitTotalLabel.Text.Trim(), 0.0);
		if (netTotal == splitTotal && splitTotal > 0.0 || options.IsCancelSplitLimit)
		{
			List<GroupModel> groupModels = new List<GroupModel>();
			foreach (Control control in goodsDetailPanel.Controls)
			{
				// One GroupModel per control, keyed by the row's sn; the delete button gets an Id
				// but no Type, so it adds nothing to the rebuilt goods.
				GoodsModel goodsModel = control.Tag as GoodsModel;
				GroupModel groupModel = new GroupModel();
				groupModel.Id = goodsModel.sn;
				if (control is TextBox)
				{
					TextBox textBox = control as TextBox;
					groupModel.Type = StringResources.gwx(1031640048);
					groupModel.Weight = Utils.StrToDouble(textBox.Text, 0.0);
				}
				else if (control is ComboBox)
				{
					ComboBox comboBox = control as ComboBox;
					// The spec combo is checked first by name; the goods combo's Text is read
					// as-is, so a typed name that is not in the list is kept.
					if (comboBox.Name.Contains(StringResources.gwx(1031639825)))
					{
						groupModel.Type = StringResources.gwx(1031640046);
						if (comboBox.SelectedItem is PresetInfoEntity presetInfoEntity)
						{
							groupModel.GoodsId = presetInfoEntity.Field9;
							groupModel.SpecName = presetInfoEntity.Field3;
						}
					}
					else if (comboBox.Name.Contains(StringResources.gwx(1031639842)))
					{
						groupModel.Type = StringResources.gwx(1031640027);
						groupModel.GoodsName = comboBox.Text;
					}
					else
					{
						groupModel.Type = StringResources.gwx(1031640023);
						groupModel.Wbs = comboBox.SelectedItem?.ToString();
					}
				}
				if (!groupModel.Id.IsEmpty())
				{
					groupModels.Add(groupModel);
				}
			}
			// Regrouping by sn puts each row's five controls back together into one GoodsModel.
			IEnumerable<IGrouping<string, GroupModel>> enumerable = groupModels.GroupBy(n => n.Id);
			List<GoodsModel> splitGoods = new List<GoodsModel>();
			foreach (IGrouping<string, GroupModel> item in enumerable)
			{
				GoodsModel goods = new GoodsModel();
				foreach (GroupModel item2 in item)
				{
					if (item2.Type == StringResources.gwx(1031640027))
					{
						goods.GoodsName = item2.GoodsName;
					}
					else if (item2.Type == StringResources.gwx(1031640023))
					{
						goods.Wbs = item2.Wbs;
						PresetInfoEntity presetInfoEntity2 = wbsList.FirstOrDefault(n => n.Field1 == goods.Wbs);
						if (presetInfoEntity2 != null)
						{
							goods.WbsId = presetInfoEntity2.Field9;
						}
					}
					else if (item2.Type == StringResources.gwx(1031640046))
					{
						goods.SpecName = item2.SpecName;
						goods.GoodsId = item2.GoodsId;
					}
					else if (item2.Type == StringResources.gwx(1031640048))
					{
						goods.Weight = item2.Weight;
					}
				}
				// Rows with zero weight, or whose name equals that resource string, are dropped;
				// survivors take recordSn so each result refers back to the weighing record.
				if (goods.GoodsName != StringResources.gwx(1031795393) && goods.Weight > 0.0)
				{
					goods.sn = recordSn;
					splitGoods.Add(goods);
				}
			}
			// If no row survives, the form still closes without notifying anyone.
			if (splitGoods.Count > 0)
			{
				if (messageHandler != null)
				{
					messageHandler(this, new MessageArgs(splitGoods));
				}
				else
				{
					LogHelper.Error(StringResources.gwx(1031640001));
					MessageBox.Show(StringResources.gwx(1031640001));
				}
			}
			Close();
		}
		else
		{
			MessageBox.Show(StringResources.gwx(1031639972));
		}
	}

	private void AddButton_Click(object sender, EventArgs e)
	{
		// An empty row starting at 0 weight; it adds nothing to the split total until a weight is
		// typed.
		GoodsModel goodsModel = new GoodsModel();
		goodsModel.GoodsName = string.Empty;
		goodsModel.SpecName = string.Empty;
		goodsModel.Wbs = string.Empty;
		goodsModel.Weight = 0.0;
		AddGoodsRow(goodsModel);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates and places the fixed controls; goods rows are added into goodsDetailPanel at runtime
	/// by AddGoodsRow.
	/// </summary>
	private void InitializeComponent()
	{
		goodsDetailPanel = new FlowLayoutPanel();
		okButton = new Button();
		addButton = new Button();
		netTitleLabel = new Label();
		netTotalLabel = new Label();
		splitTitleLabel = new Label();
		splitTotalLabel = new Label();
		netUnitLabel = new Label();
		splitUnitLabel = new Label();
		SuspendLayout();
		goodsDetailPanel.Location = new Point(13, 13);
		goodsDetailPanel.Name = StringResources.gwx(1031569269);
		goodsDetailPanel.Size = new Size(759, 482);
		goodsDetailPanel.TabIndex = 0;
		okButton.Location = new Point(672, 509);
		okButton.Name = StringResources.gwx(1031730471);
		okButton.Size = new Size(100, 35);
		okButton.TabIndex = 1;
		okButton.Text = StringResources.gwx(1031639675);
		okButton.UseVisualStyleBackColor = true;
		okButton.Click += OkButton_Click;
		addButton.Location = new Point(555, 509);
		addButton.Name = StringResources.gwx(1031639656);
		addButton.Size = new Size(100, 35);
		addButton.TabIndex = 1;
		addButton.Text = StringResources.gwx(1031639642);
		addButton.UseVisualStyleBackColor = true;
		addButton.Click += AddButton_Click;
		netTitleLabel.AutoSize = true;
		netTitleLabel.Font = new Font(StringResources.gwx(1031639627), 13f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
		netTitleLabel.Location = new Point(13, 515);
		netTitleLabel.Name = StringResources.gwx(1031708921);
		netTitleLabel.Size = new Size(65, 18);
		netTitleLabel.TabIndex = 2;
		netTitleLabel.Text = StringResources.gwx(1031583369);
		netTotalLabel.Font = new Font(StringResources.gwx(1031639627), 13f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
		netTotalLabel.Location = new Point(78, 515);
		netTotalLabel.Name = StringResources.gwx(1031639620);
		netTotalLabel.Size = new Size(63, 18);
		netTotalLabel.TabIndex = 2;
		netTotalLabel.Text = StringResources.gwx(1031699504);
		netTotalLabel.TextAlign = ContentAlignment.MiddleRight;
		splitTitleLabel.AutoSize = true;
		splitTitleLabel.Font = new Font(StringResources.gwx(1031639627), 13f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
		splitTitleLabel.Location = new Point(234, 515);
		splitTitleLabel.Name = StringResources.gwx(1031708771);
		splitTitleLabel.Size = new Size(65, 18);
		splitTitleLabel.TabIndex = 2;
		splitTitleLabel.Text = StringResources.gwx(1031765421);
		splitTotalLabel.Font = new Font(StringResources.gwx(1031639627), 13f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
		splitTotalLabel.Location = new Point(299, 515);
		splitTotalLabel.Name = StringResources.gwx(1031639593);
		splitTotalLabel.Size = new Size(59, 18);
		splitTotalLabel.TabIndex = 2;
		splitTotalLabel.Text = StringResources.gwx(1031699504);
		splitTotalLabel.TextAlign = ContentAlignment.MiddleRight;
		netUnitLabel.AutoSize = true;
		netUnitLabel.Font = new Font(StringResources.gwx(1031639627), 13f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
		netUnitLabel.Location = new Point(135, 515);
		netUnitLabel.Name = StringResources.gwx(1031639577);
		netUnitLabel.Size = new Size(18, 18);
		netUnitLabel.TabIndex = 2;
		netUnitLabel.Text = StringResources.gwx(1031704896);
		splitUnitLabel.AutoSize = true;
		splitUnitLabel.Font = new Font(StringResources.gwx(1031639627), 13f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
		splitUnitLabel.Location = new Point(356, 515);
		splitUnitLabel.Name = StringResources.gwx(1031639574);
		splitUnitLabel.Size = new Size(18, 18);
		splitUnitLabel.TabIndex = 3;
		splitUnitLabel.Text = StringResources.gwx(1031704896);
		AutoScaleDimensions = new SizeF(6f, 12f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(784, 561);
		Controls.Add(splitUnitLabel);
		Controls.Add(splitTotalLabel);
		Controls.Add(splitTitleLabel);
		Controls.Add(netUnitLabel);
		Controls.Add(netTotalLabel);
		Controls.Add(netTitleLabel);
		Controls.Add(addButton);
		Controls.Add(okButton);
		Controls.Add(goodsDetailPanel);
		Name = StringResources.gwx(1031639559);
		Text = StringResources.gwx(1031718362);
		ResumeLayout(false);
		PerformLayout();
	}
}
