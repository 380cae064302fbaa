/*
 * Edits an Rsvp header through the form's controls and the object grid. SetConfig copies the
 * header's fields into the controls and its first 20 objects into grid rows. The append and remove
 * buttons change the row count, capped at the same 20. The grid change handlers keep each row's
 * Length in step with its hex Value and lock Value when the class number is 0. GetConfig then
 * resizes the header's object list to the row count before copying each row back, so grid row i
 * always maps to h.tlvs[i].
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CommonUse;
using CommonUse.Controls;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using config.headers;

namespace FrameEditForm
{
    public partial class RsvpForm : ProtocolPageFormBase
    {
        // column index for grid 
        enum ColIndex
            {
                /// <summary>
                /// These indices must match the column order the grid defines: Length, Class Num,
                /// C-Type, Value (Hex).
                /// </summary>
                Length = 0,
                ClassNum = 1,
                CType = 2,
                Value = 3
            };

        /// <summary>
        /// InitializeComponent has to run first, because both init methods use controls it creates.
        /// InitGridTypeCombox also reads the ClassNum column's cell type, which is assigned there.
        /// </summary>
        public RsvpForm()
        {
            InitializeComponent();

            // The combo must be bound before SetConfig sets SelectedValue, since the selection is
            // found by the bound byte key.
            InitMsgTypeCombox();
            InitGridTypeCombox();
        }

        /// <summary>
        /// A null heads returns before anything is stored. heads_ and head_ are saved before the
        /// Rsvp cast is checked, so a non-Rsvp head is still kept even though no controls are
        /// filled.
        /// </summary>
        public override void SetConfig(ProtocolHeads heads, protocol_head_base head)
        {
            if (heads == null)
	            return;

            // save head instance
            heads_ = heads;
            head_ = head;

            Rsvp h = head_ as Rsvp;
            if (h == null)
	            return;

            // set values by head
            ControlHelper.SetValue(numericUpDown_version, h.version);
            // The flags box holds a single byte (its Length is 1), so the field is wrapped in a
            // one-element array.
            hexTextBox_flags.Value = new byte[]{h.flags};
            comboBox_message_type.SelectedValue = h.message_type;
            ControlHelper.SetValue(numericUpDown_send_tll, h.send_tll);
           
            // The row count is capped at 20, the same limit as the append button. For example, 25
            // objects give 20 rows, and GetConfig will later see 5 more objects than rows and call
            // RemoveTlv with 5.
            if (h.tlvs.Count() > 20)
	            cFpSpread_tlvs_Sheet1.RowCount = 20;
            else
	            cFpSpread_tlvs_Sheet1.RowCount = h.tlvs.Count;

            // i and j advance together, so row i shows object j. Length comes straight from the
            // object, and Value holds the string getValueString returns.
            for (int i = 0, j = 0; j < h.tlvs.Count && j < 20; ++i, ++j)
            {
                cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.Length].Value = h.tlvs[j].length;
                cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.ClassNum].Value = h.tlvs[j].class_num;
                cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.CType].Value = h.tlvs[j].c_type;
                cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.Value].Value = h.tlvs[j].getValueString();
            }
        }

        /// <summary>
        /// Leaves head unchanged unless heads and head are non-null and head is an Rsvp. It writes
        /// the scalar fields, then matches the object count to the row count, then copies each row.
        /// </summary>
        public override void GetConfig(ref ProtocolHeads heads, ref protocol_head_base head)
        {
            if (heads == null)
                return;

            if (head == null)
                return;

            Rsvp h = head as Rsvp;
            if (h == null)
                return;

            // retrieve values from controls
            h.version = Convert.ToByte(numericUpDown_version.Value);
            // Only the first byte is read; the Leave handler has already clamped it to at most 15.
            h.flags = hexTextBox_flags.Value[0];
            // SelectedValue is the byte Key of the chosen entry. Convert.ToByte turns a null
            // selection into 0.
            h.message_type = Convert.ToByte(comboBox_message_type.SelectedValue);
            h.send_tll = Convert.ToByte(numericUpDown_send_tll.Value);

            // The loop below indexes h.tlvs[i] for every row, so this step relies on the list
            // length equalling RowCount afterwards. For example, 3 objects and 5 rows call
            // AppendTlv(2), while 5 objects and 3 rows call RemoveTlv(2).
            if (h.tlvs.Count > cFpSpread_tlvs_Sheet1.RowCount )
                // had removed row
                h.RemoveTlv(h.tlvs.Count - cFpSpread_tlvs_Sheet1.RowCount);
            else if ( h.tlvs.Count < cFpSpread_tlvs_Sheet1.RowCount )
                // added row
                h.AppendTlv(cFpSpread_tlvs_Sheet1.RowCount - h.tlvs.Count);

            for (int i = 0; i < cFpSpread_tlvs_Sheet1.RowCount; ++i )
	        {
                // The Length column is not copied back; only class number, C-Type and Value are
                // written. The class cell holds the key string (for example "3"), which
                // Convert.ToByte parses.
                h.tlvs[i].class_num = Convert.ToByte(cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.ClassNum].Value);
                h.tlvs[i].c_type = Convert.ToByte(cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.CType].Value);
                // A null Value, which the change handler sets for class number 0, is stored as an
                // empty string.
                if (cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.Value].Value == null)
                    h.tlvs[i].setValueString(string.Empty);
                else
                    h.tlvs[i].setValueString(cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.Value].Value.ToString());
	        }
        }

        /// <summary>
        /// Binds a byte-to-label dictionary to the message type combo. With ValueMember "Key",
        /// SelectedValue is the byte code that SetConfig and GetConfig use. Dictionary.Add throws
        /// on a duplicate key, so every code must appear only once.
        /// </summary>
        private void InitMsgTypeCombox()
        {
            Dictionary<byte, string> messageTypeData = new Dictionary<byte, string>();

            messageTypeData.Add(1, "1 - Path");
            messageTypeData.Add(2, "2 - Resv");
            messageTypeData.Add(3, "3 - PathErr");
            messageTypeData.Add(4, "4 - ResvErr");
            messageTypeData.Add(5, "5 - PathTear");
            messageTypeData.Add(6, "6 - ResvTear");
            messageTypeData.Add(7, "7 - ResvConf");
            messageTypeData.Add(8, "8 - DREQ");
            messageTypeData.Add(9, "9 - DREP");
            messageTypeData.Add(10, "10 - ResvTearConfirm");
            messageTypeData.Add(11, "11 - Unassigned");
            messageTypeData.Add(12, "12 - Bundle");
            messageTypeData.Add(13, "13 - ACK");
            messageTypeData.Add(14, "14 - Reserved");
            messageTypeData.Add(15, "15 - Srefresh");
            messageTypeData.Add(20, "20 - Hello");
            messageTypeData.Add(21, "21 - Notify Message");
            messageTypeData.Add(25, "25 - Integrity Challenge");
            messageTypeData.Add(26, "26 - Integrity Response");
            messageTypeData.Add(66, "66 - DSBM_willing");
            messageTypeData.Add(67, "67 - I_AM_DSBM");

            // The BindingSource wraps the dictionary so the combo can list its KeyValuePair
            // entries and read the Key and Value members.
            BindingSource messageTypeDataSource = new BindingSource();
            messageTypeDataSource.DataSource = messageTypeData;

            comboBox_message_type.DataSource = messageTypeDataSource;
            comboBox_message_type.ValueMember = "Key";
            comboBox_message_type.DisplayMember = "Value";
        }

        

        /// <summary>
        /// Sets up the Class Num column's drop-down. The keys are decimal strings of the class
        /// number, such as "3", and the labels are the display text. Items and ItemData come from
        /// Values and Keys of the same dictionary, which enumerate in matching order, so label k
        /// pairs with key k.
        /// </summary>
        private void InitGridTypeCombox()
        {
            Dictionary<string, string> typeDataMap = new Dictionary<string, string>();

            typeDataMap.Add(((byte)0).ToString(), "0 - NULL");
            typeDataMap.Add(((byte)1).ToString(), "1 - ESSION");
            typeDataMap.Add(((byte)3).ToString(), "3 - RSVP_HOP");
            typeDataMap.Add(((byte)4).ToString(), "4 - INTEGRITY");
            typeDataMap.Add(((byte)5).ToString(), "5 - TIME_VALUES");
            typeDataMap.Add(((byte)6).ToString(), "6 - ERROR_SPEC");
            typeDataMap.Add(((byte)7).ToString(), "7 - SCOPE");
            typeDataMap.Add(((byte)8).ToString(), "8 - STYLE");
            typeDataMap.Add(((byte)9).ToString(), "9 - FLOWSPEC");
            typeDataMap.Add(((byte)10).ToString(), "10 - FILTER_SPEC");
            typeDataMap.Add(((byte)11).ToString(), "11 - SENDER_TEMPLATE");
            typeDataMap.Add(((byte)12).ToString(), "12 - SENDER_TSPEC");
            typeDataMap.Add(((byte)13).ToString(), "13 - ADSPEC");
            typeDataMap.Add(((byte)14).ToString(), "14 - POLICY_DATA");
            typeDataMap.Add(((byte)15).ToString(), "15 - RESV_CONFIRM");
            typeDataMap.Add(((byte)16).ToString(), "16 - RSVP_LABEL");
            typeDataMap.Add(((byte)17).ToString(), "17 - HOP-COUNT");
            typeDataMap.Add(((byte)18).ToString(), "18 - STRICT-SOURCE-ROUTE");
            typeDataMap.Add(((byte)19).ToString(), "19 - LABEL_REQUEST");
            typeDataMap.Add(((byte)20).ToString(), "20 - EXPLICIT_ROUTE");
            typeDataMap.Add(((byte)21).ToString(), "21 - ROUTE_RECORD");
            typeDataMap.Add(((byte)22).ToString(), "22 - HELLO");
            typeDataMap.Add(((byte)23).ToString(), "23 - MESSAGE-ID");
            typeDataMap.Add(((byte)24).ToString(), "24 - MESSAGE-ID ACK / NACK");
            typeDataMap.Add(((byte)25).ToString(), "25 - MESSAGE-ID LIST");
            typeDataMap.Add(((byte)30).ToString(), "30 - DIAGNOSTIC");
            typeDataMap.Add(((byte)31).ToString(), "31 - ROUTE");
            typeDataMap.Add(((byte)32).ToString(), "32 - DIAG-RESPONSE");
            typeDataMap.Add(((byte)33).ToString(), "33 - DIAG-SELECT");
            typeDataMap.Add(((byte)34).ToString(), "34 - RECOVERY-LABEL");
            typeDataMap.Add(((byte)35).ToString(), "35 - UPSTREAM-LABEL");
            typeDataMap.Add(((byte)36).ToString(), "36 - LABEL-SET");
            typeDataMap.Add(((byte)37).ToString(), "37 - PROTECTION");
            typeDataMap.Add(((byte)42).ToString(), "42 - DSBM-IP-ADDRESS");
            typeDataMap.Add(((byte)43).ToString(), "43 - SBM-PRIORITY");
            typeDataMap.Add(((byte)44).ToString(), "44 - DSBM-TIMER-INTERVALS");
            typeDataMap.Add(((byte)45).ToString(), "45 - SBM-INFO");
            typeDataMap.Add(((byte)63).ToString(), "63 - DETOUR");
            typeDataMap.Add(((byte)64).ToString(), "64 - CHALLENGE");
            typeDataMap.Add(((byte)65).ToString(), "65 - DIFFSERV object");
            typeDataMap.Add(((byte)66).ToString(), "66 - CLASSTYPE object");
            typeDataMap.Add(((byte)67).ToString(), "67 - LSP-REQUIRED-ATTRIBUTES");
            typeDataMap.Add(((byte)124).ToString(), "124 - VENDOR PRIVATE");
            typeDataMap.Add(((byte)125).ToString(), "125 - VENDOR PRIVATE");
            typeDataMap.Add(((byte)126).ToString(), "126 - VENDOR PRIVATE");
            typeDataMap.Add(((byte)127).ToString(), "127 - VENDOR PRIVATE");
            typeDataMap.Add(((byte)128).ToString(), "128 - NODE-CHAR");
            typeDataMap.Add(((byte)129).ToString(), "129 - SUGGESTED-LABEL");
            typeDataMap.Add(((byte)130).ToString(), "130 - ACCEPTABLE-LABEL");
            typeDataMap.Add(((byte)131).ToString(), "131 - RESTART-CAPABILITY");
            typeDataMap.Add(((byte)188).ToString(), "188 - VENDOR PRIVATE");
            typeDataMap.Add(((byte)189).ToString(), "189 - VENDOR PRIVATE");
            typeDataMap.Add(((byte)190).ToString(), "190 - VENDOR PRIVATE");
            typeDataMap.Add(((byte)191).ToString(), "191 - VENDOR PRIVATE");
            typeDataMap.Add(((byte)192).ToString(), "192 - SESSION-ASSOC");
            typeDataMap.Add(((byte)193).ToString(), "193 - LSP-TUNNEL INTERFACE-ID");
            typeDataMap.Add(((byte)195).ToString(), "195 - NOTIFY-REQUEST");
            typeDataMap.Add(((byte)196).ToString(), "196 - ADMIN-STATUS");
            typeDataMap.Add(((byte)197).ToString(), "197 - LSP ATTRIBUTES");
            typeDataMap.Add(((byte)198).ToString(), "198 - ALARM-SPEC");
            typeDataMap.Add(((byte)199).ToString(), "199 - ASSOCIATION");
            typeDataMap.Add(((byte)204).ToString(), "204 - Juniper properties");
            typeDataMap.Add(((byte)205).ToString(), "205 - FAST-REROUTE");
            typeDataMap.Add(((byte)207).ToString(), "207 - SESSION ATTRIBUTE");
            typeDataMap.Add(((byte)225).ToString(), "225 - DCLASS");
            typeDataMap.Add(((byte)226).ToString(), "226 - PACKETCABLE-EXTENSIONS");
            typeDataMap.Add(((byte)227).ToString(), "227 - ATM-SERVICECLASS");
            typeDataMap.Add(((byte)228).ToString(), "228 - CALL-OPS");
            typeDataMap.Add(((byte)229).ToString(), "229 - GENERALIZED-UNI");
            typeDataMap.Add(((byte)230).ToString(), "230 - CALL-ID");
            typeDataMap.Add(((byte)231).ToString(), "231 - 3GPP2");
            typeDataMap.Add(((byte)232).ToString(), "232 - EXCLUDE ROUTE");
            typeDataMap.Add(((byte)248).ToString(), "248 - Pre-Congestion Notification");
            typeDataMap.Add(((byte)252).ToString(), "252 - VENDOR PRIVATE");
            typeDataMap.Add(((byte)253).ToString(), "253 - VENDOR PRIVATE");
            typeDataMap.Add(((byte)254).ToString(), "254 - VENDOR PRIVATE");
            typeDataMap.Add(((byte)255).ToString(), "255 - VENDOR PRIVATE");

            // get column combox define and initialize it
            ComboBoxCellType TypeCombox = cFpSpread_tlvs_Sheet1.Columns[(int)ColIndex.ClassNum].CellType as ComboBoxCellType;

            // If the column's cell type is not a ComboBoxCellType, the drop-down is left
            // unconfigured and no editor event is hooked.
            if (TypeCombox == null)
                return;

            TypeCombox.ButtonAlign = ButtonAlign.Right;
            // With ItemData as the editor value, a cell stores the key string rather than the
            // label. That is why Convert.ToByte on the cell yields the class number, for example
            // "12" becomes 12.
            TypeCombox.EditorValue = EditorValue.ItemData;
            TypeCombox.Items = typeDataMap.Values.ToArray();
            TypeCombox.Editable = false;
            TypeCombox.DropDownOptions = DropDownOptions.Search;
            TypeCombox.ItemData = typeDataMap.Keys.ToArray();
            // Shows at most 15 entries at once; the list itself is longer, so the rest scroll.
            TypeCombox.MaxDrop = Math.Min(15, typeDataMap.Count);

            // Hooks the editor's value change so a new class number takes effect while the
            // drop-down is still open, not only when the cell commits.
            TypeCombox.EditorValueChanged += new EventHandler(fpSpread1_OnEditorValueChanged);
        }

        /// <summary>
        /// Adds one row at the end unless 20 rows already exist. The row's defaults are Length "0",
        /// class number 1, C-Type 0 and an empty Value.
        /// </summary>
        private void button_tags_append_Click(object sender, EventArgs e)
        {
            int i = cFpSpread_tlvs_Sheet1.RowCount;

            if (i >= 20)
                return;

            cFpSpread_tlvs_Sheet1.Rows.Add(i, 1);

            cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.Length].Value = 0.ToString();
            cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.ClassNum].Value = (byte)1;
            cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.CType].Value = 0;
            cFpSpread_tlvs_Sheet1.Cells[i, (int)ColIndex.Value].Value = "";
        }

        /// <summary>
        /// Shrinking RowCount drops only the last row; GetConfig later removes the matching objects
        /// from the header.
        /// </summary>
        private void button_tags_remove_Click(object sender, EventArgs e)
        {
            if (cFpSpread_tlvs_Sheet1.RowCount == 0)
                return;

            cFpSpread_tlvs_Sheet1.RowCount--;
        }

        /// <summary>
        /// Keeps each row consistent after an edit. A class number of 0 clears Value, sets Length
        /// 0, and locks and greys the Value cell; any other class unlocks it. A Value edit sets
        /// Length to its byte count.
        /// </summary>
        private void cFpSpread_tags_Change(object sender, ChangeEventArgs e)
        {
            switch (e.Column)
            {
                case ((int)ColIndex.ClassNum):
                    // check if select 'Null'
                    byte class_num = Convert.ToByte(cFpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value);
                    // 0 is the key whose label is "0 - NULL".
                    if (class_num == 0 )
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

                    break;
                case ((int)ColIndex.Value):

                    // A null or empty Value means zero bytes.
                    if (cFpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value == null || cFpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value.ToString() == string.Empty)
                        cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Length].Value = 0;
                    else
                    {
                        // un-pair charactor will cause exception later
                        string data = cFpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value.ToString();
                        data = data.ToUpper();
                        // Integer division drops an odd trailing digit so the text parses as whole
                        // bytes. For example, "abc" becomes "ABC" and then "AB", giving a Length
                        // of 1.
                        data = data.Substring(0, (data.Length / 2) * 2);
                        cFpSpread_tlvs_Sheet1.Cells[e.Row, e.Column].Value = data;
                        // Length is a locked column, so it changes only here, in SetConfig and in
                        // the append defaults. The column's regex allows at most 40 hex digits,
                        // which is 20 bytes.
                        cFpSpread_tlvs_Sheet1.Cells[e.Row, (int)ColIndex.Length].Value = data.Length / 2;
                    }
                    break;
            }
        }

        /// <summary>
        /// The editor event carries no cell position, so this handler reads the active row and
        /// column of the first sheet. It bounds-checks them, then builds a ChangeEventArgs and
        /// reuses the grid's change handler.
        /// </summary>
        private void fpSpread1_OnEditorValueChanged(object sender, EventArgs e)
        {
            Debug.WriteLine("fpSpread1_OnEditorValueChanged");

            // get active index of 'cFpSpread_tlvs'
            int active_row = cFpSpread_tlvs.Sheets[0].ActiveRowIndex;
            int active_col = cFpSpread_tlvs.Sheets[0].ActiveColumnIndex;

            // The active indices are -1 when no cell is active, as the sheet starts out, so this
            // check rules out both -1 and indices past the last column or row.
            if (active_col < 0 || active_col > cFpSpread_tlvs_Sheet1.ColumnCount - 1)
                return;

            if (active_row < 0 || active_row > cFpSpread_tlvs_Sheet1.RowCount - 1)
                return;

            // forward event processing to 'cFpSpread_tags_Change'
            cFpSpread_tags_Change(cFpSpread_tlvs, new ChangeEventArgs(cFpSpread_tlvs.GetRootWorkbook(), active_row, active_col));
        }

        /// <summary>
        /// Flags are limited to 0 through 15, and anything larger is reset to 15 when the box loses
        /// focus. For example, entering 1F (31) leaves 0F.
        /// </summary>
        private void hexMaskedTextBox_flags_Leave(object sender, EventArgs e)
        {
            // flags must less then 16
            if (hexTextBox_flags.Value[0] > 15)
                hexTextBox_flags.Value = new byte[] { 15 };
        }
    }
}
