namespace FrameEditForm
{
    public partial class PimForm : ProtocolPageFormBase
    {
        void InitializeComponentPart2()
        {
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType17 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType52 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType5 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType6 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType7 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType53 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType5 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            FarPoint.Win.Spread.CellType.MaskCellType maskCellType5 = new FarPoint.Win.Spread.CellType.MaskCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType18 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType54 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType19 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType20 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType21 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType55 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType6 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            FarPoint.Win.Spread.CellType.MaskCellType maskCellType6 = new FarPoint.Win.Spread.CellType.MaskCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType button1 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType button2 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType22 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType56 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType8 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType9 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType10 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType61 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType7 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            FarPoint.Win.Spread.CellType.MaskCellType maskCellType7 = new FarPoint.Win.Spread.CellType.MaskCellType();
            // 
            // fpSpread_register_stop_group_addr_Sheet1
            // 
            this.fpSpread_register_stop_group_addr_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSpread_register_stop_group_addr_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_register_stop_group_addr_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_group_addr_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_register_stop_group_addr_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_register_stop_group_addr_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_register_stop_group_addr_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_register_stop_group_addr_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_group_addr_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_register_stop_group_addr_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_register_stop_group_addr_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_register_stop_group_addr_Sheet1.RowHeader.Visible = false;
            this.fpSpread_register_stop_group_addr_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_register_stop_group_addr_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_register_stop_group_addr_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            this.fpSpread_register_stop_group_addr_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_register_stop_group_addr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 112);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(187, 14);
            this.label16.TabIndex = 8;
            this.label16.Text = "Encoded-Unicast-Source Address";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(17, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(139, 14);
            this.label15.TabIndex = 8;
            this.label15.Text = "Encoded-Group Address";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox4);
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(831, 423);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.fpSpread_join_prune_neighbor_addr);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.button_join_prune_groups_remove);
            this.groupBox4.Controls.Add(this.numericUpDown_join_prune_holdtime);
            this.groupBox4.Controls.Add(this.button_join_prune_groups_append);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.fpSpread_join_prune_group);
            this.groupBox4.Location = new System.Drawing.Point(2, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(828, 424);
            this.groupBox4.TabIndex = 26;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Join/Prune";
            // 
            // fpSpread_join_prune_neighbor_addr
            // 
            this.fpSpread_join_prune_neighbor_addr.AccessibleDescription = "fpSpread_join_prune_neighbor_addr, Sheet1, Row 0, Column 0, ";
            this.fpSpread_join_prune_neighbor_addr.AutoClipboard = false;
            this.fpSpread_join_prune_neighbor_addr.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
            this.fpSpread_join_prune_neighbor_addr.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_join_prune_neighbor_addr.EditModeReplace = true;
            this.fpSpread_join_prune_neighbor_addr.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_join_prune_neighbor_addr.Location = new System.Drawing.Point(12, 69);
            this.fpSpread_join_prune_neighbor_addr.Name = "fpSpread_join_prune_neighbor_addr";
            this.fpSpread_join_prune_neighbor_addr.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_join_prune_neighbor_addr.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_join_prune_neighbor_addr_Sheet1});
            this.fpSpread_join_prune_neighbor_addr.Size = new System.Drawing.Size(763, 56);
            this.fpSpread_join_prune_neighbor_addr.TabIndex = 19;
            this.fpSpread_join_prune_neighbor_addr.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_join_prune_neighbor_addr.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_join_prune_neighbor_addr_Change);
            // 
            // fpSpread_join_prune_neighbor_addr_Sheet1
            // 
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Reset();
            this.fpSpread_join_prune_neighbor_addr_Sheet1.SheetName = "Sheet1";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnCount = 8;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.RowCount = 1;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address Family";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Encoding Type";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "S";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "W";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "R";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Mask Length";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Unicast Address (IPv4)";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Unicast Address (IPv6)";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            comboBoxCellType17.AllowEditorVerticalAlign = true;
            comboBoxCellType17.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(0).CellType = comboBoxCellType17;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(0).Label = "Address Family";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(0).Width = 114F;
            numberCellType52.AllowEditorVerticalAlign = true;
            numberCellType52.DecimalPlaces = 0;
            numberCellType52.EnableSubEditor = false;
            numberCellType52.MaximumValue = 255D;
            numberCellType52.MinimumValue = 0D;
            numberCellType52.NullDisplay = "0";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(1).CellType = numberCellType52;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(1).Label = "Encoding Type";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(1).Width = 94F;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(2).CellType = checkBoxCellType5;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(2).Label = "S";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(2).Visible = false;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(2).Width = 37F;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(3).CellType = checkBoxCellType6;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(3).Label = "W";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(3).Visible = false;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(3).Width = 33F;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(4).CellType = checkBoxCellType7;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(4).Label = "R";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(4).Visible = false;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(4).Width = 40F;
            numberCellType53.AllowEditorVerticalAlign = true;
            numberCellType53.DecimalPlaces = 0;
            numberCellType53.MaximumValue = 999D;
            numberCellType53.MinimumValue = 0D;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(5).CellType = numberCellType53;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(5).Label = "Mask Length";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(5).Visible = false;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(5).Width = 82F;
            regularExpressionCellType5.AllowEditorVerticalAlign = true;
            regularExpressionCellType5.NullDisplay = "0.0.0.0";
            regularExpressionCellType5.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(6).CellType = regularExpressionCellType5;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(6).Label = "Unicast Address (IPv4)";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(6).Width = 140F;
            maskCellType5.AllowEditorVerticalAlign = true;
            maskCellType5.Mask = "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH";
            maskCellType5.MaskChar = '0';
            maskCellType5.NullDisplay = "0000:0000:0000:0000:0000:0000:0000:0000";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(7).CellType = maskCellType5;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(7).Label = "Unicast Address (IPv6)";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(7).Locked = false;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.Columns.Get(7).Width = 287F;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.RowHeader.Visible = false;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            this.fpSpread_join_prune_neighbor_addr_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_join_prune_neighbor_addr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 136);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(45, 14);
            this.label14.TabIndex = 17;
            this.label14.Text = "Groups";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 52);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(254, 14);
            this.label17.TabIndex = 18;
            this.label17.Text = "Encoded-Unicast-Upstream Neighbor Address";
            // 
            // button_join_prune_groups_remove
            // 
            this.button_join_prune_groups_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_join_prune_groups_remove.Location = new System.Drawing.Point(781, 188);
            this.button_join_prune_groups_remove.Name = "button_join_prune_groups_remove";
            this.button_join_prune_groups_remove.Size = new System.Drawing.Size(34, 27);
            this.button_join_prune_groups_remove.TabIndex = 8;
            this.button_join_prune_groups_remove.Text = "-";
            this.button_join_prune_groups_remove.UseVisualStyleBackColor = true;
            this.button_join_prune_groups_remove.Click += new System.EventHandler(this.button_join_prune_groups_remove_Click);
            // 
            // numericUpDown_join_prune_holdtime
            // 
            this.numericUpDown_join_prune_holdtime.Location = new System.Drawing.Point(70, 19);
            this.numericUpDown_join_prune_holdtime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_join_prune_holdtime.Name = "numericUpDown_join_prune_holdtime";
            this.numericUpDown_join_prune_holdtime.Size = new System.Drawing.Size(124, 22);
            this.numericUpDown_join_prune_holdtime.TabIndex = 16;
            // 
            // button_join_prune_groups_append
            // 
            this.button_join_prune_groups_append.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_join_prune_groups_append.Location = new System.Drawing.Point(781, 155);
            this.button_join_prune_groups_append.Name = "button_join_prune_groups_append";
            this.button_join_prune_groups_append.Size = new System.Drawing.Size(34, 27);
            this.button_join_prune_groups_append.TabIndex = 7;
            this.button_join_prune_groups_append.Text = "+";
            this.button_join_prune_groups_append.UseVisualStyleBackColor = true;
            this.button_join_prune_groups_append.Click += new System.EventHandler(this.button_join_prune_groups_append_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 14);
            this.label13.TabIndex = 0;
            this.label13.Text = "Holdtime";
            // 
            // fpSpread_join_prune_group
            // 
            this.fpSpread_join_prune_group.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
            this.fpSpread_join_prune_group.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpSpread_join_prune_group.AutoClipboard = false;
            this.fpSpread_join_prune_group.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.Always;
            this.fpSpread_join_prune_group.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_join_prune_group.EditModeReplace = true;
            this.fpSpread_join_prune_group.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_join_prune_group.Location = new System.Drawing.Point(12, 153);
            this.fpSpread_join_prune_group.Name = "fpSpread_join_prune_group";
            this.fpSpread_join_prune_group.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_join_prune_group.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_join_prune_group_Sheet1});
            this.fpSpread_join_prune_group.Size = new System.Drawing.Size(763, 267);
            this.fpSpread_join_prune_group.TabIndex = 6;
            this.fpSpread_join_prune_group.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_join_prune_group.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_join_prune_group_Change);
            this.fpSpread_join_prune_group.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread_join_prune_ButtonClicked);
            // 
            // fpSpread_join_prune_group_Sheet1
            // 
            this.fpSpread_join_prune_group_Sheet1.Reset();
            this.fpSpread_join_prune_group_Sheet1.SheetName = "Sheet1";
            this.fpSpread_join_prune_group_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_join_prune_group_Sheet1.ColumnCount = 10;
            this.fpSpread_join_prune_group_Sheet1.RowCount = 0;
            this.fpSpread_join_prune_group_Sheet1.ActiveColumnIndex = -1;
            this.fpSpread_join_prune_group_Sheet1.ActiveRowIndex = -1;
            this.fpSpread_join_prune_group_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_group_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_group_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_join_prune_group_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_join_prune_group_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_group_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_group_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_join_prune_group_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_join_prune_group_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address Family";
            this.fpSpread_join_prune_group_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Encoding Type";
            this.fpSpread_join_prune_group_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "S";
            this.fpSpread_join_prune_group_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "W";
            this.fpSpread_join_prune_group_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "R";
            this.fpSpread_join_prune_group_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Mask Length";
            this.fpSpread_join_prune_group_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Group Multicast Address (IPv4)";
            this.fpSpread_join_prune_group_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Group Multicast Address (IPv6)";
            this.fpSpread_join_prune_group_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "Joins";
            this.fpSpread_join_prune_group_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "Prunes";
            this.fpSpread_join_prune_group_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_group_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_group_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_join_prune_group_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            comboBoxCellType18.AllowEditorVerticalAlign = true;
            comboBoxCellType18.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(0).CellType = comboBoxCellType18;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(0).Label = "Address Family";
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(0).Width = 114F;
            numberCellType54.AllowEditorVerticalAlign = true;
            numberCellType54.DecimalPlaces = 0;
            numberCellType54.EnableSubEditor = false;
            numberCellType54.MaximumValue = 255D;
            numberCellType54.MinimumValue = 0D;
            numberCellType54.NullDisplay = "0";
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(1).CellType = numberCellType54;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(1).Label = "Encoding Type";
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(1).Width = 94F;
            comboBoxCellType19.AllowEditorVerticalAlign = true;
            comboBoxCellType19.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(2).CellType = comboBoxCellType19;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(2).Label = "S";
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(2).Visible = false;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(2).Width = 34F;
            comboBoxCellType20.AllowEditorVerticalAlign = true;
            comboBoxCellType20.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(3).CellType = comboBoxCellType20;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(3).Label = "W";
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(3).Visible = false;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(3).Width = 36F;
            comboBoxCellType21.AllowEditorVerticalAlign = true;
            comboBoxCellType21.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(4).CellType = comboBoxCellType21;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(4).Label = "R";
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(4).Visible = false;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(4).Width = 30F;
            numberCellType55.AllowEditorVerticalAlign = true;
            numberCellType55.DecimalPlaces = 0;
            numberCellType55.EnableSubEditor = false;
            numberCellType55.MaximumValue = 999D;
            numberCellType55.MinimumValue = 0D;
            numberCellType55.NullDisplay = "0";
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(5).CellType = numberCellType55;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(5).Label = "Mask Length";
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(5).Width = 94F;
            regularExpressionCellType6.AllowEditorVerticalAlign = true;
            regularExpressionCellType6.NullDisplay = "0.0.0.0";
            regularExpressionCellType6.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(6).CellType = regularExpressionCellType6;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(6).Label = "Group Multicast Address (IPv4)";
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(6).Width = 192F;
            maskCellType6.AllowEditorVerticalAlign = true;
            maskCellType6.Mask = "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH";
            maskCellType6.MaskChar = '0';
            maskCellType6.NullDisplay = "0000:0000:0000:0000:0000:0000:0000:0000";
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(7).CellType = maskCellType6;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(7).Label = "Group Multicast Address (IPv6)";
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(7).Locked = false;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(7).Width = 287F;
            button1.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            button1.Text = "Edit";
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(8).CellType = button1;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(8).Label = "Joins";
            button2.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            button2.Text = "Edit";
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(9).CellType = button2;
            this.fpSpread_join_prune_group_Sheet1.Columns.Get(9).Label = "Prunes";
            this.fpSpread_join_prune_group_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_group_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_group_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread_join_prune_group_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_join_prune_group_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_group_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_group_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSpread_join_prune_group_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_join_prune_group_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_group_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_group_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_join_prune_group_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_join_prune_group_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_join_prune_group_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_group_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_group_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_join_prune_group_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_join_prune_group_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_join_prune_group_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_join_prune_group_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            this.fpSpread_join_prune_group_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_join_prune_group_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox5);
            this.tabPage5.Location = new System.Drawing.Point(4, 23);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(831, 423);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.fpSpread_bootstrap_bsr_addr);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.button_bootstrap_group_remove);
            this.groupBox5.Controls.Add(this.numericUpDown_bsr_priority);
            this.groupBox5.Controls.Add(this.numericUpDown_fragment_tag);
            this.groupBox5.Controls.Add(this.numericUpDown_hash_mask_length);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.button_bootstrap_group_append);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.fpSpread_bootstrap_groups);
            this.groupBox5.Location = new System.Drawing.Point(2, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(828, 424);
            this.groupBox5.TabIndex = 27;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Bootstrap";
            // 
            // fpSpread_bootstrap_bsr_addr
            // 
            this.fpSpread_bootstrap_bsr_addr.AccessibleDescription = "fpSpread_bootstrap_bsr_addr, Sheet1, Row 0, Column 0, ";
            this.fpSpread_bootstrap_bsr_addr.AutoClipboard = false;
            this.fpSpread_bootstrap_bsr_addr.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
            this.fpSpread_bootstrap_bsr_addr.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_bootstrap_bsr_addr.EditModeReplace = true;
            this.fpSpread_bootstrap_bsr_addr.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_bootstrap_bsr_addr.Location = new System.Drawing.Point(12, 69);
            this.fpSpread_bootstrap_bsr_addr.Name = "fpSpread_bootstrap_bsr_addr";
            this.fpSpread_bootstrap_bsr_addr.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_bootstrap_bsr_addr.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_bootstrap_bsr_addr_Sheet1});
            this.fpSpread_bootstrap_bsr_addr.Size = new System.Drawing.Size(763, 56);
            this.fpSpread_bootstrap_bsr_addr.TabIndex = 19;
            this.fpSpread_bootstrap_bsr_addr.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_bootstrap_bsr_addr.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_bootstrap_bsr_addr_Change_1);
            // 
            // fpSpread_bootstrap_bsr_addr_Sheet1
            // 
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Reset();
            this.fpSpread_bootstrap_bsr_addr_Sheet1.SheetName = "Sheet1";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnCount = 8;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.RowCount = 1;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address Family";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Encoding Type";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "S";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "W";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "R";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Mask Length";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Unicast Address (IPv4)";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Unicast Address (IPv6)";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            comboBoxCellType22.AllowEditorVerticalAlign = true;
            comboBoxCellType22.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(0).CellType = comboBoxCellType22;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(0).Label = "Address Family";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(0).Width = 114F;
            numberCellType56.AllowEditorVerticalAlign = true;
            numberCellType56.DecimalPlaces = 0;
            numberCellType56.EnableSubEditor = false;
            numberCellType56.MaximumValue = 255D;
            numberCellType56.MinimumValue = 0D;
            numberCellType56.NullDisplay = "0";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(1).CellType = numberCellType56;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(1).Label = "Encoding Type";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(1).Width = 94F;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(2).CellType = checkBoxCellType8;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(2).Label = "S";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(2).Visible = false;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(2).Width = 37F;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(3).CellType = checkBoxCellType9;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(3).Label = "W";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(3).Visible = false;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(3).Width = 33F;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(4).CellType = checkBoxCellType10;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(4).Label = "R";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(4).Visible = false;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(4).Width = 40F;
            numberCellType61.AllowEditorVerticalAlign = true;
            numberCellType61.DecimalPlaces = 0;
            numberCellType61.MaximumValue = 999D;
            numberCellType61.MinimumValue = 0D;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(5).CellType = numberCellType61;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(5).Label = "Mask Length";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(5).Visible = false;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(5).Width = 82F;
            regularExpressionCellType7.AllowEditorVerticalAlign = true;
            regularExpressionCellType7.NullDisplay = "0.0.0.0";
            regularExpressionCellType7.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(6).CellType = regularExpressionCellType7;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(6).Label = "Unicast Address (IPv4)";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(6).Width = 140F;
            maskCellType7.AllowEditorVerticalAlign = true;
            maskCellType7.Mask = "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH";
            maskCellType7.MaskChar = '0';
            maskCellType7.NullDisplay = "0000:0000:0000:0000:0000:0000:0000:0000";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(7).CellType = maskCellType7;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(7).Label = "Unicast Address (IPv6)";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(7).Locked = false;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.Columns.Get(7).Width = 287F;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.RowHeader.Visible = false;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            this.fpSpread_bootstrap_bsr_addr_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_bootstrap_bsr_addr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 14);
            this.label3.TabIndex = 17;
            this.label3.Text = "Groups";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(170, 14);
            this.label4.TabIndex = 18;
            this.label4.Text = "Encoded-Unicast-BSR-Address";
            // 
            // button_bootstrap_group_remove
            // 
            this.button_bootstrap_group_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_bootstrap_group_remove.Location = new System.Drawing.Point(781, 188);
            this.button_bootstrap_group_remove.Name = "button_bootstrap_group_remove";
            this.button_bootstrap_group_remove.Size = new System.Drawing.Size(34, 27);
            this.button_bootstrap_group_remove.TabIndex = 8;
            this.button_bootstrap_group_remove.Text = "-";
            this.button_bootstrap_group_remove.UseVisualStyleBackColor = true;
            this.button_bootstrap_group_remove.Click += new System.EventHandler(this.button_bootstrap_group_remove_Click);
            // 
            // numericUpDown_bsr_priority
            // 
            this.numericUpDown_bsr_priority.Location = new System.Drawing.Point(587, 21);
            this.numericUpDown_bsr_priority.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_bsr_priority.Name = "numericUpDown_bsr_priority";
            this.numericUpDown_bsr_priority.Size = new System.Drawing.Size(124, 22);
            this.numericUpDown_bsr_priority.TabIndex = 16;
            // 
            // numericUpDown_fragment_tag
            // 
            this.numericUpDown_fragment_tag.Location = new System.Drawing.Point(97, 21);
            this.numericUpDown_fragment_tag.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_fragment_tag.Name = "numericUpDown_fragment_tag";
            this.numericUpDown_fragment_tag.Size = new System.Drawing.Size(124, 22);
            this.numericUpDown_fragment_tag.TabIndex = 16;
            // 
            // numericUpDown_hash_mask_length
            // 
            this.numericUpDown_hash_mask_length.Location = new System.Drawing.Point(356, 21);
            this.numericUpDown_hash_mask_length.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_hash_mask_length.Name = "numericUpDown_hash_mask_length";
            this.numericUpDown_hash_mask_length.Size = new System.Drawing.Size(124, 22);
            this.numericUpDown_hash_mask_length.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(512, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = "BSR Priority";
            // 
            // button_bootstrap_group_append
            // 
            this.button_bootstrap_group_append.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_bootstrap_group_append.Location = new System.Drawing.Point(781, 155);
            this.button_bootstrap_group_append.Name = "button_bootstrap_group_append";
            this.button_bootstrap_group_append.Size = new System.Drawing.Size(34, 27);
            this.button_bootstrap_group_append.TabIndex = 7;
            this.button_bootstrap_group_append.Text = "+";
            this.button_bootstrap_group_append.UseVisualStyleBackColor = true;
            this.button_bootstrap_group_append.Click += new System.EventHandler(this.button_bootstrap_group_append_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "Fragment Tag";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(244, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "Hash Mask Length";
            // 
            // fpSpread_bootstrap_groups
            // 
            this.fpSpread_bootstrap_groups.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
            this.fpSpread_bootstrap_groups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpSpread_bootstrap_groups.AutoClipboard = false;
            this.fpSpread_bootstrap_groups.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.Always;
            this.fpSpread_bootstrap_groups.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_bootstrap_groups.EditModeReplace = true;
            this.fpSpread_bootstrap_groups.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_bootstrap_groups.Location = new System.Drawing.Point(12, 153);
        }
    }
}
