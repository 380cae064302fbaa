/*
 * Provides an editor page for an IPv4 header: SetConfig copies an Ipv42 header into the controls,
 * and GetConfig writes the controls back into it. The public flag diffserv_of_ipv4 decides whether
 * the type-of-service byte is edited as a DSCP hex value or as separate TOS bit fields; it is
 * applied to the layout when the form loads, and GetConfig reads it on every call. IP options are
 * edited as rows of type, length and hex value in a spread grid, capped at 40 bytes in total.
 * Changing the protocol drop-down writes the whole form into the stored header at once and posts
 * an event.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using CommonUse;
using CommonUse.Controls;
using CommonUse.Spread9;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using config.headers;

namespace FrameEditForm
{
    public partial class IpForm : ProtocolPageFormBase
    {
        /// <summary>
        /// Column positions in the options grid; they must match the three columns created in
        /// InitializeComponent (0 combo type, 1 locked length, 2 hex value).
        /// </summary>
        private enum ColIndex
        {
            Type,
            Length,
            Value
        }

        /// <summary>
        /// InitializeComponent must run first because both init helpers use the controls it
        /// creates. InitGridTypeCombox looks for the combo cell type that the designer put on
        /// column 0 of the active sheet.
        /// </summary>
        public IpForm()
        {
            InitializeComponent();
            InitTypeCombox();
            InitGridTypeCombox(fpSpread_tlvs.ActiveSheet);
        }

        /// <summary>
        /// Stores heads and head in heads_ and head_ for the protocol handler to reuse. A null
        /// heads returns before anything is stored; a head that is not Ipv42 is stored but leaves
        /// the controls untouched.
        /// </summary>
        public override void SetConfig(ProtocolHeads heads, protocol_head_base head)
        {
            if (heads == null)
                return;
            heads_ = heads;
            head_ = head;

            Ipv42 Ip_head = head_ as Ipv42;
            if (Ip_head == null)
                return;

            // Handlers are detached while the controls are filled, so programmatic changes neither
            // write back through GetConfig and PostEvent nor run the DSCP clamping. Removing a
            // newly built delegate works because delegates compare by target and method.
            comboBox_ipv4_protocol.SelectedIndexChanged -= new EventHandler(comboBox_ipv4_protocol_SelectedIndexChanged);
            hexTextBox_ipv4_dscp.ValueChanged -= new EventHandler(hexMaskedTextBox_ipv4_dscp_TextChanged);

            ipTextBox_ipv4_dip.IP = Ip_head.dip_;
            ipTextBox_ipv4_sip.IP = Ip_head.sip_;

            // tos_arr_ entries are used directly as list indexes, so each must be within its combo
            // box's item count (8 for precedence, 2 for the others).
            comboBox_ipv4_precedence.SelectedIndex = Ip_head.tos_arr_[0];
            comboBox_ipv4_delay.SelectedIndex = Ip_head.tos_arr_[1];
            comboBox_ipv4_throughput.SelectedIndex = Ip_head.tos_arr_[2];
            comboBox_ipv4_reliablitity.SelectedIndex = Ip_head.tos_arr_[3];
            comboBox_ipv4_cost.SelectedIndex = Ip_head.tos_arr_[4];
            comboBox_ipv4_reserved.SelectedIndex = Ip_head.tos_arr_[5];

            hexTextBox_ipv4_dscp.Value = Ip_head.codepoint_;
            // Substring(2) drops the first two characters of the binary text; for an 8-digit byte
            // string this leaves the six DSCP bits shown in the preview.
            string dscp = Utility.ByteArrayToBinaryString(Ip_head.codepoint_);
            textBox_ipv4_dscp_preview.Text = dscp.Substring(2);

            ControlHelper.SetValue(numericUpDown_ipv4_indentification, (decimal)Ip_head.ident_);

            comboBox_ipv4_fragment1.SelectedIndex = Ip_head.frag_arr_[0];
            comboBox_ipv4_fragment2.SelectedIndex = Ip_head.frag_arr_[1];

            ControlHelper.SetValue(numericUpDown_ipv4_fragment_offset, (decimal)Ip_head.frag_off_);
            ControlHelper.SetValue(numericUpDown_ipv4_ttl, (decimal)Ip_head.ttl_);

            // Selects by protocol byte through the ValueMember "Key" binding set in
            // InitTypeCombox; the change handler is reattached only after this.
            comboBox_ipv4_protocol.SelectedValue = Ip_head.protocol;
            comboBox_ipv4_protocol.SelectedIndexChanged += new EventHandler(comboBox_ipv4_protocol_SelectedIndexChanged);

            hexTextBox_ipv4_dscp.ValueChanged += new EventHandler(hexMaskedTextBox_ipv4_dscp_TextChanged);

            /* 初始化tlvs */

            if (Ip_head.tlvs.Count() > 20)
                fpSpread_tlvs_Sheet1.RowCount = 20;
            else
                fpSpread_tlvs_Sheet1.RowCount = Ip_head.tlvs.Count;
            // At most 20 option rows are shown; extra entries in tlvs are left out of the grid.
            int grid_row = 0;
            for (int j = 0; ((j < Ip_head.tlvs.Count) && (j < 20)); j++)
            {
                fpSpread_tlvs_Sheet1.Cells[grid_row, (int)ColIndex.Type].Value = Ip_head.tlvs[j].type;
                fpSpread_tlvs_Sheet1.Cells[grid_row, (int)ColIndex.Length].Value = Ip_head.tlvs[j].length;
                fpSpread_tlvs_Sheet1.Cells[grid_row, (int)ColIndex.Value].Value = Ip_head.tlvs[j].getValueString();

                // NOP
                if (Ip_head.tlvs[j].type == 1)
                {
                    // A NOP row (type 1) always shows length 0 and an empty, read-only grey value,
                    // whatever the header holds.
                    fpSpread_tlvs_Sheet1.Cells[grid_row, (int)ColIndex.Length].Value = 0;
                    fpSpread_tlvs_Sheet1.Cells[grid_row, (int)ColIndex.Value].Value = "";
                    SpGridHelper.SetCellToReadOnlyWithGrayBack(fpSpread_tlvs_Sheet1, grid_row, (int)ColIndex.Value, true);
                }

                ++grid_row;
            }
        }

        /// <summary>
        /// Writes the controls back into head; it does nothing when heads or head is null or head
        /// is not Ipv42.
        /// </summary>
        public override void GetConfig(ref ProtocolHeads heads, ref protocol_head_base head)
        {
            if (heads == null)
                return;
            if (head == null)
                return;
            Ipv42 Ip_head = head as Ipv42;
            if (Ip_head == null)
                return;

            Ip_head.dip_ = ipTextBox_ipv4_dip.IP;
            Ip_head.sip_ = ipTextBox_ipv4_sip.IP;

            // Only one representation of the TOS byte is written: the single DSCP byte, or the
            // five TOS selections. The reserved combo box is never passed.
            if (diffserv_of_ipv4)
            {
                Ip_head.setDSCP(hexTextBox_ipv4_dscp.Value[0]);
            }
            else
            {
                // setTOS takes its arguments in the reverse of the tos_arr_ order used in
                // SetConfig: cost first, precedence last.
                Ip_head.setTOS(comboBox_ipv4_cost.SelectedIndex,
                           comboBox_ipv4_reliablitity.SelectedIndex,
                           comboBox_ipv4_throughput.SelectedIndex,
                           comboBox_ipv4_delay.SelectedIndex,
                           comboBox_ipv4_precedence.SelectedIndex);
            }
            Ip_head.ident_ = Convert.ToInt32(numericUpDown_ipv4_indentification.Value);
            Ip_head.frag_arr_[0] = comboBox_ipv4_fragment1.SelectedIndex;
            Ip_head.frag_arr_[1] = comboBox_ipv4_fragment2.SelectedIndex;
            Ip_head.frag_off_ = Convert.ToInt32(numericUpDown_ipv4_fragment_offset.Value);
            Ip_head.ttl_ = Convert.ToInt32(numericUpDown_ipv4_ttl.Value);
            // SelectedValue is the byte key of the selected entry; heads is handed over too, so
            // the header can update the rest of the stack.
            Ip_head.SetProtocol(Convert.ToByte(comboBox_ipv4_protocol.SelectedValue), heads);

            // Trims or extends the header's option list by the difference so its count equals the
            // grid's row count before the per-row copy.
            if (Ip_head.tlvs.Count > fpSpread_tlvs_Sheet1.RowCount)
                Ip_head.RemoveTlv(Ip_head.tlvs.Count - fpSpread_tlvs_Sheet1.RowCount);
            else if (Ip_head.tlvs.Count < fpSpread_tlvs_Sheet1.RowCount)
                Ip_head.AppendTlv(fpSpread_tlvs_Sheet1.RowCount - Ip_head.tlvs.Count);
            // Type cells hold the decimal key string chosen through ItemData, e.g. "148" becomes
            // 0x94; a null type converts to 0. Length is not copied from the grid, only type and
            // value text.
            for (int j = 0; j < fpSpread_tlvs_Sheet1.RowCount; j++)
            {
                Ip_head.tlvs[j].type = Convert.ToByte(fpSpread_tlvs_Sheet1.Cells[j, (int)ColIndex.Type].Value);
                if (fpSpread_tlvs_Sheet1.Cells[j, (int)ColIndex.Value].Value == null)
                    Ip_head.tlvs[j].setValueString(string.Empty);
                else
                    Ip_head.tlvs[j].setValueString(fpSpread_tlvs_Sheet1.Cells[j, (int)ColIndex.Value].Value.ToString());
            }
        }

        /// <summary>
        /// Binds protocol byte to display text, e.g. 0x11 shows "0x11 - UDP". The handler is
        /// detached while binding because assigning DataSource can raise SelectedIndexChanged.
        /// </summary>
        private void InitTypeCombox()
        {
            comboBox_ipv4_protocol.SelectedIndexChanged -= new EventHandler(comboBox_ipv4_protocol_SelectedIndexChanged);
            Dictionary<byte, string> comboBoxDataSource = new Dictionary<byte, string>();
            comboBoxDataSource.Add(0x01, "0x" + ((byte)0x01).ToString("X2") + " - ICMP");
            comboBoxDataSource.Add(0x02, "0x" + ((byte)0x02).ToString("X2") + " - IGMP");
            comboBoxDataSource.Add(0x04, "0x" + ((byte)0x04).ToString("X2") + " - IPv4 in IP");
            comboBoxDataSource.Add(0x06, "0x" + ((byte)0x06).ToString("X2") + " - TCP");
            comboBoxDataSource.Add(0x11, "0x" + ((byte)0x11).ToString("X2") + " - UDP");
            comboBoxDataSource.Add(0x29, "0x" + ((byte)0x29).ToString("X2") + " - IPv6 in IP");
            comboBoxDataSource.Add(0x2E, "0x" + ((byte)0x2E).ToString("X2") + " - RSVP");
            comboBoxDataSource.Add(0x2F, "0x" + ((byte)0x2F).ToString("X2") + " - GRE");
            comboBoxDataSource.Add(0x3A, "0x" + ((byte)0x3A).ToString("X2") + " - ICMPv6");
            comboBoxDataSource.Add(0x59, "0x" + ((byte)0x59).ToString("X2") + " - OSPFv2");
            comboBoxDataSource.Add(0x67, "0x" + ((byte)0x67).ToString("X2") + " - PIM");
            comboBoxDataSource.Add(0x6F, "0x" + ((byte)0x6F).ToString("X2") + " - IPX in IP");
            comboBoxDataSource.Add(0x70, "0x" + ((byte)0x70).ToString("X2") + " - VRRP");
            comboBoxDataSource.Add(0x7C, "0x" + ((byte)0x7C).ToString("X2") + " - ISIS over IP");
            comboBoxDataSource.Add(0x89, "0x" + ((byte)0x89).ToString("X2") + " - MPLS in IP");
            comboBoxDataSource.Add(0xFF, "0x" + ((byte)0xFF).ToString("X2") + " - Reserved");
            BindingSource bs = new BindingSource();
            bs.DataSource = comboBoxDataSource;
            comboBox_ipv4_protocol.DataSource = bs;
            comboBox_ipv4_protocol.ValueMember = "Key";
            comboBox_ipv4_protocol.DisplayMember = "Value";
            comboBox_ipv4_protocol.SelectedIndexChanged += new EventHandler(comboBox_ipv4_protocol_SelectedIndexChanged);
        }

        /// <summary>
        /// Sets up the option-type drop-down on column 0. Keys are decimal strings of the option
        /// bytes, e.g. 0x94 becomes "148", and labels show hex, e.g. "0x94 - Router Alert".
        /// </summary>
        private void InitGridTypeCombox(SheetView sheet)
        {
            Dictionary<string, string> comboBoxDataSource = new Dictionary<string, string>();
            // NOP
            comboBoxDataSource.Add(((byte)0x01).ToString(), "0x" + ((byte)0x01).ToString("X2") + " - NOP");
            // Record Route
            comboBoxDataSource.Add(((byte)0x07).ToString(), "0x" + ((byte)0x07).ToString("X2") + " - Record Route");
            // Experimental Measurement
            comboBoxDataSource.Add(((byte)0x0A).ToString(), "0x" + ((byte)0x0A).ToString("X2") + " - Experimental Measurement");
            // MTU Probe
            comboBoxDataSource.Add(((byte)0x0B).ToString(), "0x" + ((byte)0x0B).ToString("X2") + " - MTU Probe");
            // MTU Reply
            comboBoxDataSource.Add(((byte)0x0C).ToString(), "0x" + ((byte)0x0C).ToString("X2") + " - MTU Reply");
            // ENCODE
            comboBoxDataSource.Add(((byte)0x0F).ToString(), "0x" + ((byte)0x0F).ToString("X2") + " - ENCODE");
            // Quick Start
            comboBoxDataSource.Add(((byte)0x19).ToString(), "0x" + ((byte)0x19).ToString("X2") + " - Quick Start");
            // Timestamp
            comboBoxDataSource.Add(((byte)0x44).ToString(), "0x" + ((byte)0x44).ToString("X2") + " - Time Stamp");
            // Traceroute
            comboBoxDataSource.Add(((byte)0x52).ToString(), "0x" + ((byte)0x52).ToString("X2") + " - Traceroute");
            // Security
            comboBoxDataSource.Add(((byte)0x82).ToString(), "0x" + ((byte)0x82).ToString("X2") + " - Security");
            // Loose Source Route
            comboBoxDataSource.Add(((byte)0x83).ToString(), "0x" + ((byte)0x83).ToString("X2") + " - Loose Source Route");
            // Extended Security
            comboBoxDataSource.Add(((byte)0x85).ToString(), "0x" + ((byte)0x85).ToString("X2") + " - Extended Security");
            // Commercial Security
            comboBoxDataSource.Add(((byte)0x86).ToString(), "0x" + ((byte)0x86).ToString("X2") + " - Commercial Security");
            // Stream Identifier
            comboBoxDataSource.Add(((byte)0x88).ToString(), "0x" + ((byte)0x88).ToString("X2") + " - Stream Identifier");
            // Strict Source Route
            comboBoxDataSource.Add(((byte)0x89).ToString(), "0x" + ((byte)0x89).ToString("X2") + " - Strict Source Route");
            // Experimental Access Control
            comboBoxDataSource.Add(((byte)0x8E).ToString(), "0x" + ((byte)0x8E).ToString("X2") + " - Expermental Access Control");
            // IMI Traffic Descriptor
            comboBoxDataSource.Add(((byte)0x90).ToString(), "0x" + ((byte)0x90).ToString("X2") + " - IMI Traffic Descriptor");
            // Extended Internet Protocol
            comboBoxDataSource.Add(((byte)0x91).ToString(), "0x" + ((byte)0x91).ToString("X2") + " - Extended Internet Protocol");
            // Address Extension
            comboBoxDataSource.Add(((byte)0x93).ToString(), "0x" + ((byte)0x93).ToString("X2") + " - Address Extension");
            // Router Alert
            comboBoxDataSource.Add(((byte)0x94).ToString(), "0x" + ((byte)0x94).ToString("X2") + " - Router Alert");
            // Selective Directed Broadcast Mode
            comboBoxDataSource.Add(((byte)0x95).ToString(), "0x" + ((byte)0x95).ToString("X2") + " - Selective Directed Broadcast Mode");
            // Dynamic Packet State
            comboBoxDataSource.Add(((byte)0x97).ToString(), "0x" + ((byte)0x97).ToString("X2") + " - Dynamic Packet State");
            // Upstream Multicast Packet
            comboBoxDataSource.Add(((byte)0x98).ToString(), "0x" + ((byte)0x98).ToString("X2") + " - Upstream Multicast Packet");
            // ILNP Identifier
            comboBoxDataSource.Add(((byte)0x9E).ToString(), "0x" + ((byte)0x9E).ToString("X2") + " - ILNP Identifier");
            // Experimental Flow Control
            comboBoxDataSource.Add(((byte)0xCD).ToString(), "0x" + ((byte)0xCD).ToString("X2") + " - Experimental Flow Control");

            // Returns without wiring anything if column 0 does not use a combo cell type.
            ComboBoxCellType cbt = sheet.Columns[0].CellType as ComboBoxCellType;
            if (cbt == null)
                return;
            cbt.ButtonAlign = ButtonAlign.Right;
            // With ItemData as the editor value, the cell stores the key string rather than the
            // label; GetConfig and fpSpread_tlvs_Change parse it with Convert.ToByte.
            cbt.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
            // Items and ItemData come from Values and Keys of the same dictionary, so label and
            // key stay paired by position.
            cbt.Items = comboBoxDataSource.Values.ToArray();
            cbt.Editable = false;
            cbt.DropDownOptions = DropDownOptions.OwnWidth;
            cbt.ItemData = comboBoxDataSource.Keys.ToArray();
            // With 25 entries here, MaxDrop is 25, so the whole list drops down without scrolling.
            cbt.MaxDrop = Math.Max(10, comboBoxDataSource.Count);
            // Lets fpSpread1_OnEditorValueChanged react while a type is being picked, not only
            // after the cell is committed.
            cbt.EditorValueChanged += new EventHandler(fpSpread1_OnEditorValueChanged);
        }

        /// <summary>
        /// Layout follows diffserv_of_ipv4 only here; setting the flag after Load changes what
        /// GetConfig writes but not which panel is shown.
        /// </summary>
        private void IpForm_Load(object sender, EventArgs e)
        {
            ChangeUI();
        }

        /// <summary>
        /// Places the chosen TOS panel first and panel_ipv4_para second in the flow panel, and
        /// takes the other TOS panel out. panel_not_diffserv starts as a direct child of the form;
        /// adding it to the flow panel moves it there.
        /// </summary>
        private void ChangeUI()
        {
            if (diffserv_of_ipv4 == true)
            {
                if (flowLayoutPanel_ipv4_para.Controls.IndexOf(panel_not_diffserv) != -1)
                    flowLayoutPanel_ipv4_para.Controls.Remove(panel_not_diffserv);
                if (flowLayoutPanel_ipv4_para.Controls.IndexOf(panel_diffserv) == -1)
                    flowLayoutPanel_ipv4_para.Controls.Add(panel_diffserv);
                if (flowLayoutPanel_ipv4_para.Controls.IndexOf(panel_ipv4_para) == -1)
                    flowLayoutPanel_ipv4_para.Controls.Add(panel_ipv4_para);
                flowLayoutPanel_ipv4_para.Controls.SetChildIndex(panel_diffserv, 0);
                flowLayoutPanel_ipv4_para.Controls.SetChildIndex(panel_ipv4_para, 1);
                panel_not_diffserv.Hide();
                panel_diffserv.Show();
            }
            else
            {
                if (flowLayoutPanel_ipv4_para.Controls.IndexOf(panel_not_diffserv) == -1)
                    flowLayoutPanel_ipv4_para.Controls.Add(panel_not_diffserv);
                if (flowLayoutPanel_ipv4_para.Controls.IndexOf(panel_diffserv) != -1)
                    flowLayoutPanel_ipv4_para.Controls.Remove(panel_diffserv);
                if (flowLayoutPanel_ipv4_para.Controls.IndexOf(panel_ipv4_para) == -1)
                    flowLayoutPanel_ipv4_para.Controls.Add(panel_ipv4_para);
                flowLayoutPanel_ipv4_para.Controls.SetChildIndex(panel_not_diffserv, 0);
                flowLayoutPanel_ipv4_para.Controls.SetChildIndex(panel_ipv4_para, 1);
                panel_not_diffserv.Show();
                panel_diffserv.Hide();
            }
        }

        /// <summary>
        /// Commits every field on the form into head_, not only the protocol, and then notifies
        /// through PostEvent.
        /// </summary>
        private void comboBox_ipv4_protocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetConfig(ref heads_, ref head_);
            PostEvent(null);
        }

        /// <summary>
        /// Keeps DSCP within 0x3F by replacing the high hex digit with 3 and then refreshes the
        /// binary preview. For example 0x7A gives text "7A", then "3A", so 0x3A is stored; 0x4F
        /// gives 0x3F and 0x40 gives 0x30.
        /// </summary>
        private void hexMaskedTextBox_ipv4_dscp_TextChanged(object sender, EventArgs e)
        {
            byte[] dscp = hexTextBox_ipv4_dscp.Value;
            string dscp_hex_string = BitConverter.ToString(dscp);
            if (dscp[0] > 0x3f)
            {
                dscp_hex_string = "3" + dscp_hex_string.Substring(1);
                hexTextBox_ipv4_dscp.Value = new byte[] { (byte)Int32.Parse(dscp_hex_string, System.Globalization.NumberStyles.HexNumber) };
                dscp = Helper_Hex.HexStringToByteArray(dscp_hex_string);
            }
            string binary = Utility.ByteArrayToBinaryString(dscp);
            textBox_ipv4_dscp_preview.Text = binary.Substring(2);
        }

        /// <summary>
        /// Only a 4-byte address is put on the shared clipboard, as a one-element IPv4 array.
        /// </summary>
        private void ipTextBox_CopyIPv4Event(object sender, IPTextBox.ContextMenuEventArgs e)
        {
            if (e.ipv4 != null && e.ipv4.Length == 4)
            {
                List<object> ipv4s = new List<object>();
                ipv4s.Add(e.ipv4);
                CommonUse.Clipboard.SetDataObject(CommonUse.Clipboard.DataType.IPv4, ipv4s.ToArray());
            }
        }

        /// <summary>
        /// Answers the paste request with the first copied IPv4 address, or null when no IPv4 data
        /// is on the clipboard or its list is empty.
        /// </summary>
        private void ipTextBox_FetchIPv4Event(object sender, IPTextBox.ContextMenuEventArgs e)
        {
            if (CommonUse.Clipboard.IsIPv4Copied())
            {
                List<byte[]> ipv4s = CommonUse.Clipboard.GetDataAsIPv4ByteList();
                if (ipv4s != null && ipv4s.Count >= 1)
                {
                    e.ipv4 = ipv4s[0];
                }
                else
                    e.ipv4 = null;
            }
            else
            {
                e.ipv4 = null;
            }
        }

        /// <summary>
        /// Replays a combo editor change as a grid Change for the active cell, so NOP handling runs
        /// as soon as the type is picked.
        /// </summary>
        private void fpSpread1_OnEditorValueChanged(object sender, EventArgs e)
        {
            int crtRow = fpSpread_tlvs.Sheets[0].ActiveRowIndex;
            int crtColumn = fpSpread_tlvs.Sheets[0].ActiveColumnIndex;

			// Ignores editor events from cell types other than the one on the active cell's
			// column.
			if (fpSpread_tlvs_Sheet1.Columns.Get(crtColumn).CellType != sender)
				return;

            System.Diagnostics.Debug.WriteLine("fpSpread1_OnEditorValueChanged");
            if (crtColumn < 0 || crtColumn > fpSpread_tlvs_Sheet1.ColumnCount - 1)
                return;
            if (crtRow < 0 || crtRow > fpSpread_tlvs_Sheet1.RowCount - 1)
                return;

            fpSpread_tlvs_Change(fpSpread_tlvs, new FarPoint.Win.Spread.ChangeEventArgs(fpSpread_tlvs.GetRootWorkbook(), crtRow, crtColumn));
        }

        /// <summary>
        /// Keeps the Length column consistent with the type and value cells; Length is locked, so
        /// these steps are the only way it changes in the grid.
        /// </summary>
        private void fpSpread_tlvs_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            switch (e.Column)
            {
                case (int)ColIndex.Type:
                    // NOP carries no value
                    byte type = Convert.ToByte(fpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Type].Value);
                    if (type == 1)
                    {
                        fpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Length].Value = 0;
                        fpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Value].Value = "";
                        SpGridHelper.SetCellToReadOnlyWithGrayBack(fpSpread_tlvs_Sheet1, e.Row, (int)ColIndex.Value, true);
                    }
                    else
                    {
                        // A locked value cell means the row was NOP; switching away from NOP
                        // restores the default length 2, value "0000" and an editable cell.
                        if (fpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Value].Locked == true)
                        {
                            fpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Length].Value = 2;
                            fpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Value].Value = "0000";
                            SpGridHelper.SetCellToReadOnlyWithGrayBack(fpSpread_tlvs_Sheet1, e.Row, (int)ColIndex.Value, false);
                        }
                    }
                    break;
                // An empty value gives length 0. Otherwise the text is upper-cased and cut to an
                // even number of hex digits, e.g. "abc" becomes "AB" with length 1.
                case (int)ColIndex.Value:
                    if (fpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value == null ||
                        fpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value.ToString() == string.Empty)
                    {
                        fpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Length].Value = 0;
                        break;
                    }
                    string value = fpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value.ToString();
                    value = value.ToUpper();
                    // check hex string length
                    value = value.Substring(0, value.Length / 2 * 2);

                    // check length
                    fpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Length].Value = value.Length / 2;

                    // write cell
                    fpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Value].Value = value;

                    // check tlv total length is more than 40?
                    if (GetTlvTotalLength() > 40)
                    {
                        // Removes two hex digits per byte over the 40-byte limit from this row.
                        // For example, a total of 42 removes 4 digits, so "AABBCCDD" becomes
                        // "AABB" and the total becomes 40.
                        int tmp_len = (this.GetTlvTotalLength() - 40) * 2;
                        value = value.Remove(value.Length - tmp_len);
                        fpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Length].Value = value.Length / 2;
                        fpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Value].Value = value;
                    }
                    break;
            }
        }

        /// <summary>
        /// append a TLVs for display.
        /// </summary>
        /// <param name="sheet">sheet</param>
        private void AppendTlvs(SheetView sheet)
        {
            // A new row costs 4 bytes (2 per row plus a 2-byte value); a current total of 38 would
            // make 42, so the append is refused.
            if ((this.GetTlvTotalLength() + 4) > 40)
                return;

            int newRow = sheet.RowCount;
            // New rows default to Router Alert (key "148"), length 2 and value "0000"; they reach
            // the header only on the next GetConfig.
            sheet.Rows.Add(newRow, 1);
            // Router Alert
            sheet.Cells[newRow, (int)ColIndex.Type].Value = ((byte)0x94).ToString();
            sheet.Cells[newRow, (int)ColIndex.Length].Value = 2;
            sheet.Cells[newRow, (int)ColIndex.Value].Value = "0000";
        }

        /// <summary>
        /// remove last one TLV for display
        /// </summary>
        /// <param name="sheet">sheet</param>
        private void RemoveTlvs(SheetView sheet)
        {
            // Removing from an empty grid does nothing; otherwise the last row is dropped.
            if (sheet.RowCount == 0)
                return;
            sheet.RowCount--;
        }

        /// <summary>
        /// Get TLV total length
        /// </summary>
        /// <returns>total length</returns>
        private int GetTlvTotalLength()
        {
            // Each row counts 2 bytes plus its Length cell, and a null length counts as 0. For
            // example, a NOP row plus a Router Alert row gives 2 + 4 = 6. With at least 2 bytes
            // per row, 20 rows already reach 40.
            int total = 0;
            for (int index = 0; index < fpSpread_tlvs_Sheet1.RowCount; ++index)
            {
                total += 2 + Convert.ToInt32(fpSpread_tlvs_Sheet1.Cells[index,
                    (int)ColIndex.Length].Value);
            }

            return total;
        }

        /// <summary>
        /// Only the grid changes here; the header is updated on the next GetConfig.
        /// </summary>
        private void button_tlvs_append_Click(object sender, EventArgs e)
        {
            AppendTlvs(fpSpread_tlvs_Sheet1);
        }

        private void button_tlvs_remove_Click(object sender, EventArgs e)
        {
            RemoveTlvs(fpSpread_tlvs_Sheet1);
        }
    }
}
