/*
 * Runs the main weighing window's UI handlers and its timer loop, with shared form state tying
 * them together. Grid, button and combo-box handlers read and write rows through DatabaseCmd. Each
 * of those calls returns a DataSet holding either an "Error" table, whose first row's first three
 * cells are logged, or a "data" table. The context menu's Opening handler records the clicked
 * panel in Pnl_Clicked, which the statistics menu items later use to build their settings update.
 * Timer1_Tick works on tick counts: it polls the I/O modules and analyses weights on every tick,
 * drives the per-weighbridge process and camera bookkeeping every tenth tick, and handles
 * re-upload and disk clean-up on longer periods.
 */
using NLog;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Weighing
{
	public partial class Main : Form
	{
		private void Dgv_WeighingMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView DGV = (DataGridView)sender;
			if (DGV.SelectedRows.Count < 1)
			{
				return;
			}
			// The serial number comes from the first cell of the current row, and doubling any
			// single quote keeps it inside the SQL literal.
			string MySqlCom = "SELECT * from weight_information where serial_number='" + DGV.Rows[DGV.CurrentRow.Index].Cells[0].Value?.ToString().Replace("'", "''") + "'";
			DataSet DS = DatabaseCmd(MySqlCom, DatabasePath, true);
			if (DS.Tables.Contains("Error"))
			{
				Logger Error_Log = LogManager.GetLogger("Error_Nlog");
				Error_Log.Error(DS.Tables["Error"].Rows[0][0].ToString() + DS.Tables["Error"].Rows[0][1].ToString() + DS.Tables["Error"].Rows[0][2].ToString());
			}
			else if (DS.Tables["data"].Rows.Count < 1)
			{
				Logger Error_Log = LogManager.GetLogger("Error_Nlog");
				Error_Log.Error("未查询到相关数据|" + MySqlCom);
			}
			else
			{
				// Each combo box is named "Cmb_" plus a column of weight_information, so stripping
				// the prefix gives the column to read from the first result row. This reads
				// Tables[0], which assumes the "data" table is the first table.
				foreach (Control control in Pnl_FieldBox.Controls)
				{
					if (control is ComboBox)
					{
						control.Text = DS.Tables[0].Rows[0][control.Name.Replace("Cmb_", "")].ToString();
					}
				}
			}
		}

		private void Dgv_WeighingMain_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
		{
			// Shows a 1-based row number in the header. Row index 0 shows "1", and index 9 shows
			// "10".
			e.Row.HeaderCell.Value = (e.Row.Index + 1).ToString();
		}

		private void Cms_WeighingMain_Opening(object sender, CancelEventArgs e)
		{
			ContextMenuStrip CMS = sender as ContextMenuStrip;
			// Stores the panel that opened the menu. ToolStripMenuItem_Click later reads
			// Pnl_Clicked, so it relies on this running first.
			Pnl_Clicked = (Panel)CMS.SourceControl;
		}

		private void Tsmi_MouseHover(object sender, EventArgs e)
		{
			ToolStripMenuItem System_Config = (ToolStripMenuItem)sender;
			// The seven sub-items are rebuilt on every hover, with translated captions and shared
			// enter, leave and click handlers.
			ToolStripMenuItem Tsmi_gross_weight = new ToolStripMenuItem
			{
				Name = "Tsmi_gross_weight",
				Text = Translation("gross_weight", LanguageCode),
				BackColor = Color.FromArgb(0, 23, 59),
				ForeColor = Color.White
			};
			Tsmi_gross_weight.MouseEnter += Tsmi_MouseEnter;
			Tsmi_gross_weight.MouseLeave += Tsmi_MouseLeave;
			Tsmi_gross_weight.Click += ToolStripMenuItem_Click;
			ToolStripMenuItem Tsmi_tare_weight = new ToolStripMenuItem
			{
				Name = "Tsmi_tare_weight",
				Text = Translation("tare_weight", LanguageCode),
				BackColor = Color.FromArgb(0, 23, 59),
				ForeColor = Color.White
			};
			Tsmi_tare_weight.MouseEnter += Tsmi_MouseEnter;
			Tsmi_tare_weight.MouseLeave += Tsmi_MouseLeave;
			Tsmi_tare_weight.Click += ToolStripMenuItem_Click;
			ToolStripMenuItem Tsmi_net_weight = new ToolStripMenuItem
			{
				Name = "Tsmi_net_weight",
				Text = Translation("net_weight", LanguageCode),
				BackColor = Color.FromArgb(0, 23, 59),
				ForeColor = Color.White
			};
			Tsmi_net_weight.MouseEnter += Tsmi_MouseEnter;
			Tsmi_net_weight.MouseLeave += Tsmi_MouseLeave;
			Tsmi_net_weight.Click += ToolStripMenuItem_Click;
			ToolStripMenuItem Tsmi_deduction_weight = new ToolStripMenuItem
			{
				Name = "Tsmi_deduction_weight",
				Text = Translation("deduction_weight", LanguageCode),
				BackColor = Color.FromArgb(0, 23, 59),
				ForeColor = Color.White
			};
			Tsmi_deduction_weight.MouseEnter += Tsmi_MouseEnter;
			Tsmi_deduction_weight.MouseLeave += Tsmi_MouseLeave;
			Tsmi_deduction_weight.Click += ToolStripMenuItem_Click;
			ToolStripMenuItem Tsmi_actual_weight = new ToolStripMenuItem
			{
				Name = "Tsmi_actual_weight",
				Text = Translation("actual_weight", LanguageCode),
				BackColor = Color.FromArgb(0, 23, 59),
				ForeColor = Color.White
			};
			Tsmi_actual_weight.MouseEnter += Tsmi_MouseEnter;
			Tsmi_actual_weight.MouseLeave += Tsmi_MouseLeave;
			Tsmi_actual_weight.Click += ToolStripMenuItem_Click;
			ToolStripMenuItem Tsmi_TotalCars = new ToolStripMenuItem
			{
				Name = "Tsmi_TotalCars",
				Text = Translation("TotalCars", LanguageCode),
				BackColor = Color.FromArgb(0, 23, 59),
				ForeColor = Color.White
			};
			Tsmi_TotalCars.MouseEnter += Tsmi_MouseEnter;
			Tsmi_TotalCars.MouseLeave += Tsmi_MouseLeave;
			Tsmi_TotalCars.Click += ToolStripMenuItem_Click;
			ToolStripMenuItem Tsmi_UndoneCars = new ToolStripMenuItem
			{
				Name = "Tsmi_UndoneCars",
				Text = Translation("UndoneCars", LanguageCode),
				BackColor = Color.FromArgb(0, 23, 59),
				ForeColor = Color.White
			};
			Tsmi_UndoneCars.MouseEnter += Tsmi_MouseEnter;
			Tsmi_UndoneCars.MouseLeave += Tsmi_MouseLeave;
			Tsmi_UndoneCars.Click += ToolStripMenuItem_Click;
			ToolStripItem[] Tsmi_arrayOfSubItems = new ToolStripItem[7] { Tsmi_gross_weight, Tsmi_tare_weight, Tsmi_net_weight, Tsmi_deduction_weight, Tsmi_actual_weight, Tsmi_TotalCars, Tsmi_UndoneCars };
			// Clearing before AddRange stops repeated hovers from piling up duplicate items.
			System_Config.DropDownItems.Clear();
			System_Config.DropDownItems.AddRange(Tsmi_arrayOfSubItems);
		}

		private void Tsmi_MouseLeave(object sender, EventArgs e)
		{
			ToolStripMenuItem tsmi_temp = (ToolStripMenuItem)sender;
			tsmi_temp.ForeColor = Color.White;
		}

		private void Tsmi_MouseEnter(object sender, EventArgs e)
		{
			ToolStripMenuItem tsmi_temp = (ToolStripMenuItem)sender;
			tsmi_temp.ForeColor = Color.Black;
		}

		private void ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem ts = (ToolStripMenuItem)sender;
			// Only sub-items with a parent menu item go on to build a settings update.
			if (ts.OwnerItem == null)
			{
				return;
			}
			// Builds a statement such as: parent Tsmi_MonthTotal, item Tsmi_net_weight and panel
			// Pnl_Statistics1 give set string='month_net_weight' where Options='Statistics1'.
			string CmdString = "update SystemSettings set string='";
			switch (ts.OwnerItem.Name)
			{
				case "Tsmi_DayTotal":
					CmdString = CmdString + "day_" + ts.Name.Replace("Tsmi_", "") + "' where Options='" + Pnl_Clicked.Name.Replace("Pnl_", "") + "'";
					break;
				case "Tsmi_MonthTotal":
					CmdString = CmdString + "month_" + ts.Name.Replace("Tsmi_", "") + "' where Options='" + Pnl_Clicked.Name.Replace("Pnl_", "") + "'";
					break;
				case "Tsmi_YearTotal":
					CmdString = CmdString + "year_" + ts.Name.Replace("Tsmi_", "") + "' where Options='" + Pnl_Clicked.Name.Replace("Pnl_", "") + "'";
					break;
			}
			int BLmount = 0;
			DataSet DS = DatabaseCmd(CmdString, DatabasePath, false);
			if (DS.Tables.Contains("Error"))
			{
				Logger Error_Log = LogManager.GetLogger("Error_Nlog");
				Error_Log.Error(DS.Tables["Error"].Rows[0][0].ToString() + DS.Tables["Error"].Rows[0][1].ToString() + DS.Tables["Error"].Rows[0][2].ToString());
			}
			else
			{
				// The first cell of the returned data is read as an affected-row count.
				if (Convert.ToInt32(DS.Tables["data"].Rows[0][0]) > 0)
				{
					BLmount += Convert.ToInt32(DS.Tables["data"].Rows[0][0]);
				}
				// Redraws the clicked panel's statistics after the setting changes.
				StatisticsUpdate(Pnl_Clicked);
			}
		}

		private void Pnl_Statistics_Paint(object sender, PaintEventArgs e)
		{
			Panel pnl = (Panel)sender;
			foreach (Control item in pnl.Controls)
			{
				// IndexOf > 0 matches only names that contain "Text" after the first character.
				if (item.Name.IndexOf("Text") > 0)
				{
					// Tries font sizes from 100 down to 1 and keeps the first that fits. The text
					// must be narrower than the panel and shorter than 80% of half its height, and
					// the half uses integer division: height 125 gives 62 × 0.8 = 49.6. If no size
					// fits, the font stays as it was.
					for (int i = 0; i < 100; i++)
					{
						Font font = new Font("微软雅黑", 100 - i);
						Size sz = TextRenderer.MeasureText(item.Text, font);
						if (sz.Width < item.Parent.Width && sz.Height < item.Parent.Height / 2 * 0.8)
						{
							item.Font = font;
							break;
						}
					}
					// Centres "Text" controls horizontally, with their vertical centre at three
					// quarters of the panel height. For a panel 200 high and a label 40 high, Y is
					// (300 − 40) / 2 = 130.
					item.Location = new Point((pnl.Width - item.Width) / 2, (pnl.Height * 3 / 2 - item.Height) / 2);
				}
				if (item.Name.IndexOf("Num") > 0)
				{
					for (int j = 0; j < 100; j++)
					{
						Font font2 = new Font("微软雅黑", 100 - j);
						Size sz2 = TextRenderer.MeasureText(item.Text, font2);
						if (sz2.Width < item.Parent.Width && sz2.Height < item.Parent.Height / 2 * 0.8)
						{
							item.Font = font2;
							break;
						}
					}
					// "Num" controls are centred on the upper quarter line instead. For the same
					// 200 and 40, Y is (100 − 40) / 2 = 30.
					item.Location = new Point((pnl.Width - item.Width) / 2, (pnl.Height / 2 - item.Height) / 2);
				}
			}
		}

		private void Btn_Monitor_Click(object sender, EventArgs e)
		{
			Logger Trace = LogManager.GetLogger("Trace_Nlog");
			Trace.Trace("监控打开");
			Rectangle rect = Screen.GetWorkingArea(this);
			base.WindowState = FormWindowState.Normal;
			// Shrinks the main window to four fifths of the working-area width at the top-left,
			// leaving room beside it for the monitor window.
			base.Size = new Size(rect.Width / 5 * 4, rect.Height);
			base.Location = new Point(0, 0);
			// An already open form named "Monitor" is brought forward instead of opening a second
			// one.
			foreach (Form form in Application.OpenForms)
			{
				if (form.Name == "Monitor")
				{
					form.Activate();
					return;
				}
			}
			string System_Code2 = Weighbridge_Clicked.ToString();
			// The monitor is given the selected weighbridge number as a string and is owned by
			// this form.
			Monitor Monitor2 = new Monitor(System_Code2);
			Monitor2.Show(this);
		}

		private void Btn_Control_Click(object sender, EventArgs e)
		{
			MessageBox.Show("控制");
			Logger Trace = LogManager.GetLogger("Trace_Nlog");
			Trace.Trace("控制界面打开");
		}

		private void Btn_Clear_Click(object sender, EventArgs e)
		{
			Logger Trace = LogManager.GetLogger("Trace_Nlog");
			Trace.Trace("清除字段框内容");
			foreach (Control item in Pnl_FieldBox.Controls)
			{
				if (item is ComboBox)
				{
					// Clearing goes through WriteControlText, as does disabling Save below.
					WriteControlText(item, "Text", "");
				}
			}
			WriteControlText(Btn_Save, "Enabled", "false");
			// Reset is given the first weighbridge's address and state variables only, whichever
			// weighbridge is selected.
			Reset(IOaddress[0], ref car_number1, ref AxleStack1, ref ProcessTimes1, ref Step1, ref ProcessStatus1);
		}

		private void Btn_Print_Click(object sender, EventArgs e)
		{
			// Rows.Count guards the empty grid before CurrentRow is read.
			if (Dgv_WeighingMain.Rows.Count < 1)
			{
				return;
			}
			string MySqlCom = "SELECT * FROM weight_information where serial_number='" + Dgv_WeighingMain.Rows[Dgv_WeighingMain.CurrentRow.Index].Cells[0].Value?.ToString().Replace("'", "''") + "'";
			DataSet DS = DatabaseCmd(MySqlCom, DatabasePath, true);
			if (DS.Tables.Contains("Error"))
			{
				Logger Error_Log = LogManager.GetLogger("Error_Nlog");
				Error_Log.Error(DS.Tables["Error"].Rows[0][0].ToString() + DS.Tables["Error"].Rows[0][1].ToString() + DS.Tables["Error"].Rows[0][2].ToString());
			}
			else if (DS.Tables["data"].Rows.Count < 1)
			{
				Logger Error_Log = LogManager.GetLogger("Error_Nlog");
				Error_Log.Error("未查询到相关数据|" + MySqlCom);
			}
			else
			{
				Print(DS);
				// Marks printing as done in the first weighbridge's process status.
				ProcessStatus1["Print"] = true;
			}
		}

		private void Btn_Save_Click(object sender, EventArgs e)
		{
			// Sets the default record for manual weighing: the typed car number, a loopback
			// address, an empty field and the current time in sortable "s" format, such as
			// 2000-01-31T08:05:00.
			string[] IOcar_number = new string[4]
			{
				Pnl_FieldBox.Controls["Cmb_car_number"].Text,
				"127.0.0.1",
				"",
				DateTime.Now.ToString("s")
			};
			// In automatic mode the record is the top entry of the selected weighbridge's
			// car-number collection. Peek leaves that entry in place. A Weighbridge_Clicked value
			// outside 1–4 keeps the manual record.
			if (!Rdo_ManualWighing.Checked)
			{
				switch (Weighbridge_Clicked)
				{
					case 1:
						IOcar_number = car_number1.Peek();
						break;
					case 2:
						IOcar_number = car_number2.Peek();
						break;
					case 3:
						IOcar_number = car_number3.Peek();
						break;
					case 4:
						IOcar_number = car_number4.Peek();
						break;
				}
			}
			DataSave(IOcar_number);
		}

		private void Btn_Wighing_Click(object sender, EventArgs e)
		{
			Wighing();
		}

		private void Pnl_Paint(object sender, PaintEventArgs e)
		{
			Panel pnl = (Panel)sender;
			// Draws a 2-pixel solid border in one colour on all four sides of the panel.
			ControlPaint.DrawBorder(e.Graphics, pnl.ClientRectangle, Color.FromArgb(30, 64, 155), 2, ButtonBorderStyle.Solid, Color.FromArgb(30, 64, 155), 2, ButtonBorderStyle.Solid, Color.FromArgb(30, 64, 155), 2, ButtonBorderStyle.Solid, Color.FromArgb(30, 64, 155), 2, ButtonBorderStyle.Solid);
		}

		private void Number_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Every key is marked handled first. Only characters from '/' to ':' in character
			// order, a range that takes in the ten digits, are let through.
			e.Handled = true;
			if (e.KeyChar >= '/' && e.KeyChar <= ':')
			{
				e.Handled = false;
			}
		}

		private void ComboBox_MouseDown(object sender, MouseEventArgs e)
		{
			ComboBox combox = (ComboBox)sender;
			if (e.Button == MouseButtons.Right)
			{
				// An empty ContextMenu replaces the box's default right-click menu.
				combox.ContextMenu = new ContextMenu();
			}
		}

		private void ComboBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Swallows every typed character, so the box's text changes only through code or list
			// selection.
			e.Handled = true;
		}

		private void ComboBox_TextChanged(object sender, EventArgs e)
		{
			ComboBox comBox = (ComboBox)sender;
			string MySqlCom = "SELECT * FROM FieldDefinition";
			DataSet Result_DS = DatabaseCmd(MySqlCom, DatabasePath, false);
			if (Result_DS.Tables.Contains("Error"))
			{
				Logger Error_Log = LogManager.GetLogger("Error_Nlog");
				Error_Log.Error(Result_DS.Tables["Error"].Rows[0][0].ToString() + Result_DS.Tables["Error"].Rows[0][1].ToString() + Result_DS.Tables["Error"].Rows[0][2].ToString());
				return;
			}
			if (Result_DS.Tables["data"].Rows.Count < 1)
			{
				Logger Error_Log = LogManager.GetLogger("Error_Nlog");
				Error_Log.Error("未查询到相关数据|" + MySqlCom);
				return;
			}
			// The field key is the combo-box name without "Cmb_". It is matched against
			// FieldDefinition.FieldName.
			string Key = comBox.Name.Replace("Cmb_", "");
			DataRow[] Dr = Result_DS.Tables[0].Select("FieldName='" + Key + "'");
			if (Dr.Length < 1)
			{
				return;
			}
			// AssociatedField holds "table/column". For example, "customer/name" gives TableName
			// "customer" and Value "name".
			string Value = Dr[0]["AssociatedField"].ToString().Substring(Dr[0]["AssociatedField"].ToString().IndexOf("/") + 1);
			string TableName = Dr[0]["AssociatedField"].ToString().Substring(0, Dr[0]["AssociatedField"].ToString().IndexOf("/"));
			// Collects the fields whose SynchronizationUpdate names this field. These fields are
			// filled from the same lookup row.
			Dr = Result_DS.Tables[0].Select("SynchronizationUpdate='" + Key + "'");
			if (Dr.Length < 1)
			{
				return;
			}
			string[] Values = new string[Dr.Length];
			string[] Keys = new string[Dr.Length];
			for (int i = 0; i < Dr.Length; i++)
			{
				string AssociatedField2 = Dr[i]["AssociatedField"].ToString();
				// Keys[i] and Values[i] stay index-aligned: each dependent field name paired with
				// the lookup-table column it copies.
				Values[i] = AssociatedField2.Substring(AssociatedField2.IndexOf("/") + 1);
				Keys[i] = Dr[i]["FieldName"].ToString();
			}
			MySqlCom = "SELECT * FROM " + TableName;
			Result_DS = DatabaseCmd(MySqlCom, DatabasePath, false);
			if (Result_DS.Tables.Contains("Error"))
			{
				Logger Error_Log = LogManager.GetLogger("Error_Nlog");
				Error_Log.Error(Result_DS.Tables["Error"].Rows[0][0].ToString() + Result_DS.Tables["Error"].Rows[0][1].ToString() + Result_DS.Tables["Error"].Rows[0][2].ToString());
				return;
			}
			if (Result_DS.Tables["data"].Rows.Count < 1)
			{
				Logger Error_Log = LogManager.GetLogger("Error_Nlog");
				Error_Log.Error("未查询到相关数据|" + MySqlCom);
				return;
			}
			// Finds the lookup-table rows whose column equals the typed text. Only the first match
			// is used.
			Dr = Result_DS.Tables[0].Select(Value + "='" + comBox.Text + "'");
			if (Dr.Length < 1)
			{
				return;
			}
			foreach (Control item in Pnl_FieldBox.Controls)
			{
				string Search_Key = item.Name.Replace("Cmb_", "");
				// Controls whose stripped name is not a dependent field get IndexOf −1 and are
				// left alone.
				int keyIndex = Array.IndexOf(Keys, Search_Key);
				if (keyIndex > -1)
				{
					item.Text = Dr[0][Values[keyIndex]].ToString();
				}
			}
		}

		public void MainFrameSizeChange(float WidthScale, float HeightScale)
		{
			// The picture box is matched to the frame size before the children are scaled.
			MainFrame.pictureBox1.Size = MainFrame.Size;
			Pnl_MainFrame.Size = new Size(Convert.ToInt32(Pnl_MainFrame.Width * WidthScale), Convert.ToInt32(Pnl_MainFrame.Height * HeightScale));
			Pnl_MainFrame.Location = new Point(Convert.ToInt32(Pnl_MainFrame.Location.X * WidthScale), Convert.ToInt32(Pnl_MainFrame.Location.Y * HeightScale));
			foreach (Control item in Pnl_MainFrame.Controls)
			{
				// Weighbridge controls are not scaled by the factors. Instead, each gets the
				// frame's full size through PanelSize.
				if (item is Weighbridge.Weighbridge)
				{
					string name = item.Name;
					switch (name)
					{
						case "Weighbridge1":
							Weighbridge1.PanelSize = MainFrame.Size;
							break;
						case "Weighbridge2":
							Weighbridge2.PanelSize = MainFrame.Size;
							break;
						case "Weighbridge3":
							Weighbridge3.PanelSize = MainFrame.Size;
							break;
						case "Weighbridge4":
							Weighbridge4.PanelSize = MainFrame.Size;
							break;
					}
				}
				else
				{
					// Every other direct child has its size and position multiplied by the
					// factors. Children of panels are scaled one level deeper.
					item.Size = new Size(Convert.ToInt32(item.Width * WidthScale), Convert.ToInt32(item.Height * HeightScale));
					item.Location = new Point(Convert.ToInt32(item.Location.X * WidthScale), Convert.ToInt32(item.Location.Y * HeightScale));
					if (!(item is Panel panel))
					{
						continue;
					}
					foreach (Control childControl in panel.Controls)
					{
						if (childControl is Label)
						{
							childControl.Size = new Size(Convert.ToInt32(childControl.Width * WidthScale), Convert.ToInt32(childControl.Height * HeightScale));
							// Labels are placed from their right side using the already updated
							// width: X becomes (X + new width) × scale − new width. X 100, width
							// 50 and scale 2 give width 100 and X 300.
							childControl.Location = new Point(Convert.ToInt32(((childControl.Location.X + childControl.Width) * WidthScale) - childControl.Width), Convert.ToInt32(childControl.Location.Y * HeightScale));
						}
						else
						{
							childControl.Size = new Size(Convert.ToInt32(childControl.Width * WidthScale), Convert.ToInt32(childControl.Height * HeightScale));
							childControl.Location = new Point(Convert.ToInt32(childControl.Location.X * WidthScale), Convert.ToInt32(childControl.Location.Y * HeightScale));
						}
					}
				}
			}
		}

		private void Main_SizeChanged(object sender, EventArgs e)
		{
			StackTrace stackTrace = new StackTrace();
			// Nothing is rearranged before the main frame is built (Mono scales the form while
			// InitializeComponent runs, and its stack traces are written differently).
			if (MainFrame != null && stackTrace.ToString().IndexOf("Main.Main_Load(Object sender, EventArgs e)") == -1 && base.WindowState != FormWindowState.Minimized)
			{
				ArrangeAgain();
			}
		}

		public void ArrangeAgain()
		{
			// OverloadMain runs first with the current form size, before the frame is resized.
			OverloadMain(base.Size.Width, base.Size.Height, false);
			// The old frame size is kept so that the ratio of new to old can be passed on.
			float lastFixedWidth = MainFrame.Width;
			float lastFixedHeight = MainFrame.Height;
			// The frame takes 1632/1920 of the form width and 938/1080 of its height, using
			// integer arithmetic. A 1280×720 form gives 1088×625.
			MainFrame.Size = new Size(Width * 1632 / 1920, Height * 938 / 1080);
			MainFrame.SoftSize = Size;
			MainFrame.Location = new Point(NavigationBar.Right, MainFrame.Location.Y);
			// Scales are new over old. Going from 1632 to 1088 gives about 0.667, and
			// MainFrameSizeChange multiplies the children by this.
			float WidthScale2 = (float)(MainFrame.Width / (double)lastFixedWidth);
			float HeightScale2 = (float)(MainFrame.Height / (double)lastFixedHeight);
			MainFrameSizeChange(WidthScale2, HeightScale2);
			Lbl_DateTime.Location = new Point(0, 0);
		}

		private void Timer1_Tick(object sender, EventArgs e)
		{
			times++;
			// Sends at most one queued command per tick, and only while the serial port is open.
			if (IOcmd.Count > 0 && sp_io != null && sp_io.IsOpen)
			{
				byte[] plcCommand = IOcmd.Dequeue();
				sp_io.Write(plcCommand, 0, plcCommand.Length);
			}
			// When the queue is empty it is refilled with one coil read for each I/O address below
			// 256. Addresses of 256 or more are not polled.
			if (IOcmd.Count == 0)
			{
				IOmodule.IOmodule IO = new IOmodule.IOmodule();
				if (Convert.ToInt32(IOaddress[0]) < 256)
				{
					IOcmd.Enqueue(IO.ReadCoil(Convert.ToInt32(IOaddress[0]), 1024, 16, "ModbusRTU"));
				}
				if (Convert.ToInt32(IOaddress[1]) < 256)
				{
					IOcmd.Enqueue(IO.ReadCoil(Convert.ToInt32(IOaddress[1]), 1024, 16, "ModbusRTU"));
				}
				if (Convert.ToInt32(IOaddress[2]) < 256)
				{
					IOcmd.Enqueue(IO.ReadCoil(Convert.ToInt32(IOaddress[2]), 1024, 16, "ModbusRTU"));
				}
				if (Convert.ToInt32(IOaddress[3]) < 256)
				{
					IOcmd.Enqueue(IO.ReadCoil(Convert.ToInt32(IOaddress[3]), 1024, 16, "ModbusRTU"));
				}
			}
			if (Weighbridge1 != null)
			{
				// Every tick feeds each present weighbridge's first instrument signal into
				// DataAnalysis. The running state is kept in ContinuousValue, and the first
				// returned element is stored as the result code.
				DataAnalysisParameter1 = DataAnalysis(ref ContinuousValue1, Convert.ToDouble(Weighbridge1.InstrumentSignal[0]), Morethan1, Lessthan1, Oscillation1);
				DataAnalysisResults1 = (int)DataAnalysisParameter1[0];
			}
			if (Weighbridge2 != null)
			{
				DataAnalysisParameter2 = DataAnalysis(ref ContinuousValue2, Convert.ToDouble(Weighbridge2.InstrumentSignal[0]), Morethan2, Lessthan2, Oscillation2);
				DataAnalysisResults2 = (int)DataAnalysisParameter2[0];
			}
			if (Weighbridge3 != null)
			{
				DataAnalysisParameter3 = DataAnalysis(ref ContinuousValue3, Convert.ToDouble(Weighbridge3.InstrumentSignal[0]), Morethan3, Lessthan3, Oscillation3);
				DataAnalysisResults3 = (int)DataAnalysisParameter3[0];
			}
			if (Weighbridge4 != null)
			{
				DataAnalysisParameter4 = DataAnalysis(ref ContinuousValue4, Convert.ToDouble(Weighbridge4.InstrumentSignal[0]), Morethan4, Lessthan4, Oscillation4);
				DataAnalysisResults4 = (int)DataAnalysisParameter4[0];
			}
			// The following block runs on every tenth tick.
			if (times % 10 == 0)
			{
				if (SpeakQueue.Count > 0 && !Speaking)
				{
					// Speaking is set before the thread starts, so later ticks do not start
					// another voice thread while it is true. Dequeue runs inside the lambda on the
					// new thread.
					Speaking = true;
					Thread SpeakThread = new Thread(() => Speak(SpeakQueue.Dequeue()))
					{
						IsBackground = true
					};
					SpeakThread.Start();
				}
				for (int i = 0; i < m_bRecord.Length; i++)
				{
					if (m_bRecord[i])
					{
						// The counter grows once per ten ticks while a camera records. The limit
						// is the Min value once a stop is requested, and the Max value otherwise.
						m_RecordTimes[i]++;
					}
					int SRT;
					if (m_StopRecord[i])
					{
						SRT = m_RecordTimes_Min[i];
					}
					else
					{
						SRT = m_RecordTimes_Max[i];
					}
					if (m_RecordTimes[i] <= SRT)
					{
						continue;
					}
					// Past the limit, recording stops, then live view, then logout. Each handle is
					// set to −1 only when its SDK call succeeds, and the counters reset only on a
					// successful logout.
					if (m_bRecord[i] && CHCNetSDK.NET_DVR_StopSaveRealData(m_lRealHandle[i]))
					{
						m_bRecord[i] = false;
						Logger Trace2 = LogManager.GetLogger("Trace_Nlog");
						Trace2.Trace(i + "号摄像机停止录像");
					}
					if (m_lRealHandle[i] > -1 && CHCNetSDK.NET_DVR_StopRealPlay(m_lRealHandle[i]))
					{
						m_lRealHandle[i] = -1;
					}
					if (m_CaptureID[i] > -1 && CHCNetSDK.NET_DVR_Logout(m_CaptureID[i]))
					{
						m_CaptureID[i] = -1;
						m_RecordTimes[i] = 0;
						m_StopRecord[i] = false;
					}
				}
				Lbl_DateTime.Text = Translation("DateTime", LanguageCode) + ":  " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				if (Weighbridge1 != null)
				{
					for (int j = 0; j < PlcSignal1.Count; j++)
					{
						// Copies the PLC signals into the weighbridge control, and then
						// ProcessControl advances that weighbridge's step state through ref
						// arguments.
						Weighbridge1.PlcSignal[j] = PlcSignal1[j];
					}
					ProcessControl(IOaddress[0], ref ProcessTimes1, ref car_number1, ref AxleStack1, ref Step1, ref ProcessStatus1, Weighbridge1.WeighbridgeInformation[2], StartCondition1_1, StartCondition1_2, ref StepStatus1, ref StepStatusLogic1, ref Message1, RecognitionCameraIP1_1, RecognitionCameraIP1_2);
				}
				if (Weighbridge2 != null)
				{
					for (int k = 0; k < PlcSignal2.Count; k++)
					{
						Weighbridge2.PlcSignal[k] = PlcSignal2[k];
					}
					ProcessControl(IOaddress[1], ref ProcessTimes2, ref car_number2, ref AxleStack2, ref Step2, ref ProcessStatus2, Weighbridge2.WeighbridgeInformation[2], StartCondition2_1, StartCondition2_2, ref StepStatus2, ref StepStatusLogic2, ref Message2, RecognitionCameraIP2_1, RecognitionCameraIP2_2);
				}
				if (Weighbridge3 != null)
				{
					for (int l = 0; l < PlcSignal3.Count; l++)
					{
						Weighbridge3.PlcSignal[l] = PlcSignal3[l];
					}
					ProcessControl(IOaddress[2], ref ProcessTimes3, ref car_number3, ref AxleStack3, ref Step3, ref ProcessStatus3, Weighbridge3.WeighbridgeInformation[2], StartCondition3_1, StartCondition3_2, ref StepStatus3, ref StepStatusLogic3, ref Message3, RecognitionCameraIP3_1, RecognitionCameraIP3_2);
				}
				if (Weighbridge4 != null)
				{
					for (int m = 0; m < PlcSignal4.Count; m++)
					{
						Weighbridge4.PlcSignal[m] = PlcSignal4[m];
					}
					ProcessControl(IOaddress[3], ref ProcessTimes4, ref car_number4, ref AxleStack4, ref Step4, ref ProcessStatus4, Weighbridge4.WeighbridgeInformation[2], StartCondition4_1, StartCondition4_2, ref StepStatus4, ref StepStatusLogic4, ref Message4, RecognitionCameraIP4_1, RecognitionCameraIP4_2);
				}
				// When all four steps are −1, Standbytimes counts ten-tick periods and wraps to 0
				// after 36000.
				if (Step1 == -1 && Step2 == -1 && Step3 == -1 && Step4 == -1)
				{
					Standbytimes++;
					if (Standbytimes > 36000)
					{
						Standbytimes = 0L;
					}
					// At 120, 180 and so on (60 itself is excluded), the temporary folders are
					// emptied.
					if (Standbytimes > 60 && Standbytimes % 60 == 0L)
					{
						string[] files;
						if (Directory.Exists(PicturePath + "picture_temp"))
						{
							bool anySnapshotting = false;
							for (int m = 0; m < m_bSnapshot.Length; m++)
							{
								anySnapshotting |= m_bSnapshot[m];
							}
							// Temporary pictures are deleted only when no camera is taking a
							// snapshot, and temporary videos only when none is recording.
							if (!anySnapshotting)
							{
								files = (from filename in Directory.GetFiles(PicturePath + "picture_temp")
										 where File.Exists(filename)
										 select filename).ToArray();
								foreach (string fileName in files)
								{
									File.Delete(fileName);
								}
							}
						}
						if (Directory.Exists(VideoPath + "Video_temp"))
						{
							bool anyRecording = false;
							for (int i = 0; i < m_bRecord.Length; i++)
							{
								anyRecording |= m_bRecord[i];
							}
							if (!anyRecording)
							{
								files = (from filename in Directory.GetFiles(VideoPath + "Video_temp")
										 where File.Exists(filename)
										 select filename).ToArray();
								foreach (string fileName in files)
								{
									File.Delete(fileName);
								}
							}
						}
					}
				}
				else
				{
					Standbytimes = 0L;
				}
			}
			// Every 3000 ticks, ReUpload runs on a background thread.
			if (times % 3000 == 0)
			{
				Thread ReUploadThread = new Thread(() => ReUpload())
				{
					IsBackground = true
				};
				ReUploadThread.Start();
			}
			// The disk check waits until the counter passes 36000. The counter then resets to 0,
			// so the check runs once every 36001 ticks.
			if (times <= 36000)
			{
				return;
			}
			long SpaceThreshold = 1024L;
			string Path1Root = Path.GetPathRoot(PicturePath);
			string Path2Root = Path.GetPathRoot(VideoPath);
			// When both folders share a root, one free-space check prunes both. Otherwise each
			// root is checked against the threshold separately.
			if (Path1Root == Path2Root)
			{
				if (GetHardDiskFreeSpace(Path.GetPathRoot(PicturePath)) < SpaceThreshold)
				{
					DeleteOldFiles(PicturePath);
					DeleteOldFiles(VideoPath);
				}
			}
			else
			{
				if (GetHardDiskFreeSpace(Path.GetPathRoot(PicturePath)) < SpaceThreshold)
				{
					DeleteOldFiles(PicturePath);
				}
				if (GetHardDiskFreeSpace(Path.GetPathRoot(VideoPath)) < SpaceThreshold)
				{
					DeleteOldFiles(VideoPath);
				}
			}
			times = 0;
		}
	}
}
