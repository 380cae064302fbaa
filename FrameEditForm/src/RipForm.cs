/*
 * Edits a Rip protocol header through two combo boxes and a six-column grid of route entries.
 * SetConfig copies the header's command, version and up to 20 entries into the controls. GetConfig
 * writes them back, first resizing the entry list to match the grid's row count. Each editing
 * handler calls GetConfig at once, so head_ follows the grid after every change. ChangeUI then
 * hides the version-2-only columns and marks IP cells N/A for rows whose address family is 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using CommonUse;
using CommonUse.Spread9;
using config.headers;

namespace FrameEditForm
{
    public partial class RipForm : ProtocolPageFormBase
    {
        /// <summary>
        /// The member order is the grid's column order: Address_Family is column 0 and Metric is
        /// column 5. Casting a member to int gives its cell index.
        /// </summary>
        public enum ColIndex : int
        {
            Address_Family,
            Route_Tag,
            IP_Address,
            Netmask,
            Next_Hop,
            Metric,
        }

        // constructor
        public RipForm()
        {
            // InitializeComponent must run first because the Init methods configure the controls
            // it creates. InitLSGridTypeCombox also needs the ComboBoxCellType the designer puts
            // on column 0.
            InitializeComponent();

            // command combox initialization
            InitCommandCombox();
            InitVersionCombox();

            // tlvs type combox is initialized
            InitLSGridTypeCombox(this.cFpSpread_tlvs_Sheet1);

        }

        //---------------- ProtocolPageFormBase methods ----------------

        /// <summary>
        /// sets the configuration
        /// </summary>
        /// <param name="heads"></param>
        /// <param name="head"></param>
        public override void SetConfig(ProtocolHeads heads, protocol_head_base head)
        {
            // heads_ and head_ are stored before the type check, so a non-Rip head still replaces
            // head_ even though nothing is displayed.
            if (heads == null) return;
            this.heads_ = heads;
            this.head_ = head;
            Rip next = head_ as Rip;

            if (next == null) return;

            // remove event in routine
            this.comboBox_version.SelectedIndexChanged -= new System.EventHandler(this.comboBox_version_SelectedIndexChanged);

            // The version handler is detached here, so these assignments do not fire GetConfig.
            // Otherwise GetConfig would overwrite next from a grid still holding the previous
            // header's rows.
            this.comboBox_command.SelectedValue = next.command_type;
            this.comboBox_version.SelectedValue = next.version;

            // The grid shows at most 20 rows. With 25 entries only the first 20 appear, and any
            // later GetConfig shrinks next.tlvs to 20, dropping the other 5.
            if (next.tlvs.Count() > 20)
                cFpSpread_tlvs_Sheet1.RowCount = 20;
            else
                cFpSpread_tlvs_Sheet1.RowCount = next.tlvs.Count;

            int row = 0;

            // assign value from stream
            for (int i = 0; i < next.tlvs.Count && i < 20; i++)
            {
                cFpSpread_tlvs_Sheet1.Cells[row, (int)RipForm.ColIndex.Address_Family].Value = next.tlvs[i].address_family;
                cFpSpread_tlvs_Sheet1.Cells[row, (int)RipForm.ColIndex.Route_Tag].Value = next.tlvs[i].route_tag;
                // The three address fields go in as dotted strings from the entry's getters, the
                // form that the regular expression cell types of columns 2 to 4 check.
                cFpSpread_tlvs_Sheet1.Cells[row, (int)RipForm.ColIndex.IP_Address].Value = next.tlvs[i].getIPValueString();
                cFpSpread_tlvs_Sheet1.Cells[row, (int)RipForm.ColIndex.Netmask].Value = next.tlvs[i].getNetmaskValueString();
                cFpSpread_tlvs_Sheet1.Cells[row, (int)RipForm.ColIndex.Next_Hop].Value = next.tlvs[i].getNextHopValueString();
                cFpSpread_tlvs_Sheet1.Cells[row, (int)RipForm.ColIndex.Metric].Value = next.tlvs[i].metric;

                row++;
            }

            // ChangeUI reads both the version combo and the filled rows, so it must run after both
            // are set.
            ChangeUI();

            this.comboBox_version.SelectedIndexChanged += new System.EventHandler(this.comboBox_version_SelectedIndexChanged);

        }

        /// <summary>
        /// gets the configuration
        /// </summary>
        /// <param name="head"></param>
        public override void GetConfig(ref ProtocolHeads heads, ref protocol_head_base head)
        {
            if (heads == null) return;
            if (head == null) return;
            Rip next = head as Rip;
            if (next == null) return;

            // SelectedValue is the byte Key of the bound dictionary entry, so Convert.ToByte only
            // unboxes it.
            next.command_type = Convert.ToByte(this.comboBox_command.SelectedValue);
            next.version = Convert.ToByte(this.comboBox_version.SelectedValue);

            // The entry list is matched to the rows before copying. For example, 3 entries and 5
            // rows calls AppendTlvs(2), while 5 entries and 3 rows calls RemoveTlvs(2). The loop
            // below indexes next.tlvs for every row.
            if (next.tlvs.Count > cFpSpread_tlvs_Sheet1.RowCount)
                next.RemoveTlvs(next.tlvs.Count - cFpSpread_tlvs_Sheet1.RowCount);
            else if (next.tlvs.Count < cFpSpread_tlvs_Sheet1.RowCount)
                next.AppendTlvs(cFpSpread_tlvs_Sheet1.RowCount - next.tlvs.Count);

            // assign specified value
            for (int i = 0; i < cFpSpread_tlvs_Sheet1.RowCount; i++)
            {
                // The numeric columns are read from Value. The address columns below are read from
                // Text, the displayed string, which the setters parse.
                next.tlvs[i].address_family = Convert.ToByte(cFpSpread_tlvs_Sheet1.Cells[i, (int)RipForm.ColIndex.Address_Family].Value);
                next.tlvs[i].route_tag = Convert.ToUInt16(cFpSpread_tlvs_Sheet1.Cells[i, (int)RipForm.ColIndex.Route_Tag].Value);
                next.tlvs[i].setIPString(cFpSpread_tlvs_Sheet1.Cells[i, (int)RipForm.ColIndex.IP_Address].Text);
                next.tlvs[i].setNetmaskString(cFpSpread_tlvs_Sheet1.Cells[i, (int)RipForm.ColIndex.Netmask].Text);
                next.tlvs[i].setNextHopString(cFpSpread_tlvs_Sheet1.Cells[i, (int)RipForm.ColIndex.Next_Hop].Text);
                next.tlvs[i].metric = Convert.ToUInt32(cFpSpread_tlvs_Sheet1.Cells[i, (int)RipForm.ColIndex.Metric].Value);
            }
        }

        /// <summary>
        /// initializes command combox
        /// </summary>
        private void InitCommandCombox()
        {
            // Each key is the byte written to command_type, and the display text puts the number
            // before its name.
            Dictionary<byte, string> selectValue = new Dictionary<byte, string>
            {
                {1, 1 + " - Request"},
                {2, 2 + " - Response"},

            };
            // A BindingSource over a dictionary lists KeyValuePair items, hence ValueMember "Key"
            // and DisplayMember "Value".
            BindingSource bs = new BindingSource();
            bs.DataSource = selectValue;

            comboBox_command.DataSource = bs;
            comboBox_command.ValueMember = "Key";
            comboBox_command.DisplayMember = "Value";
        }
        /// <summary>
        /// initializes version combox
        /// </summary>
        private void InitVersionCombox()
        {
            // ChangeUI only acts on keys 1 and 2, the only versions offered here.
            Dictionary<byte, string> selectValue = new Dictionary<byte, string>
            {
                {1, 1 + " - RIPv1"},
                {2, 2 + " - RIPv2"},

            };
            BindingSource bs = new BindingSource();
            bs.DataSource = selectValue;

            comboBox_version.DataSource = bs;
            comboBox_version.ValueMember = "Key";
            comboBox_version.DisplayMember = "Value";
        }

        /// <summary>
        /// initializes LSGrid type combox
        /// </summary>
        /// <param name="sheet"></param>
        private void InitLSGridTypeCombox(FarPoint.Win.Spread.SheetView sheet)
        {
            // The keys are the strings "0" and "2". With EditorValue set to ItemData, the cell
            // value becomes the key string, which Convert.ToByte in GetConfig and ChangeUI parses
            // back to a number.
            Dictionary<string, string> selectValue = new Dictionary<string, string>
            {
                {0.ToString(), 0 + " - None"},
                {2.ToString(), 2 + " - IP"},
            };

            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBox = sheet.Columns[(int)RipForm.ColIndex.Address_Family].CellType as FarPoint.Win.Spread.CellType.ComboBoxCellType;
            if (comboBox == null)
            {
                return;
            }

            comboBox.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            comboBox.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
            comboBox.Items = selectValue.Values.ToArray();
            comboBox.Editable = false;
            comboBox.DropDownOptions = FarPoint.Win.DropDownOptions.ScrollBarControlOnly;
            comboBox.ItemData = selectValue.Keys.ToArray();
            // With two items this gives 10.
            comboBox.MaxDrop = Math.Max(10, selectValue.Count);

            // The handler sits on the column's shared cell type, so it fires for an edit in any
            // row's address family cell.
            comboBox.EditorValueChanged += new EventHandler(fpSpread1_OnEditorValueChanged);
        }

        //---------------- evnt methods ----------------

        /// <summary>
        /// changed value of cell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_OnEditorValueChanged(object sender, EventArgs e)
        {
            // The edited cell is found from the active cell, not from sender. The handler returns
            // when no cell is active or the index lies past the grid, for example after rows were
            // removed.
            int ri = cFpSpread_tlvs_Sheet1.ActiveRowIndex;
            int ci = cFpSpread_tlvs_Sheet1.ActiveColumnIndex;

            if (ci < 0 || ci > cFpSpread_tlvs_Sheet1.ColumnCount - 1 || ri < 0 || ri > cFpSpread_tlvs_Sheet1.RowCount - 1)
            {
                return;
            }

            //when the address type is changed form ip to none,we need to change the ui.
            GetConfig(ref heads_, ref head_);
            // Refreshes the N/A state of the IP cells for the new family value.
            ChangeUI();
        }

        /// <summary>
        /// append tlvs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_tlv_append_Click(object sender, EventArgs e)
        {
            // The new row goes at the end, and the 20-row limit matches the cap in SetConfig.
            int rowIndex = cFpSpread_tlvs_Sheet1.RowCount;
            if (rowIndex >= 20) return;

            cFpSpread_tlvs_Sheet1.Rows.Add(rowIndex, 1);
            // New rows default to address family 2 with zero tag and metric and all-zero
            // addresses. The GetConfig call below then appends one entry to next and copies these
            // defaults into it.
            cFpSpread_tlvs_Sheet1.Cells[rowIndex, (int)RipForm.ColIndex.Address_Family].Value = (byte)2;
            cFpSpread_tlvs_Sheet1.Cells[rowIndex, (int)RipForm.ColIndex.Route_Tag].Value = 0;
            cFpSpread_tlvs_Sheet1.Cells[rowIndex, (int)RipForm.ColIndex.IP_Address].Value = "0.0.0.0";
            cFpSpread_tlvs_Sheet1.Cells[rowIndex, (int)RipForm.ColIndex.Netmask].Value = "0.0.0.0";
            cFpSpread_tlvs_Sheet1.Cells[rowIndex, (int)RipForm.ColIndex.Next_Hop].Value = "0.0.0.0";
            cFpSpread_tlvs_Sheet1.Cells[rowIndex, (int)RipForm.ColIndex.Metric].Value = 0;

            GetConfig(ref heads_, ref head_);
        }

        /// <summary>
        /// remove tlvs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_tlv_remove_Click(object sender, EventArgs e)
        {
            if (cFpSpread_tlvs_Sheet1.RowCount == 0) return;

            // Only the last row is removed. GetConfig then trims next.tlvs by one entry to match.
            cFpSpread_tlvs_Sheet1.RowCount--;

            GetConfig(ref heads_, ref head_);
        }

        private void comboBox_version_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The new version is written to head_ first, then ChangeUI shows or hides columns for
            // it.
            GetConfig(ref heads_, ref head_);
            ChangeUI();
        }

        /// <summary>
        /// changes UI
        /// </summary>
        private void ChangeUI()
        {
            // Only versions 1 and 2 change column visibility; any other value leaves the columns
            // as they are.
            byte version = Convert.ToByte(this.comboBox_version.SelectedValue);
            switch (version)
            {
                case 1:
                    cFpSpread_tlvs_Sheet1.Columns[(int)RipForm.ColIndex.Route_Tag].Visible = false;
                    cFpSpread_tlvs_Sheet1.Columns[(int)RipForm.ColIndex.Netmask].Visible = false;
                    cFpSpread_tlvs_Sheet1.Columns[(int)RipForm.ColIndex.Next_Hop].Visible = false;
                    break;
                case 2:
                    cFpSpread_tlvs_Sheet1.Columns[(int)RipForm.ColIndex.Route_Tag].Visible = true;
                    cFpSpread_tlvs_Sheet1.Columns[(int)RipForm.ColIndex.Netmask].Visible = true;
                    cFpSpread_tlvs_Sheet1.Columns[(int)RipForm.ColIndex.Next_Hop].Visible = true;
                    break;
            }

            // next.tlvs is indexed by grid row, so it must have at least RowCount entries, as
            // SetConfig and GetConfig leave it.
            Rip next = head_ as Rip;
            for (int i = 0; i < cFpSpread_tlvs_Sheet1.RowCount; i++)
            {
                byte af = Convert.ToByte(cFpSpread_tlvs_Sheet1.Cells[i, (int)RipForm.ColIndex.Address_Family].Value);
                // Family 0 blanks the IP cell as N/A. Any other family restores the cell and
                // refills it from the stored entry, so switching a row from 0 back to 2 shows its
                // address again.
                if (af == 0)
                {
                    SpGridHelper.SetCellToNA(cFpSpread_tlvs_Sheet1, i, (int)RipForm.ColIndex.IP_Address);
                }
                else
                {
                    SpGridHelper.ResetNACell(cFpSpread_tlvs_Sheet1, i, (int)RipForm.ColIndex.IP_Address);
                    cFpSpread_tlvs_Sheet1.Cells[i, (int)RipForm.ColIndex.IP_Address].Value = next.tlvs[i].getIPValueString();
                }
            }
        }
    }
}
