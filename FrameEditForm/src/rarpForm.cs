/*
 * Edits a Rarp header through the controls built in InitializeComponent. SetConfig keeps the heads
 * and header in the base-class fields and copies each header field into its control. GetConfig
 * copies the controls back into that same kept Rarp object, so SetConfig must run first. The four
 * context-menu handlers move MAC and IPv4 byte arrays between the address boxes and the program's
 * clipboard.
 */
using System;
using System.Collections.Generic;
using CommonUse;
using config.headers;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;

namespace FrameEditForm
{
    public partial class RarpForm : ProtocolPageFormBase
    {
        public RarpForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null heads returns early and leaves the previous heads_ and head_ in place; a head
        /// that is not a Rarp is still stored but leaves the controls unchanged.
        /// </summary>
        public override void SetConfig(ProtocolHeads heads, protocol_head_base head)
        {
            if (heads == null) return;

            heads_ = heads;
            head_ = head;

            Rarp rarp = head_ as Rarp;
            if (rarp == null) return;

            // The stored number is used directly as the list index; a value below -1 or past the
            // last item makes the ComboBox throw.
            comboBox_rarp_hardeare_type.SelectedIndex = rarp.hw_;
            hexTextBox_rarp_protocol_type.Value = rarp.pro_;
            CommonUse.ControlHelper.SetValue(numericUpDown_rarp_hw_add_len, rarp.hw_len_);
            CommonUse.ControlHelper.SetValue(numericUpDown_rarp_pro_add_len, rarp.pro_len_);
            comboBox_rarp_operation.SelectedIndex = rarp.opr_;
            macTextBox_rarp_sender_hw_add.MAC = rarp.shw_addr_;
            ipTextBox_rarp_sender_pro_add.IP = rarp.spro_addr_;
            macTextBox_rarp_target_hw_add.MAC = rarp.thw_addr_;
            ipTextBox_rarp_target_pro_add.IP = rarp.tpro_addr_;
        }

        /// <summary>
        /// The ref parameters are only checked for null and never reassigned; the values go into
        /// the head_ kept by SetConfig, not into head.
        /// </summary>
        public override void GetConfig(ref ProtocolHeads heads, ref protocol_head_base head)
        {
            if (heads == null) return;
            if (head == null) return;

            Rarp rarp = head_ as Rarp;
            if (rarp == null) return;

            rarp.hw_ = comboBox_rarp_hardeare_type.SelectedIndex;
            rarp.pro_ = hexTextBox_rarp_protocol_type.Value;
            // Both length boxes are disabled in the designer and range from 0 to 255, so the
            // converted value stays in that range.
            rarp.hw_len_ = Convert.ToInt32(numericUpDown_rarp_hw_add_len.Value);
            rarp.pro_len_ = Convert.ToInt32(numericUpDown_rarp_pro_add_len.Value);
            rarp.opr_ = comboBox_rarp_operation.SelectedIndex;
            rarp.shw_addr_ = macTextBox_rarp_sender_hw_add.MAC;
            rarp.spro_addr_ = ipTextBox_rarp_sender_pro_add.IP;
            rarp.thw_addr_ = macTextBox_rarp_target_hw_add.MAC;
            rarp.tpro_addr_ = ipTextBox_rarp_target_pro_add.IP;
        }

        /// <summary>
        /// Only a full six-byte address is copied, as the single item of an object array; any other
        /// length copies nothing.
        /// </summary>
        private void macTextBox_CopyMACEvent(object sender, CommonUse.Controls.MACTextBox.ContextMenuEventArgs e)
        {
            if (e.mac != null && e.mac.Length == 6)
            {
                List<object> l = new List<object>();
                l.Add(e.mac);
                Clipboard.SetDataObject(Clipboard.DataType.MACObject, l.ToArray());
            }
        }

        private void macTextBox_FetchMACEvent(object sender, CommonUse.Controls.MACTextBox.ContextMenuEventArgs e)
        {
            // Sets e.mac to the first copied MAC, or to null when no MAC is on the clipboard or
            // the list is empty.
            if (Clipboard.IsMacCopied())
            {
                List<byte[]> l = Clipboard.GetDataAsMACByteList();
                if (l != null && l.Count != 0) e.mac = l[0];
                else e.mac = null;
            }
            else
            {
                e.mac = null;
            }
        }

        /// <summary>
        /// Works like the MAC copy handler, but for four-byte IPv4 addresses.
        /// </summary>
        private void ipTextBox_CopyIPv4Event(object sender, CommonUse.Controls.IPTextBox.ContextMenuEventArgs e)
        {
            if (e.ipv4 != null && e.ipv4.Length == 4)
            {
                List<object> l = new List<object>();
                l.Add(e.ipv4);
                Clipboard.SetDataObject(Clipboard.DataType.IPv4Object, l.ToArray());
            }
        }

        private void ipTextBox_FetchIPv4Event(object sender, CommonUse.Controls.IPTextBox.ContextMenuEventArgs e)
        {
            // Sets e.ipv4 to the first copied address, or to null when none is available.
            if (Clipboard.IsIPv4Copied())
            {
                List<byte[]> l = Clipboard.GetDataAsIPv4ByteList();
                if (l != null && l.Count != 0) e.ipv4 = l[0];
                else e.ipv4 = null;
            }
            else
            {
                e.ipv4 = null;
            }
        }
    }
}
