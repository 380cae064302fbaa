/*
 * Edits one ISIS protocol header in two groups of controls. SetConfig copies the fields of a
 * config.headers.Isis into the controls, and GetConfig writes the control values back into the
 * header object kept from SetConfig. ChangeUI shows only the PDU-specific rows that apply to the
 * selected PDU type. The constructor binds both combo boxes before any SetConfig call, so
 * SelectedValue can match a bound byte key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using CommonUse;
using CommonUse.Controls;
using CommonUse.Forms;

namespace FrameEditForm
{
    public partial class IsisForm : ProtocolPageFormBase
    {
        #region Members

        /// <summary>
        /// Members follow the same order as the row panels that flowLayoutPanel1 stacks top-down,
        /// from circuit type to end LSP-ID.
        /// </summary>
        private enum PDURowIndex
        {
            Circuit_Type,
            Sender_System_ID,
            Holding_Timer,
            Priority,
            System_ID,
            Local_Circuit_ID,
            Remaining_Lifetime,
            LSP_ID,
            Sequence_Number,
            Type_Block,
            Source_ID,
            Start_LSP_ID,
            End_LSP_ID,
        }

        #endregion

        #region Construct

        /// <summary>
        /// Constructor
        /// </summary>
        public IsisForm()
        {
            // Must run first, because every later step reads or binds controls that are created
            // here.
            InitializeComponent();

            // Binding the PDU type list also attaches the handler that calls ChangeUI when the
            // selection changes.
            InitPduTypeCombox();
            InitCircuitTypeCombox();
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Setting config
        /// </summary>
        public override void SetConfig( config.headers.ProtocolHeads heads, config.headers.protocol_head_base head )
        {
            // A null heads returns before anything is stored, so heads_ and head_ keep their
            // earlier values.
            if ( heads == null )
            {
                return;
            }

            heads_ = heads;
            head_ = head;

            // Cast to original type
            config.headers.Isis head_this = head_ as config.headers.Isis;

            // A head that is not an Isis is still stored, but no control is updated.
            if ( head_this == null )
            {
                return;
            }

            ControlHelper.SetValue( numericUpDown_version_protocol_id, head_this.version_protocol_id );
            ControlHelper.SetValue( numericUpDown_sys_id_len, head_this.system_id_length );
            // Selecting a new key raises SelectedIndexChanged and so calls ChangeUI through the
            // handler attached in InitPduTypeCombox.
            comboBox_pdu_type.SelectedValue = head_this.pdu_type;
            ControlHelper.SetValue( numericUpDown_version2, head_this.version2 );
            ControlHelper.SetValue( numericUpDown_max_area_address, head_this.max_area_address );

            comboBox_circuit_type.SelectedValue = head_this.circuit_type;
            // The header's array is handed to the control as it is. GetConfig clones values back
            // on the way out.
            hexTextBox_sender_sys_id.Value = head_this.system_id_of_sender;
            ControlHelper.SetValue( numericUpDown_holding_timer, head_this.holding_timer );
            ControlHelper.SetValue( numericUpDown_priority, head_this.priority );
            hexTextBox_sys_id_of_designated_is.Value = head_this.system_id_of_designated_is;
            ControlHelper.SetValue( numericUpDown_local_circuit_id, head_this.local_circuit_id );
            ControlHelper.SetValue( numericUpDown_remaining_lifetime, head_this.remaining_lifetime );
            hexTextBox_lsp_id.Value = head_this.lsp_id;
            hexTextBox_sequence_number.Value = head_this.sequence_number;
            // type_block is a single byte, so it is wrapped in a one-element array to fit the box,
            // whose Length is 1.
            hexTextBox_type_block.Value = new byte[] { head_this.type_block };
            hexTextBox_source_id.Value = head_this.source_id;
            hexTextBox_start_lsp_id.Value = head_this.start_lsp_id;
            hexTextBox_end_lsp_id.Value = head_this.end_lsp_id;

            // Runs even when the selection did not change, for example when the same PDU type is
            // set again, so row visibility always matches the loaded header.
            ChangeUI();
        }

        /// <summary>
        /// Getting config
        /// </summary>
        public override void GetConfig( ref config.headers.ProtocolHeads heads, ref config.headers.protocol_head_base head )
        {

            if ( heads == null )
            {
                return;
            }

            // Check Null
            if ( head == null )
            {
                return;
            }

            // Cast to original type
            config.headers.Isis head_this = head_ as config.headers.Isis;

            // Writes go to head_ from the last SetConfig; the head argument is only checked for
            // null.
            if ( head_this == null )
            {
                return;
            }

            // Setting
            head_this.version_protocol_id = Convert.ToByte( numericUpDown_version_protocol_id.Value );
            head_this.system_id_length = Convert.ToByte( numericUpDown_sys_id_len.Value );
            // With no item selected, SelectedValue is null and Convert.ToByte returns 0.
            head_this.pdu_type = Convert.ToByte( comboBox_pdu_type.SelectedValue );
            head_this.version2 = Convert.ToByte( numericUpDown_version2.Value );
            head_this.max_area_address = Convert.ToByte( numericUpDown_max_area_address.Value );

            head_this.circuit_type = Convert.ToByte( comboBox_circuit_type.SelectedValue );
            // Each array is cloned so that later edits in the control do not change the stored
            // header.
            head_this.system_id_of_sender = ( byte[] )hexTextBox_sender_sys_id.Value.Clone();
            // The control's Maximum of 65535 keeps the value within UInt16 range.
            head_this.holding_timer = Convert.ToUInt16( numericUpDown_holding_timer.Value );
            head_this.priority = Convert.ToByte( numericUpDown_priority.Value );
            head_this.system_id_of_designated_is = ( byte[] )hexTextBox_sys_id_of_designated_is.Value.Clone();
            head_this.local_circuit_id = Convert.ToByte( numericUpDown_local_circuit_id.Value );
            head_this.remaining_lifetime = Convert.ToUInt16( numericUpDown_remaining_lifetime.Value );
            head_this.lsp_id = ( byte[] )hexTextBox_lsp_id.Value.Clone();
            head_this.sequence_number = ( byte[] )hexTextBox_sequence_number.Value.Clone();
            // Reads the only byte of the one-byte type block box, reversing the wrapping done in
            // SetConfig.
            head_this.type_block = Convert.ToByte( hexTextBox_type_block.Value[ 0 ] );
            head_this.source_id = ( byte[] )hexTextBox_source_id.Value.Clone();
            head_this.start_lsp_id = ( byte[] )hexTextBox_start_lsp_id.Value.Clone();
            head_this.end_lsp_id = ( byte[] )hexTextBox_end_lsp_id.Value.Clone();
            
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Initializing PDUType Combox Values.
        /// </summary>
        private void InitPduTypeCombox()
        {
            // Disable auto update.
            comboBox_pdu_type.SelectedIndexChanged -= new EventHandler( comboBox_pdu_type_SelectedIndexChanged );

            // Keys are the PDU type codes that ChangeUI tests. Only these nine codes can be
            // chosen; for example, 19 is absent.
            var items = new Dictionary<byte, string>()
            {
                {15, "15 - L1 HELLO"},
                {16, "16 - L2 HELLO"},
                {17, "17 - P2P HELLO"},
                {18, "18 - L1 LSP"},
                {20, "20 - L2 LSP"},
                {24, "24 - L1 CSNP"},
                {25, "25 - L2 CSNP"},
                {26, "26 - L1 PSNP"},
                {27, "27 - L2 PSNP"},
            };

            // The BindingSource lists the dictionary's KeyValuePair items. ValueMember "Key" makes
            // SelectedValue the byte code, and DisplayMember "Value" shows the label.
            var s = new BindingSource();
            s.DataSource = items;
            comboBox_pdu_type.DataSource = s;
            comboBox_pdu_type.ValueMember = "Key";
            comboBox_pdu_type.DisplayMember = "Value";

            // Enable auto update.
            comboBox_pdu_type.SelectedIndexChanged += new EventHandler( comboBox_pdu_type_SelectedIndexChanged );
        }

        /// <summary>
        /// Initializing CircuitType Combox Values.
        /// </summary>
        private void InitCircuitTypeCombox()
        {
            // Circuit type has no change handler, because it does not affect which rows are shown.
            var items = new Dictionary<byte, string>() 
            {
                { 0, "0 - Reserved" },
                { 1, "1 - Level 1 Only" },
                { 2, "2 - Level 2 Only" },
                { 3, "3 - Level 1 and 2" },
            };

            var s = new BindingSource();
            s.DataSource = items;
            comboBox_circuit_type.DataSource = s;
            comboBox_circuit_type.ValueMember = "Key";
            comboBox_circuit_type.DisplayMember = "Value";
            
        }

        /// <summary>
        /// Changing UI View By PDU Type.
        /// </summary>
        private void ChangeUI()
        {
            // For example, type 17 shows circuit type, sender ID, holding timer and local circuit
            // ID, and hides priority and designated IS. Hidden rows drop out of the top-down flow
            // panel, and the auto-sized group box shrinks to fit. A null selection gives 0, which
            // hides every row.
            var pdu_type = Convert.ToByte( comboBox_pdu_type.SelectedValue );

            tableLayoutPanel_circuit_type.Visible = pdu_type == 15 || pdu_type == 16 || pdu_type == 17;
            tableLayoutPanel_sender_system_id.Visible = pdu_type == 15 || pdu_type == 16 || pdu_type == 17;
            tableLayoutPanel_holding_timer.Visible = pdu_type == 15 || pdu_type == 16 || pdu_type == 17;
            tableLayoutPanel_priority.Visible = pdu_type == 15 || pdu_type == 16;
            tableLayoutPanel_system_id_of_is.Visible = pdu_type == 15 || pdu_type == 16;
            tableLayoutPanel_local_circuit_id.Visible = pdu_type == 17;
            tableLayoutPanel_remaining_lifetime.Visible = pdu_type == 18 || pdu_type == 20;
            tableLayoutPanel_lsp_id.Visible = pdu_type == 18 || pdu_type == 20;
            tableLayoutPanel_sequence_number.Visible = pdu_type == 18 || pdu_type == 20;
            tableLayoutPanel_type_block.Visible = pdu_type == 18 || pdu_type == 20;
            // Source ID shows for all four SNP types (24 to 27). The start and end LSP-ID rows
            // show only for 24 and 25.
            tableLayoutPanel_source_id.Visible = pdu_type == 24 || pdu_type == 25 || pdu_type == 26 || pdu_type == 27;
            tableLayoutPanel_start_lsp_id.Visible = pdu_type == 24 || pdu_type == 25;
            tableLayoutPanel_end_lsp_id.Visible = pdu_type == 24 || pdu_type == 25;
        }

        #endregion

        /// <summary>
        /// Attached only at the end of InitPduTypeCombox, after the list is bound.
        /// </summary>
        private void comboBox_pdu_type_SelectedIndexChanged( object sender, EventArgs e )
        {
            ChangeUI();
        }
    }
}
