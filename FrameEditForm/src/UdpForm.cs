/*
 * Edits one UDP header in a frame through a form. SetConfig loads a header into the controls and
 * keeps the header collection and the header in the base fields heads_ and head_. GetConfig writes
 * the controls back into a header. Picking a payload type presets both ports in ChangeUI, writes
 * the form back through GetConfig and raises PostEvent. The payload handler is detached while the
 * combo is bound or loaded, so only user choices trigger this chain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FrameEditForm
{
    public partial class UdpForm : ProtocolPageFormBase
    {
        public UdpForm()
        {
            // The combos are bound to dictionaries only after the designer has built the controls.
            InitializeComponent();

            InitChecksumCombox();
            InitPayloadTypeCombox();
        }

        /// <summary>
        /// Binds the checksum combo so SelectedValue is the Int32 key (0 to 2) and the text is the
        /// dictionary value.
        /// </summary>
        void InitChecksumCombox()
        {
            Dictionary<Int32, string> dic = new Dictionary<Int32, string>();
            dic.Add(0, "Null");
            dic.Add(1, "Correct");
            dic.Add(2, "Incorrect");

            BindingSource bsoure = new BindingSource();
            bsoure.DataSource = dic;
            comboBox_udp_checksum.DataSource = bsoure;
            comboBox_udp_checksum.ValueMember = "Key";
            comboBox_udp_checksum.DisplayMember = "Value";
        }

        /// <summary>
        /// Binds payload types with byte keys, which GetConfig and ChangeUI read back through
        /// Convert.ToByte.
        /// </summary>
        void InitPayloadTypeCombox()
        {
            // Binding changes the selection, so the handler is detached until binding ends;
            // otherwise ChangeUI and GetConfig would run before SetConfig supplies a header.
            comboBox_payload.SelectedIndexChanged -= new System.EventHandler(this.comboBox_payload_SelectedIndexChanged);
            Dictionary<byte, string> dic = new Dictionary<byte, string>();
            dic.Add(0, "None");
            dic.Add(1, "DHCP");
            dic.Add(2, "DHCPv6");
            dic.Add(3, "RIP");
            dic.Add(4, "L2TPv3");
            dic.Add(5, "LISP");

            BindingSource bsoure = new BindingSource();
            bsoure.DataSource = dic;
            comboBox_payload.DataSource = bsoure;
            comboBox_payload.ValueMember = "Key";
            comboBox_payload.DisplayMember = "Value";
            comboBox_payload.SelectedIndexChanged += new System.EventHandler(this.comboBox_payload_SelectedIndexChanged);
        }

        public override void SetConfig(config.headers.ProtocolHeads heads, config.headers.protocol_head_base head)
        {
            // A null heads leaves heads_ and head_ unchanged; a head that is not Udp is still
            // stored, but no control is filled.
            if (heads == null) return;
            heads_ = heads;
            head_ = head;
            config.headers.Udp udp = head_ as config.headers.Udp;
            if (udp == null) return;
            // Without this, setting the payload combo would run ChangeUI and replace the loaded
            // ports with preset ones.
            comboBox_payload.SelectedIndexChanged -= new System.EventHandler(this.comboBox_payload_SelectedIndexChanged);

            CommonUse.ControlHelper.SetValue(numericUpDown_l4_udp_sp, udp.sp_);
            CommonUse.ControlHelper.SetValue(numericUpDown_l4_udp_dp, udp.dp_);
            CommonUse.ControlHelper.SetValue(numericUpDown_udp_len, udp.hdr_len_); 
            comboBox_udp_checksum.SelectedValue = udp.err_udpcs_;
            comboBox_payload.SelectedValue = udp.payload_type;
            comboBox_payload.SelectedIndexChanged += new System.EventHandler(this.comboBox_payload_SelectedIndexChanged);
        }

        public override void GetConfig(ref config.headers.ProtocolHeads heads, ref config.headers.protocol_head_base head)
        {
            if (heads == null) return;
            if (head == null) return;
            config.headers.Udp udp = head as config.headers.Udp;
            if (udp == null) return;

            // The payload type is applied through the Udp object with the whole header collection,
            // before the port fields are written.
            udp.SetPayloadType(Convert.ToByte(comboBox_payload.SelectedValue), heads);

            udp.sp_ = Convert.ToUInt16(numericUpDown_l4_udp_sp.Value);
            udp.dp_ = Convert.ToUInt16(numericUpDown_l4_udp_dp.Value);
            udp.hdr_len_ = Convert.ToInt32(numericUpDown_udp_len.Value);
            udp.err_udpcs_ = Convert.ToInt32(comboBox_udp_checksum.SelectedValue);
        }

        /// <summary>
        /// Presets ports by payload key: 0 gives 9 and 80, and DHCP (1) gives source 68 and
        /// destination 67. Keys 1 to 5 change the ports only when heads_.CanAppend() is true.
        /// </summary>
        void ChangeUI(object sender, EventArgs e)
        {
            switch (Convert.ToByte(comboBox_payload.SelectedValue))
            {
                case 0:
                    numericUpDown_l4_udp_sp.Value = new decimal(9);
                    numericUpDown_l4_udp_dp.Value = new decimal(80);
                    break;
                case 1:
                    if (!heads_.CanAppend()) return;
                    numericUpDown_l4_udp_sp.Value = new decimal(68);
                    numericUpDown_l4_udp_dp.Value = new decimal(67);
                    break;
                case 2:
                    if (!heads_.CanAppend()) return;
                    numericUpDown_l4_udp_sp.Value = new decimal(546);
                    numericUpDown_l4_udp_dp.Value = new decimal(547);
                    break;
                case 3:
                    if (!heads_.CanAppend()) return;
                    numericUpDown_l4_udp_sp.Value = new decimal(520);
                    numericUpDown_l4_udp_dp.Value = new decimal(520);
                    break;
                case 4:
                    if (!heads_.CanAppend()) return;
                    numericUpDown_l4_udp_sp.Value = new decimal(1701);
                    numericUpDown_l4_udp_dp.Value = new decimal(1701);
                    break;
                case 5:
                    if (!heads_.CanAppend()) return;
                    numericUpDown_l4_udp_sp.Value = new decimal(4341);
                    numericUpDown_l4_udp_dp.Value = new decimal(4341);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs only on user selection; the new ports are written into head_ before PostEvent
        /// notifies listeners.
        /// </summary>
        private void comboBox_payload_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeUI(null, null);
            GetConfig(ref heads_, ref head_);
            PostEvent(null);
        }
    }
}
