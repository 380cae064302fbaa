/*
 * Shows and edits the fields of an IPX header held in the config model. SetConfig stores the heads
 * and head references and copies each Ipx field into its control. GetConfig copies the control
 * values back into the stored head_ object, so SetConfig must run first with the header being
 * edited. Both node MAC boxes share one pair of copy/fetch handlers, and both network IP boxes
 * share another; each pair moves a single address through the CommonUse Clipboard helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NumUD = System.Windows.Forms.NumericUpDown;
using Conv = System.Convert;
using Cfing = config.headers;
using CommonUse;
using Clipboard = CommonUse.Clipboard;

namespace FrameEditForm
{
    public class IpxForm : ProtocolPageFormBase
    {
        #region 构造

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private CommonUse.Controls.MACTextBox macTextBox_l3_ipx_des_node;
        private NumUD numericUpDown_l3_ipx_tx_ctrl;
        private NumUD numericUpDown_l3_ipx_type;
        private CommonUse.Controls.IPTextBox ipTextBox_l3_ipx_des_net;
        private System.Windows.Forms.Label label74;
        private CommonUse.Controls.IPTextBox ipTextBox_l3_ipx_src_net;
        private System.Windows.Forms.Label label75;
        private CommonUse.Controls.MACTextBox macTextBox_l3_ipx_src_node;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private CommonUse.Controls.HexTextBox hexTextBox_des_socket;
        private CommonUse.Controls.HexTextBox hexTextBox_src_socket;
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public IpxForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null heads returns before anything is stored, so the previous heads_ and head_ stay in
        /// place. A head that is not Cfing.Ipx is still stored, but the controls keep their old
        /// values.
        /// </summary>
        public override void SetConfig(config.headers.ProtocolHeads heads, config.headers.protocol_head_base head)
        {
            if (heads == null)
                return;
            heads_ = heads;
            head_ = head;
            Cfing.Ipx data = head_ as Cfing.Ipx;
            if (data == null)
                return;
            // Both spinners allow 0 to 255, as set in InitializeComponent.
            ControlHelper.SetValue(numericUpDown_l3_ipx_tx_ctrl, data.tx_ctrl);
            ControlHelper.SetValue(numericUpDown_l3_ipx_type, data.type);
            ipTextBox_l3_ipx_des_net.IP = data.dest_network;
            macTextBox_l3_ipx_des_node.MAC = data.dest_node;
            hexTextBox_des_socket.Value = data.dest_socket;
            ipTextBox_l3_ipx_src_net.IP = data.src_network;
            macTextBox_l3_ipx_src_node.MAC = data.src_node;
            hexTextBox_src_socket.Value = data.src_socket;
        }

        /// <summary>
        /// The head argument is checked only for null; values are written into the head_ saved by
        /// SetConfig. Neither ref parameter is reassigned, so callers see the change through the
        /// shared object.
        /// </summary>
        public override void GetConfig(ref config.headers.ProtocolHeads heads, ref config.headers.protocol_head_base head)
        {
            if (heads == null)
                return;
            if (head == null)
                return;
            Cfing.Ipx data = head_ as Cfing.Ipx;
            if (data == null)
                return;
            // The spinners use the default of no decimal places, so Value is a whole number from 0
            // to 255 and converts to int unchanged.
            data.tx_ctrl = Conv.ToInt32(numericUpDown_l3_ipx_tx_ctrl.Value);
            data.type = Conv.ToInt32(numericUpDown_l3_ipx_type.Value);
            data.dest_network = ipTextBox_l3_ipx_des_net.IP;
            data.dest_node = macTextBox_l3_ipx_des_node.MAC;
            // The socket boxes are set up with Length 2 and start as two zero bytes, shown as
            // "00:00".
            data.dest_socket = hexTextBox_des_socket.Value;
            data.src_network = ipTextBox_l3_ipx_src_net.IP;
            data.src_node = macTextBox_l3_ipx_src_node.MAC;
            data.src_socket = hexTextBox_src_socket.Value;
        }

        /// <summary>
        /// Copies only a full 6-byte MAC; anything else leaves the clipboard untouched. The address
        /// is wrapped in an object array because SetDataObject takes a list of items.
        /// </summary>
        private void macTextBox_CopyMACEvent(object sender, CommonUse.Controls.MACTextBox.ContextMenuEventArgs e)
        {
            if (e.mac != null && e.mac.Length == 6)
            {
                List<object> macs = new List<object>();
                macs.Add(e.mac);
                Clipboard.SetDataObject(Clipboard.DataType.MAC, macs.ToArray());
            }
        }

        /// <summary>
        /// The result goes back to the control through e.mac: the first copied MAC, or null when
        /// the clipboard holds no MAC or an empty list.
        /// </summary>
        private void macTextBox_FetchMACEvent(object sender, CommonUse.Controls.MACTextBox.ContextMenuEventArgs e)
        {
            if (Clipboard.IsMacCopied())
            {
                List<byte[]> macs = Clipboard.GetDataAsMACByteList();
                if (macs != null && macs.Count != 0)
                    e.mac = macs[0];
                else
                    e.mac = null;
            }
            else
            {
                e.mac = null;
            }
        }

        /// <summary>
        /// Same as the MAC copy handler, but it needs exactly 4 bytes. The IPX network numbers are
        /// edited here as dotted IPv4-style fields.
        /// </summary>
        private void ipTextBox_CopyIPv4Event(object sender, CommonUse.Controls.IPTextBox.ContextMenuEventArgs e)
        {
            if (e.ipv4 != null && e.ipv4.Length == 4)
            {
                List<object> ipv4s = new List<object>();
                ipv4s.Add(e.ipv4);
                Clipboard.SetDataObject(Clipboard.DataType.IPv4, ipv4s.ToArray());
            }
        }

        /// <summary>
        /// Sets e.ipv4 to the first copied IPv4 value, or to null when none is available, so the
        /// control can tell that paste has nothing to use.
        /// </summary>
        private void ipTextBox_FetchIPv4Event(object sender, CommonUse.Controls.IPTextBox.ContextMenuEventArgs e)
        {
            if (Clipboard.IsIPv4Copied())
            {
                List<byte[]> ipv4s = Clipboard.GetDataAsIPv4ByteList();
                if (ipv4s != null && ipv4s.Count != 0)
                    e.ipv4 = ipv4s[0];
                else
                    e.ipv4 = null;
            }
            else
            {
                e.ipv4 = null;
            }
        }

        #endregion

        #region Windows Form 设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.hexTextBox_src_socket = new CommonUse.Controls.HexTextBox();
            this.hexTextBox_des_socket = new CommonUse.Controls.HexTextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.macTextBox_l3_ipx_des_node = new CommonUse.Controls.MACTextBox();
            this.numericUpDown_l3_ipx_tx_ctrl = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_l3_ipx_type = new System.Windows.Forms.NumericUpDown();
            this.ipTextBox_l3_ipx_des_net = new CommonUse.Controls.IPTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.macTextBox_l3_ipx_src_node = new CommonUse.Controls.MACTextBox();
            this.ipTextBox_l3_ipx_src_net = new CommonUse.Controls.IPTextBox();
            this.tableLayoutPanel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l3_ipx_tx_ctrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l3_ipx_type)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel20
            // 
            this.tableLayoutPanel20.ColumnCount = 2;
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.80712F));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.19288F));
            this.tableLayoutPanel20.Controls.Add(this.hexTextBox_src_socket, 1, 7);
            this.tableLayoutPanel20.Controls.Add(this.hexTextBox_des_socket, 1, 4);
            this.tableLayoutPanel20.Controls.Add(this.label70, 0, 0);
            this.tableLayoutPanel20.Controls.Add(this.label71, 0, 1);
            this.tableLayoutPanel20.Controls.Add(this.label72, 0, 2);
            this.tableLayoutPanel20.Controls.Add(this.label73, 0, 3);
            this.tableLayoutPanel20.Controls.Add(this.macTextBox_l3_ipx_des_node, 1, 3);
            this.tableLayoutPanel20.Controls.Add(this.numericUpDown_l3_ipx_tx_ctrl, 1, 0);
            this.tableLayoutPanel20.Controls.Add(this.numericUpDown_l3_ipx_type, 1, 1);
            this.tableLayoutPanel20.Controls.Add(this.ipTextBox_l3_ipx_des_net, 1, 2);
            this.tableLayoutPanel20.Controls.Add(this.label2, 0, 7);
            this.tableLayoutPanel20.Controls.Add(this.label75, 0, 6);
            this.tableLayoutPanel20.Controls.Add(this.label74, 0, 5);
            this.tableLayoutPanel20.Controls.Add(this.label1, 0, 4);
            this.tableLayoutPanel20.Controls.Add(this.macTextBox_l3_ipx_src_node, 1, 6);
            this.tableLayoutPanel20.Controls.Add(this.ipTextBox_l3_ipx_src_net, 1, 5);
            this.tableLayoutPanel20.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            this.tableLayoutPanel20.RowCount = 8;
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel20.Size = new System.Drawing.Size(347, 245);
            this.tableLayoutPanel20.TabIndex = 1;
            // 
            // hexTextBox_src_socket
            // 
            this.hexTextBox_src_socket.BackColor = System.Drawing.Color.White;
            this.hexTextBox_src_socket.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hexTextBox_src_socket.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hexTextBox_src_socket.Length = 2;
            this.hexTextBox_src_socket.Location = new System.Drawing.Point(158, 213);
            this.hexTextBox_src_socket.Name = "hexTextBox_src_socket";
            this.hexTextBox_src_socket.Separator = ':';
            this.hexTextBox_src_socket.Size = new System.Drawing.Size(144, 26);
            this.hexTextBox_src_socket.TabIndex = 2;
            this.hexTextBox_src_socket.Value = new byte[] {
        ((byte)(0)),
        ((byte)(0))};
            this.hexTextBox_src_socket.ValueString = "00:00";
            // 
            // hexTextBox_des_socket
            // 
            this.hexTextBox_des_socket.BackColor = System.Drawing.Color.White;
            this.hexTextBox_des_socket.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hexTextBox_des_socket.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hexTextBox_des_socket.Length = 2;
            this.hexTextBox_des_socket.Location = new System.Drawing.Point(158, 123);
            this.hexTextBox_des_socket.Name = "hexTextBox_des_socket";
            this.hexTextBox_des_socket.Separator = ':';
            this.hexTextBox_des_socket.Size = new System.Drawing.Size(144, 22);
            this.hexTextBox_des_socket.TabIndex = 2;
            this.hexTextBox_des_socket.Value = new byte[] {
        ((byte)(0)),
        ((byte)(0))};
            this.hexTextBox_des_socket.ValueString = "00:00";
            // 
            // label70
            // 
            this.label70.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(3, 8);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(103, 14);
            this.label70.TabIndex = 1;
            this.label70.Text = "Transport Control";
            // 
            // label71
            // 
            this.label71.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(3, 38);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(39, 14);
            this.label71.TabIndex = 3;
            this.label71.Text = "Type ";
            // 
            // label72
            // 
            this.label72.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(3, 68);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(119, 14);
            this.label72.TabIndex = 4;
            this.label72.Text = "Destination Network";
            // 
            // label73
            // 
            this.label73.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(3, 98);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(101, 14);
            this.label73.TabIndex = 5;
            this.label73.Text = "Destination Node";
            // 
            // macTextBox_l3_ipx_des_node
            // 
            this.macTextBox_l3_ipx_des_node.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_l3_ipx_des_node.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_l3_ipx_des_node.Enable = true;
            this.macTextBox_l3_ipx_des_node.EnableContextMenu = true;
            this.macTextBox_l3_ipx_des_node.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_l3_ipx_des_node.Location = new System.Drawing.Point(158, 93);
            this.macTextBox_l3_ipx_des_node.MAC = new byte[6];
            this.macTextBox_l3_ipx_des_node.MACString = "00-00-00-00-00-00";
            this.macTextBox_l3_ipx_des_node.Name = "macTextBox_l3_ipx_des_node";
            this.macTextBox_l3_ipx_des_node.Size = new System.Drawing.Size(144, 23);
            this.macTextBox_l3_ipx_des_node.TabIndex = 2;
            this.macTextBox_l3_ipx_des_node.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_l3_ipx_des_node.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // numericUpDown_l3_ipx_tx_ctrl
            // 
            this.numericUpDown_l3_ipx_tx_ctrl.Location = new System.Drawing.Point(158, 3);
            this.numericUpDown_l3_ipx_tx_ctrl.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_l3_ipx_tx_ctrl.Name = "numericUpDown_l3_ipx_tx_ctrl";
            this.numericUpDown_l3_ipx_tx_ctrl.Size = new System.Drawing.Size(144, 22);
            this.numericUpDown_l3_ipx_tx_ctrl.TabIndex = 9;
            // 
            // numericUpDown_l3_ipx_type
            // 
            this.numericUpDown_l3_ipx_type.Location = new System.Drawing.Point(158, 33);
            this.numericUpDown_l3_ipx_type.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_l3_ipx_type.Name = "numericUpDown_l3_ipx_type";
            this.numericUpDown_l3_ipx_type.Size = new System.Drawing.Size(144, 22);
            this.numericUpDown_l3_ipx_type.TabIndex = 10;
            // 
            // ipTextBox_l3_ipx_des_net
            // 
            this.ipTextBox_l3_ipx_des_net.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_l3_ipx_des_net.EnableContextMenu = true;
            this.ipTextBox_l3_ipx_des_net.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_l3_ipx_des_net.IPString = "...";
            this.ipTextBox_l3_ipx_des_net.Location = new System.Drawing.Point(158, 63);
            this.ipTextBox_l3_ipx_des_net.Name = "ipTextBox_l3_ipx_des_net";
            this.ipTextBox_l3_ipx_des_net.Size = new System.Drawing.Size(127, 22);
            this.ipTextBox_l3_ipx_des_net.TabIndex = 11;
            this.ipTextBox_l3_ipx_des_net.ToolTipText = "";
            this.ipTextBox_l3_ipx_des_net.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_l3_ipx_des_net.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 220);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 14);
            this.label2.TabIndex = 7;
            this.label2.Text = "Source Socket (Hex)";
            // 
            // label75
            // 
            this.label75.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(3, 188);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(78, 14);
            this.label75.TabIndex = 7;
            this.label75.Text = "Source Node";
            // 
            // label74
            // 
            this.label74.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(3, 158);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(96, 14);
            this.label74.TabIndex = 6;
            this.label74.Text = "Source Network";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "Destination Socket (Hex)";
            // 
            // macTextBox_l3_ipx_src_node
            // 
            this.macTextBox_l3_ipx_src_node.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_l3_ipx_src_node.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_l3_ipx_src_node.Enable = true;
            this.macTextBox_l3_ipx_src_node.EnableContextMenu = true;
            this.macTextBox_l3_ipx_src_node.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_l3_ipx_src_node.Location = new System.Drawing.Point(158, 183);
            this.macTextBox_l3_ipx_src_node.MAC = new byte[6];
            this.macTextBox_l3_ipx_src_node.MACString = "00-00-00-00-00-00";
            this.macTextBox_l3_ipx_src_node.Name = "macTextBox_l3_ipx_src_node";
            this.macTextBox_l3_ipx_src_node.Size = new System.Drawing.Size(144, 23);
            this.macTextBox_l3_ipx_src_node.TabIndex = 2;
            this.macTextBox_l3_ipx_src_node.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_l3_ipx_src_node.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // ipTextBox_l3_ipx_src_net
            // 
            this.ipTextBox_l3_ipx_src_net.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_l3_ipx_src_net.EnableContextMenu = true;
            this.ipTextBox_l3_ipx_src_net.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_l3_ipx_src_net.IPString = "...";
            this.ipTextBox_l3_ipx_src_net.Location = new System.Drawing.Point(158, 153);
            this.ipTextBox_l3_ipx_src_net.Name = "ipTextBox_l3_ipx_src_net";
            this.ipTextBox_l3_ipx_src_net.Size = new System.Drawing.Size(127, 22);
            this.ipTextBox_l3_ipx_src_net.TabIndex = 12;
            this.ipTextBox_l3_ipx_src_net.ToolTipText = "";
            this.ipTextBox_l3_ipx_src_net.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_l3_ipx_src_net.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // IpxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 359);
            this.Controls.Add(this.tableLayoutPanel20);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "IpxForm";
            this.Text = "IPX";
            this.tableLayoutPanel20.ResumeLayout(false);
            this.tableLayoutPanel20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l3_ipx_tx_ctrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l3_ipx_type)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
