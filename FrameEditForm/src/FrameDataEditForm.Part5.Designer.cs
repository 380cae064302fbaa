using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace FrameEditForm
{
    public partial class FrameDataEditForm : Form
    {
        /// <summary>
        /// Call this last, since it resumes layout and ends every control's initialization.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.label69.Location = new System.Drawing.Point(3, 8);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(46, 14);
            this.label69.TabIndex = 0;
            this.label69.Text = "Length";
            // 
            // label70
            // 
            this.label70.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(3, 38);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(103, 14);
            this.label70.TabIndex = 1;
            this.label70.Text = "Transport Control";
            // 
            // label71
            // 
            this.label71.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(3, 68);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(35, 14);
            this.label71.TabIndex = 3;
            this.label71.Text = "Type";
            // 
            // label72
            // 
            this.label72.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(3, 98);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(119, 14);
            this.label72.TabIndex = 4;
            this.label72.Text = "Destination Network";
            // 
            // label73
            // 
            this.label73.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(3, 128);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(101, 14);
            this.label73.TabIndex = 5;
            this.label73.Text = "Destination Node";
            // 
            // label74
            // 
            this.label74.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(3, 158);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(96, 14);
            this.label74.TabIndex = 6;
            this.label74.Text = "Source Network";
            // 
            // label75
            // 
            this.label75.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(3, 189);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(78, 14);
            this.label75.TabIndex = 7;
            this.label75.Text = "Source Node";
            // 
            // macTextBox_l3_ipx_src_node
            // 
            this.macTextBox_l3_ipx_src_node.BackColor = SystemColors.Window;
            this.macTextBox_l3_ipx_src_node.BorderStyle = BorderStyle.Fixed3D;
            this.macTextBox_l3_ipx_src_node.Enable = true;
            this.macTextBox_l3_ipx_src_node.EnableContextMenu = true;
            this.macTextBox_l3_ipx_src_node.Enabled = false;
            this.macTextBox_l3_ipx_src_node.Font = new Font("Tahoma", 8F);
            this.macTextBox_l3_ipx_src_node.Location = new Point(146, 183);
            this.macTextBox_l3_ipx_src_node.MAC = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.macTextBox_l3_ipx_src_node.MACString = "00-00-00-00-00-00";
            this.macTextBox_l3_ipx_src_node.Name = "macTextBox_l3_ipx_src_node";
            this.macTextBox_l3_ipx_src_node.Size = new Size(144, 23);
            this.macTextBox_l3_ipx_src_node.TabIndex = 2;
            this.macTextBox_l3_ipx_src_node.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_l3_ipx_src_node.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // macTextBox_l3_ipx_des_node
            // 
            this.macTextBox_l3_ipx_des_node.BackColor = SystemColors.Window;
            this.macTextBox_l3_ipx_des_node.BorderStyle = BorderStyle.Fixed3D;
            this.macTextBox_l3_ipx_des_node.Enable = true;
            this.macTextBox_l3_ipx_des_node.EnableContextMenu = true;
            this.macTextBox_l3_ipx_des_node.Enabled = false;
            this.macTextBox_l3_ipx_des_node.Font = new Font("Tahoma", 8F);
            this.macTextBox_l3_ipx_des_node.Location = new Point(146, 123);
            this.macTextBox_l3_ipx_des_node.MAC = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.macTextBox_l3_ipx_des_node.MACString = "00-00-00-00-00-00";
            this.macTextBox_l3_ipx_des_node.Name = "macTextBox_l3_ipx_des_node";
            this.macTextBox_l3_ipx_des_node.Size = new Size(144, 23);
            this.macTextBox_l3_ipx_des_node.TabIndex = 2;
            this.macTextBox_l3_ipx_des_node.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_l3_ipx_des_node.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // numericUpDown_l3_ipx_len
            // 
            this.numericUpDown_l3_ipx_len.Enabled = false;
            this.numericUpDown_l3_ipx_len.Location = new System.Drawing.Point(146, 3);
            this.numericUpDown_l3_ipx_len.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_l3_ipx_len.Name = "numericUpDown_l3_ipx_len";
            this.numericUpDown_l3_ipx_len.Size = new System.Drawing.Size(121, 22);
            this.numericUpDown_l3_ipx_len.TabIndex = 8;
            // 
            // numericUpDown_l3_ipx_tx_ctrl
            // 
            this.numericUpDown_l3_ipx_tx_ctrl.Location = new System.Drawing.Point(146, 33);
            this.numericUpDown_l3_ipx_tx_ctrl.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_l3_ipx_tx_ctrl.Name = "numericUpDown_l3_ipx_tx_ctrl";
            this.numericUpDown_l3_ipx_tx_ctrl.Size = new System.Drawing.Size(121, 22);
            this.numericUpDown_l3_ipx_tx_ctrl.TabIndex = 9;
            // 
            // numericUpDown_l3_ipx_type
            // 
            this.numericUpDown_l3_ipx_type.Location = new System.Drawing.Point(146, 63);
            this.numericUpDown_l3_ipx_type.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_l3_ipx_type.Name = "numericUpDown_l3_ipx_type";
            this.numericUpDown_l3_ipx_type.Size = new System.Drawing.Size(121, 22);
            this.numericUpDown_l3_ipx_type.TabIndex = 10;
            // 
            // ipTextBox_l3_ipx_des_net
            // 
            this.ipTextBox_l3_ipx_des_net.BorderStyle = BorderStyle.Fixed3D;
            this.ipTextBox_l3_ipx_des_net.EnableContextMenu = true;
            this.ipTextBox_l3_ipx_des_net.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_l3_ipx_des_net.IPString = "...";
            this.ipTextBox_l3_ipx_des_net.Location = new Point(146, 93);
            this.ipTextBox_l3_ipx_des_net.Name = "ipTextBox_l3_ipx_des_net";
            this.ipTextBox_l3_ipx_des_net.Size = new Size(121, 22);
            this.ipTextBox_l3_ipx_des_net.TabIndex = 11;
            this.ipTextBox_l3_ipx_des_net.ToolTipText = "";
            this.ipTextBox_l3_ipx_des_net.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_l3_ipx_des_net.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // ipTextBox_l3_ipx_src_net
            // 
            this.ipTextBox_l3_ipx_src_net.BorderStyle = BorderStyle.Fixed3D;
            this.ipTextBox_l3_ipx_src_net.EnableContextMenu = true;
            this.ipTextBox_l3_ipx_src_net.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_l3_ipx_src_net.IPString = "...";
            this.ipTextBox_l3_ipx_src_net.Location = new Point(146, 153);
            this.ipTextBox_l3_ipx_src_net.Name = "ipTextBox_l3_ipx_src_net";
            this.ipTextBox_l3_ipx_src_net.Size = new Size(121, 22);
            this.ipTextBox_l3_ipx_src_net.TabIndex = 12;
            this.ipTextBox_l3_ipx_src_net.ToolTipText = "";
            this.ipTextBox_l3_ipx_src_net.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_l3_ipx_src_net.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.tableLayoutPanel19);
            this.groupBox26.Location = new System.Drawing.Point(7, 7);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(359, 97);
            this.groupBox26.TabIndex = 3;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "MAC Address";
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.ColumnCount = 2;
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.51968F));
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.48032F));
            this.tableLayoutPanel19.Controls.Add(this.macTextBox_l3_ipx_sa, 1, 1);
            this.tableLayoutPanel19.Controls.Add(this.label67, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.label68, 0, 1);
            this.tableLayoutPanel19.Controls.Add(this.macTextBox_l3_ipx_da, 1, 0);
            this.tableLayoutPanel19.Location = new System.Drawing.Point(7, 24);
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.RowCount = 2;
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel19.Size = new System.Drawing.Size(337, 65);
            this.tableLayoutPanel19.TabIndex = 0;
            // 
            // macTextBox_l3_ipx_sa
            // 
            this.macTextBox_l3_ipx_sa.BackColor = SystemColors.Window;
            this.macTextBox_l3_ipx_sa.BorderStyle = BorderStyle.Fixed3D;
            this.macTextBox_l3_ipx_sa.Enable = true;
            this.macTextBox_l3_ipx_sa.EnableContextMenu = true;
            this.macTextBox_l3_ipx_sa.Enabled = false;
            this.macTextBox_l3_ipx_sa.Font = new Font("Tahoma", 8F);
            this.macTextBox_l3_ipx_sa.Location = new Point(146, 35);
            this.macTextBox_l3_ipx_sa.MAC = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.macTextBox_l3_ipx_sa.MACString = "00-00-00-00-00-00";
            this.macTextBox_l3_ipx_sa.Name = "macTextBox_l3_ipx_sa";
            this.macTextBox_l3_ipx_sa.Size = new Size(144, 24);
            this.macTextBox_l3_ipx_sa.TabIndex = 2;
            this.macTextBox_l3_ipx_sa.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_l3_ipx_sa.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // label67
            // 
            this.label67.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(3, 9);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(115, 14);
            this.label67.TabIndex = 0;
            this.label67.Text = "Destination Address";
            // 
            // label68
            // 
            this.label68.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(3, 41);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(92, 14);
            this.label68.TabIndex = 1;
            this.label68.Text = "Source Address";
            // 
            // macTextBox_l3_ipx_da
            // 
            this.macTextBox_l3_ipx_da.BackColor = SystemColors.Window;
            this.macTextBox_l3_ipx_da.BorderStyle = BorderStyle.Fixed3D;
            this.macTextBox_l3_ipx_da.Enable = true;
            this.macTextBox_l3_ipx_da.EnableContextMenu = true;
            this.macTextBox_l3_ipx_da.Enabled = false;
            this.macTextBox_l3_ipx_da.Font = new Font("Tahoma", 8F);
            this.macTextBox_l3_ipx_da.Location = new Point(146, 3);
            this.macTextBox_l3_ipx_da.MAC = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.macTextBox_l3_ipx_da.MACString = "00-00-00-00-00-00";
            this.macTextBox_l3_ipx_da.Name = "macTextBox_l3_ipx_da";
            this.macTextBox_l3_ipx_da.Size = new Size(144, 24);
            this.macTextBox_l3_ipx_da.TabIndex = 2;
            this.macTextBox_l3_ipx_da.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_l3_ipx_da.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // tabPage_icmpv6
            // 
            this.tabPage_icmpv6.Controls.Add(this.groupBox28);
            this.tabPage_icmpv6.Location = new System.Drawing.Point(4, 23);
            this.tabPage_icmpv6.Name = "tabPage_icmpv6";
            this.tabPage_icmpv6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_icmpv6.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_icmpv6.TabIndex = 15;
            this.tabPage_icmpv6.Text = "ICMPv6";
            this.tabPage_icmpv6.UseVisualStyleBackColor = true;
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.tableLayoutPanel21);
            this.groupBox28.Location = new System.Drawing.Point(7, 7);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(272, 159);
            this.groupBox28.TabIndex = 4;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "ICMPv6 Parameters";
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.ColumnCount = 2;
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.61225F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 69.38776F));
            this.tableLayoutPanel21.Controls.Add(this.label76, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.label77, 0, 1);
            this.tableLayoutPanel21.Controls.Add(this.label78, 0, 2);
            this.tableLayoutPanel21.Controls.Add(this.numericUpDown_icmpv6_id, 1, 2);
            this.tableLayoutPanel21.Controls.Add(this.comboBox_icmpv6_type, 1, 0);
            this.tableLayoutPanel21.Controls.Add(this.label79, 0, 3);
            this.tableLayoutPanel21.Controls.Add(this.numericUpDown_icmpv6_code, 1, 1);
            this.tableLayoutPanel21.Controls.Add(this.numericUpDown_icmpv6_seq, 1, 3);
            this.tableLayoutPanel21.Location = new System.Drawing.Point(7, 24);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            this.tableLayoutPanel21.RowCount = 4;
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel21.Size = new System.Drawing.Size(245, 122);
            this.tableLayoutPanel21.TabIndex = 0;
            // 
            // label76
            // 
            this.label76.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(3, 8);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(35, 14);
            this.label76.TabIndex = 0;
            this.label76.Text = "Type";
            // 
            // label77
            // 
            this.label77.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(3, 38);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(35, 14);
            this.label77.TabIndex = 1;
            this.label77.Text = "Code";
            // 
            // label78
            // 
            this.label78.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(3, 68);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(19, 14);
            this.label78.TabIndex = 2;
            this.label78.Text = "ID";
            // 
            // numericUpDown_icmpv6_id
            // 
            this.numericUpDown_icmpv6_id.Location = new System.Drawing.Point(78, 63);
            this.numericUpDown_icmpv6_id.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_icmpv6_id.Name = "numericUpDown_icmpv6_id";
            this.numericUpDown_icmpv6_id.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_icmpv6_id.TabIndex = 10;
            // 
            // comboBox_icmpv6_type
            // 
            this.comboBox_icmpv6_type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_icmpv6_type.FormattingEnabled = true;
            this.comboBox_icmpv6_type.Items.AddRange(new object[] {
            "128 - Echo Request",
            "129 - Echo Reply"});
            this.comboBox_icmpv6_type.Location = new Point(78, 3);
            this.comboBox_icmpv6_type.Name = "comboBox_icmpv6_type";
            this.comboBox_icmpv6_type.Size = new Size(140, 22);
            this.comboBox_icmpv6_type.TabIndex = 15;
            // 
            // label79
            // 
            this.label79.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(3, 99);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(62, 14);
            this.label79.TabIndex = 2;
            this.label79.Text = "Sequence";
            // 
            // numericUpDown_icmpv6_code
            // 
            this.numericUpDown_icmpv6_code.Location = new System.Drawing.Point(78, 33);
            this.numericUpDown_icmpv6_code.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_icmpv6_code.Name = "numericUpDown_icmpv6_code";
            this.numericUpDown_icmpv6_code.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_icmpv6_code.TabIndex = 10;
            // 
            // numericUpDown_icmpv6_seq
            // 
            this.numericUpDown_icmpv6_seq.Location = new System.Drawing.Point(78, 93);
            this.numericUpDown_icmpv6_seq.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_icmpv6_seq.Name = "numericUpDown_icmpv6_seq";
            this.numericUpDown_icmpv6_seq.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_icmpv6_seq.TabIndex = 10;
            // 
            // tabPage_udf
            // 
            this.tabPage_udf.Controls.Add(this.hexBox_udf);
            this.tabPage_udf.Controls.Add(this.panel3);
            this.tabPage_udf.Location = new System.Drawing.Point(4, 23);
            this.tabPage_udf.Name = "tabPage_udf";
            this.tabPage_udf.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_udf.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_udf.TabIndex = 13;
            this.tabPage_udf.Text = "User Defined";
            this.tabPage_udf.UseVisualStyleBackColor = true;
            // 
            // hexBox_udf
            // 
            this.hexBox_udf.ColumnInfoVisible = true;
            this.hexBox_udf.Dock = DockStyle.Fill;
            this.hexBox_udf.Font = new Font("Tahoma", 8F);
            this.hexBox_udf.GroupSeparatorVisible = true;
            this.hexBox_udf.GroupSize = 8;
            this.hexBox_udf.LineInfoVisible = true;
            this.hexBox_udf.Location = new Point(3, 3);
            this.hexBox_udf.Name = "hexBox_udf";
            this.hexBox_udf.ShadowSelectionColor = Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.hexBox_udf.Size = new Size(1011, 367);
            this.hexBox_udf.StringViewVisible = true;
            this.hexBox_udf.TabIndex = 4;
            this.hexBox_udf.UseFixedBytesPerLine = true;
            this.hexBox_udf.VScrollBarVisible = true;
            this.hexBox_udf.Leave += new System.EventHandler(this.hexBox_udf_Leave);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button_udf_len_set);
            this.panel3.Controls.Add(this.numericUpDown_udf_len);
            this.panel3.Controls.Add(this.label80);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 370);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1011, 41);
            this.panel3.TabIndex = 3;
            // 
            // button_udf_len_set
            // 
            this.button_udf_len_set.Location = new System.Drawing.Point(263, 9);
            this.button_udf_len_set.Name = "button_udf_len_set";
            this.button_udf_len_set.Size = new System.Drawing.Size(75, 23);
            this.button_udf_len_set.TabIndex = 2;
            this.button_udf_len_set.Text = "Set";
            this.button_udf_len_set.UseVisualStyleBackColor = true;
            this.button_udf_len_set.Click += new System.EventHandler(this.button_udf_len_set_Click);
            // 
            // numericUpDown_udf_len
            // 
            this.numericUpDown_udf_len.Location = new System.Drawing.Point(133, 9);
            this.numericUpDown_udf_len.Minimum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.numericUpDown_udf_len.Name = "numericUpDown_udf_len";
            this.numericUpDown_udf_len.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_udf_len.TabIndex = 1;
            this.numericUpDown_udf_len.Value = new decimal(new int[] {
            48,
            0,
            0,
            0});
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(8, 14);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(120, 14);
            this.label80.TabIndex = 0;
            this.label80.Text = "Data Pattern Length";
            // 
            // tabPage_frame_view
            // 
            this.tabPage_frame_view.Controls.Add(this.splitContainer1);
            this.tabPage_frame_view.Location = new System.Drawing.Point(4, 23);
            this.tabPage_frame_view.Name = "tabPage_frame_view";
            this.tabPage_frame_view.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_frame_view.TabIndex = 0;
            this.tabPage_frame_view.Text = "Frame View";
            this.tabPage_frame_view.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView_protocol);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.hexBox_payload);
            this.splitContainer1.Size = new System.Drawing.Size(1017, 414);
            this.splitContainer1.SplitterDistance = 240;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // treeView_protocol
            // 
            this.treeView_protocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_protocol.Location = new System.Drawing.Point(0, 0);
            this.treeView_protocol.Name = "treeView_protocol";
            this.treeView_protocol.Size = new System.Drawing.Size(1017, 240);
            this.treeView_protocol.TabIndex = 0;
            this.treeView_protocol.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_protocol_AfterSelect);
            // 
            // hexBox_payload
            // 
            this.hexBox_payload.ColumnInfoVisible = true;
            this.hexBox_payload.Dock = DockStyle.Fill;
            this.hexBox_payload.Font = new Font("Tahoma", 8F);
            this.hexBox_payload.GroupSeparatorVisible = true;
            this.hexBox_payload.GroupSize = 8;
            this.hexBox_payload.LineInfoVisible = true;
            this.hexBox_payload.Location = new Point(0, 0);
            this.hexBox_payload.Name = "hexBox_payload";
            this.hexBox_payload.ReadOnly = true;
            this.hexBox_payload.ShadowSelectionColor = Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.hexBox_payload.Size = new Size(1017, 169);
            this.hexBox_payload.StringViewVisible = true;
            this.hexBox_payload.TabIndex = 5;
            this.hexBox_payload.UseFixedBytesPerLine = true;
            this.hexBox_payload.VScrollBarVisible = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton_load,
            this.toolStripButton_set_to_default,
            this.toolStripButton_to_udf});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1226, 25);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_load
            // 
            this.toolStripButton_load.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_load.Image = global::FrameEditForm.Properties.Resources.load;
            this.toolStripButton_load.ImageTransparentColor = Color.White;
            this.toolStripButton_load.Name = "toolStripButton_load";
            this.toolStripButton_load.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_load.Text = "Load";
            // 
            // toolStripButton_set_to_default
            // 
            this.toolStripButton_set_to_default.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_set_to_default.Image = global::FrameEditForm.Properties.Resources.LoadDef;
            this.toolStripButton_set_to_default.ImageTransparentColor = Color.Magenta;
            this.toolStripButton_set_to_default.Name = "toolStripButton_set_to_default";
            this.toolStripButton_set_to_default.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_set_to_default.Text = "Set to Default";
            // 
            // toolStripButton_to_udf
            // 
            this.toolStripButton_to_udf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_to_udf.Image = global::FrameEditForm.Properties.Resources.udf;
            this.toolStripButton_to_udf.ImageTransparentColor = Color.Black;
            this.toolStripButton_to_udf.Name = "toolStripButton_to_udf";
            this.toolStripButton_to_udf.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_to_udf.Text = "Transfer Protocol to User Defined";
            // 
            // FrameDataEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1226, 497);
            this.Controls.Add(this.tabControl_protocol);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit)(System.Drawing.GraphicsUnit.Point)), ((byte)(134)));
            this.MinimizeBox = false;
            this.Name = "FrameDataEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frame Data Edit";
            this.Load += new System.EventHandler(this.FrameDataEditForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox_l4.ResumeLayout(false);
            this.tableLayoutPanel_l4.ResumeLayout(false);
            this.tableLayoutPanel_l4.PerformLayout();
            this.groupBox_l3.ResumeLayout(false);
            this.tableLayoutPanel_l3.ResumeLayout(false);
            this.tableLayoutPanel_l3.PerformLayout();
            this.groupBox_tag.ResumeLayout(false);
            this.tableLayoutPanel_tag.ResumeLayout(false);
            this.tableLayoutPanel_tag.PerformLayout();
            this.groupBox_l2.ResumeLayout(false);
            this.tableLayoutPanel_l2.ResumeLayout(false);
            this.tableLayoutPanel_l2.PerformLayout();
            this.tabControl_protocol.ResumeLayout(false);
            this.tabPage_l2_ethii.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tableLayoutPanel23.ResumeLayout(false);
            this.tableLayoutPanel23.PerformLayout();
            this.tabPage_l2_ipx.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.tableLayoutPanel22.ResumeLayout(false);
            this.tableLayoutPanel22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l2_ipx_length)).EndInit();
            this.tabPage_vlan.ResumeLayout(false);
            this.groupBox_vlan_l3.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_vlan_vid_l3)).EndInit();
            this.groupBox_vlan_l2.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_vlan_vid_l2)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_vlan_vid_l1)).EndInit();
            this.tabPage_qinq.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_qinq_vid_ctag)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_qinq_vid_stag)).EndInit();
            this.tabPage_mpls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread_mpls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread1_Sheet_mpls)).EndInit();
            this.tabPage_ipv4.ResumeLayout(false);
            this.panel_not_diffserv.ResumeLayout(false);
            this.tableLayoutPanel27.ResumeLayout(false);
            this.tableLayoutPanel27.PerformLayout();
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.flowLayoutPanel_ipv4_para.ResumeLayout(false);
            this.panel_diffserv.ResumeLayout(false);
            this.tableLayoutPanel28.ResumeLayout(false);
            this.tableLayoutPanel28.PerformLayout();
            this.panel_ipv4_para.ResumeLayout(false);
            this.tableLayoutPanel29.ResumeLayout(false);
            this.tableLayoutPanel29.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ipv4_indentification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ipv4_fragment_offset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ipv4_ttl)).EndInit();
            this.groupBox29.ResumeLayout(false);
            this.tableLayoutPanel26.ResumeLayout(false);
            this.tableLayoutPanel26.PerformLayout();
            this.tabPage_ipv6.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ipv6_traffic_class)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ipv6_hop_limit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ipv6_flow_label)).EndInit();
            this.groupBox16.ResumeLayout(false);
            this.tableLayoutPanel25.ResumeLayout(false);
            this.tableLayoutPanel25.PerformLayout();
            this.tabPage_arp.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_arp_hw_add_len)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_arp_pro_add_len)).EndInit();
            this.tabPage_rarp.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rarp_hw_add_len)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rarp_pro_add_len)).EndInit();
            this.tabPage_tcp.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_sp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_dp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_seq_number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_ack_number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_header_len)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_window)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_urgent_pointer)).EndInit();
            this.tabPage_udp.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l4_udp_sp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l4_udp_dp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_udp_len)).EndInit();
            this.tabPage_icmp.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_icmp_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_icmp_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_icmp_seq)).EndInit();
            this.tabPage_igmp.ResumeLayout(false);
            this.tabPage_igmp.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.flowLayoutPanel_igmp.ResumeLayout(false);
            this.panel_igmp_version.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel_igmp_type_v0.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel_igmp_type_v1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel_igmp_type_v2.ResumeLayout(false);
            this.tableLayoutPanel24.ResumeLayout(false);
            this.tableLayoutPanel24.PerformLayout();
            this.panel_igmp_code.ResumeLayout(false);
            this.tableLayoutPanel30.ResumeLayout(false);
            this.tableLayoutPanel30.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_igmp_code)).EndInit();
            this.panel_igmp_indentifier.ResumeLayout(false);
            this.tableLayoutPanel31.ResumeLayout(false);
            this.tableLayoutPanel31.PerformLayout();
            this.panel_igmp_group_add.ResumeLayout(false);
            this.tableLayoutPanel32.ResumeLayout(false);
            this.tableLayoutPanel32.PerformLayout();
            this.panel_igmp_access_key.ResumeLayout(false);
            this.tableLayoutPanel33.ResumeLayout(false);
            this.tableLayoutPanel33.PerformLayout();
            this.panel_igmp_max_response_time.ResumeLayout(false);
            this.tableLayoutPanel34.ResumeLayout(false);
            this.tableLayoutPanel34.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_igmp_max_response_time)).EndInit();
            this.tabPage_pause.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pause)).EndInit();
            this.groupBox24.ResumeLayout(false);
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            this.tabPage_l3_ipx.ResumeLayout(false);
            this.groupBox27.ResumeLayout(false);
            this.tableLayoutPanel20.ResumeLayout(false);
            this.tableLayoutPanel20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l3_ipx_len)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l3_ipx_tx_ctrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l3_ipx_type)).EndInit();
            this.groupBox26.ResumeLayout(false);
            this.tableLayoutPanel19.ResumeLayout(false);
            this.tableLayoutPanel19.PerformLayout();
            this.tabPage_icmpv6.ResumeLayout(false);
            this.groupBox28.ResumeLayout(false);
            this.tableLayoutPanel21.ResumeLayout(false);
            this.tableLayoutPanel21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_icmpv6_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_icmpv6_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_icmpv6_seq)).EndInit();
            this.tabPage_udf.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_udf_len)).EndInit();
            this.tabPage_frame_view.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
