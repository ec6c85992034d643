/*
 * Builds the vehicle form's layout, a button strip with a search and paging bar above the grid,
 * and wires each button, the grid's MouseDown and the form's Load to handlers in the other partial
 * file; Load then fills the grid, adds the right-click menu and picks the default search field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Weighing.Entity;

namespace Customize.GarmeRenAIShiBieHuoWu
{
    partial class VehicleDataManagementForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Built in InitializeCustomComponents during Load, after InitializeComponent, so it stays
        /// null until then and is never added to components.
        /// </summary>
        private ContextMenuStrip cms;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it stays null here and only
            // base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_Main = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_Button = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Del = new System.Windows.Forms.Button();
            this.btn_Import = new System.Windows.Forms.Button();
            this.tlp_Search = new System.Windows.Forms.TableLayoutPanel();
            this.txt_Page = new System.Windows.Forms.TextBox();
            this.btn_PageDown = new System.Windows.Forms.Button();
            this.btn_PageUp = new System.Windows.Forms.Button();
            this.txt_Search = new System.Windows.Forms.TextBox();
            this.cb_Search = new System.Windows.Forms.ComboBox();
            this.btn_Search = new System.Windows.Forms.Button();
            this.dgv_Vehicle = new System.Windows.Forms.DataGridView();
            this.tlp_Main.SuspendLayout();
            this.tlp_Button.SuspendLayout();
            this.tlp_Search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Vehicle)).BeginInit();
            this.SuspendLayout();
            // 
            // tlp_Main
            // 
            this.tlp_Main.ColumnCount = 1;
            this.tlp_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Main.Controls.Add(this.tlp_Button, 0, 0);
            this.tlp_Main.Controls.Add(this.dgv_Vehicle, 0, 1);
            this.tlp_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Main.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlp_Main.Location = new System.Drawing.Point(0, 0);
            this.tlp_Main.Name = "tlp_Main";
            this.tlp_Main.RowCount = 2;
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90F));
            this.tlp_Main.Size = new System.Drawing.Size(1090, 643);
            this.tlp_Main.TabIndex = 0;
            // 
            // tlp_Button
            // 
            this.tlp_Button.ColumnCount = 5;
            this.tlp_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlp_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlp_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlp_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 602F));
            this.tlp_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tlp_Button.Controls.Add(this.btn_Save, 2, 0);
            this.tlp_Button.Controls.Add(this.btn_Del, 1, 0);
            this.tlp_Button.Controls.Add(this.btn_Import, 0, 0);
            this.tlp_Button.Controls.Add(this.tlp_Search, 3, 0);
            this.tlp_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Button.Location = new System.Drawing.Point(3, 3);
            this.tlp_Button.Name = "tlp_Button";
            this.tlp_Button.RowCount = 1;
            this.tlp_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Button.Size = new System.Drawing.Size(1084, 58);
            this.tlp_Button.TabIndex = 0;
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Save.Location = new System.Drawing.Point(256, 8);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(88, 41);
            this.btn_Save.TabIndex = 2;
            this.btn_Save.Text = "修改";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.Mi_edit_Click); ;
            // 
            // btn_Del
            // 
            this.btn_Del.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Del.Location = new System.Drawing.Point(136, 8);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new System.Drawing.Size(88, 41);
            this.btn_Del.TabIndex = 1;
            this.btn_Del.Text = "删除";
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new System.EventHandler(this.Mi_del_Click); ;
            // 
            // btn_Import
            // 
            this.btn_Import.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Import.Location = new System.Drawing.Point(16, 8);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(88, 41);
            this.btn_Import.TabIndex = 0;
            this.btn_Import.Text = "数据导入";
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click); ;
            // 
            // tlp_Search
            // 
            this.tlp_Search.ColumnCount = 7;
            this.tlp_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlp_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlp_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlp_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlp_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlp_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlp_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tlp_Search.Controls.Add(this.txt_Page, 5, 0);
            this.tlp_Search.Controls.Add(this.btn_PageDown, 4, 0);
            this.tlp_Search.Controls.Add(this.btn_PageUp, 3, 0);
            this.tlp_Search.Controls.Add(this.txt_Search, 1, 0);
            this.tlp_Search.Controls.Add(this.cb_Search, 0, 0);
            this.tlp_Search.Controls.Add(this.btn_Search, 2, 0);
            this.tlp_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Search.Location = new System.Drawing.Point(363, 3);
            this.tlp_Search.Name = "tlp_Search";
            this.tlp_Search.RowCount = 1;
            this.tlp_Search.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Search.Size = new System.Drawing.Size(596, 52);
            this.tlp_Search.TabIndex = 3;
            // 
            // txt_Page
            // 
            this.txt_Page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Page.Location = new System.Drawing.Point(453, 14);
            this.txt_Page.Name = "txt_Page";
            this.txt_Page.ReadOnly = true;
            this.txt_Page.Size = new System.Drawing.Size(44, 23);
            this.txt_Page.TabIndex = 5;
            // 
            // btn_PageDown
            // 
            this.btn_PageDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_PageDown.Location = new System.Drawing.Point(383, 14);
            this.btn_PageDown.Name = "btn_PageDown";
            this.btn_PageDown.Size = new System.Drawing.Size(64, 23);
            this.btn_PageDown.TabIndex = 4;
            this.btn_PageDown.Text = "下一页";
            this.btn_PageDown.UseVisualStyleBackColor = true;
            this.btn_PageDown.Click += new System.EventHandler(this.btn_PageDown_Click);
            // 
            // btn_PageUp
            // 
            this.btn_PageUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_PageUp.Location = new System.Drawing.Point(313, 14);
            this.btn_PageUp.Name = "btn_PageUp";
            this.btn_PageUp.Size = new System.Drawing.Size(64, 23);
            this.btn_PageUp.TabIndex = 3;
            this.btn_PageUp.Text = "上一页";
            this.btn_PageUp.UseVisualStyleBackColor = true;
            this.btn_PageUp.Click += new System.EventHandler(this.btn_PageUp_Click);
            // 
            // txt_Search
            // 
            this.txt_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Search.Location = new System.Drawing.Point(83, 14);
            this.txt_Search.Name = "txt_Search";
            this.txt_Search.Size = new System.Drawing.Size(144, 23);
            this.txt_Search.TabIndex = 0;
            // 
            // cb_Search
            // 
            this.cb_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Search.FormattingEnabled = true;
            this.cb_Search.Items.AddRange(new object[] {
            "客户",
            "车牌号"});
            this.cb_Search.Location = new System.Drawing.Point(3, 16);
            this.cb_Search.Name = "cb_Search";
            this.cb_Search.Size = new System.Drawing.Size(74, 25);
            this.cb_Search.TabIndex = 1;
            // 
            // btn_Search
            // 
            this.btn_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Search.Location = new System.Drawing.Point(233, 14);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(74, 23);
            this.btn_Search.TabIndex = 2;
            this.btn_Search.Text = "搜索";
            this.btn_Search.UseVisualStyleBackColor = true;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // dgv_Vehicle
            // 
            this.dgv_Vehicle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Vehicle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Vehicle.Location = new System.Drawing.Point(3, 67);
            this.dgv_Vehicle.Name = "dgv_Vehicle";
            this.dgv_Vehicle.RowTemplate.Height = 23;
            this.dgv_Vehicle.Size = new System.Drawing.Size(1084, 573);
            this.dgv_Vehicle.TabIndex = 1;
            this.dgv_Vehicle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Dgv_Vehicle_MouseDown); 
            // 
            // VehicleDataManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 643);
            this.Controls.Add(this.tlp_Main);
            this.Name = "VehicleDataManagementForm";
            this.Text = "车牌数据管理";
            this.Load += new System.EventHandler(this.VehicleDataManagementForm_Load); ;
            this.tlp_Main.ResumeLayout(false);
            this.tlp_Button.ResumeLayout(false);
            this.tlp_Search.ResumeLayout(false);
            this.tlp_Search.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Vehicle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Two rows split 10% and 90%: the button strip sits over the grid.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlp_Main;
        private System.Windows.Forms.TableLayoutPanel tlp_Button;
        /// <summary>
        /// Its Click runs Mi_edit_Click, which opens the edit dialog only when exactly one row is
        /// selected.
        /// </summary>
        private System.Windows.Forms.Button btn_Save;
        /// <summary>
        /// Its Click calls Mi_del_Click directly; the context menu's delete item reaches the same
        /// method through Mi_del_Click1.
        /// </summary>
        private System.Windows.Forms.Button btn_Del;
        /// <summary>
        /// Its Click runs btn_Import_Click, which disables it and changes its text while importing,
        /// then restores both in the finally block.
        /// </summary>
        private System.Windows.Forms.Button btn_Import;
        /// <summary>
        /// Columns are built at Load by InitDgvVehicleData; UpdatePagination replaces its
        /// DataSource with a list of at most 50 items.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_Vehicle;
        private System.Windows.Forms.TableLayoutPanel tlp_Search;
        private System.Windows.Forms.TextBox txt_Search;
        /// <summary>
        /// Item 0 is "客户" and item 1 is "车牌号"; Load selects index 1, so searches start by plate
        /// number.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_Search;
        private System.Windows.Forms.Button btn_Search;
        /// <summary>
        /// Stops at ceiling(count / 50) pages, so 120 rows give 3 pages.
        /// </summary>
        private System.Windows.Forms.Button btn_PageDown;
        private System.Windows.Forms.Button btn_PageUp;
        /// <summary>
        /// Read-only; only UpdatePagination writes the current page number here.
        /// </summary>
        private System.Windows.Forms.TextBox txt_Page;
    }
}
