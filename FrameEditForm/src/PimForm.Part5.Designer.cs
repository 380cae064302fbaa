using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using CommonUse;
using CommonUse.Language;
using CommonUse.Spread9;

using CommonUse.Controls;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


namespace FrameEditForm
{
    public partial class PimForm : ProtocolPageFormBase
    {
        /// <summary>
        /// Builds the Candidate-RP-Advertisement page, then ends init and layout for every tab, so
        /// call it last.
        /// </summary>
        private void InitializeComponentPart5()
        { 
            // rp_advertise_neighbor_addr
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType9 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType9 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType7 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType8 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType9 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType10 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType7 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            FarPoint.Win.Spread.CellType.MaskCellType maskCellType7 = new FarPoint.Win.Spread.CellType.MaskCellType();

            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType10 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType11 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType11 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType12 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType13 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType12 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType8 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            FarPoint.Win.Spread.CellType.MaskCellType maskCellType8 = new FarPoint.Win.Spread.CellType.MaskCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType3 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType4 = new FarPoint.Win.Spread.CellType.ButtonCellType();

            // 
            // groupBox9
            // 
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(828, 424);
            this.groupBox9.TabIndex = 27;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Candidate-RP-Advertisement";
            // 
            // fpSpread_rp_advertise_neighbor_addr
            // 
            this.fpSpread_rp_advertise_neighbor_addr.AccessibleDescription = "fpSpread_rp_advertise_neighbor_addr, Sheet1, Row 0, Column 0, ";
            this.fpSpread_rp_advertise_neighbor_addr.AutoClipboard = false;
            this.fpSpread_rp_advertise_neighbor_addr.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
            this.fpSpread_rp_advertise_neighbor_addr.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_rp_advertise_neighbor_addr.EditModeReplace = true;
            this.fpSpread_rp_advertise_neighbor_addr.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_rp_advertise_neighbor_addr.Location = new System.Drawing.Point(12, 69);
            this.fpSpread_rp_advertise_neighbor_addr.Name = "fpSpread_rp_advertise_neighbor_addr";
            this.fpSpread_rp_advertise_neighbor_addr.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_rp_advertise_neighbor_addr.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1});
            this.fpSpread_rp_advertise_neighbor_addr.Size = new System.Drawing.Size(763, 56);
            this.fpSpread_rp_advertise_neighbor_addr.TabIndex = 19;
            this.fpSpread_rp_advertise_neighbor_addr.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_rp_advertise_neighbor_addr.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_rp_advertise_neighbor_addr_Change);
            // 
            // fpSpread_rp_advertise_neighbor_addr_Sheet1
            // 
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Reset();
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnCount = 8;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.RowCount = 1;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address Family";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Encoding Type";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "S";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "W";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "R";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Mask Length";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Unicast Address (IPv4)";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Unicast Address (IPv6)";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            comboBoxCellType9.AllowEditorVerticalAlign = true;
            comboBoxCellType9.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(0).CellType = comboBoxCellType9;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(0).Label = "Address Family";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(0).Width = 114F;
            numberCellType9.AllowEditorVerticalAlign = true;
            numberCellType9.DecimalPlaces = 0;
            numberCellType9.EnableSubEditor = false;
            numberCellType9.MaximumValue = 255D;
            numberCellType9.MinimumValue = 0D;
            numberCellType9.NullDisplay = "0";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(1).CellType = numberCellType9;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(1).Label = "Encoding Type";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(1).Width = 94F;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(2).CellType = checkBoxCellType7;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(2).Label = "S";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(2).Visible = false;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(2).Width = 37F;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(3).CellType = checkBoxCellType8;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(3).Label = "W";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(3).Visible = false;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(3).Width = 33F;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(4).CellType = checkBoxCellType9;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(4).Label = "R";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(4).Visible = false;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(4).Width = 40F;
            numberCellType10.AllowEditorVerticalAlign = true;
            numberCellType10.DecimalPlaces = 0;
            numberCellType10.MaximumValue = 999D;
            numberCellType10.MinimumValue = 0D;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(5).CellType = numberCellType10;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(5).Label = "Mask Length";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(5).Visible = false;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(5).Width = 82F;
            regularExpressionCellType7.AllowEditorVerticalAlign = true;
            regularExpressionCellType7.NullDisplay = "0.0.0.0";
            regularExpressionCellType7.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(6).CellType = regularExpressionCellType7;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(6).Label = "Unicast Address (IPv4)";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(6).Width = 140F;
            maskCellType7.AllowEditorVerticalAlign = true;
            maskCellType7.Mask = "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH";
            maskCellType7.MaskChar = '0';
            maskCellType7.NullDisplay = "0000:0000:0000:0000:0000:0000:0000:0000";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(7).CellType = maskCellType7;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(7).Label = "Unicast Address (IPv6)";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(7).Locked = false;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.Columns.Get(7).Width = 287F;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.RowHeader.Visible = false;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_rp_advertise_neighbor_addr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(9, 136);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(45, 14);
            this.label23.TabIndex = 17;
            this.label23.Text = "Groups";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(9, 52);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(254, 14);
            this.label24.TabIndex = 18;
            this.label24.Text = "Encoded-Unicast-Upstream Neighbor Address";
            // 
            // button_rp_advertise_remove
            //
            this.button_rp_advertise_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_rp_advertise_remove.Location = new System.Drawing.Point(781, 188);
            this.button_rp_advertise_remove.Name = "button_rp_advertise_remove";
            this.button_rp_advertise_remove.Size = new System.Drawing.Size(34, 27);
            this.button_rp_advertise_remove.TabIndex = 8;
            this.button_rp_advertise_remove.Text = "-";
            this.button_rp_advertise_remove.UseVisualStyleBackColor = true;
            this.button_rp_advertise_remove.Click += new System.EventHandler(this.button_rp_advertise_remove_Click);
            // 
            // numericUpDown_rp_advertise_prefix_count
            // 
            this.numericUpDown_rp_advertise_prefix_count.Location = new System.Drawing.Point(537, 29);
            this.numericUpDown_rp_advertise_prefix_count.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_rp_advertise_prefix_count.Name = "numericUpDown_rp_advertise_prefix_count";
            this.numericUpDown_rp_advertise_prefix_count.ReadOnly = true;
            this.numericUpDown_rp_advertise_prefix_count.Size = new System.Drawing.Size(124, 22);
            this.numericUpDown_rp_advertise_prefix_count.TabIndex = 16;
            this.numericUpDown_rp_advertise_prefix_count.Visible = false;
            // 
            // numericUpDown_rp_advertise_priority
            // 
            this.numericUpDown_rp_advertise_priority.Location = new System.Drawing.Point(69, 23);
            this.numericUpDown_rp_advertise_priority.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_rp_advertise_priority.Name = "numericUpDown_rp_advertise_priority";
            this.numericUpDown_rp_advertise_priority.Size = new System.Drawing.Size(124, 22);
            this.numericUpDown_rp_advertise_priority.TabIndex = 16;
            // 
            // numericUpDown_rp_advertise_holdtime
            // 
            this.numericUpDown_rp_advertise_holdtime.Location = new System.Drawing.Point(294, 25);
            this.numericUpDown_rp_advertise_holdtime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_rp_advertise_holdtime.Name = "numericUpDown_rp_advertise_holdtime";
            this.numericUpDown_rp_advertise_holdtime.Size = new System.Drawing.Size(124, 22);
            this.numericUpDown_rp_advertise_holdtime.TabIndex = 16;
            // 
            // button_rp_advertise_append
            // 
            this.button_rp_advertise_append.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_rp_advertise_append.Location = new System.Drawing.Point(781, 155);
            this.button_rp_advertise_append.Name = "button_rp_advertise_append";
            this.button_rp_advertise_append.Size = new System.Drawing.Size(34, 27);
            this.button_rp_advertise_append.TabIndex = 7;
            this.button_rp_advertise_append.Text = "+";
            this.button_rp_advertise_append.UseVisualStyleBackColor = true;
            this.button_rp_advertise_append.Click += new System.EventHandler(this.button_rp_advertise_append_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(457, 31);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(74, 14);
            this.label27.TabIndex = 0;
            this.label27.Text = "Prefix Count";
            this.label27.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(19, 25);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(44, 14);
            this.label26.TabIndex = 0;
            this.label26.Text = "Priority";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(233, 25);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(55, 14);
            this.label25.TabIndex = 0;
            this.label25.Text = "Holdtime";
            // 
            // fpSpread_rp_advertise_group_addr
            // 
            this.fpSpread_rp_advertise_group_addr.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
            this.fpSpread_rp_advertise_group_addr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpSpread_rp_advertise_group_addr.AutoClipboard = false;
            this.fpSpread_rp_advertise_group_addr.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.OtherRows;
            this.fpSpread_rp_advertise_group_addr.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_rp_advertise_group_addr.EditModeReplace = true;
            this.fpSpread_rp_advertise_group_addr.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_rp_advertise_group_addr.Location = new System.Drawing.Point(12, 153);
            this.fpSpread_rp_advertise_group_addr.Name = "fpSpread_rp_advertise_group_addr";
            this.fpSpread_rp_advertise_group_addr.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_rp_advertise_group_addr.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_rp_advertise_group_addr_Sheet1});
            this.fpSpread_rp_advertise_group_addr.Size = new System.Drawing.Size(763, 267);
            this.fpSpread_rp_advertise_group_addr.TabIndex = 6;
            this.fpSpread_rp_advertise_group_addr.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_rp_advertise_group_addr.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_rp_advertise_group_addr_Change);
            // 
            // fpSpread_rp_advertise_group_addr_Sheet1
            // 
            this.fpSpread_rp_advertise_group_addr_Sheet1.Reset();
            this.fpSpread_rp_advertise_group_addr_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread_rp_advertise_group_addr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnCount = 10;
            this.fpSpread_rp_advertise_group_addr_Sheet1.RowCount = 0;
            this.fpSpread_rp_advertise_group_addr_Sheet1.ActiveColumnIndex = -1;
            this.fpSpread_rp_advertise_group_addr_Sheet1.ActiveRowIndex = -1;
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address Family";
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Encoding Type";
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "S";
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "W";
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "R";
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Mask Length";
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Group Multicast Address (IPv4)";
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Group Multicast Address (IPv6)";
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "Joins";
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "Prunes";
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_rp_advertise_group_addr_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            comboBoxCellType10.AllowEditorVerticalAlign = true;
            comboBoxCellType10.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(0).CellType = comboBoxCellType10;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(0).Label = "Address Family";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(0).Width = 114F;
            numberCellType11.AllowEditorVerticalAlign = true;
            numberCellType11.DecimalPlaces = 0;
            numberCellType11.EnableSubEditor = false;
            numberCellType11.MaximumValue = 255D;
            numberCellType11.MinimumValue = 0D;
            numberCellType11.NullDisplay = "0";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(1).CellType = numberCellType11;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(1).Label = "Encoding Type";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(1).Width = 94F;
            comboBoxCellType11.AllowEditorVerticalAlign = true;
            comboBoxCellType11.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(2).CellType = comboBoxCellType11;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(2).Label = "S";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(2).Visible = false;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(2).Width = 34F;
            comboBoxCellType12.AllowEditorVerticalAlign = true;
            comboBoxCellType12.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(3).CellType = comboBoxCellType12;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(3).Label = "W";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(3).Visible = false;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(3).Width = 36F;
            comboBoxCellType13.AllowEditorVerticalAlign = true;
            comboBoxCellType13.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(4).CellType = comboBoxCellType13;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(4).Label = "R";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(4).Visible = false;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(4).Width = 30F;
            numberCellType12.AllowEditorVerticalAlign = true;
            numberCellType12.DecimalPlaces = 0;
            numberCellType12.EnableSubEditor = false;
            numberCellType12.MaximumValue = 999D;
            numberCellType12.MinimumValue = 0D;
            numberCellType12.NullDisplay = "0";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(5).CellType = numberCellType12;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(5).Label = "Mask Length";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(5).Width = 94F;
            regularExpressionCellType8.AllowEditorVerticalAlign = true;
            regularExpressionCellType8.NullDisplay = "0.0.0.0";
            regularExpressionCellType8.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(6).CellType = regularExpressionCellType8;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(6).Label = "Group Multicast Address (IPv4)";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(6).Width = 192F;
            maskCellType8.AllowEditorVerticalAlign = true;
            maskCellType8.Mask = "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH";
            maskCellType8.MaskChar = '0';
            maskCellType8.NullDisplay = "0000:0000:0000:0000:0000:0000:0000:0000";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(7).CellType = maskCellType8;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(7).Label = "Group Multicast Address (IPv6)";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(7).Locked = false;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(7).Width = 287F;
            buttonCellType3.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            buttonCellType3.Text = "Edit";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(8).CellType = buttonCellType3;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(8).Label = "Joins";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(8).Visible = false;
            buttonCellType4.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            buttonCellType4.Text = "Edit";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(9).CellType = buttonCellType4;
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(9).Label = "Prunes";
            this.fpSpread_rp_advertise_group_addr_Sheet1.Columns.Get(9).Visible = false;
            this.fpSpread_rp_advertise_group_addr_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_group_addr_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_group_addr_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread_rp_advertise_group_addr_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_rp_advertise_group_addr_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_group_addr_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_group_addr_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSpread_rp_advertise_group_addr_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_rp_advertise_group_addr_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_group_addr_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_group_addr_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_rp_advertise_group_addr_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_rp_advertise_group_addr_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_rp_advertise_group_addr_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_group_addr_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_group_addr_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_rp_advertise_group_addr_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_rp_advertise_group_addr_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_rp_advertise_group_addr_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_rp_advertise_group_addr_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            this.fpSpread_rp_advertise_group_addr_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_rp_advertise_group_addr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 478);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_type);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PimForm";
            this.Text = "PIM";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_hello_tlvs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_hello_tlvs_Sheet1)).EndInit();

            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_register_data_len)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();

            this.tabPage3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_register_stop_source_addr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_register_stop_source_addr_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_register_stop_group_addr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_register_stop_group_addr_Sheet1)).EndInit();

            this.tabPage4.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_join_prune_neighbor_addr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_join_prune_neighbor_addr_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_join_prune_holdtime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_join_prune_group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_join_prune_group_Sheet1)).EndInit();

            this.tabPage5.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_bootstrap_bsr_addr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_bootstrap_bsr_addr_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bsr_priority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fragment_tag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hash_mask_length)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_bootstrap_groups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_bootstrap_groups_Sheet1)).EndInit();

            this.tabPage6.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_metric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_metric_preference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_assert_source_addr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_assert_source_addr_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_assert_group_addr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_assert_group_addr_Sheet1)).EndInit();

            this.tabPage7.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_neighbor_addr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_neighbor_addr_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_graft_holdtime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_group_Sheet1)).EndInit();

            this.tabPage8.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_ack_neighbor_addr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_ack_neighbor_addr_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_graft_ack_holdtime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_ack_group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_graft_ack_group_Sheet1)).EndInit();

            this.tabPage9.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_rp_advertise_neighbor_addr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_rp_advertise_neighbor_addr_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rp_advertise_prefix_count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rp_advertise_priority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rp_advertise_holdtime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_rp_advertise_group_addr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_rp_advertise_group_addr_Sheet1)).EndInit();

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
