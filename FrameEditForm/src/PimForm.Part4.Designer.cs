using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using CommonUse;
using CommonUse.Language;
using CommonUse.Forms;


namespace FrameEditForm
{
    public partial class PimForm : ProtocolPageFormBase
    {
        /// <summary>
        /// Graft and Graft-Ack group sheets start empty; their Edit buttons share
        /// fpSpread_join_prune_ButtonClicked.
        /// </summary>
        private void InitializeComponentPart4()
        {
            FarPoint.Win.Spread.CellType.RegularExpressionCellType cd = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            cd.AllowEditorVerticalAlign = true;
            cd.NullDisplay = "0.0.0.0";
            cd.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            fpSpread_graft_neighbor_addr_Sheet1.Columns.Get(6).CellType = cd;
            fpSpread_graft_neighbor_addr_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_neighbor_addr_Sheet1.Columns.Get(6).Label = "Unicast Address (IPv4)";
            fpSpread_graft_neighbor_addr_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_neighbor_addr_Sheet1.Columns.Get(6).Width = 140F;
            FarPoint.Win.Spread.CellType.MaskCellType ce = new FarPoint.Win.Spread.CellType.MaskCellType();
            ce.AllowEditorVerticalAlign = true;
            ce.Mask = "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH";
            ce.MaskChar = '0';
            ce.NullDisplay = "0000:0000:0000:0000:0000:0000:0000:0000";
            fpSpread_graft_neighbor_addr_Sheet1.Columns.Get(7).CellType = ce;
            fpSpread_graft_neighbor_addr_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_neighbor_addr_Sheet1.Columns.Get(7).Label = "Unicast Address (IPv6)";
            fpSpread_graft_neighbor_addr_Sheet1.Columns.Get(7).Locked = false;
            fpSpread_graft_neighbor_addr_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_neighbor_addr_Sheet1.Columns.Get(7).Width = 287F;
            fpSpread_graft_neighbor_addr_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_neighbor_addr_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_neighbor_addr_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            fpSpread_graft_neighbor_addr_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_neighbor_addr_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_neighbor_addr_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_neighbor_addr_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            fpSpread_graft_neighbor_addr_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_neighbor_addr_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_neighbor_addr_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_neighbor_addr_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            fpSpread_graft_neighbor_addr_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_neighbor_addr_Sheet1.RowHeader.Columns.Default.Resizable = false;
            fpSpread_graft_neighbor_addr_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_neighbor_addr_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_neighbor_addr_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            fpSpread_graft_neighbor_addr_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_neighbor_addr_Sheet1.RowHeader.Visible = false;
            fpSpread_graft_neighbor_addr_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_neighbor_addr_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_neighbor_addr_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            fpSpread_graft_neighbor_addr_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_neighbor_addr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(9, 136);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(45, 14);
            label12.TabIndex = 17;
            label12.Text = "Groups";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(9, 52);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(254, 14);
            label18.TabIndex = 18;
            label18.Text = "Encoded-Unicast-Upstream Neighbor Address";
            // 
            // button_graft_groups_remove
            // 
            button_graft_groups_remove.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            button_graft_groups_remove.Location = new System.Drawing.Point(781, 188);
            button_graft_groups_remove.Name = "button_graft_groups_remove";
            button_graft_groups_remove.Size = new System.Drawing.Size(34, 27);
            button_graft_groups_remove.TabIndex = 8;
            button_graft_groups_remove.Text = "-";
            button_graft_groups_remove.UseVisualStyleBackColor = true;
            button_graft_groups_remove.Click += new System.EventHandler(this.button_graft_groups_remove_Click);
            // 
            // numericUpDown_graft_holdtime
            // 
            numericUpDown_graft_holdtime.Location = new System.Drawing.Point(70, 19);
            numericUpDown_graft_holdtime.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numericUpDown_graft_holdtime.Name = "numericUpDown_graft_holdtime";
            numericUpDown_graft_holdtime.Size = new System.Drawing.Size(124, 22);
            numericUpDown_graft_holdtime.TabIndex = 16;
            // 
            // button_graft_groups_append
            // 
            button_graft_groups_append.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            button_graft_groups_append.Location = new System.Drawing.Point(781, 155);
            button_graft_groups_append.Name = "button_graft_groups_append";
            button_graft_groups_append.Size = new System.Drawing.Size(34, 27);
            button_graft_groups_append.TabIndex = 7;
            button_graft_groups_append.Text = "+";
            button_graft_groups_append.UseVisualStyleBackColor = true;
            button_graft_groups_append.Click += new System.EventHandler(this.button_graft_groups_append_Click);
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(9, 23);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(55, 14);
            label19.TabIndex = 0;
            label19.Text = "Holdtime";
            // 
            // fpSpread_graft_group
            // 
            fpSpread_graft_group.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
            fpSpread_graft_group.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            fpSpread_graft_group.AutoClipboard = false;
            fpSpread_graft_group.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.AlwaysPrimaryButton;
            fpSpread_graft_group.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            fpSpread_graft_group.EditModeReplace = true;
            fpSpread_graft_group.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            fpSpread_graft_group.Location = new System.Drawing.Point(12, 153);
            fpSpread_graft_group.Name = "fpSpread_graft_group";
            fpSpread_graft_group.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            fpSpread_graft_group.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_graft_group_Sheet1});
            fpSpread_graft_group.Size = new System.Drawing.Size(763, 267);
            fpSpread_graft_group.TabIndex = 6;
            fpSpread_graft_group.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            fpSpread_graft_group.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_graft_group_Change);
            fpSpread_graft_group.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread_join_prune_ButtonClicked);
            // 
            // fpSpread_graft_group_Sheet1
            // 
            fpSpread_graft_group_Sheet1.Reset();
            fpSpread_graft_group_Sheet1.SheetName = "Sheet1";
            fpSpread_graft_group_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Formulas and custom names must be loaded with R1C1 reference style
            fpSpread_graft_group_Sheet1.ColumnCount = 10;
            fpSpread_graft_group_Sheet1.RowCount = 0;
            fpSpread_graft_group_Sheet1.ActiveColumnIndex = -1;
            fpSpread_graft_group_Sheet1.ActiveRowIndex = -1;
            fpSpread_graft_group_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_group_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_group_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            fpSpread_graft_group_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_group_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_group_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_group_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            fpSpread_graft_group_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_group_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address Family";
            fpSpread_graft_group_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Encoding Type";
            fpSpread_graft_group_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "S";
            fpSpread_graft_group_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "W";
            fpSpread_graft_group_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "R";
            fpSpread_graft_group_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Mask Length";
            fpSpread_graft_group_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Group Multicast Address (IPv4)";
            fpSpread_graft_group_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Group Multicast Address (IPv6)";
            fpSpread_graft_group_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "Joins";
            fpSpread_graft_group_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "Prunes";
            fpSpread_graft_group_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_group_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_group_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            fpSpread_graft_group_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            ComboBoxCellType cf = new ComboBoxCellType();
            cf.AllowEditorVerticalAlign = true;
            cf.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            fpSpread_graft_group_Sheet1.Columns.Get(0).CellType = cf;
            fpSpread_graft_group_Sheet1.Columns.Get(0).Label = "Address Family";
            fpSpread_graft_group_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_group_Sheet1.Columns.Get(0).Width = 114F;
            FarPoint.Win.Spread.CellType.NumberCellType cg = new FarPoint.Win.Spread.CellType.NumberCellType();
            cg.AllowEditorVerticalAlign = true;
            cg.DecimalPlaces = 0;
            cg.EnableSubEditor = false;
            cg.MaximumValue = 255D;
            cg.MinimumValue = 0D;
            cg.NullDisplay = "0";
            fpSpread_graft_group_Sheet1.Columns.Get(1).CellType = cg;
            fpSpread_graft_group_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_group_Sheet1.Columns.Get(1).Label = "Encoding Type";
            fpSpread_graft_group_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_group_Sheet1.Columns.Get(1).Width = 94F;
            ComboBoxCellType ch = new ComboBoxCellType();
            ch.AllowEditorVerticalAlign = true;
            ch.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            fpSpread_graft_group_Sheet1.Columns.Get(2).CellType = ch;
            fpSpread_graft_group_Sheet1.Columns.Get(2).Label = "S";
            fpSpread_graft_group_Sheet1.Columns.Get(2).Visible = false;
            fpSpread_graft_group_Sheet1.Columns.Get(2).Width = 34F;
            ComboBoxCellType ci = new ComboBoxCellType();
            ci.AllowEditorVerticalAlign = true;
            ci.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            fpSpread_graft_group_Sheet1.Columns.Get(3).CellType = ci;
            fpSpread_graft_group_Sheet1.Columns.Get(3).Label = "W";
            fpSpread_graft_group_Sheet1.Columns.Get(3).Visible = false;
            fpSpread_graft_group_Sheet1.Columns.Get(3).Width = 36F;
            ComboBoxCellType cj = new ComboBoxCellType();
            cj.AllowEditorVerticalAlign = true;
            cj.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            fpSpread_graft_group_Sheet1.Columns.Get(4).CellType = cj;
            fpSpread_graft_group_Sheet1.Columns.Get(4).Label = "R";
            fpSpread_graft_group_Sheet1.Columns.Get(4).Visible = false;
            fpSpread_graft_group_Sheet1.Columns.Get(4).Width = 30F;
            NumberCellType ck = new NumberCellType();
            ck.AllowEditorVerticalAlign = true;
            ck.DecimalPlaces = 0;
            ck.EnableSubEditor = false;
            ck.MaximumValue = 999D;
            ck.MinimumValue = 0D;
            ck.NullDisplay = "0";
            fpSpread_graft_group_Sheet1.Columns.Get(5).CellType = ck;
            fpSpread_graft_group_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_group_Sheet1.Columns.Get(5).Label = "Mask Length";
            fpSpread_graft_group_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_group_Sheet1.Columns.Get(5).Width = 94F;
            FarPoint.Win.Spread.CellType.RegularExpressionCellType cl = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            cl.AllowEditorVerticalAlign = true;
            cl.NullDisplay = "0.0.0.0";
            cl.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            fpSpread_graft_group_Sheet1.Columns.Get(6).CellType = cl;
            fpSpread_graft_group_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_group_Sheet1.Columns.Get(6).Label = "Group Multicast Address (IPv4)";
            fpSpread_graft_group_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_group_Sheet1.Columns.Get(6).Width = 192F;
            MaskCellType cm = new MaskCellType();
            cm.AllowEditorVerticalAlign = true;
            cm.Mask = "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH";
            cm.MaskChar = '0';
            cm.NullDisplay = "0000:0000:0000:0000:0000:0000:0000:0000";
            fpSpread_graft_group_Sheet1.Columns.Get(7).CellType = cm;
            fpSpread_graft_group_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_group_Sheet1.Columns.Get(7).Label = "Group Multicast Address (IPv6)";
            fpSpread_graft_group_Sheet1.Columns.Get(7).Locked = false;
            fpSpread_graft_group_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_group_Sheet1.Columns.Get(7).Width = 287F;
            ButtonCellType cn = new ButtonCellType();
            cn.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            cn.Text = "Edit";
            fpSpread_graft_group_Sheet1.Columns.Get(8).CellType = cn;
            fpSpread_graft_group_Sheet1.Columns.Get(8).Label = "Joins";
            ButtonCellType co = new ButtonCellType();
            co.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            co.Text = "Edit";
            fpSpread_graft_group_Sheet1.Columns.Get(9).CellType = co;
            fpSpread_graft_group_Sheet1.Columns.Get(9).Label = "Prunes";
            fpSpread_graft_group_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_group_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_group_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            fpSpread_graft_group_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_group_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_group_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_group_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            fpSpread_graft_group_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_group_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_group_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_group_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            fpSpread_graft_group_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_group_Sheet1.RowHeader.Columns.Default.Resizable = false;
            fpSpread_graft_group_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_group_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_group_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            fpSpread_graft_group_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_group_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_group_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_group_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            fpSpread_graft_group_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_group_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            // 
            // tabPage8
            // 
            tabPage8.Controls.Add(groupBox8);
            tabPage8.Location = new System.Drawing.Point(4, 23);
            tabPage8.Name = "tabPage8";
            tabPage8.Padding = new System.Windows.Forms.Padding(3);
            tabPage8.Size = new System.Drawing.Size(831, 423);
            tabPage8.TabIndex = 7;
            tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            groupBox8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox8.Controls.Add(fpSpread_graft_ack_neighbor_addr);
            groupBox8.Controls.Add(label20);
            groupBox8.Controls.Add(label21);
            groupBox8.Controls.Add(button_graft_ack_group_remove);
            groupBox8.Controls.Add(numericUpDown_graft_ack_holdtime);
            groupBox8.Controls.Add(button_graft_ack_group_append);
            groupBox8.Controls.Add(label22);
            groupBox8.Controls.Add(fpSpread_graft_ack_group);
            groupBox8.Location = new System.Drawing.Point(1, 0);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(828, 424);
            groupBox8.TabIndex = 28;
            groupBox8.TabStop = false;
            groupBox8.Text = "Graft-Ack";
            // 
            // fpSpread_graft_ack_neighbor_addr
            // 
            fpSpread_graft_ack_neighbor_addr.AccessibleDescription = "fpSpread_graft_ack_neighbor_addr, Sheet1, Row 0, Column 0, ";
            fpSpread_graft_ack_neighbor_addr.AutoClipboard = false;
            fpSpread_graft_ack_neighbor_addr.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
            fpSpread_graft_ack_neighbor_addr.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            fpSpread_graft_ack_neighbor_addr.EditModeReplace = true;
            fpSpread_graft_ack_neighbor_addr.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            fpSpread_graft_ack_neighbor_addr.Location = new System.Drawing.Point(12, 69);
            fpSpread_graft_ack_neighbor_addr.Name = "fpSpread_graft_ack_neighbor_addr";
            fpSpread_graft_ack_neighbor_addr.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            fpSpread_graft_ack_neighbor_addr.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_graft_ack_neighbor_addr_Sheet1});
            fpSpread_graft_ack_neighbor_addr.Size = new System.Drawing.Size(763, 56);
            fpSpread_graft_ack_neighbor_addr.TabIndex = 19;
            fpSpread_graft_ack_neighbor_addr.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            fpSpread_graft_ack_neighbor_addr.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_graft_ack_neighbor_addr_Change);
            // 
            // fpSpread_graft_ack_neighbor_addr_Sheet1
            // 
            fpSpread_graft_ack_neighbor_addr_Sheet1.Reset();
            fpSpread_graft_ack_neighbor_addr_Sheet1.SheetName = "Sheet1";
            fpSpread_graft_ack_neighbor_addr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Formulas and custom names must be loaded with R1C1 reference style
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnCount = 8;
            fpSpread_graft_ack_neighbor_addr_Sheet1.RowCount = 1;
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address Family";
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Encoding Type";
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "S";
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "W";
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "R";
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Mask Length";
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Unicast Address (IPv4)";
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Unicast Address (IPv6)";
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            fpSpread_graft_ack_neighbor_addr_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            ComboBoxCellType cp = new ComboBoxCellType();
            cp.AllowEditorVerticalAlign = true;
            cp.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(0).CellType = cp;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(0).Label = "Address Family";
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(0).Width = 114F;
            FarPoint.Win.Spread.CellType.NumberCellType cq = new FarPoint.Win.Spread.CellType.NumberCellType();
            cq.AllowEditorVerticalAlign = true;
            cq.DecimalPlaces = 0;
            cq.EnableSubEditor = false;
            cq.MaximumValue = 255D;
            cq.MinimumValue = 0D;
            cq.NullDisplay = "0";
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(1).CellType = cq;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(1).Label = "Encoding Type";
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(1).Width = 94F;
            FarPoint.Win.Spread.CellType.CheckBoxCellType cr = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(2).CellType = cr;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(2).Label = "S";
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(2).Visible = false;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(2).Width = 37F;
            FarPoint.Win.Spread.CellType.CheckBoxCellType cs = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(3).CellType = cs;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(3).Label = "W";
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(3).Visible = false;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(3).Width = 33F;
            FarPoint.Win.Spread.CellType.CheckBoxCellType ct = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(4).CellType = ct;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(4).Label = "R";
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(4).Visible = false;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(4).Width = 40F;
            FarPoint.Win.Spread.CellType.NumberCellType cu = new FarPoint.Win.Spread.CellType.NumberCellType();
            cu.AllowEditorVerticalAlign = true;
            cu.DecimalPlaces = 0;
            cu.MaximumValue = 999D;
            cu.MinimumValue = 0D;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(5).CellType = cu;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(5).Label = "Mask Length";
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(5).Visible = false;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(5).Width = 82F;
            FarPoint.Win.Spread.CellType.RegularExpressionCellType cv = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            cv.AllowEditorVerticalAlign = true;
            cv.NullDisplay = "0.0.0.0";
            cv.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(6).CellType = cv;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(6).Label = "Unicast Address (IPv4)";
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(6).Width = 140F;
            FarPoint.Win.Spread.CellType.MaskCellType cw = new FarPoint.Win.Spread.CellType.MaskCellType();
            cw.AllowEditorVerticalAlign = true;
            cw.Mask = "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH";
            cw.MaskChar = '0';
            cw.NullDisplay = "0000:0000:0000:0000:0000:0000:0000:0000";
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(7).CellType = cw;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(7).Label = "Unicast Address (IPv6)";
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(7).Locked = false;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Columns.Get(7).Width = 287F;
            fpSpread_graft_ack_neighbor_addr_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_neighbor_addr_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_neighbor_addr_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            fpSpread_graft_ack_neighbor_addr_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_ack_neighbor_addr_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_neighbor_addr_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_neighbor_addr_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            fpSpread_graft_ack_neighbor_addr_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_ack_neighbor_addr_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_neighbor_addr_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_neighbor_addr_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            fpSpread_graft_ack_neighbor_addr_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_ack_neighbor_addr_Sheet1.RowHeader.Columns.Default.Resizable = false;
            fpSpread_graft_ack_neighbor_addr_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_neighbor_addr_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_neighbor_addr_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            fpSpread_graft_ack_neighbor_addr_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_ack_neighbor_addr_Sheet1.RowHeader.Visible = false;
            fpSpread_graft_ack_neighbor_addr_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_neighbor_addr_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_neighbor_addr_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            fpSpread_graft_ack_neighbor_addr_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_ack_neighbor_addr_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(9, 136);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(45, 14);
            label20.TabIndex = 17;
            label20.Text = "Groups";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(9, 52);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(254, 14);
            label21.TabIndex = 18;
            label21.Text = "Encoded-Unicast-Upstream Neighbor Address";
            // 
            // button_graft_ack_group_remove
            // 
            button_graft_ack_group_remove.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            button_graft_ack_group_remove.Location = new System.Drawing.Point(781, 188);
            button_graft_ack_group_remove.Name = "button_graft_ack_group_remove";
            button_graft_ack_group_remove.Size = new System.Drawing.Size(34, 27);
            button_graft_ack_group_remove.TabIndex = 8;
            button_graft_ack_group_remove.Text = "-";
            button_graft_ack_group_remove.UseVisualStyleBackColor = true;
            button_graft_ack_group_remove.Click += new System.EventHandler(this.button_graft_ack_group_remove_Click);
            // 
            // numericUpDown_graft_ack_holdtime
            // 
            numericUpDown_graft_ack_holdtime.Location = new System.Drawing.Point(70, 19);
            numericUpDown_graft_ack_holdtime.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numericUpDown_graft_ack_holdtime.Name = "numericUpDown_graft_ack_holdtime";
            numericUpDown_graft_ack_holdtime.Size = new System.Drawing.Size(124, 22);
            numericUpDown_graft_ack_holdtime.TabIndex = 16;
            // 
            // button_graft_ack_group_append
            // 
            button_graft_ack_group_append.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            button_graft_ack_group_append.Location = new System.Drawing.Point(781, 155);
            button_graft_ack_group_append.Name = "button_graft_ack_group_append";
            button_graft_ack_group_append.Size = new System.Drawing.Size(34, 27);
            button_graft_ack_group_append.TabIndex = 7;
            button_graft_ack_group_append.Text = "+";
            button_graft_ack_group_append.UseVisualStyleBackColor = true;
            button_graft_ack_group_append.Click += new System.EventHandler(this.button_graft_ack_group_append_Click);
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(9, 23);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(55, 14);
            label22.TabIndex = 0;
            label22.Text = "Holdtime";
            // 
            // fpSpread_graft_ack_group
            // 
            fpSpread_graft_ack_group.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
            fpSpread_graft_ack_group.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            fpSpread_graft_ack_group.AutoClipboard = false;
            fpSpread_graft_ack_group.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.AlwaysPrimaryButton;
            fpSpread_graft_ack_group.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            fpSpread_graft_ack_group.EditModeReplace = true;
            fpSpread_graft_ack_group.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            fpSpread_graft_ack_group.Location = new System.Drawing.Point(12, 153);
            fpSpread_graft_ack_group.Name = "fpSpread_graft_ack_group";
            fpSpread_graft_ack_group.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            fpSpread_graft_ack_group.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_graft_ack_group_Sheet1});
            fpSpread_graft_ack_group.Size = new System.Drawing.Size(763, 267);
            fpSpread_graft_ack_group.TabIndex = 6;
            fpSpread_graft_ack_group.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            fpSpread_graft_ack_group.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_graft_ack_group_Change);
            fpSpread_graft_ack_group.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread_join_prune_ButtonClicked);
            // 
            // fpSpread_graft_ack_group_Sheet1
            // 
            fpSpread_graft_ack_group_Sheet1.Reset();
            fpSpread_graft_ack_group_Sheet1.SheetName = "Sheet1";
            fpSpread_graft_ack_group_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Formulas and custom names must be loaded with R1C1 reference style
            fpSpread_graft_ack_group_Sheet1.ColumnCount = 10;
            fpSpread_graft_ack_group_Sheet1.RowCount = 0;
            fpSpread_graft_ack_group_Sheet1.ActiveColumnIndex = -1;
            fpSpread_graft_ack_group_Sheet1.ActiveRowIndex = -1;
            fpSpread_graft_ack_group_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_group_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_group_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            fpSpread_graft_ack_group_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_ack_group_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_group_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_group_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            fpSpread_graft_ack_group_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_ack_group_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address Family";
            fpSpread_graft_ack_group_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Encoding Type";
            fpSpread_graft_ack_group_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "S";
            fpSpread_graft_ack_group_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "W";
            fpSpread_graft_ack_group_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "R";
            fpSpread_graft_ack_group_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Mask Length";
            fpSpread_graft_ack_group_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Group Multicast Address (IPv4)";
            fpSpread_graft_ack_group_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Group Multicast Address (IPv6)";
            fpSpread_graft_ack_group_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "Joins";
            fpSpread_graft_ack_group_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "Prunes";
            fpSpread_graft_ack_group_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_group_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_group_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            fpSpread_graft_ack_group_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            ComboBoxCellType cx = new ComboBoxCellType();
            cx.AllowEditorVerticalAlign = true;
            cx.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(0).CellType = cx;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(0).Label = "Address Family";
            fpSpread_graft_ack_group_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(0).Width = 114F;
            FarPoint.Win.Spread.CellType.NumberCellType cy = new FarPoint.Win.Spread.CellType.NumberCellType();
            cy.AllowEditorVerticalAlign = true;
            cy.DecimalPlaces = 0;
            cy.EnableSubEditor = false;
            cy.MaximumValue = 255D;
            cy.MinimumValue = 0D;
            cy.NullDisplay = "0";
            fpSpread_graft_ack_group_Sheet1.Columns.Get(1).CellType = cy;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(1).Label = "Encoding Type";
            fpSpread_graft_ack_group_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(1).Width = 94F;
            ComboBoxCellType cz = new ComboBoxCellType();
            cz.AllowEditorVerticalAlign = true;
            cz.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(2).CellType = cz;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(2).Label = "S";
            fpSpread_graft_ack_group_Sheet1.Columns.Get(2).Visible = false;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(2).Width = 34F;
            ComboBoxCellType da = new ComboBoxCellType();
            da.AllowEditorVerticalAlign = true;
            da.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(3).CellType = da;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(3).Label = "W";
            fpSpread_graft_ack_group_Sheet1.Columns.Get(3).Visible = false;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(3).Width = 36F;
            ComboBoxCellType db = new ComboBoxCellType();
            db.AllowEditorVerticalAlign = true;
            db.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(4).CellType = db;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(4).Label = "R";
            fpSpread_graft_ack_group_Sheet1.Columns.Get(4).Visible = false;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(4).Width = 30F;
            FarPoint.Win.Spread.CellType.NumberCellType dc = new FarPoint.Win.Spread.CellType.NumberCellType();
            dc.AllowEditorVerticalAlign = true;
            dc.DecimalPlaces = 0;
            dc.EnableSubEditor = false;
            dc.MaximumValue = 999D;
            dc.MinimumValue = 0D;
            dc.NullDisplay = "0";
            fpSpread_graft_ack_group_Sheet1.Columns.Get(5).CellType = dc;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(5).Label = "Mask Length";
            fpSpread_graft_ack_group_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(5).Width = 94F;
            FarPoint.Win.Spread.CellType.RegularExpressionCellType dd = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            dd.AllowEditorVerticalAlign = true;
            dd.NullDisplay = "0.0.0.0";
            dd.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            fpSpread_graft_ack_group_Sheet1.Columns.Get(6).CellType = dd;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(6).Label = "Group Multicast Address (IPv4)";
            fpSpread_graft_ack_group_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(6).Width = 192F;
            FarPoint.Win.Spread.CellType.MaskCellType de = new FarPoint.Win.Spread.CellType.MaskCellType();
            de.AllowEditorVerticalAlign = true;
            de.Mask = "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH";
            de.MaskChar = '0';
            de.NullDisplay = "0000:0000:0000:0000:0000:0000:0000:0000";
            fpSpread_graft_ack_group_Sheet1.Columns.Get(7).CellType = de;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(7).Label = "Group Multicast Address (IPv6)";
            fpSpread_graft_ack_group_Sheet1.Columns.Get(7).Locked = false;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(7).Width = 287F;
            FarPoint.Win.Spread.CellType.ButtonCellType df = new FarPoint.Win.Spread.CellType.ButtonCellType();
            df.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            df.Text = "Edit";
            fpSpread_graft_ack_group_Sheet1.Columns.Get(8).CellType = df;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(8).Label = "Joins";
            FarPoint.Win.Spread.CellType.ButtonCellType dg = new FarPoint.Win.Spread.CellType.ButtonCellType();
            dg.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            dg.Text = "Edit";
            fpSpread_graft_ack_group_Sheet1.Columns.Get(9).CellType = dg;
            fpSpread_graft_ack_group_Sheet1.Columns.Get(9).Label = "Prunes";
            fpSpread_graft_ack_group_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_group_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_group_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            fpSpread_graft_ack_group_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_ack_group_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_group_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_group_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            fpSpread_graft_ack_group_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_ack_group_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_group_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_group_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            fpSpread_graft_ack_group_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_ack_group_Sheet1.RowHeader.Columns.Default.Resizable = false;
            fpSpread_graft_ack_group_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_group_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_group_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            fpSpread_graft_ack_group_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_ack_group_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            fpSpread_graft_ack_group_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread_graft_ack_group_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            fpSpread_graft_ack_group_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            fpSpread_graft_ack_group_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tabPage9
            // 
            tabPage9.Controls.Add(groupBox9);
            tabPage9.Location = new System.Drawing.Point(4, 23);
            tabPage9.Name = "tabPage9";
            tabPage9.Padding = new System.Windows.Forms.Padding(3);
            tabPage9.Size = new System.Drawing.Size(831, 423);
            tabPage9.TabIndex = 8;
            tabPage9.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            groupBox9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox9.Controls.Add(fpSpread_rp_advertise_neighbor_addr);
            groupBox9.Controls.Add(label23);
            groupBox9.Controls.Add(label24);
            groupBox9.Controls.Add(button_rp_advertise_remove);
            groupBox9.Controls.Add(numericUpDown_rp_advertise_prefix_count);
            groupBox9.Controls.Add(numericUpDown_rp_advertise_priority);
            groupBox9.Controls.Add(numericUpDown_rp_advertise_holdtime);
            groupBox9.Controls.Add(button_rp_advertise_append);
            groupBox9.Controls.Add(label27);
            groupBox9.Controls.Add(label26);
            groupBox9.Controls.Add(label25);
            groupBox9.Controls.Add(fpSpread_rp_advertise_group_addr);
            groupBox9.Location = new System.Drawing.Point(1, 0);
        }


    }
}
