using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace FrameEditForm
{
    public partial class FrameDataEditForm: Form
    {
        /// <summary>
        /// Lays out the IPv4, IPv6, ARP, RARP and TCP controls and attaches their event handlers.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.groupBox30.Location = new System.Drawing.Point(6, 110);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(642, 198);
            this.groupBox30.TabIndex = 4;
            this.groupBox30.TabStop = false;
            // 
            // flowLayoutPanel_ipv4_para
            // 
            this.flowLayoutPanel_ipv4_para.Controls.Add(this.panel_diffserv);
            this.flowLayoutPanel_ipv4_para.Controls.Add(this.panel_ipv4_para);
            this.flowLayoutPanel_ipv4_para.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_ipv4_para.Location = new System.Drawing.Point(3, 18);
            this.flowLayoutPanel_ipv4_para.Name = "flowLayoutPanel_ipv4_para";
            this.flowLayoutPanel_ipv4_para.Size = new System.Drawing.Size(636, 177);
            this.flowLayoutPanel_ipv4_para.TabIndex = 0;
            // 
            // panel_diffserv
            // 
            this.panel_diffserv.Controls.Add(this.tableLayoutPanel28);
            this.panel_diffserv.Location = new System.Drawing.Point(3, 3);
            this.panel_diffserv.Name = "panel_diffserv";
            this.panel_diffserv.Size = new System.Drawing.Size(342, 174);
            this.panel_diffserv.TabIndex = 1;
            // 
            // tableLayoutPanel28
            // 
            this.tableLayoutPanel28.ColumnCount = 2;
            this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.66795F));
            this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.33205F));
            this.tableLayoutPanel28.Controls.Add(this.label89, 0, 0);
            this.tableLayoutPanel28.Controls.Add(this.label90, 0, 1);
            this.tableLayoutPanel28.Controls.Add(this.textBox_ipv4_dscp_preview, 1, 1);
            this.tableLayoutPanel28.Controls.Add(this.hexMaskedTextBox_ipv4_dscp, 1, 0);
            this.tableLayoutPanel28.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel28.Name = "tableLayoutPanel28";
            this.tableLayoutPanel28.RowCount = 6;
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel28.Size = new System.Drawing.Size(314, 163);
            this.tableLayoutPanel28.TabIndex = 0;
            // 
            // label89
            // 
            this.label89.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(3, 6);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(68, 14);
            this.label89.TabIndex = 2;
            this.label89.Text = "DSCP(HEX)";
            // 
            // label90
            // 
            this.label90.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(3, 33);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(129, 14);
            this.label90.TabIndex = 2;
            this.label90.Text = "DSCP Preview (binary)";
            // 
            // textBox_ipv4_dscp_preview
            // 
            this.textBox_ipv4_dscp_preview.Location = new System.Drawing.Point(171, 30);
            this.textBox_ipv4_dscp_preview.Name = "textBox_ipv4_dscp_preview";
            this.textBox_ipv4_dscp_preview.ReadOnly = true;
            this.textBox_ipv4_dscp_preview.ShortcutsEnabled = false;
            this.textBox_ipv4_dscp_preview.Size = new System.Drawing.Size(100, 22);
            this.textBox_ipv4_dscp_preview.TabIndex = 5;
            // 
            // hexMaskedTextBox_ipv4_dscp
            // 
            this.hexMaskedTextBox_ipv4_dscp.Length = 1;
            this.hexMaskedTextBox_ipv4_dscp.Location = new System.Drawing.Point(171, 3);
            this.hexMaskedTextBox_ipv4_dscp.Name = "hexMaskedTextBox_ipv4_dscp";
            this.hexMaskedTextBox_ipv4_dscp.Size = new System.Drawing.Size(100, 21);
            this.hexMaskedTextBox_ipv4_dscp.TabIndex = 6;
            this.hexMaskedTextBox_ipv4_dscp.Value = new byte[] {
        ((byte)(0))};
            this.hexMaskedTextBox_ipv4_dscp.TextChanged += new CommonUse.Controls.HexMaskedTextBox.TextChangedHandler(this.hexMaskedTextBox1_TextChanged);
            // 
            // panel_ipv4_para
            // 
            this.panel_ipv4_para.Controls.Add(this.tableLayoutPanel29);
            this.panel_ipv4_para.Location = new System.Drawing.Point(351, 3);
            this.panel_ipv4_para.Name = "panel_ipv4_para";
            this.panel_ipv4_para.Size = new System.Drawing.Size(279, 174);
            this.panel_ipv4_para.TabIndex = 7;
            // 
            // tableLayoutPanel29
            // 
            this.tableLayoutPanel29.ColumnCount = 2;
            this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.66795F));
            this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.33205F));
            this.tableLayoutPanel29.Controls.Add(this.label91, 0, 0);
            this.tableLayoutPanel29.Controls.Add(this.label92, 0, 1);
            this.tableLayoutPanel29.Controls.Add(this.label93, 0, 3);
            this.tableLayoutPanel29.Controls.Add(this.label94, 0, 4);
            this.tableLayoutPanel29.Controls.Add(this.label95, 0, 5);
            this.tableLayoutPanel29.Controls.Add(this.numericUpDown_ipv4_indentification, 1, 0);
            this.tableLayoutPanel29.Controls.Add(this.comboBox_ipv4_fragment1, 1, 1);
            this.tableLayoutPanel29.Controls.Add(this.comboBox_ipv4_fragment2, 1, 2);
            this.tableLayoutPanel29.Controls.Add(this.comboBox_ipv4_protocol, 1, 5);
            this.tableLayoutPanel29.Controls.Add(this.numericUpDown_ipv4_fragment_offset, 1, 3);
            this.tableLayoutPanel29.Controls.Add(this.numericUpDown_ipv4_ttl, 1, 4);
            this.tableLayoutPanel29.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel29.Name = "tableLayoutPanel29";
            this.tableLayoutPanel29.RowCount = 6;
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel29.Size = new System.Drawing.Size(259, 163);
            this.tableLayoutPanel29.TabIndex = 0;
            // 
            // label91
            // 
            this.label91.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(3, 6);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(78, 14);
            this.label91.TabIndex = 2;
            this.label91.Text = "Identification";
            // 
            // label92
            // 
            this.label92.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(3, 33);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(59, 14);
            this.label92.TabIndex = 2;
            this.label92.Text = "Fragment";
            // 
            // label93
            // 
            this.label93.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(3, 87);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(120, 14);
            this.label93.TabIndex = 2;
            this.label93.Text = "Fragment Offset(x8)";
            // 
            // label94
            // 
            this.label94.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(3, 114);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(75, 14);
            this.label94.TabIndex = 2;
            this.label94.Text = "Time to Live";
            // 
            // label95
            // 
            this.label95.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(3, 142);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(52, 14);
            this.label95.TabIndex = 2;
            this.label95.Text = "Protocol";
            // 
            // numericUpDown_ipv4_indentification
            // 
            this.numericUpDown_ipv4_indentification.Location = new System.Drawing.Point(141, 3);
            this.numericUpDown_ipv4_indentification.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.numericUpDown_ipv4_indentification.Name = "numericUpDown_ipv4_indentification";
            this.numericUpDown_ipv4_indentification.Size = new System.Drawing.Size(115, 22);
            this.numericUpDown_ipv4_indentification.TabIndex = 3;
            // 
            // comboBox_ipv4_fragment1
            // 
            this.comboBox_ipv4_fragment1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_fragment1.FormattingEnabled = true;
            this.comboBox_ipv4_fragment1.Items.AddRange(new object[] {
            "May Fragment",
            "Don\'t Fragment"});
            this.comboBox_ipv4_fragment1.Location = new System.Drawing.Point(141, 30);
            this.comboBox_ipv4_fragment1.Name = "comboBox_ipv4_fragment1";
            this.comboBox_ipv4_fragment1.Size = new System.Drawing.Size(115, 22);
            this.comboBox_ipv4_fragment1.TabIndex = 4;
            // 
            // comboBox_ipv4_fragment2
            // 
            this.comboBox_ipv4_fragment2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_fragment2.FormattingEnabled = true;
            this.comboBox_ipv4_fragment2.Items.AddRange(new object[] {
            "Last Fragment",
            "More Fragment"});
            this.comboBox_ipv4_fragment2.Location = new System.Drawing.Point(141, 57);
            this.comboBox_ipv4_fragment2.Name = "comboBox_ipv4_fragment2";
            this.comboBox_ipv4_fragment2.Size = new System.Drawing.Size(115, 22);
            this.comboBox_ipv4_fragment2.TabIndex = 5;
            // 
            // comboBox_ipv4_protocol
            // 
            this.comboBox_ipv4_protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_protocol.FormattingEnabled = true;
            this.comboBox_ipv4_protocol.Items.AddRange(new object[] {
            "1 - ICMP",
            "2 - IGMP",
            "6 - TCP",
            "17 - UDP",
            "255 - Reserved"});
            this.comboBox_ipv4_protocol.Location = new System.Drawing.Point(141, 138);
            this.comboBox_ipv4_protocol.Name = "comboBox_ipv4_protocol";
            this.comboBox_ipv4_protocol.Size = new System.Drawing.Size(115, 22);
            this.comboBox_ipv4_protocol.TabIndex = 6;
            this.comboBox_ipv4_protocol.SelectedIndexChanged += new System.EventHandler(this.comboBox_ipv4_protocol_SelectedIndexChanged);
            // 
            // numericUpDown_ipv4_fragment_offset
            // 
            this.numericUpDown_ipv4_fragment_offset.Location = new System.Drawing.Point(141, 84);
            this.numericUpDown_ipv4_fragment_offset.Maximum = new decimal(new int[] {
            8191,
            0,
            0,
            0});
            this.numericUpDown_ipv4_fragment_offset.Name = "numericUpDown_ipv4_fragment_offset";
            this.numericUpDown_ipv4_fragment_offset.Size = new System.Drawing.Size(115, 22);
            this.numericUpDown_ipv4_fragment_offset.TabIndex = 7;
            // 
            // numericUpDown_ipv4_ttl
            // 
            this.numericUpDown_ipv4_ttl.Location = new System.Drawing.Point(141, 111);
            this.numericUpDown_ipv4_ttl.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_ipv4_ttl.Name = "numericUpDown_ipv4_ttl";
            this.numericUpDown_ipv4_ttl.Size = new System.Drawing.Size(115, 22);
            this.numericUpDown_ipv4_ttl.TabIndex = 8;
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.tableLayoutPanel26);
            this.groupBox29.Location = new System.Drawing.Point(6, 6);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(642, 98);
            this.groupBox29.TabIndex = 3;
            this.groupBox29.TabStop = false;
            this.groupBox29.Text = "IPv4 Address";
            // 
            // tableLayoutPanel26
            // 
            this.tableLayoutPanel26.ColumnCount = 2;
            this.tableLayoutPanel26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.33614F));
            this.tableLayoutPanel26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 59.66386F));
            this.tableLayoutPanel26.Controls.Add(this.ipTextBox_ipv4_dip, 1, 1);
            this.tableLayoutPanel26.Controls.Add(this.label82, 0, 1);
            this.tableLayoutPanel26.Controls.Add(this.label81, 0, 0);
            this.tableLayoutPanel26.Controls.Add(this.ipTextBox_ipv4_sip, 1, 0);
            this.tableLayoutPanel26.Location = new System.Drawing.Point(14, 21);
            this.tableLayoutPanel26.Name = "tableLayoutPanel26";
            this.tableLayoutPanel26.RowCount = 2;
            this.tableLayoutPanel26.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel26.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel26.Size = new System.Drawing.Size(357, 67);
            this.tableLayoutPanel26.TabIndex = 4;
            // 
            // ipTextBox_ipv4_dip
            // 
            this.ipTextBox_ipv4_dip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_ipv4_dip.EnableContextMenu = true;
            this.ipTextBox_ipv4_dip.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_ipv4_dip.IPString = "...";
            this.ipTextBox_ipv4_dip.Location = new System.Drawing.Point(147, 36);
            this.ipTextBox_ipv4_dip.Name = "ipTextBox_ipv4_dip";
            this.ipTextBox_ipv4_dip.Size = new System.Drawing.Size(124, 22);
            this.ipTextBox_ipv4_dip.TabIndex = 2;
            this.ipTextBox_ipv4_dip.ToolTipText = "";
            this.ipTextBox_ipv4_dip.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_ipv4_dip.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // label82
            // 
            this.label82.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(3, 43);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(134, 14);
            this.label82.TabIndex = 0;
            this.label82.Text = "Destination  IP Address";
            // 
            // label81
            // 
            this.label81.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(3, 9);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(107, 14);
            this.label81.TabIndex = 1;
            this.label81.Text = "Source IP Address";
            // 
            // ipTextBox_ipv4_sip
            // 
            this.ipTextBox_ipv4_sip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_ipv4_sip.EnableContextMenu = true;
            this.ipTextBox_ipv4_sip.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_ipv4_sip.IPString = "...";
            this.ipTextBox_ipv4_sip.Location = new System.Drawing.Point(147, 3);
            this.ipTextBox_ipv4_sip.Name = "ipTextBox_ipv4_sip";
            this.ipTextBox_ipv4_sip.Size = new System.Drawing.Size(124, 22);
            this.ipTextBox_ipv4_sip.TabIndex = 3;
            this.ipTextBox_ipv4_sip.ToolTipText = "";
            this.ipTextBox_ipv4_sip.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_ipv4_sip.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // tabPage_ipv6
            // 
            this.tabPage_ipv6.Controls.Add(this.groupBox17);
            this.tabPage_ipv6.Controls.Add(this.groupBox16);
            this.tabPage_ipv6.Location = new System.Drawing.Point(4, 23);
            this.tabPage_ipv6.Name = "tabPage_ipv6";
            this.tabPage_ipv6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ipv6.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_ipv6.TabIndex = 6;
            this.tabPage_ipv6.Text = "IPv6";
            this.tabPage_ipv6.UseVisualStyleBackColor = true;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.tableLayoutPanel10);
            this.groupBox17.Location = new System.Drawing.Point(7, 111);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(562, 93);
            this.groupBox17.TabIndex = 3;
            this.groupBox17.TabStop = false;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 4;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.38914F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.61086F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 223F));
            this.tableLayoutPanel10.Controls.Add(this.label29, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.label30, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.label31, 2, 0);
            this.tableLayoutPanel10.Controls.Add(this.label32, 2, 1);
            this.tableLayoutPanel10.Controls.Add(this.numericUpDown_ipv6_traffic_class, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.numericUpDown_ipv6_hop_limit, 1, 1);
            this.tableLayoutPanel10.Controls.Add(this.numericUpDown_ipv6_flow_label, 3, 0);
            this.tableLayoutPanel10.Controls.Add(this.comboBox_ipv6_next_header, 3, 1);
            this.tableLayoutPanel10.Location = new System.Drawing.Point(14, 19);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 2;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(535, 64);
            this.tableLayoutPanel10.TabIndex = 0;
            // 
            // label29
            // 
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(3, 9);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(70, 14);
            this.label29.TabIndex = 0;
            this.label29.Text = "Traffic Class";
            // 
            // label30
            // 
            this.label30.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(3, 41);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(58, 14);
            this.label30.TabIndex = 1;
            this.label30.Text = "Hop Limit";
            // 
            // label31
            // 
            this.label31.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(224, 9);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(64, 14);
            this.label31.TabIndex = 2;
            this.label31.Text = "Flow Label";
            // 
            // label32
            // 
            this.label32.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(224, 41);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(76, 14);
            this.label32.TabIndex = 3;
            this.label32.Text = "Next Header";
            // 
            // numericUpDown_ipv6_traffic_class
            // 
            this.numericUpDown_ipv6_traffic_class.Location = new System.Drawing.Point(79, 3);
            this.numericUpDown_ipv6_traffic_class.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_ipv6_traffic_class.Name = "numericUpDown_ipv6_traffic_class";
            this.numericUpDown_ipv6_traffic_class.Size = new System.Drawing.Size(139, 22);
            this.numericUpDown_ipv6_traffic_class.TabIndex = 4;
            // 
            // numericUpDown_ipv6_hop_limit
            // 
            this.numericUpDown_ipv6_hop_limit.Location = new System.Drawing.Point(79, 35);
            this.numericUpDown_ipv6_hop_limit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_ipv6_hop_limit.Name = "numericUpDown_ipv6_hop_limit";
            this.numericUpDown_ipv6_hop_limit.Size = new System.Drawing.Size(139, 22);
            this.numericUpDown_ipv6_hop_limit.TabIndex = 5;
            // 
            // numericUpDown_ipv6_flow_label
            // 
            this.numericUpDown_ipv6_flow_label.Location = new System.Drawing.Point(315, 3);
            this.numericUpDown_ipv6_flow_label.Maximum = new decimal(new int[] {
            1048575,
            0,
            0,
            0});
            this.numericUpDown_ipv6_flow_label.Name = "numericUpDown_ipv6_flow_label";
            this.numericUpDown_ipv6_flow_label.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_ipv6_flow_label.TabIndex = 6;
            // 
            // comboBox_ipv6_next_header
            // 
            this.comboBox_ipv6_next_header.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv6_next_header.FormattingEnabled = true;
            this.comboBox_ipv6_next_header.Items.AddRange(new object[] {
            "1 - ICMP",
            "2 - IGMP",
            "6 - TCP",
            "17 - UDP",
            "58 - ICMPv6",
            "255 - Reserved"});
            this.comboBox_ipv6_next_header.Location = new System.Drawing.Point(315, 35);
            this.comboBox_ipv6_next_header.Name = "comboBox_ipv6_next_header";
            this.comboBox_ipv6_next_header.Size = new System.Drawing.Size(140, 22);
            this.comboBox_ipv6_next_header.TabIndex = 7;
            this.comboBox_ipv6_next_header.SelectedIndexChanged += new System.EventHandler(this.comboBox_ipv6_next_header_SelectedIndexChanged);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.tableLayoutPanel25);
            this.groupBox16.Location = new System.Drawing.Point(7, 7);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(562, 98);
            this.groupBox16.TabIndex = 2;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "IPv6 Address";
            // 
            // tableLayoutPanel25
            // 
            this.tableLayoutPanel25.ColumnCount = 2;
            this.tableLayoutPanel25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.28467F));
            this.tableLayoutPanel25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 71.71533F));
            this.tableLayoutPanel25.Controls.Add(this.label28, 0, 1);
            this.tableLayoutPanel25.Controls.Add(this.iPv6TextBox_ipv6_dip, 1, 1);
            this.tableLayoutPanel25.Controls.Add(this.label27, 0, 0);
            this.tableLayoutPanel25.Controls.Add(this.iPv6TextBox_ipv6_sip, 1, 0);
            this.tableLayoutPanel25.Location = new System.Drawing.Point(14, 21);
            this.tableLayoutPanel25.Name = "tableLayoutPanel25";
            this.tableLayoutPanel25.RowCount = 2;
            this.tableLayoutPanel25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel25.Size = new System.Drawing.Size(548, 67);
            this.tableLayoutPanel25.TabIndex = 4;
            // 
            // label28
            // 
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(3, 43);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(134, 14);
            this.label28.TabIndex = 0;
            this.label28.Text = "Destination  IP Address";
            // 
            // iPv6TextBox_ipv6_dip
            // 
            this.iPv6TextBox_ipv6_dip.BackColor = System.Drawing.SystemColors.Window;
            this.iPv6TextBox_ipv6_dip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iPv6TextBox_ipv6_dip.EnableContextMenu = true;
            this.iPv6TextBox_ipv6_dip.Font = new System.Drawing.Font("Tahoma", 8F);
            this.iPv6TextBox_ipv6_dip.IPv6 = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.iPv6TextBox_ipv6_dip.IPv6String = "0000:0000:0000:0000:0000:0000:0000:0000";
            this.iPv6TextBox_ipv6_dip.Location = new System.Drawing.Point(157, 36);
            this.iPv6TextBox_ipv6_dip.Name = "iPv6TextBox_ipv6_dip";
            this.iPv6TextBox_ipv6_dip.Size = new System.Drawing.Size(348, 23);
            this.iPv6TextBox_ipv6_dip.TabIndex = 2;
            this.iPv6TextBox_ipv6_dip.CopyIPv6Event += new CommonUse.Controls.IPv6TextBox.ContextMenuEventHandler(this.iPv6TextBox_CopyIPv6Event);
            this.iPv6TextBox_ipv6_dip.FetchIPv6Event += new CommonUse.Controls.IPv6TextBox.ContextMenuEventHandler(this.iPv6TextBox_FetchIPv6Event);
            // 
            // label27
            // 
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(3, 9);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(107, 14);
            this.label27.TabIndex = 1;
            this.label27.Text = "Source IP Address";
            // 
            // iPv6TextBox_ipv6_sip
            // 
            this.iPv6TextBox_ipv6_sip.BackColor = System.Drawing.SystemColors.Window;
            this.iPv6TextBox_ipv6_sip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iPv6TextBox_ipv6_sip.EnableContextMenu = true;
            this.iPv6TextBox_ipv6_sip.Font = new System.Drawing.Font("Tahoma", 8F);
            this.iPv6TextBox_ipv6_sip.IPv6 = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.iPv6TextBox_ipv6_sip.IPv6String = "0000:0000:0000:0000:0000:0000:0000:0000";
            this.iPv6TextBox_ipv6_sip.Location = new System.Drawing.Point(157, 3);
            this.iPv6TextBox_ipv6_sip.Name = "iPv6TextBox_ipv6_sip";
            this.iPv6TextBox_ipv6_sip.Size = new System.Drawing.Size(348, 23);
            this.iPv6TextBox_ipv6_sip.TabIndex = 3;
            this.iPv6TextBox_ipv6_sip.CopyIPv6Event += new CommonUse.Controls.IPv6TextBox.ContextMenuEventHandler(this.iPv6TextBox_CopyIPv6Event);
            this.iPv6TextBox_ipv6_sip.FetchIPv6Event += new CommonUse.Controls.IPv6TextBox.ContextMenuEventHandler(this.iPv6TextBox_FetchIPv6Event);
            // 
            // tabPage_arp
            // 
            this.tabPage_arp.Controls.Add(this.groupBox18);
            this.tabPage_arp.Location = new System.Drawing.Point(4, 23);
            this.tabPage_arp.Name = "tabPage_arp";
            this.tabPage_arp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_arp.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_arp.TabIndex = 7;
            this.tabPage_arp.Text = "ARP";
            this.tabPage_arp.UseVisualStyleBackColor = true;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.tableLayoutPanel11);
            this.groupBox18.Location = new System.Drawing.Point(3, 5);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(646, 189);
            this.groupBox18.TabIndex = 0;
            this.groupBox18.TabStop = false;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 4;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 157F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 173F));
            this.tableLayoutPanel11.Controls.Add(this.label33, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.label34, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.label35, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.label36, 0, 3);
            this.tableLayoutPanel11.Controls.Add(this.label37, 0, 4);
            this.tableLayoutPanel11.Controls.Add(this.label38, 2, 0);
            this.tableLayoutPanel11.Controls.Add(this.label39, 2, 1);
            this.tableLayoutPanel11.Controls.Add(this.label40, 2, 2);
            this.tableLayoutPanel11.Controls.Add(this.label41, 2, 3);
            this.tableLayoutPanel11.Controls.Add(this.comboBox_arp_hardeare_type, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.comboBox_arp_operation, 1, 4);
            this.tableLayoutPanel11.Controls.Add(this.numericUpDown_arp_hw_add_len, 1, 2);
            this.tableLayoutPanel11.Controls.Add(this.numericUpDown_arp_pro_add_len, 1, 3);
            this.tableLayoutPanel11.Controls.Add(this.macTextBox_arp_sender_hw_add, 3, 0);
            this.tableLayoutPanel11.Controls.Add(this.ipTextBox_arp_sender_pro_add, 3, 1);
            this.tableLayoutPanel11.Controls.Add(this.macTextBox_arp_target_hw_add, 3, 2);
            this.tableLayoutPanel11.Controls.Add(this.ipTextBox_arp_target_pro_add, 3, 3);
            this.tableLayoutPanel11.Controls.Add(this.hexMaskedTextBox_arp_protocol_type, 1, 1);
            this.tableLayoutPanel11.Location = new System.Drawing.Point(7, 17);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 5;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(629, 165);
            this.tableLayoutPanel11.TabIndex = 0;
            // 
            // label33
            // 
            this.label33.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(3, 9);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(91, 14);
            this.label33.TabIndex = 0;
            this.label33.Text = "Hardware Type";
            // 
            // label34
            // 
            this.label34.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(3, 42);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(119, 14);
            this.label34.TabIndex = 1;
            this.label34.Text = "Protocol Type (Hex)";
            // 
            // label35
            // 
            this.label35.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(3, 75);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(149, 14);
            this.label35.TabIndex = 2;
            this.label35.Text = "Hardware Address Length";
            // 
            // label36
            // 
            this.label36.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(3, 108);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(142, 14);
            this.label36.TabIndex = 3;
            this.label36.Text = "Protocol Address Length";
            // 
            // label37
            // 
            this.label37.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(3, 141);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(61, 14);
            this.label37.TabIndex = 4;
            this.label37.Text = "Operation";
            // 
            // label38
            // 
            this.label38.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(302, 9);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(149, 14);
            this.label38.TabIndex = 5;
            this.label38.Text = "Sender Hardware Address";
            // 
            // label39
            // 
            this.label39.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(302, 42);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(142, 14);
            this.label39.TabIndex = 6;
            this.label39.Text = "Sender Protocol Address";
            // 
            // label40
            // 
            this.label40.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(302, 75);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(147, 14);
            this.label40.TabIndex = 7;
            this.label40.Text = "Target Hardware Address";
            // 
            // label41
            // 
            this.label41.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(302, 108);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(140, 14);
            this.label41.TabIndex = 8;
            this.label41.Text = "Target Protocol Address";
            // 
            // comboBox_arp_hardeare_type
            // 
            this.comboBox_arp_hardeare_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_arp_hardeare_type.FormattingEnabled = true;
            this.comboBox_arp_hardeare_type.Items.AddRange(new object[] {
            "0 - Unknown",
            "1 - Ethernet"});
            this.comboBox_arp_hardeare_type.Location = new System.Drawing.Point(163, 3);
            this.comboBox_arp_hardeare_type.Name = "comboBox_arp_hardeare_type";
            this.comboBox_arp_hardeare_type.Size = new System.Drawing.Size(133, 22);
            this.comboBox_arp_hardeare_type.TabIndex = 9;
            // 
            // comboBox_arp_operation
            // 
            this.comboBox_arp_operation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_arp_operation.FormattingEnabled = true;
            this.comboBox_arp_operation.Items.AddRange(new object[] {
            "0 - Unknown",
            "1 - ARP Request",
            "2 - ARP Reply"});
            this.comboBox_arp_operation.Location = new System.Drawing.Point(163, 135);
            this.comboBox_arp_operation.Name = "comboBox_arp_operation";
            this.comboBox_arp_operation.Size = new System.Drawing.Size(133, 22);
            this.comboBox_arp_operation.TabIndex = 10;
            // 
            // numericUpDown_arp_hw_add_len
            // 
            this.numericUpDown_arp_hw_add_len.Enabled = false;
            this.numericUpDown_arp_hw_add_len.Location = new System.Drawing.Point(163, 69);
            this.numericUpDown_arp_hw_add_len.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_arp_hw_add_len.Name = "numericUpDown_arp_hw_add_len";
            this.numericUpDown_arp_hw_add_len.Size = new System.Drawing.Size(133, 22);
            this.numericUpDown_arp_hw_add_len.TabIndex = 11;
            // 
            // numericUpDown_arp_pro_add_len
            // 
            this.numericUpDown_arp_pro_add_len.Enabled = false;
            this.numericUpDown_arp_pro_add_len.Location = new System.Drawing.Point(163, 102);
            this.numericUpDown_arp_pro_add_len.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_arp_pro_add_len.Name = "numericUpDown_arp_pro_add_len";
            this.numericUpDown_arp_pro_add_len.Size = new System.Drawing.Size(133, 22);
            this.numericUpDown_arp_pro_add_len.TabIndex = 12;
            // 
            // macTextBox_arp_sender_hw_add
            // 
            this.macTextBox_arp_sender_hw_add.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_arp_sender_hw_add.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_arp_sender_hw_add.Enable = true;
            this.macTextBox_arp_sender_hw_add.EnableContextMenu = true;
            this.macTextBox_arp_sender_hw_add.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_arp_sender_hw_add.Location = new System.Drawing.Point(459, 3);
            this.macTextBox_arp_sender_hw_add.MAC = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.macTextBox_arp_sender_hw_add.MACString = "00-00-00-00-00-00";
            this.macTextBox_arp_sender_hw_add.Name = "macTextBox_arp_sender_hw_add";
            this.macTextBox_arp_sender_hw_add.Size = new System.Drawing.Size(147, 23);
            this.macTextBox_arp_sender_hw_add.TabIndex = 13;
            this.macTextBox_arp_sender_hw_add.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_arp_sender_hw_add.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // ipTextBox_arp_sender_pro_add
            // 
            this.ipTextBox_arp_sender_pro_add.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_arp_sender_pro_add.EnableContextMenu = true;
            this.ipTextBox_arp_sender_pro_add.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_arp_sender_pro_add.IPString = "...";
            this.ipTextBox_arp_sender_pro_add.Location = new System.Drawing.Point(459, 36);
            this.ipTextBox_arp_sender_pro_add.Name = "ipTextBox_arp_sender_pro_add";
            this.ipTextBox_arp_sender_pro_add.Size = new System.Drawing.Size(125, 22);
            this.ipTextBox_arp_sender_pro_add.TabIndex = 14;
            this.ipTextBox_arp_sender_pro_add.ToolTipText = "";
            this.ipTextBox_arp_sender_pro_add.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_arp_sender_pro_add.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // macTextBox_arp_target_hw_add
            // 
            this.macTextBox_arp_target_hw_add.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_arp_target_hw_add.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_arp_target_hw_add.Enable = true;
            this.macTextBox_arp_target_hw_add.EnableContextMenu = true;
            this.macTextBox_arp_target_hw_add.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_arp_target_hw_add.Location = new System.Drawing.Point(459, 69);
            this.macTextBox_arp_target_hw_add.MAC = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.macTextBox_arp_target_hw_add.MACString = "00-00-00-00-00-00";
            this.macTextBox_arp_target_hw_add.Name = "macTextBox_arp_target_hw_add";
            this.macTextBox_arp_target_hw_add.Size = new System.Drawing.Size(147, 23);
            this.macTextBox_arp_target_hw_add.TabIndex = 15;
            this.macTextBox_arp_target_hw_add.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_arp_target_hw_add.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // ipTextBox_arp_target_pro_add
            // 
            this.ipTextBox_arp_target_pro_add.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_arp_target_pro_add.EnableContextMenu = true;
            this.ipTextBox_arp_target_pro_add.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_arp_target_pro_add.IPString = "...";
            this.ipTextBox_arp_target_pro_add.Location = new System.Drawing.Point(459, 102);
            this.ipTextBox_arp_target_pro_add.Name = "ipTextBox_arp_target_pro_add";
            this.ipTextBox_arp_target_pro_add.Size = new System.Drawing.Size(125, 22);
            this.ipTextBox_arp_target_pro_add.TabIndex = 16;
            this.ipTextBox_arp_target_pro_add.ToolTipText = "";
            this.ipTextBox_arp_target_pro_add.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_arp_target_pro_add.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // hexMaskedTextBox_arp_protocol_type
            // 
            this.hexMaskedTextBox_arp_protocol_type.Enabled = false;
            this.hexMaskedTextBox_arp_protocol_type.Length = 2;
            this.hexMaskedTextBox_arp_protocol_type.Location = new System.Drawing.Point(163, 36);
            this.hexMaskedTextBox_arp_protocol_type.Name = "hexMaskedTextBox_arp_protocol_type";
            this.hexMaskedTextBox_arp_protocol_type.Size = new System.Drawing.Size(133, 22);
            this.hexMaskedTextBox_arp_protocol_type.TabIndex = 17;
            this.hexMaskedTextBox_arp_protocol_type.Value = new byte[] {
        ((byte)(0)),
        ((byte)(0))};
            // 
            // tabPage_rarp
            // 
            this.tabPage_rarp.Controls.Add(this.groupBox2);
            this.tabPage_rarp.Location = new System.Drawing.Point(4, 23);
            this.tabPage_rarp.Name = "tabPage_rarp";
            this.tabPage_rarp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_rarp.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_rarp.TabIndex = 16;
            this.tabPage_rarp.Text = "RARP";
            this.tabPage_rarp.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel16);
            this.groupBox2.Location = new System.Drawing.Point(3, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(646, 189);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.ColumnCount = 4;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 157F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 173F));
            this.tableLayoutPanel16.Controls.Add(this.label58, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.label59, 0, 1);
            this.tableLayoutPanel16.Controls.Add(this.label61, 0, 2);
            this.tableLayoutPanel16.Controls.Add(this.label105, 0, 3);
            this.tableLayoutPanel16.Controls.Add(this.label106, 0, 4);
            this.tableLayoutPanel16.Controls.Add(this.label107, 2, 0);
            this.tableLayoutPanel16.Controls.Add(this.label108, 2, 1);
            this.tableLayoutPanel16.Controls.Add(this.label109, 2, 2);
            this.tableLayoutPanel16.Controls.Add(this.label110, 2, 3);
            this.tableLayoutPanel16.Controls.Add(this.comboBox_rarp_hardeare_type, 1, 0);
            this.tableLayoutPanel16.Controls.Add(this.comboBox_rarp_operation, 1, 4);
            this.tableLayoutPanel16.Controls.Add(this.numericUpDown_rarp_hw_add_len, 1, 2);
            this.tableLayoutPanel16.Controls.Add(this.numericUpDown_rarp_pro_add_len, 1, 3);
            this.tableLayoutPanel16.Controls.Add(this.macTextBox_rarp_sender_hw_add, 3, 0);
            this.tableLayoutPanel16.Controls.Add(this.ipTextBox_rarp_sender_pro_add, 3, 1);
            this.tableLayoutPanel16.Controls.Add(this.macTextBox_rarp_target_hw_add, 3, 2);
            this.tableLayoutPanel16.Controls.Add(this.ipTextBox_rarp_target_pro_add, 3, 3);
            this.tableLayoutPanel16.Controls.Add(this.hexMaskedTextBox_rarp_protocol_type, 1, 1);
            this.tableLayoutPanel16.Location = new System.Drawing.Point(7, 17);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 5;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel16.Size = new System.Drawing.Size(629, 165);
            this.tableLayoutPanel16.TabIndex = 0;
            // 
            // label58
            // 
            this.label58.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(3, 9);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(91, 14);
            this.label58.TabIndex = 0;
            this.label58.Text = "Hardware Type";
            // 
            // label59
            // 
            this.label59.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(3, 42);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(119, 14);
            this.label59.TabIndex = 1;
            this.label59.Text = "Protocol Type (Hex)";
            // 
            // label61
            // 
            this.label61.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(3, 75);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(149, 14);
            this.label61.TabIndex = 2;
            this.label61.Text = "Hardware Address Length";
            // 
            // label105
            // 
            this.label105.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(3, 108);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(142, 14);
            this.label105.TabIndex = 3;
            this.label105.Text = "Protocol Address Length";
            // 
            // label106
            // 
            this.label106.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(3, 141);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(61, 14);
            this.label106.TabIndex = 4;
            this.label106.Text = "Operation";
            // 
            // label107
            // 
            this.label107.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(302, 9);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(149, 14);
            this.label107.TabIndex = 5;
            this.label107.Text = "Sender Hardware Address";
            // 
            // label108
            // 
            this.label108.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(302, 42);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(142, 14);
            this.label108.TabIndex = 6;
            this.label108.Text = "Sender Protocol Address";
            // 
            // label109
            // 
            this.label109.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(302, 75);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(147, 14);
            this.label109.TabIndex = 7;
            this.label109.Text = "Target Hardware Address";
            // 
            // label110
            // 
            this.label110.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(302, 108);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(140, 14);
            this.label110.TabIndex = 8;
            this.label110.Text = "Target Protocol Address";
            // 
            // comboBox_rarp_hardeare_type
            // 
            this.comboBox_rarp_hardeare_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_rarp_hardeare_type.FormattingEnabled = true;
            this.comboBox_rarp_hardeare_type.Items.AddRange(new object[] {
            "0 - Unknown",
            "1 - Ethernet"});
            this.comboBox_rarp_hardeare_type.Location = new System.Drawing.Point(163, 3);
            this.comboBox_rarp_hardeare_type.Name = "comboBox_rarp_hardeare_type";
            this.comboBox_rarp_hardeare_type.Size = new System.Drawing.Size(133, 22);
            this.comboBox_rarp_hardeare_type.TabIndex = 9;
            // 
            // comboBox_rarp_operation
            // 
            this.comboBox_rarp_operation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_rarp_operation.FormattingEnabled = true;
            this.comboBox_rarp_operation.Items.AddRange(new object[] {
            "3 - RARP Request",
            "4 - RARP Reply"});
            this.comboBox_rarp_operation.Location = new System.Drawing.Point(163, 135);
            this.comboBox_rarp_operation.Name = "comboBox_rarp_operation";
            this.comboBox_rarp_operation.Size = new System.Drawing.Size(133, 22);
            this.comboBox_rarp_operation.TabIndex = 10;
            // 
            // numericUpDown_rarp_hw_add_len
            // 
            this.numericUpDown_rarp_hw_add_len.Enabled = false;
            this.numericUpDown_rarp_hw_add_len.Location = new System.Drawing.Point(163, 69);
            this.numericUpDown_rarp_hw_add_len.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_rarp_hw_add_len.Name = "numericUpDown_rarp_hw_add_len";
            this.numericUpDown_rarp_hw_add_len.Size = new System.Drawing.Size(133, 22);
            this.numericUpDown_rarp_hw_add_len.TabIndex = 11;
            // 
            // numericUpDown_rarp_pro_add_len
            // 
            this.numericUpDown_rarp_pro_add_len.Enabled = false;
            this.numericUpDown_rarp_pro_add_len.Location = new System.Drawing.Point(163, 102);
            this.numericUpDown_rarp_pro_add_len.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_rarp_pro_add_len.Name = "numericUpDown_rarp_pro_add_len";
            this.numericUpDown_rarp_pro_add_len.Size = new System.Drawing.Size(133, 22);
            this.numericUpDown_rarp_pro_add_len.TabIndex = 12;
            // 
            // macTextBox_rarp_sender_hw_add
            // 
            this.macTextBox_rarp_sender_hw_add.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_rarp_sender_hw_add.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_rarp_sender_hw_add.Enable = true;
            this.macTextBox_rarp_sender_hw_add.EnableContextMenu = true;
            this.macTextBox_rarp_sender_hw_add.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_rarp_sender_hw_add.Location = new System.Drawing.Point(459, 3);
            this.macTextBox_rarp_sender_hw_add.MAC = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.macTextBox_rarp_sender_hw_add.MACString = "00-00-00-00-00-00";
            this.macTextBox_rarp_sender_hw_add.Name = "macTextBox_rarp_sender_hw_add";
            this.macTextBox_rarp_sender_hw_add.Size = new System.Drawing.Size(147, 23);
            this.macTextBox_rarp_sender_hw_add.TabIndex = 13;
            this.macTextBox_rarp_sender_hw_add.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_rarp_sender_hw_add.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // ipTextBox_rarp_sender_pro_add
            // 
            this.ipTextBox_rarp_sender_pro_add.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_rarp_sender_pro_add.EnableContextMenu = true;
            this.ipTextBox_rarp_sender_pro_add.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_rarp_sender_pro_add.IPString = "...";
            this.ipTextBox_rarp_sender_pro_add.Location = new System.Drawing.Point(459, 36);
            this.ipTextBox_rarp_sender_pro_add.Name = "ipTextBox_rarp_sender_pro_add";
            this.ipTextBox_rarp_sender_pro_add.Size = new System.Drawing.Size(125, 22);
            this.ipTextBox_rarp_sender_pro_add.TabIndex = 14;
            this.ipTextBox_rarp_sender_pro_add.ToolTipText = "";
            this.ipTextBox_rarp_sender_pro_add.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_rarp_sender_pro_add.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // macTextBox_rarp_target_hw_add
            // 
            this.macTextBox_rarp_target_hw_add.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_rarp_target_hw_add.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_rarp_target_hw_add.Enable = true;
            this.macTextBox_rarp_target_hw_add.EnableContextMenu = true;
            this.macTextBox_rarp_target_hw_add.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_rarp_target_hw_add.Location = new System.Drawing.Point(459, 69);
            this.macTextBox_rarp_target_hw_add.MAC = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.macTextBox_rarp_target_hw_add.MACString = "00-00-00-00-00-00";
            this.macTextBox_rarp_target_hw_add.Name = "macTextBox_rarp_target_hw_add";
            this.macTextBox_rarp_target_hw_add.Size = new System.Drawing.Size(147, 23);
            this.macTextBox_rarp_target_hw_add.TabIndex = 15;
            this.macTextBox_rarp_target_hw_add.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_rarp_target_hw_add.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // ipTextBox_rarp_target_pro_add
            // 
            this.ipTextBox_rarp_target_pro_add.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_rarp_target_pro_add.EnableContextMenu = true;
            this.ipTextBox_rarp_target_pro_add.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.ipTextBox_rarp_target_pro_add.IPString = "...";
            this.ipTextBox_rarp_target_pro_add.Location = new System.Drawing.Point(459, 102);
            this.ipTextBox_rarp_target_pro_add.Name = "ipTextBox_rarp_target_pro_add";
            this.ipTextBox_rarp_target_pro_add.Size = new System.Drawing.Size(125, 22);
            this.ipTextBox_rarp_target_pro_add.TabIndex = 16;
            this.ipTextBox_rarp_target_pro_add.ToolTipText = "";
            this.ipTextBox_rarp_target_pro_add.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_rarp_target_pro_add.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // hexMaskedTextBox_rarp_protocol_type
            // 
            this.hexMaskedTextBox_rarp_protocol_type.Enabled = false;
            this.hexMaskedTextBox_rarp_protocol_type.Length = 2;
            this.hexMaskedTextBox_rarp_protocol_type.Location = new System.Drawing.Point(163, 36);
            this.hexMaskedTextBox_rarp_protocol_type.Name = "hexMaskedTextBox_rarp_protocol_type";
            this.hexMaskedTextBox_rarp_protocol_type.Size = new System.Drawing.Size(133, 22);
            this.hexMaskedTextBox_rarp_protocol_type.TabIndex = 17;
            this.hexMaskedTextBox_rarp_protocol_type.Value = new byte[] {
        ((byte)(0)),
        ((byte)(0))};
            // 
            // tabPage_tcp
            // 
            this.tabPage_tcp.Controls.Add(this.groupBox19);
            this.tabPage_tcp.Location = new System.Drawing.Point(4, 23);
            this.tabPage_tcp.Name = "tabPage_tcp";
            this.tabPage_tcp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_tcp.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_tcp.TabIndex = 8;
            this.tabPage_tcp.Text = "TCP/IP";
            this.tabPage_tcp.UseVisualStyleBackColor = true;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.groupBox20);
            this.groupBox19.Controls.Add(this.tableLayoutPanel12);
            this.groupBox19.Location = new System.Drawing.Point(3, 8);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(549, 313);
            this.groupBox19.TabIndex = 0;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "TCP Paramters";
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.tableLayoutPanel13);
            this.groupBox20.Location = new System.Drawing.Point(312, 20);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(220, 209);
            this.groupBox20.TabIndex = 1;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Flags";
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 1;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.34278F));
            this.tableLayoutPanel13.Controls.Add(this.checkBox_tcp_urgent, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.checkBox_tcp_no_more_data, 0, 5);
            this.tableLayoutPanel13.Controls.Add(this.checkBox_tcp_ack, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.checkBox_tcp_push, 0, 2);
            this.tableLayoutPanel13.Controls.Add(this.checkBox_tcp_syn_seq, 0, 4);
            this.tableLayoutPanel13.Controls.Add(this.checkBox_tcp_reset_conn, 0, 3);
            this.tableLayoutPanel13.Location = new System.Drawing.Point(12, 21);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 6;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(194, 182);
            this.tableLayoutPanel13.TabIndex = 0;
            // 
            // checkBox_tcp_urgent
            // 
            this.checkBox_tcp_urgent.AutoSize = true;
            this.checkBox_tcp_urgent.Location = new System.Drawing.Point(3, 3);
            this.checkBox_tcp_urgent.Name = "checkBox_tcp_urgent";
            this.checkBox_tcp_urgent.Size = new System.Drawing.Size(136, 18);
            this.checkBox_tcp_urgent.TabIndex = 0;
            this.checkBox_tcp_urgent.Text = "Urgent Pointer Valid";
            this.checkBox_tcp_urgent.UseVisualStyleBackColor = true;
            this.checkBox_tcp_urgent.CheckedChanged += new System.EventHandler(this.checkBox_tcp_urgent_CheckedChanged);
            // 
            // checkBox_tcp_no_more_data
            // 
            this.checkBox_tcp_no_more_data.AutoSize = true;
        }
    }
}
