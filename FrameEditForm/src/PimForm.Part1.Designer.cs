using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

using CommonUse;
using CommonUse.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using FrameGenerate;
using CommonUse.Spread9;

namespace FrameEditForm
{
    public partial class PimForm : ProtocolPageFormBase
    {
        /// <summary>
        /// Creates every tab's controls and begins their layout; InitializeComponentPart2 through
        /// InitializeComponentPart5, called last, continue the setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_type = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cFpSpread_hello_tlvs = new FarPoint.Win.Spread.FpSpread();
            this.cFpSpread_hello_tlvs_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.button_hello_tlv_remove = new System.Windows.Forms.Button();
            this.button_hello_tlv_append = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.hexBox_register_data = new Be.Windows.Forms.HexBox();
            this.button_register_data_len_set = new System.Windows.Forms.Button();
            this.numericUpDown_register_data_len = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.checkBox_border = new System.Windows.Forms.CheckBox();
            this.checkBox_null_register = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.fpSpread_register_stop_source_addr = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_register_stop_source_addr_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSpread_register_stop_group_addr = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_register_stop_group_addr_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.fpSpread_join_prune_neighbor_addr = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_join_prune_neighbor_addr_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.button_join_prune_groups_remove = new System.Windows.Forms.Button();
            this.numericUpDown_join_prune_holdtime = new System.Windows.Forms.NumericUpDown();
            this.button_join_prune_groups_append = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.fpSpread_join_prune_group = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_join_prune_group_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.fpSpread_bootstrap_bsr_addr = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_bootstrap_bsr_addr_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button_bootstrap_group_remove = new System.Windows.Forms.Button();
            this.numericUpDown_bsr_priority = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_fragment_tag = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_hash_mask_length = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.button_bootstrap_group_append = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.fpSpread_bootstrap_groups = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_bootstrap_groups_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.numericUpDown_metric = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_metric_preference = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBox_rp_tree = new System.Windows.Forms.CheckBox();
            this.fpSpread_assert_source_addr = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_assert_source_addr_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSpread_assert_group_addr = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_assert_group_addr_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.fpSpread_graft_neighbor_addr = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_graft_neighbor_addr_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label12 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.button_graft_groups_remove = new System.Windows.Forms.Button();
            this.numericUpDown_graft_holdtime = new System.Windows.Forms.NumericUpDown();
            this.button_graft_groups_append = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.fpSpread_graft_group = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_graft_group_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.fpSpread_graft_ack_neighbor_addr = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_graft_ack_neighbor_addr_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.button_graft_ack_group_remove = new System.Windows.Forms.Button();
            this.numericUpDown_graft_ack_holdtime = new System.Windows.Forms.NumericUpDown();
            this.button_graft_ack_group_append = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.fpSpread_graft_ack_group = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_graft_ack_group_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.fpSpread_rp_advertise_neighbor_addr = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.button_rp_advertise_remove = new System.Windows.Forms.Button();
            this.numericUpDown_rp_advertise_prefix_count = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rp_advertise_priority = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rp_advertise_holdtime = new System.Windows.Forms.NumericUpDown();
            this.button_rp_advertise_append = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.fpSpread_rp_advertise_group_addr = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_rp_advertise_group_addr_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_hello_tlvs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_hello_tlvs_Sheet1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_register_data_len)).BeginInit();
            this.groupBox11.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_register_stop_source_addr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_register_stop_source_addr_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_register_stop_group_addr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_register_stop_group_addr_Sheet1)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_join_prune_neighbor_addr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_join_prune_neighbor_addr_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_join_prune_holdtime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_join_prune_group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_join_prune_group_Sheet1)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_bootstrap_bsr_addr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_bootstrap_bsr_addr_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bsr_priority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fragment_tag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hash_mask_length)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_bootstrap_groups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_bootstrap_groups_Sheet1)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_metric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_metric_preference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_assert_source_addr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_assert_source_addr_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_assert_group_addr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_assert_group_addr_Sheet1)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_neighbor_addr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_neighbor_addr_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_graft_holdtime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_group_Sheet1)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_ack_neighbor_addr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_ack_neighbor_addr_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_graft_ack_holdtime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_ack_group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_ack_group_Sheet1)).BeginInit();
            this.tabPage9.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_rp_advertise_neighbor_addr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_rp_advertise_neighbor_addr_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rp_advertise_prefix_count)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rp_advertise_priority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rp_advertise_holdtime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_rp_advertise_group_addr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_rp_advertise_group_addr_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox_type
            // 
            this.comboBox_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_type.FormattingEnabled = true;
            this.comboBox_type.Location = new System.Drawing.Point(68, 6);
            this.comboBox_type.Name = "comboBox_type";
            this.comboBox_type.Size = new System.Drawing.Size(216, 22);
            this.comboBox_type.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 14);
            this.label1.TabIndex = 15;
            this.label1.Text = "Type ";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Location = new System.Drawing.Point(1, 31);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(839, 450);
            this.tabControl1.TabIndex = 16;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(831, 423);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.cFpSpread_hello_tlvs);
            this.groupBox3.Controls.Add(this.button_hello_tlv_remove);
            this.groupBox3.Controls.Add(this.button_hello_tlv_append);
            this.groupBox3.Location = new System.Drawing.Point(2, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(829, 424);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Hello";
            // 
            // cFpSpread_hello_tlvs
            // 
            this.cFpSpread_hello_tlvs.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
            this.cFpSpread_hello_tlvs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cFpSpread_hello_tlvs.AutoClipboard = false;
            this.cFpSpread_hello_tlvs.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
            this.cFpSpread_hello_tlvs.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread_hello_tlvs.EditModeReplace = true;
            this.cFpSpread_hello_tlvs.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.cFpSpread_hello_tlvs.Location = new System.Drawing.Point(8, 21);
            this.cFpSpread_hello_tlvs.Name = "cFpSpread_hello_tlvs";
            this.cFpSpread_hello_tlvs.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread_hello_tlvs.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
                        this.cFpSpread_hello_tlvs_Sheet1});
            this.cFpSpread_hello_tlvs.Size = new System.Drawing.Size(768, 397);
            this.cFpSpread_hello_tlvs.TabIndex = 9;
            this.cFpSpread_hello_tlvs.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.cFpSpread_hello_tlvs.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.cFpSpread_hello_tlvs_Change);
            // 
            // cFpSpread_hello_tlvs_Sheet1
            // 
            this.cFpSpread_hello_tlvs_Sheet1.Reset();
            this.cFpSpread_hello_tlvs_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.cFpSpread_hello_tlvs_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.cFpSpread_hello_tlvs_Sheet1.ColumnCount = 3;
            this.cFpSpread_hello_tlvs_Sheet1.RowCount = 0;
            this.cFpSpread_hello_tlvs_Sheet1.ActiveColumnIndex = -1;
            this.cFpSpread_hello_tlvs_Sheet1.ActiveRowIndex = -1;
            this.cFpSpread_hello_tlvs_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_hello_tlvs_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_hello_tlvs_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.cFpSpread_hello_tlvs_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_hello_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Type";
            this.cFpSpread_hello_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Length";
            this.cFpSpread_hello_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Value (Hex)";
            ComboBoxCellType cFpSpread_hello_tlvs_Sheet1_ComboBoxCellType1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            cFpSpread_hello_tlvs_Sheet1_ComboBoxCellType1.AllowEditorVerticalAlign = true;
            cFpSpread_hello_tlvs_Sheet1_ComboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(0).CellType = cFpSpread_hello_tlvs_Sheet1_ComboBoxCellType1;
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(0).Label = "Type";
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(0).Locked = false;
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(0).Width = 252F;
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(1).BackColor = System.Drawing.SystemColors.Control;
            NumberCellType cFpSpread_hello_tlvs_Sheet1_NumberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            cFpSpread_hello_tlvs_Sheet1_NumberCellType1.AllowEditorVerticalAlign = true;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType1.DecimalPlaces = 0;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType1.EnableSubEditor = false;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType1.MaximumValue = 1048575;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType1.MinimumValue = 0;
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(1).CellType = cFpSpread_hello_tlvs_Sheet1_NumberCellType1;
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(1).Label = "Length";
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(1).Locked = true;
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(1).Width = 66F;
            RegularExpressionCellType cFpSpread_hello_tlvs_Sheet1_RegularExpressionCellType1 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            cFpSpread_hello_tlvs_Sheet1_RegularExpressionCellType1.AllowEditorVerticalAlign = true;
            cFpSpread_hello_tlvs_Sheet1_RegularExpressionCellType1.RegularExpression = "^[0-9a-fA-F]{1,40}$";
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(2).CellType = cFpSpread_hello_tlvs_Sheet1_RegularExpressionCellType1;
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(2).Label = "Value (Hex)";
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_hello_tlvs_Sheet1.Columns.Get(2).Width = 247F;
            this.cFpSpread_hello_tlvs_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_hello_tlvs_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_hello_tlvs_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.cFpSpread_hello_tlvs_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_hello_tlvs_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.cFpSpread_hello_tlvs_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // button_hello_tlv_remove
            // 
            this.button_hello_tlv_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_hello_tlv_remove.Location = new System.Drawing.Point(782, 54);
            this.button_hello_tlv_remove.Name = "button_hello_tlv_remove";
            this.button_hello_tlv_remove.Size = new System.Drawing.Size(34, 27);
            this.button_hello_tlv_remove.TabIndex = 8;
            this.button_hello_tlv_remove.Text = "-";
            this.button_hello_tlv_remove.UseVisualStyleBackColor = true;
            this.button_hello_tlv_remove.Click += new System.EventHandler(this.button_hello_tlv_remove_Click);
            // 
            // button_hello_tlv_append
            // 
            this.button_hello_tlv_append.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_hello_tlv_append.Location = new System.Drawing.Point(782, 21);
            this.button_hello_tlv_append.Name = "button_hello_tlv_append";
            this.button_hello_tlv_append.Size = new System.Drawing.Size(34, 27);
            this.button_hello_tlv_append.TabIndex = 7;
            this.button_hello_tlv_append.Text = "+";
            this.button_hello_tlv_append.UseVisualStyleBackColor = true;
            this.button_hello_tlv_append.Click += new System.EventHandler(this.button_hello_tlv_append_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(831, 423);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.hexBox_register_data);
            this.groupBox1.Controls.Add(this.button_register_data_len_set);
            this.groupBox1.Controls.Add(this.numericUpDown_register_data_len);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.groupBox11);
            this.groupBox1.Location = new System.Drawing.Point(2, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(829, 424);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Register";
            // 
            // hexBox_register_data
            // 
            this.hexBox_register_data.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hexBox_register_data.ColumnInfoVisible = true;
            this.hexBox_register_data.Font = new System.Drawing.Font("Tahoma", 8F);
            this.hexBox_register_data.GroupSeparatorVisible = true;
            this.hexBox_register_data.GroupSize = 8;
            this.hexBox_register_data.LineInfoVisible = true;
            this.hexBox_register_data.Location = new System.Drawing.Point(9, 92);
            this.hexBox_register_data.Name = "hexBox_register_data";
            this.hexBox_register_data.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.hexBox_register_data.Size = new System.Drawing.Size(812, 325);
            this.hexBox_register_data.StringViewVisible = true;
            this.hexBox_register_data.TabIndex = 7;
            this.hexBox_register_data.UseFixedBytesPerLine = true;
            this.hexBox_register_data.VScrollBarVisible = true;
            this.hexBox_register_data.Leave += new System.EventHandler(this.hexBox_register_data_Leave);
            // 
            // button_register_data_len_set
            // 
            this.button_register_data_len_set.Location = new System.Drawing.Point(305, 63);
            this.button_register_data_len_set.Name = "button_register_data_len_set";
            this.button_register_data_len_set.Size = new System.Drawing.Size(75, 23);
            this.button_register_data_len_set.TabIndex = 5;
            this.button_register_data_len_set.Text = "Set";
            this.button_register_data_len_set.UseVisualStyleBackColor = true;
            this.button_register_data_len_set.Click += new System.EventHandler(this.button_register_data_len_set_Click);
            // 
            // numericUpDown_register_data_len
            // 
            this.numericUpDown_register_data_len.Location = new System.Drawing.Point(179, 63);
            this.numericUpDown_register_data_len.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDown_register_data_len.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_register_data_len.Name = "numericUpDown_register_data_len";
            this.numericUpDown_register_data_len.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_register_data_len.TabIndex = 4;
            this.numericUpDown_register_data_len.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "Multicast Data Packet Length";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.checkBox_border);
            this.groupBox11.Controls.Add(this.checkBox_null_register);
            this.groupBox11.Location = new System.Drawing.Point(8, 17);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(452, 40);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Flags";
            // 
            // checkBox_border
            // 
            this.checkBox_border.AutoSize = true;
            this.checkBox_border.Location = new System.Drawing.Point(32, 16);
            this.checkBox_border.Name = "checkBox_border";
            this.checkBox_border.Size = new System.Drawing.Size(62, 18);
            this.checkBox_border.TabIndex = 0;
            this.checkBox_border.Text = "Border";
            this.checkBox_border.UseVisualStyleBackColor = true;
            // 
            // checkBox_null_register
            // 
            this.checkBox_null_register.AutoSize = true;
            this.checkBox_null_register.Location = new System.Drawing.Point(146, 16);
            this.checkBox_null_register.Name = "checkBox_null_register";
            this.checkBox_null_register.Size = new System.Drawing.Size(93, 18);
            this.checkBox_null_register.TabIndex = 1;
            this.checkBox_null_register.Text = "Null-Register";
            this.checkBox_null_register.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(831, 423);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.fpSpread_register_stop_source_addr);
            this.groupBox2.Controls.Add(this.fpSpread_register_stop_group_addr);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Location = new System.Drawing.Point(2, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(829, 424);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Register-Stop";
            // 
            // fpSpread_register_stop_source_addr
            // 
            this.fpSpread_register_stop_source_addr.AccessibleDescription = "fpSpread_register_stop_source_addr, Sheet1, Row 0, Column 0, ";
            this.fpSpread_register_stop_source_addr.AutoClipboard = false;
            this.fpSpread_register_stop_source_addr.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
            this.fpSpread_register_stop_source_addr.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_register_stop_source_addr.EditModeReplace = true;
            this.fpSpread_register_stop_source_addr.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_register_stop_source_addr.Location = new System.Drawing.Point(20, 129);
            this.fpSpread_register_stop_source_addr.Name = "fpSpread_register_stop_source_addr";
            this.fpSpread_register_stop_source_addr.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_register_stop_source_addr.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
                        this.fpSpread_register_stop_source_addr_Sheet1});
            this.fpSpread_register_stop_source_addr.Size = new System.Drawing.Size(767, 56);
            this.fpSpread_register_stop_source_addr.TabIndex = 17;
            this.fpSpread_register_stop_source_addr.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_register_stop_source_addr.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_register_stop_source_addr_Change);
            // 
            // fpSpread_register_stop_source_addr_Sheet1
            // 
            this.fpSpread_register_stop_source_addr_Sheet1.Reset();
            this.fpSpread_register_stop_source_addr_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_register_stop_source_addr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnCount = 8;
            this.fpSpread_register_stop_source_addr_Sheet1.RowCount = 1;
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address Family";
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Encoding Type";
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "S";
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "W";
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "R";
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Mask Length";
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Source Address (IPv4)";
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Source Address (IPv6)";
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_register_stop_source_addr_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            ComboBoxCellType cFpSpread_hello_tlvs_Sheet1_ComboBoxCellType2 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            cFpSpread_hello_tlvs_Sheet1_ComboBoxCellType2.AllowEditorVerticalAlign = true;
            cFpSpread_hello_tlvs_Sheet1_ComboBoxCellType2.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(0).CellType = cFpSpread_hello_tlvs_Sheet1_ComboBoxCellType2;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(0).Label = "Address Family";
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(0).Width = 114F;
            NumberCellType cFpSpread_hello_tlvs_Sheet1_NumberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            cFpSpread_hello_tlvs_Sheet1_NumberCellType2.AllowEditorVerticalAlign = true;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType2.DecimalPlaces = 0;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType2.EnableSubEditor = false;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType2.MaximumValue = 255;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType2.MinimumValue = 0;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType2.NullDisplay = "0";
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(1).CellType = cFpSpread_hello_tlvs_Sheet1_NumberCellType2;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(1).Label = "Encoding Type";
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(1).Width = 94F;
            CheckBoxCellType fpSpread_register_stop_source_addr_Sheet1_CheckBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(2).CellType = fpSpread_register_stop_source_addr_Sheet1_CheckBoxCellType1;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(2).Label = "S";
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(2).Visible = false;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(2).Width = 37F;
            CheckBoxCellType fpSpread_register_stop_source_addr_Sheet1_CheckBoxCellType2 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(3).CellType = fpSpread_register_stop_source_addr_Sheet1_CheckBoxCellType2;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(3).Label = "W";
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(3).Visible = false;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(3).Width = 33F;
            CheckBoxCellType fpSpread_register_stop_source_addr_Sheet1_CheckBoxCellType3 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(4).CellType = fpSpread_register_stop_source_addr_Sheet1_CheckBoxCellType3;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(4).Label = "R";
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(4).Visible = false;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(4).Width = 40F;
            NumberCellType cFpSpread_hello_tlvs_Sheet1_NumberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            cFpSpread_hello_tlvs_Sheet1_NumberCellType3.AllowEditorVerticalAlign = true;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType3.DecimalPlaces = 0;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType3.MaximumValue = 999;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType3.MinimumValue = 0;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(5).CellType = cFpSpread_hello_tlvs_Sheet1_NumberCellType3;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(5).Label = "Mask Length";
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(5).Visible = false;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(5).Width = 82F;
            RegularExpressionCellType cFpSpread_hello_tlvs_Sheet1_RegularExpressionCellType2 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            cFpSpread_hello_tlvs_Sheet1_RegularExpressionCellType2.AllowEditorVerticalAlign = true;
            cFpSpread_hello_tlvs_Sheet1_RegularExpressionCellType2.NullDisplay = "0.0.0.0";
            cFpSpread_hello_tlvs_Sheet1_RegularExpressionCellType2.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(6).CellType = cFpSpread_hello_tlvs_Sheet1_RegularExpressionCellType2;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(6).Label = "Source Address (IPv4)";
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(6).Width = 140F;
            MaskCellType fpSpread_register_stop_source_addr_Sheet1_MaskCellType1 = new FarPoint.Win.Spread.CellType.MaskCellType();
            fpSpread_register_stop_source_addr_Sheet1_MaskCellType1.AllowEditorVerticalAlign = true;
            fpSpread_register_stop_source_addr_Sheet1_MaskCellType1.Mask = "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH";
            fpSpread_register_stop_source_addr_Sheet1_MaskCellType1.MaskChar = '0';
            fpSpread_register_stop_source_addr_Sheet1_MaskCellType1.NullDisplay = "0000:0000:0000:0000:0000:0000:0000:0000";
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(7).CellType = fpSpread_register_stop_source_addr_Sheet1_MaskCellType1;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(7).Label = "Source Address (IPv6)";
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(7).Locked = false;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_register_stop_source_addr_Sheet1.Columns.Get(7).Width = 287F;
            this.fpSpread_register_stop_source_addr_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_source_addr_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_register_stop_source_addr_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread_register_stop_source_addr_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_register_stop_source_addr_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_source_addr_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_register_stop_source_addr_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSpread_register_stop_source_addr_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_register_stop_source_addr_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_source_addr_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_register_stop_source_addr_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_register_stop_source_addr_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_register_stop_source_addr_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_register_stop_source_addr_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_source_addr_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_register_stop_source_addr_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_register_stop_source_addr_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_register_stop_source_addr_Sheet1.RowHeader.Visible = false;
            this.fpSpread_register_stop_source_addr_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_source_addr_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_register_stop_source_addr_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            this.fpSpread_register_stop_source_addr_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_register_stop_source_addr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpSpread_register_stop_group_addr
            // 
            this.fpSpread_register_stop_group_addr.AccessibleDescription = "fpSpread_register_stop_group_addr, Sheet1, Row 0, Column 0, ";
            this.fpSpread_register_stop_group_addr.AutoClipboard = false;
            this.fpSpread_register_stop_group_addr.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
            this.fpSpread_register_stop_group_addr.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_register_stop_group_addr.EditModeReplace = true;
            this.fpSpread_register_stop_group_addr.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_register_stop_group_addr.Location = new System.Drawing.Point(20, 41);
            this.fpSpread_register_stop_group_addr.Name = "fpSpread_register_stop_group_addr";
            this.fpSpread_register_stop_group_addr.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_register_stop_group_addr.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
                        this.fpSpread_register_stop_group_addr_Sheet1});
            this.fpSpread_register_stop_group_addr.Size = new System.Drawing.Size(767, 56);
            this.fpSpread_register_stop_group_addr.TabIndex = 17;
            this.fpSpread_register_stop_group_addr.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_register_stop_group_addr.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_register_stop_group_addr_Change);
            // 
            // fpSpread_register_stop_group_addr_Sheet1
            // 
            this.fpSpread_register_stop_group_addr_Sheet1.Reset();
            this.fpSpread_register_stop_group_addr_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_register_stop_group_addr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnCount = 8;
            this.fpSpread_register_stop_group_addr_Sheet1.RowCount = 1;
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address Family";
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Encoding Type";
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "S";
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "W";
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "R";
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Mask Length";
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Group Multicast Address (IPv4)";
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Group Multicast Address (IPv6)";
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_register_stop_group_addr_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            ComboBoxCellType cFpSpread_hello_tlvs_Sheet1_ComboBoxCellType3 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            cFpSpread_hello_tlvs_Sheet1_ComboBoxCellType3.AllowEditorVerticalAlign = true;
            cFpSpread_hello_tlvs_Sheet1_ComboBoxCellType3.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(0).CellType = cFpSpread_hello_tlvs_Sheet1_ComboBoxCellType3;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(0).Label = "Address Family";
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(0).Width = 114F;
            NumberCellType cFpSpread_hello_tlvs_Sheet1_NumberCellType4 = new FarPoint.Win.Spread.CellType.NumberCellType();
            cFpSpread_hello_tlvs_Sheet1_NumberCellType4.AllowEditorVerticalAlign = true;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType4.DecimalPlaces = 0;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType4.EnableSubEditor = false;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType4.MaximumValue = 255;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType4.MinimumValue = 0;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType4.NullDisplay = "0";
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(1).CellType = cFpSpread_hello_tlvs_Sheet1_NumberCellType4;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(1).Label = "Encoding Type";
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(1).Width = 94F;
            CheckBoxCellType fpSpread_register_stop_group_addr_Sheet1_CheckBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(2).CellType = fpSpread_register_stop_group_addr_Sheet1_CheckBoxCellType1;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(2).Label = "S";
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(2).Visible = false;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(2).Width = 37F;
            CheckBoxCellType fpSpread_register_stop_group_addr_Sheet1_CheckBoxCellType2 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(3).CellType = fpSpread_register_stop_group_addr_Sheet1_CheckBoxCellType2;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(3).Label = "W";
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(3).Visible = false;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(3).Width = 33F;
            CheckBoxCellType fpSpread_register_stop_group_addr_Sheet1_CheckBoxCellType3 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(4).CellType = fpSpread_register_stop_group_addr_Sheet1_CheckBoxCellType3;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(4).Label = "R";
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(4).Visible = false;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(4).Width = 40F;
            NumberCellType cFpSpread_hello_tlvs_Sheet1_NumberCellType5 = new FarPoint.Win.Spread.CellType.NumberCellType();
            cFpSpread_hello_tlvs_Sheet1_NumberCellType5.AllowEditorVerticalAlign = true;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType5.DecimalPlaces = 0;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType5.EnableSubEditor = false;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType5.MaximumValue = 999;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType5.MinimumValue = 0;
            cFpSpread_hello_tlvs_Sheet1_NumberCellType5.NullDisplay = "0";
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(5).CellType = cFpSpread_hello_tlvs_Sheet1_NumberCellType5;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(5).Label = "Mask Length";
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(5).Width = 82F;
            RegularExpressionCellType cFpSpread_hello_tlvs_Sheet1_RegularExpressionCellType3 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            cFpSpread_hello_tlvs_Sheet1_RegularExpressionCellType3.AllowEditorVerticalAlign = true;
            cFpSpread_hello_tlvs_Sheet1_RegularExpressionCellType3.NullDisplay = "0.0.0.0";
            cFpSpread_hello_tlvs_Sheet1_RegularExpressionCellType3.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(6).CellType = cFpSpread_hello_tlvs_Sheet1_RegularExpressionCellType3;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(6).Label = "Group Multicast Address (IPv4)";
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(6).Width = 183F;
            MaskCellType fpSpread_register_stop_group_addr_Sheet1_MaskCellType1 = new FarPoint.Win.Spread.CellType.MaskCellType();
            fpSpread_register_stop_group_addr_Sheet1_MaskCellType1.AllowEditorVerticalAlign = true;
            fpSpread_register_stop_group_addr_Sheet1_MaskCellType1.Mask = "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH";
            fpSpread_register_stop_group_addr_Sheet1_MaskCellType1.MaskChar = '0';
            fpSpread_register_stop_group_addr_Sheet1_MaskCellType1.NullDisplay = "0000:0000:0000:0000:0000:0000:0000:0000";
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(7).CellType = fpSpread_register_stop_group_addr_Sheet1_MaskCellType1;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(7).Label = "Group Multicast Address (IPv6)";
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(7).Locked = false;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_register_stop_group_addr_Sheet1.Columns.Get(7).Width = 287F;
            this.fpSpread_register_stop_group_addr_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_group_addr_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_register_stop_group_addr_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread_register_stop_group_addr_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_register_stop_group_addr_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_group_addr_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
