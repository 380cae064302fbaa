/*
 * Edits a PPPoE discovery header: a code byte, a 16-bit session ID and up to 20 TLV tags shown as
 * grid rows. SetConfig copies the stored header model into the controls, and GetConfig writes the
 * controls back into that same model, growing or shrinking its tag list to match the row count.
 * While the user edits, cFpSpread_tags_Change keeps each row's Length and Value cells in step with
 * its Type and hex Value. The Type dropdown editor forwards its changes to that handler, and the
 * Edit button column opens PppoeDiscoveryTagsForm for a single tag.
 */
using CommonUse;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FrameEditForm
{
    public partial class PppoeDiscoveryForm : ProtocolPageFormBase
    {
        /// <summary>
        /// Column positions must match the order of the four columns built in InitializeComponent:
        /// Type, Length, Value (Hex), Edit.
        /// </summary>
        private enum ColIndex
        {
            Type = 0,
            Length = 1,
            Value = 2,
            Edit = 3,
        }

        /// <summary>
        /// InitializeComponent has to run first, because both init methods configure controls and
        /// the Type column cell type that it creates.
        /// </summary>
        public PppoeDiscoveryForm()
        {
            InitializeComponent();
            InitCodeCombox();
            InitGridTypeCombox();
            cFpSpread_tags_Sheet1.Columns[(int)ColIndex.Edit].Visible = false;
        }

        /// <summary>
        /// ValueMember "Key" makes SelectedValue the raw code byte, so SetConfig can select by
        /// _head.code and GetConfig can read it back with Convert.ToByte.
        /// </summary>
        void InitCodeCombox()
        {
            Dictionary<byte, string> codeType = new Dictionary<byte, string>();
            codeType.Add(7, "0x07 - PADO");
            codeType.Add(9, "0x09 - PADI");
            codeType.Add(10, "0x0A - PADG");
            codeType.Add(11, "0x0B - PADC");
            codeType.Add(12, "0x0C - PADQ");
            codeType.Add(25, "0x19 - PADR");
            codeType.Add(101, "0x65 - PADS");
            codeType.Add(167, "0xA7 - PADT");
            codeType.Add(211, "0xD3 - PADM");
            codeType.Add(212, "0xD4 - PADN");

            BindingSource bs = new BindingSource();
            bs.DataSource = codeType;

            comboBox_code.DataSource = bs;
            comboBox_code.ValueMember = "Key";
            comboBox_code.DisplayMember = "Value";
        }

        /// <summary>
        /// Keys are decimal strings of the tag type, so 0x0101 is stored as "257". Labels show the
        /// hex form. With EditorValue set to ItemData, the cell value is that decimal string, which
        /// Convert.ToUInt16 parses elsewhere in this form.
        /// </summary>
        void InitGridTypeCombox()
        {
            Dictionary<string, string> gridTypeCombox = new Dictionary<string, string>();
            gridTypeCombox.Add(((UInt16)0X0101).ToString(), "0x0101 - Service-Name");
            gridTypeCombox.Add(((UInt16)0X0102).ToString(), "0x0102 - AC-Name");
            gridTypeCombox.Add(((UInt16)0X0103).ToString(), "0x0103 - Host-Uniq");
            gridTypeCombox.Add(((UInt16)0X0104).ToString(), "0x0104 - AC-Cookie");
            gridTypeCombox.Add(((UInt16)0X0105).ToString(), "0x0105 - Vendor-ID");
            gridTypeCombox.Add(((UInt16)0X0106).ToString(), "0x0106 - Credits");
            gridTypeCombox.Add(((UInt16)0X0107).ToString(), "0x0107 - Metrics");
            gridTypeCombox.Add(((UInt16)0X0108).ToString(), "0x0108 - Sequence Number");
            gridTypeCombox.Add(((UInt16)0X0109).ToString(), "0x0109 - Credit Scale Factor");
            gridTypeCombox.Add(((UInt16)0X0110).ToString(), "0x0110 - Relay-Session-Id");
            gridTypeCombox.Add(((UInt16)0X0111).ToString(), "0x0111 - HURL");
            gridTypeCombox.Add(((UInt16)0X0112).ToString(), "0x0112 - MOTM");
            gridTypeCombox.Add(((UInt16)0X0120).ToString(), "0x0120 - PPP-Max-Payload");
            gridTypeCombox.Add(((UInt16)0X0121).ToString(), "0x0121 - IP Route Add");
            gridTypeCombox.Add(((UInt16)0X0201).ToString(), "0x0201 - Service-Name-Error");
            gridTypeCombox.Add(((UInt16)0X0202).ToString(), "0x0202 - AC-System-Error");
            gridTypeCombox.Add(((UInt16)0X0203).ToString(), "0x0203 - Generic-Error");

            FarPoint.Win.Spread.CellType.ComboBoxCellType cmbBoxType = cFpSpread_tags_Sheet1.Columns[(int)ColIndex.Type].CellType as FarPoint.Win.Spread.CellType.ComboBoxCellType;
            if (null != cmbBoxType)
            {
                cmbBoxType.ButtonAlign = FarPoint.Win.ButtonAlign.Right;// 下拉按钮的位置,靠右显示
                cmbBoxType.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;

                // Items and ItemData are both taken from the same dictionary, so each label lines
                // up with its key.
                cmbBoxType.Items = gridTypeCombox.Values.ToArray();
                cmbBoxType.Editable = false;
                cmbBoxType.DropDownOptions = (FarPoint.Win.DropDownOptions)2;
                cmbBoxType.ItemData = gridTypeCombox.Keys.ToArray();

                // With 17 tag types this gives Math.Max(10, 17) = 17, so the whole list drops down
                // with no scrolling.
                cmbBoxType.MaxDrop = Math.Max(10, gridTypeCombox.Count);
                cmbBoxType.EditorValueChanged += new EventHandler(fpSpread1_OnEditorValueChanged);
            }
        }

        /// <summary>
        /// If heads is null, nothing is stored. If head is not a Pppoediscovery, heads_ and head_
        /// are stored but the controls keep their old values. Length is copied from the model, not
        /// recomputed from the value string.
        /// </summary>
        public override void SetConfig(config.headers.ProtocolHeads heads, config.headers.protocol_head_base head)
        {
            if (null == heads)
            {
                return;
            }
            heads_ = heads;
            head_ = head;
            config.headers.Pppoediscovery _head = head_ as config.headers.Pppoediscovery;
            if (null == _head)
            {
                return;
            }

            comboBox_code.SelectedValue = _head.code;
            ControlHelper.SetValue(numericUpDown_session_id, _head.session_id);

            // The grid holds at most 20 rows, the same limit the append button enforces. For
            // example, 25 stored tags yield 20 rows, and tags 20 to 24 are not shown.
            if (_head.tlvs.Count() > 20)
            {
                cFpSpread_tags_Sheet1.RowCount = 20;
            }
            else
            {
                cFpSpread_tags_Sheet1.RowCount = _head.tlvs.Count;
            }
            for (int rowIndex = 0, j = 0; j < _head.tlvs.Count && j < 20; ++rowIndex, ++j)
            {
                // type.ToString() gives the decimal form used as the combo's ItemData, so a known
                // type shows its label.
                cFpSpread_tags_Sheet1.Cells[rowIndex, 0].Value = _head.tlvs[j].type.ToString();
                cFpSpread_tags_Sheet1.Cells[rowIndex, 1].Value = _head.tlvs[j].length;
                cFpSpread_tags_Sheet1.Cells[rowIndex, 2].Value = _head.tlvs[j].getValueString();
            }
        }

        /// <summary>
        /// The head parameter is only null-checked. The values are written into head_, so SetConfig
        /// must have been called first with a Pppoediscovery header.
        /// </summary>
        public override void GetConfig(ref config.headers.ProtocolHeads heads, ref config.headers.protocol_head_base head)
        {
            if (null == heads)
	        {
                return;
	        }
            if (null == head)
            {
                return;
            }
            config.headers.Pppoediscovery _head = head_ as config.headers.Pppoediscovery;
            if (null == _head)
            {
                return;
            }

            _head.code = Convert.ToByte(comboBox_code.SelectedValue);
            _head.session_id = Convert.ToUInt16(numericUpDown_session_id.Value);
            // The tag list is resized before the loop so that tlvs[i] exists for every row. For
            // example, 25 stored tags and 20 rows call Remove(5). The Length column is never read
            // here; only type and value text are written.
            if (_head.tlvs.Count > cFpSpread_tags_Sheet1.RowCount)
            {
                _head.Remove(_head.tlvs.Count - cFpSpread_tags_Sheet1.RowCount);
            }
            else if (_head.tlvs.Count < cFpSpread_tags_Sheet1.RowCount)
            {
                _head.Append(cFpSpread_tags_Sheet1.RowCount - _head.tlvs.Count);
            }
            for(int i = 0; i < cFpSpread_tags_Sheet1.RowCount; ++i)
            {
                _head.tlvs[i].type = Convert.ToUInt16(cFpSpread_tags_Sheet1.Cells[i, (int)ColIndex.Type].Value);
                // A row whose value was cleared, such as one with type 0, is written as an empty
                // value string.
                if(null == cFpSpread_tags_Sheet1.Cells[i, (int)ColIndex.Value].Value)
                {
                    _head.tlvs[i].setValueString(String.Empty);
                }
                else
                {
                    _head.tlvs[i].setValueString(cFpSpread_tags_Sheet1.Cells[i, (int)ColIndex.Value].Value.ToString());
                }
            }
        }

        private void button_tags_append_Click(object sender, EventArgs e)
        {
            int rowIndex = cFpSpread_tags_Sheet1.RowCount;
            // This cap matches the 20-row limit applied in SetConfig.
            const int maxRow = 20;
            if(rowIndex >= maxRow)
            {
                return;
            }
            cFpSpread_tags_Sheet1.Rows.Add(rowIndex, 1);
            // A new row defaults to Service-Name (decimal "257") with the one-byte value "00".
            // Length is set to 1 directly to match two hex characters.
            cFpSpread_tags_Sheet1.Cells[rowIndex, (int)ColIndex.Type].Value = ((UInt16)0X0101).ToString(); // Service-Name
            cFpSpread_tags_Sheet1.Cells[rowIndex, (int)ColIndex.Length].Value = 1;
            cFpSpread_tags_Sheet1.Cells[rowIndex, (int)ColIndex.Value].Value = "00";
        }

        /// <summary>
        /// Only the last row is removed. The click does nothing when the grid is empty.
        /// </summary>
        private void button_tags_remove_Click(object sender, EventArgs e)
        {
            if(0 == cFpSpread_tags_Sheet1.RowCount)
            {
                return;
            }
            --cFpSpread_tags_Sheet1.RowCount;
        }

        /// <summary>
        /// Offsets from ColIndex.Type address the Length (+1) and Value (+2) cells of the same row.
        /// </summary>
        void cFpSpread_tags_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            switch (e.Column)
            {
                case (int)ColIndex.Type: // type
                    {
                        // Convert.ToUInt16 returns 0 for a null cell value, so an empty Type cell
                        // also takes the zero branch.
                        UInt16 type = Convert.ToUInt16(cFpSpread_tags_Sheet1.Cells[e.Row, e.Column].Value);
                        // Type 0 has no value: length becomes 0, and the value is cleared, locked
                        // and greyed. Any non-zero type unlocks the value for editing.
                        if (0 == type)
                        {
                            cFpSpread_tags_Sheet1.Cells[e.Row, (int)ColIndex.Type + 1].Value = 0;
                            cFpSpread_tags_Sheet1.Cells[e.Row, (int)ColIndex.Type + 2].Value = null;
                            cFpSpread_tags_Sheet1.Cells[e.Row, (int)ColIndex.Type + 2].Locked = true;
                            cFpSpread_tags_Sheet1.Cells[e.Row, (int)ColIndex.Type + 2].BackColor = SystemColors.ButtonFace;
                        }
                        else
                        {
                            cFpSpread_tags_Sheet1.Cells[e.Row, (int)ColIndex.Type + 2].Locked = false;
                            cFpSpread_tags_Sheet1.Cells[e.Row, (int)ColIndex.Type + 2].BackColor = Color.White;
                        }
                    }
                    break;
                case (int)ColIndex.Value: // value
                    {
                        // An empty value means zero bytes.
                        if (null == cFpSpread_tags_Sheet1.Cells[e.Row, e.Column].Value ||
                            String.Empty == cFpSpread_tags_Sheet1.Cells[e.Row, e.Column].Value.ToString())
                        {
                            cFpSpread_tags_Sheet1.Cells[e.Row, (int)ColIndex.Type + 1].Value = 0;
                        }
                        else
                        {
                            // The text is upper-cased, and an odd trailing nibble is cut so that
                            // length counts whole bytes. For example, "abc" becomes "AB" with
                            // length 1. The designer regex allows 1 to 40 hex characters, so
                            // length is at most 20.
                            string value = cFpSpread_tags_Sheet1.Cells[e.Row, e.Column].Value.ToString();
                            value = value.ToUpper();
                            value = value.Substring(0, value.Length / 2 * 2);
                            cFpSpread_tags_Sheet1.Cells[e.Row, e.Column].Value = value;
                            cFpSpread_tags_Sheet1.Cells[e.Row, (int)ColIndex.Type + 1].Value = value.Length / 2;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs while the Type dropdown editor is still open. It rebuilds a ChangeEventArgs for the
        /// active cell so the Length and Value updates apply at once.
        /// </summary>
        private void fpSpread1_OnEditorValueChanged(object sender, EventArgs e)
        {
            Debug.WriteLine("fpSpread1_OnEditorValueChanged");
            int row = cFpSpread_tags.Sheets[0].ActiveRowIndex;
            int col = cFpSpread_tags.Sheets[0].ActiveColumnIndex;
            // The active indexes are -1 when no cell is active, so out-of-range positions are
            // ignored.
            if (col < 0 || col > cFpSpread_tags_Sheet1.ColumnCount - 1) return;
            if (row < 0 || row > cFpSpread_tags_Sheet1.RowCount - 1) return;
            cFpSpread_tags_Change(cFpSpread_tags, new FarPoint.Win.Spread.ChangeEventArgs(cFpSpread_tags.GetRootWorkbook(), row, col));
        }

        /// <summary>
        /// Only the Edit column reacts. A temporary Tlv is built from the row's type and value, and
        /// after OK only Length and Value are copied back, so the row's Type is left as it was.
        /// </summary>
        private void cFpSpread_tags_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            if ((int)ColIndex.Edit != e.Column)
            {
                return;
            }
            config.headers.Pppoediscovery.Tlv _tlv = new config.headers.Pppoediscovery.Tlv();
            _tlv.type = Convert.ToUInt16(cFpSpread_tags_Sheet1.Cells[e.Row, (int)ColIndex.Type].Value);
            if (null == cFpSpread_tags_Sheet1.Cells[e.Row, (int)ColIndex.Value].Value)
            {
                _tlv.setValueString(String.Empty);
            }
            else
            {
                _tlv.setValueString(cFpSpread_tags_Sheet1.Cells[e.Row, (int)ColIndex.Value].Value.ToString());
            }

            PppoeDiscoveryTagsForm form = new PppoeDiscoveryTagsForm();
            form.SetConfig(_tlv);
            if (DialogResult.OK == form.ShowDialog())
            {
                form.GetConfig(ref _tlv);
                cFpSpread_tags_Sheet1.Cells[e.Row, (int)ColIndex.Length].Value = _tlv.length;
                cFpSpread_tags_Sheet1.Cells[e.Row, (int)ColIndex.Value].Value = _tlv.getValueString();
            }
        }
    }
}
