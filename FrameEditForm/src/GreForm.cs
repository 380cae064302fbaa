/*
 * Loads a Gre header into the form and writes the form back into it. SetConfig copies each Gre
 * field into the check boxes, numeric boxes, protocol combo box, hex key box and the routing grid,
 * which holds at most 20 rows. GetConfig reads the same controls back and resizes config.tlvs to
 * match the grid's row count. ChangeUI enables or disables the inputs according to the presence
 * check boxes. Changing the protocol type writes the whole form into the stored head_ right away
 * and then calls PostEvent.
 */
using CommonUse;
using CommonUse.Language;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using config.headers;
using CommonUse.Controls;
namespace FrameEditForm
{
    public partial class GreForm : ProtocolPageFormBase
    {
        /// <summary>
        /// Positions of the four routing grid columns: AddressFamily is 0, SREOffset 1, SRELength 2
        /// and Value 3. Every cell read and write casts these values, so the order must match the
        /// column layout built by the designer.
        /// </summary>
        enum ColIndex
        {
            AddressFamily,
            SREOffset,
            SRELength,
            Value
        }
            
        public GreForm()
        {
            InitializeComponent();

            // This binds the protocol combo box to its four key/value pairs, so SetConfig can
            // later select an entry by SelectedValue.
            InitGridTypeCombox();
        }

        public override void SetConfig(ProtocolHeads heads,protocol_head_base head)
        {
            // A null heads returns before anything is stored. A head that is not a Gre still gets
            // stored in head_, but the controls are left unchanged.
            if( heads == null )
                return;
	        heads_ = heads;
            head_ = head;

            Gre config = head_ as Gre;
            if( config == null )
                return;


            // The handler is detached while loading because it calls GetConfig. Without this,
            // selecting the protocol would write a half-loaded form back into head_ and post an
            // event.
            comboBox_protocol_type.SelectedIndexChanged -= new EventHandler(comboBox_protocol_type_SelectedIndexChanged);

            checkBox_checksum_present.Checked = config.checksum_present;
            checkBox_routing_present.Checked = config.routing_present;
            checkBox_key_present.Checked = config.key_present;
            checkBox_sequence_number_present.Checked = config.sequence_number_present;
            checkBox_strict_source_route_present.Checked = config.strict_source_route_present;

            ControlHelper.SetValue(numericUpDown_recursion_control, config.recursion_control);
            ControlHelper.SetValue(numericUpDown_version, config.version);
            ControlHelper.SetValue(numericUpDown_offset, config.offset);
            ControlHelper.SetValue(numericUpDown_sequence_number, config.sequence_number);
            ControlHelper.SetValue(numericUpDown_flags, config.flags);

            comboBox_protocol_type.SelectedValue = config.protocol_type;

            hexTextBox_key.Value = config.key;

            // The grid is capped at 20 rows, the same limit the append button enforces. For
            // example, 25 tlvs give 20 rows, and only the first 20 are shown.
            if (config.tlvs.Count() > 20)
            {
                cFpSpread_tlvs_Sheet1.RowCount = 20;
            }
            else
            {
                cFpSpread_tlvs_Sheet1.RowCount = config.tlvs.Count;
            }
            // i (grid row) and j (tlv index) always advance together, so row i shows tlvs[i].
            for (int i = 0, j = 0; j < config.tlvs.Count && j < 20; j++, i++)
            {
                cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.AddressFamily].Value = config.tlvs[j].address_family;
                cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.SREOffset].Value = config.tlvs[j].sre_offset;
                cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.SRELength].Value = config.tlvs[j].sre_length;
                cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.Value].Value = config.tlvs[j].getValueString();

            }


            comboBox_protocol_type.SelectedIndexChanged += new EventHandler(comboBox_protocol_type_SelectedIndexChanged);

            // CheckedChanged fires only when a value actually changes, so this call is needed to
            // bring the enabled states in line with the loaded flags.
            ChangeUI(null,null);
        }

        /// <summary>
        /// This writes into the head passed in, not head_, and returns without changes if heads or
        /// head is null or head is not a Gre.
        /// </summary>
        public override void GetConfig(ref ProtocolHeads heads,ref protocol_head_base head)
        {
            if (heads == null)
                return;
            if (head == null)
                return;

            Gre config = head as Gre;
            if (config == null)
                return;
            config.checksum_present = checkBox_checksum_present.Checked;
            config.routing_present = checkBox_routing_present.Checked;
            config.key_present = checkBox_key_present.Checked;
            config.sequence_number_present = checkBox_sequence_number_present.Checked;
            config.strict_source_route_present = checkBox_strict_source_route_present.Checked;

            config.recursion_control = Convert.ToByte(numericUpDown_recursion_control.Value);
            config.version = Convert.ToByte(numericUpDown_version.Value);
            config.offset = Convert.ToUInt16(numericUpDown_offset.Value);
            config.sequence_number = Convert.ToUInt16(numericUpDown_sequence_number.Value);
            config.flags = Convert.ToByte(numericUpDown_flags.Value);

            // SelectedValue is the ushort Key of the bound dictionary entry. SetProtocol also
            // receives heads.
            config.SetProtocol(Convert.ToUInt16(comboBox_protocol_type.SelectedValue),heads);

            // A copy is stored so that later edits in the hex box do not change config.key through
            // a shared array.
            config.key = (byte[])hexTextBox_key.Value.Clone();


            // The tlv list is brought to the grid's row count before the rows are copied. For
            // example, 5 tlvs and 3 rows call RemoveTlv(2), while 5 tlvs and 7 rows call
            // AppendTlv(2).
            if (config.tlvs.Count > cFpSpread_tlvs_Sheet1.RowCount)
            {
                config.RemoveTlv(config.tlvs.Count - cFpSpread_tlvs_Sheet1.RowCount);
            }
            else if (config.tlvs.Count < cFpSpread_tlvs_Sheet1.RowCount)
            {
                config.AppendTlv(cFpSpread_tlvs_Sheet1.RowCount - config.tlvs.Count);
            }
            for (int i = 0; i < cFpSpread_tlvs_Sheet1.RowCount; i++)
            {
                // Convert.ToUInt16 also accepts the string "1" written by the append button, and
                // it turns a null cell into 0.
                config.tlvs[i].address_family = Convert.ToUInt16(cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.AddressFamily].Value);
                config.tlvs[i].sre_offset = Convert.ToByte(cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.SREOffset].Value);
                config.tlvs[i].sre_length = Convert.ToByte(cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.SRELength].Value);
                // A row whose value cell was cleared, as happens when its address family is set to
                // 0, is stored as an empty value string.
                if (null == cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.Value].Value)
                    config.tlvs[i].setValueString(string.Empty);
                else
                    config.tlvs[i].setValueString(cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.Value].Value.ToString());

            }
        }
        

        /// <summary>
        /// The combo box shows each Value string and uses the ushort Key as its value.
        /// </summary>
        private void InitGridTypeCombox()
        {
            Dictionary<ushort, string> ppline_type = new Dictionary<ushort, string>();
            ppline_type.Add(0, "0x0000 - None");
            ppline_type.Add(2048, "0x0800 - IPv4");
            ppline_type.Add(33079, "0x8137 - IPX");
            ppline_type.Add(34525, "0x86DD - IPv6");
            BindingSource ppl_source = new BindingSource();
            ppl_source.DataSource = ppline_type;

            comboBox_protocol_type.DataSource = ppl_source;
            comboBox_protocol_type.ValueMember = "Key";
            comboBox_protocol_type.DisplayMember = "Value";

        }
        private void ChangeUI(object sender, EventArgs e)
        {
			
	        // Offset is editable when either checksum or routing is present. The strict source
	        // route flag controls no input here.
	        numericUpDown_offset.Enabled = checkBox_checksum_present.Checked || checkBox_routing_present.Checked;

            cFpSpread_tlvs.Enabled = checkBox_routing_present.Checked;
            button_tlvs_append.Enabled = checkBox_routing_present.Checked;
            button_tlvs_remove.Enabled = checkBox_routing_present.Checked;

            hexTextBox_key.Enabled = checkBox_key_present.Checked;

            numericUpDown_sequence_number.Enabled = checkBox_sequence_number_present.Checked;

        }

        private void button_tlvs_append_Click(object sender, EventArgs e)
        {
            // The new row is added at the end, and nothing is added once the grid has 20 rows.
            int nRowCount = cFpSpread_tlvs_Sheet1.RowCount;
            if (nRowCount >= 20)
                return;
            cFpSpread_tlvs_Sheet1.Rows.Add(nRowCount, 1);
            // The new row defaults to address family 1 and an empty value with length 0.
            cFpSpread_tlvs_Sheet1.Cells[nRowCount, (int)ColIndex.AddressFamily].Value = 1.ToString();
            cFpSpread_tlvs_Sheet1.Cells[nRowCount, (int)ColIndex.SREOffset].Value = 0;
            cFpSpread_tlvs_Sheet1.Cells[nRowCount, (int)ColIndex.SRELength].Value = 0;
            cFpSpread_tlvs_Sheet1.Cells[nRowCount, (int)ColIndex.Value].Value = "";
        }

        private void button_tlvs_remove_Click(object sender, EventArgs e)
        {
            if (cFpSpread_tlvs_Sheet1.RowCount == 0)
                return;
            // This removes the last row, not the selected row, and does nothing on an empty grid.
            cFpSpread_tlvs_Sheet1.RowCount--;
        }

        private void cFpSpread_tlvs_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            switch (e.Column)
            {
                // An address family of 0 clears the value, sets its length to 0, and locks and
                // greys the value cell. Any other value unlocks the cell and makes it white again.
                case (int)ColIndex.AddressFamily:
                    {
                        UInt16 value = Convert.ToUInt16(cFpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value);
                        if (value == 0)
                        {
                            cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.SRELength].Value = 0;
                            cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Value].Value = null;
                            cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Value].Locked = true;

                            cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Value].BackColor = SystemColors.ButtonFace;
                        }
                        else
                        {

                            cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Value].Locked = false;
                            cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Value].BackColor = Color.White;
                        }
                        
                        break;
                    }

                case (int)ColIndex.Value:
                    {
                        // A cleared value gives SRE length 0.
                        if (null == cFpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value || cFpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value.ToString() == string.Empty)
                        {
                            cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.SRELength].Value = 0;
                        }
                        else
                        {
                            string value = cFpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value.ToString();
                            value = value.ToUpper();
                            // The value is uppercased and cut to an even number of hex digits, and
                            // the length becomes the byte count. For example, "abc" becomes "AB"
                            // with length 1. The column's pattern allows up to 40 digits, so the
                            // length is at most 20.
                            value = value.Substring(0, value.Length / 2 * 2);

                            cFpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value = value;
                            cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.SRELength].Value = (value.Length / 2);
                        }
                        break;
                    }
            }
        }

        private void comboBox_protocol_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This stores the whole form into head_ before PostEvent(null), so anything that
            // handles the event sees the new protocol.
            GetConfig(ref heads_,ref head_);
            PostEvent(null);
        }
    }
}
