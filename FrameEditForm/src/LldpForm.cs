/*
 * Edits the TLV list of an LLDP header in a three-column grid (type, length, hex value) that holds
 * at most 20 rows. SetConfig stores heads and head in the base fields and copies the header's TLVs
 * into the grid. GetConfig resizes the header's TLV list to the grid's row count and writes each
 * row's type and value back. Grid edits pass through cFpSpread_tags_Change, which keeps Length in
 * step with the hex Value and locks Value for type 0; picks in the type combo reach the same
 * handler through fpSpread1_OnEditorValueChanged.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using CommonUse;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


namespace FrameEditForm
{
    public class LldpForm : ProtocolPageFormBase
    {
        /// <summary>
        /// Grid column positions; the order must match the three columns built in
        /// InitializeComponent.
        /// </summary>
        private enum ColIndex
        {
            Type,
            Length,
            Value
        }

        private System.Windows.Forms.Button button_tags_remove;
        private System.Windows.Forms.Button button_tags_append;
        private FarPoint.Win.Spread.FpSpread cFpSpread_tlvs;
        private FarPoint.Win.Spread.SheetView cFpSpread_tlvs_Sheet1;
        private System.ComponentModel.IContainer components = null;

        public LldpForm()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because it reconfigures the combo cell type that
            // InitializeComponent attached to column 0.
            InitGridTypeCombox();
        }

        /// <summary>
        /// Base fields are stored before the Lldp cast, so they are set even when head is some
        /// other header type. Only the first 20 TLVs are shown: a header with 25 TLVs gives 20
        /// rows, and GetConfig will then trim the list to 20.
        /// </summary>
        public override void SetConfig(config.headers.ProtocolHeads heads, config.headers.protocol_head_base head)
        {
            if (heads == null) return;
            heads_ = heads;
            head_ = head;
            config.headers.Lldp head_value = head_ as config.headers.Lldp;
            if (head_value == null) return;

            // The row count is set before filling, so every Cells index in the loop below is
            // within range.
            if (head_value.tlvs.Count() > 20)
                cFpSpread_tlvs_Sheet1.RowCount = 20;
            else
                cFpSpread_tlvs_Sheet1.RowCount = head_value.tlvs.Count;
            int row_index = 0;
            for (int i = 0; i < head_value.tlvs.Count && i < 20; ++i)
            {
                cFpSpread_tlvs_Sheet1.Cells[row_index, (int)ColIndex.Type].Value = head_value.tlvs[i].type;
                cFpSpread_tlvs_Sheet1.Cells[row_index, (int)ColIndex.Length].Value = head_value.tlvs[i].length;
                // Length is copied as stored, not recomputed from the hex text.
                cFpSpread_tlvs_Sheet1.Cells[row_index, (int)ColIndex.Value].Value = head_value.tlvs[i].getValueString();
                row_index++;
            }
        }

        /// <summary>
        /// The cast uses head_, the field set by SetConfig; the head argument only takes part in
        /// the null check.
        /// </summary>
        public override void GetConfig(ref config.headers.ProtocolHeads heads, ref config.headers.protocol_head_base head)
        {
            if (heads == null) return;
            if (head == null) return;
            config.headers.Lldp head_value = head_ as config.headers.Lldp;
            if (head_value == null) return;

            // 调整TAG列表
            if (head_value.tlvs.Count > cFpSpread_tlvs_Sheet1.RowCount)
                head_value.Remove(head_value.tlvs.Count - cFpSpread_tlvs_Sheet1.RowCount);
            else if (head_value.tlvs.Count < cFpSpread_tlvs_Sheet1.RowCount)
                head_value.Append(cFpSpread_tlvs_Sheet1.RowCount - head_value.tlvs.Count);

            // The Type cell holds the combo's item-data key (such as "1"), which converts directly
            // to UInt16. An empty Value cell becomes an empty string. The Length cell is not
            // written back here.
            for (int i = 0; i < cFpSpread_tlvs_Sheet1.RowCount; ++i)
            {
                head_value.tlvs[i].type = Convert.ToUInt16(cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.Type].Value);
                if (cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.Value].Value == null)
                    head_value.tlvs[i].setValueString(string.Empty);
                else
                    head_value.tlvs[i].setValueString(cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.Value].Value.ToString());
            }
        }

        /// <summary>
        /// Display texts and stored keys come from the same dictionary, whose Keys and Values
        /// enumerate in matching order, so Items and ItemData line up by index. Picking "5 - System
        /// Name, Optional" therefore stores "5". If column 0 is not a combo cell type, nothing is
        /// configured.
        /// </summary>
        private void InitGridTypeCombox()
        {
            Dictionary<string, string> type_values = new Dictionary<string, string>();
            type_values.Add((1).ToString(), "1 - Chassis ID, Mandatory");
            type_values.Add((2).ToString(), "2 - Port ID, Mandatory");
            type_values.Add((3).ToString(), "3 - Time To Live, Mandatory");
            type_values.Add((4).ToString(), "4 - Port Description, Optional");
            type_values.Add((5).ToString(), "5 - System Name, Optional");
            type_values.Add((6).ToString(), "6 - System Description, Optional");
            type_values.Add((7).ToString(), "7 - System Capabilities, Optional");
            type_values.Add((8).ToString(), "8 - Management Address, Optional");
            type_values.Add((127).ToString(), "127 - Organizationally Specific TLVs, Optional");
            ComboBoxCellType combox_cell_type1 = cFpSpread_tlvs_Sheet1.Columns[0].CellType as ComboBoxCellType;
            if (combox_cell_type1 == null) return;
            combox_cell_type1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            // ItemData makes the cell store the key rather than the display text, which is what
            // GetConfig's UInt16 conversion expects.
            combox_cell_type1.EditorValue = EditorValue.ItemData;
            combox_cell_type1.Items = type_values.Values.ToArray();
            combox_cell_type1.Editable = false;
            combox_cell_type1.DropDownOptions = FarPoint.Win.DropDownOptions.AlwaysShow;
            combox_cell_type1.ItemData = type_values.Keys.ToArray();
            // With nine entries the drop-down shows 10 rows, the floor set here.
            combox_cell_type1.MaxDrop = Math.Max(10, type_values.Count);
            // Picking a combo item raises EditorValueChanged; this subscription routes it to the
            // change handler.
            combox_cell_type1.EditorValueChanged += this.fpSpread1_OnEditorValueChanged;
        }

        /// <summary>
        /// Appends one row at the end, up to the same 20-row cap SetConfig uses. The row is
        /// pre-filled with type 1 and a preset hex value, and its Length is preset to that value's
        /// byte count.
        /// </summary>
        private void button_tags_append_Click(object sender, EventArgs e)
        {
            int rowindex = cFpSpread_tlvs_Sheet1.RowCount;
            if (rowindex >= 20)
                return;

            cFpSpread_tlvs_Sheet1.Rows.Add(rowindex, 1);
            cFpSpread_tlvs_Sheet1.Cells[rowindex, (int)ColIndex.Type].Value = 1.ToString();
            cFpSpread_tlvs_Sheet1.Cells[rowindex, (int)ColIndex.Length].Value = 7;
            cFpSpread_tlvs_Sheet1.Cells[rowindex, (int)ColIndex.Value].Value = "03000000000022";
        }

        /// <summary>
        /// Removes the last row only, and does nothing when the grid is empty.
        /// </summary>
        private void button_tags_remove_Click(object sender, EventArgs e)
        {
            if (cFpSpread_tlvs_Sheet1.RowCount == 0) return;
            cFpSpread_tlvs_Sheet1.RowCount--;
        }

        /// <summary>
        /// Keeps derived cells consistent. Type 0 sets Length to 0, empties Value, then locks it
        /// and paints it grey; any other type unlocks Value and paints it white. A Value edit
        /// upper-cases the text, trims it to an even number of digits and sets Length to half the
        /// digit count, so "abc" becomes "AB" with Length 1. An empty Value gives Length 0.
        /// </summary>
        private void cFpSpread_tags_Change(object sender, ChangeEventArgs e)
        {
            switch (e.Column)
            {
                case (int)ColIndex.Type:
                    {
                        UInt16 type = Convert.ToUInt16(cFpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value);
                        if (type == 0)
                        {
                            cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Length].Value = 0;
                            cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Value].Value = null;
                            cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Value].Locked = true;
                            cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Value].BackColor = SystemColors.ButtonFace;
                        }
                        else
                        {
                            cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Value].Locked = false;
                            cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Value].BackColor = Color.White;
                        }
                    } break;
                case (int)ColIndex.Value:
                    {
                        if (cFpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value == null || cFpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value.ToString() == String.Empty)
                        {
                            cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Length].Value = 0;
                            break;
                        }
                        string hex_str = cFpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value.ToString();
                        hex_str = hex_str.ToUpper();
                        // Integer division drops an odd trailing digit: a length of 5 becomes 5 /
                        // 2 * 2 = 4.
                        hex_str = hex_str.Substring(0, hex_str.Length / 2 * 2);
                        cFpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value = hex_str;
                        cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Length].Value = hex_str.Length / 2;
                    } break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Forwards combo editor changes to cFpSpread_tags_Change for the active cell, so the type
        /// rules apply as soon as an item is picked. It acts only when the sender is the active
        /// column's cell type and the active row and column are within the sheet.
        /// </summary>
        private void fpSpread1_OnEditorValueChanged(Object sender, EventArgs e)
        {

            Debug.WriteLine("fpSpread1_OnEditorValueChanged");

            int row = cFpSpread_tlvs.Sheets[0].ActiveRowIndex;
            int column = cFpSpread_tlvs.Sheets[0].ActiveColumnIndex;

            if (ReferenceEquals(cFpSpread_tlvs_Sheet1.Columns.Get(column).CellType, sender))
            {
                if (column < 0 || column > cFpSpread_tlvs_Sheet1.ColumnCount - 1) return;
                if (row < 0 || row > cFpSpread_tlvs_Sheet1.RowCount - 1) return;

                cFpSpread_tags_Change(cFpSpread_tlvs, new ChangeEventArgs(cFpSpread_tlvs.GetRootWorkbook(), row, column));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid. Length is locked and numeric from 0 to 1048575. Value accepts 1 to 40
        /// hex digits by its regular expression, so after even trimming it holds at most 20 bytes.
        /// The sheet's Change event is wired to cFpSpread_tags_Change.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType1 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            this.button_tags_remove = new System.Windows.Forms.Button();
            this.button_tags_append = new System.Windows.Forms.Button();
            this.cFpSpread_tlvs = new FarPoint.Win.Spread.FpSpread();
            this.cFpSpread_tlvs_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_tags_remove
            // 
            this.button_tags_remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_tags_remove.Location = new System.Drawing.Point(660, 45);
            this.button_tags_remove.Name = "button_tags_remove";
            this.button_tags_remove.Size = new System.Drawing.Size(34, 27);
            this.button_tags_remove.TabIndex = 8;
            this.button_tags_remove.Text = "-";
            this.button_tags_remove.UseVisualStyleBackColor = true;
            this.button_tags_remove.Click += new System.EventHandler(this.button_tags_remove_Click);
            // 
            // button_tags_append
            // 
            this.button_tags_append.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_tags_append.Location = new System.Drawing.Point(660, 12);
            this.button_tags_append.Name = "button_tags_append";
            this.button_tags_append.Size = new System.Drawing.Size(34, 27);
            this.button_tags_append.TabIndex = 7;
            this.button_tags_append.Text = "+";
            this.button_tags_append.UseVisualStyleBackColor = true;
            this.button_tags_append.Click += new System.EventHandler(this.button_tags_append_Click);
            // 
            // cFpSpread_tlvs
            // 
            this.cFpSpread_tlvs.AccessibleDescription = "cFpSpread_tlvs, Sheet1, Row 0, Column 0, ";
            this.cFpSpread_tlvs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cFpSpread_tlvs.AutoClipboard = false;
            this.cFpSpread_tlvs.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
            this.cFpSpread_tlvs.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread_tlvs.EditModeReplace = true;
            this.cFpSpread_tlvs.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.cFpSpread_tlvs.Location = new System.Drawing.Point(12, 12);
            this.cFpSpread_tlvs.Name = "cFpSpread_tlvs";
            this.cFpSpread_tlvs.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread_tlvs.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.cFpSpread_tlvs_Sheet1});
            this.cFpSpread_tlvs.Size = new System.Drawing.Size(639, 308);
            this.cFpSpread_tlvs.TabIndex = 6;
            this.cFpSpread_tlvs.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.cFpSpread_tlvs.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.cFpSpread_tags_Change);
            // 
            // cFpSpread_tlvs_Sheet1
            // 
            this.cFpSpread_tlvs_Sheet1.Reset();
            this.cFpSpread_tlvs_Sheet1.SheetName = "Sheet1";
            this.cFpSpread_tlvs_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.cFpSpread_tlvs_Sheet1.ColumnCount = 3;
            this.cFpSpread_tlvs_Sheet1.RowCount = 0;
            this.cFpSpread_tlvs_Sheet1.ActiveColumnIndex = -1;
            this.cFpSpread_tlvs_Sheet1.ActiveRowIndex = -1;
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.cFpSpread_tlvs_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Type";
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Length";
            this.cFpSpread_tlvs_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Value (Hex)";
            comboBoxCellType1.AllowEditorVerticalAlign = true;
            comboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).CellType = comboBoxCellType1;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).Label = "Type";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).Locked = false;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(0).Width = 272F;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).BackColor = System.Drawing.SystemColors.Control;
            numberCellType1.AllowEditorVerticalAlign = true;
            numberCellType1.DecimalPlaces = 0;
            numberCellType1.EnableSubEditor = false;
            numberCellType1.MaximumValue = 1048575D;
            numberCellType1.MinimumValue = 0D;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).CellType = numberCellType1;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).Label = "Length";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).Locked = true;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(1).Width = 66F;
            regularExpressionCellType1.AllowEditorVerticalAlign = true;
            regularExpressionCellType1.RegularExpression = "^[0-9a-fA-F]{1,40}$";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).CellType = regularExpressionCellType1;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).Label = "Value (Hex)";
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread_tlvs_Sheet1.Columns.Get(2).Width = 247F;
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.cFpSpread_tlvs_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread_tlvs_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.cFpSpread_tlvs_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // LldpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 325);
            this.Controls.Add(this.button_tags_remove);
            this.Controls.Add(this.button_tags_append);
            this.Controls.Add(this.cFpSpread_tlvs);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "LldpForm";
            this.Text = "LLDP";
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_tlvs_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
