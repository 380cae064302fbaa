/*
 * Moves a TCP header's fields between a config object and this form's controls. SetConfig fills
 * the port, sequence, acknowledgement, header-length, window and urgent-pointer boxes, six flag
 * check boxes and a checksum-mode combo box from a Tcp head. GetConfig writes the controls back
 * into a Tcp head. ChangeUI ties the urgent-pointer box's Enabled state to the urgent flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUse;

namespace FrameEditForm
{
	public partial class TcpForm : ProtocolPageFormBase
	{
		public TcpForm()
		{
			InitializeComponent();

            // This must run after InitializeComponent, which creates the combo box it binds.
            InitChecksumCombox();
		}

        private void InitChecksumCombox()
        {
            // The keys 0, 1 and 2 are the values stored in err_tcpcs_, and the strings are what
            // the user sees.
            Dictionary<int, string> dataSource = new Dictionary<int, string>();

            dataSource.Add(0, "Null");
            dataSource.Add(1, "Correct");
            dataSource.Add(2, "Incorrect");

            BindingSource bs = new BindingSource();
            bs.DataSource = dataSource;

            this.comboBox_tcp_checksum.DataSource = bs;
            this.comboBox_tcp_checksum.ValueMember = "Key";
            this.comboBox_tcp_checksum.DisplayMember = "Value";
        }

		/// <summary>
		/// If heads is null, nothing is stored. If head is not a Tcp, the references are kept but
		/// the controls are left unchanged.
		/// </summary>
		public override void SetConfig(config.headers.ProtocolHeads heads, config.headers.protocol_head_base head)
		{
			if (heads == null)
			{
				return;
			}

			heads_ = heads;
			head_ = head;

			config.headers.Tcp tcp = head_ as config.headers.Tcp;
			if (tcp == null)
			{
				return;
			}

            // The handler is detached so that setting the urgent check box below does not call
            // ChangeUI partway through.
            this.checkBox_tcp_urgent.CheckedChanged -= new EventHandler(this.ChangeUI);
			/*
			 * set ui
			 */
			ControlHelper.SetValue(this.numericUpDown_tcp_sp, tcp.sp_);
			ControlHelper.SetValue(this.numericUpDown_tcp_dp, tcp.dp_);
			ControlHelper.SetValue(this.numericUpDown_tcp_seq_number, tcp.seq_);
			ControlHelper.SetValue(this.numericUpDown_tcp_ack_number, tcp.ack_);
			ControlHelper.SetValue(this.numericUpDown_tcp_header_len, tcp.hdr_len_);
			ControlHelper.SetValue(this.numericUpDown_tcp_window, tcp.win_);
			ControlHelper.SetValue(this.numericUpDown_tcp_urgent_pointer, tcp.urg_);

			// flags_ indices do not follow the on-screen row order: index 1 is reset, but the
			// reset box sits in row 3.
			this.checkBox_tcp_urgent.Checked = tcp.flags_[0];
			this.checkBox_tcp_reset_conn.Checked = tcp.flags_[1];
			this.checkBox_tcp_ack.Checked = tcp.flags_[2];
			this.checkBox_tcp_syn_seq.Checked = tcp.flags_[3];
			this.checkBox_tcp_push.Checked = tcp.flags_[4];
			this.checkBox_tcp_no_more_data.Checked = tcp.flags_[5];

            // This only selects an item when err_tcpcs_ is an int key equal to 0, 1 or 2.
            this.comboBox_tcp_checksum.SelectedValue = tcp.err_tcpcs_;

            this.checkBox_tcp_urgent.CheckedChanged += new EventHandler(this.ChangeUI);
            // This call runs once after loading, so the urgent-pointer box matches the loaded
            // flag.
            ChangeUI(null, null);
		}

		public override void GetConfig(ref config.headers.ProtocolHeads heads, ref config.headers.protocol_head_base head)
		{
			if (heads == null)
			{
				return;
			}

			if (head == null)
			{
				return;
			}

			config.headers.Tcp tcp = head as config.headers.Tcp;
			if (tcp == null)
			{
				return;
			}

			// The control maximums keep each conversion in range. The sequence and acknowledgement
			// maximum is 4294967295, which is uint.MaxValue.
			tcp.sp_ = System.Convert.ToUInt16(this.numericUpDown_tcp_sp.Value);
			tcp.dp_ = System.Convert.ToUInt16(this.numericUpDown_tcp_dp.Value);
			tcp.seq_ = System.Convert.ToUInt32(this.numericUpDown_tcp_seq_number.Value);
			tcp.ack_ = System.Convert.ToUInt32(this.numericUpDown_tcp_ack_number.Value);
			tcp.hdr_len_ = System.Convert.ToInt32(this.numericUpDown_tcp_header_len.Value);
			tcp.win_ = System.Convert.ToUInt16(this.numericUpDown_tcp_window.Value);
			// The value is written even while the box is disabled.
			tcp.urg_ = System.Convert.ToUInt16(this.numericUpDown_tcp_urgent_pointer.Value);
			tcp.flags_[0] = this.checkBox_tcp_urgent.Checked;
			tcp.flags_[1] = this.checkBox_tcp_reset_conn.Checked;
			tcp.flags_[2] = this.checkBox_tcp_ack.Checked;
			tcp.flags_[3] = this.checkBox_tcp_syn_seq.Checked;
			tcp.flags_[4] = this.checkBox_tcp_push.Checked;
			tcp.flags_[5] = this.checkBox_tcp_no_more_data.Checked;

            // If nothing is selected, SelectedValue is null, and Convert.ToInt32(null) gives 0.
            tcp.err_tcpcs_ = System.Convert.ToInt32(this.comboBox_tcp_checksum.SelectedValue);
		}

        private void ChangeUI(object sender, EventArgs e)
        {
            this.numericUpDown_tcp_urgent_pointer.Enabled = this.checkBox_tcp_urgent.Checked;
        }
	}
}
