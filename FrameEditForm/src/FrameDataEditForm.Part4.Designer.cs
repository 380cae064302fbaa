using System.Windows.Forms; 
using CommonUse.Controls;
using CommonUse.Forms;
using CommonUse.Spread9;

namespace FrameEditForm
{
    public partial class FrameDataEditForm : Form
    {
        #region UIInitialization
        private void InitializeComponentPart4()
        {
            //
            // checkBox_tcp_no_more_data
            //
            this.checkBox_tcp_no_more_data.Location = new System.Drawing.Point(3, 153);
            this.checkBox_tcp_no_more_data.Name = "checkBox_tcp_no_more_data";
            this.checkBox_tcp_no_more_data.Size = new System.Drawing.Size(175, 18);
            this.checkBox_tcp_no_more_data.TabIndex = 5;
            this.checkBox_tcp_no_more_data.Text = "No More Data From Sender";
            this.checkBox_tcp_no_more_data.UseVisualStyleBackColor = true;
            // 
            // checkBox_tcp_ack
            //
            this.checkBox_tcp_ack.AutoSize = true;
            this.checkBox_tcp_ack.Location = new System.Drawing.Point(3, 33);
            this.checkBox_tcp_ack.Name = "checkBox_tcp_ack";
            this.checkBox_tcp_ack.Size = new System.Drawing.Size(129, 18);
            this.checkBox_tcp_ack.TabIndex = 2;
            this.checkBox_tcp_ack.Text = "Acknowledge Valid";
            this.checkBox_tcp_ack.UseVisualStyleBackColor = true;
            // 
            // checkBox_tcp_push
            //
            this.checkBox_tcp_push.AutoSize = true;
            this.checkBox_tcp_push.Location = new System.Drawing.Point(3, 63);
            this.checkBox_tcp_push.Name = "checkBox_tcp_push";
            this.checkBox_tcp_push.Size = new System.Drawing.Size(103, 18);
            this.checkBox_tcp_push.TabIndex = 4;
            this.checkBox_tcp_push.Text = "Push Function";
            this.checkBox_tcp_push.UseVisualStyleBackColor = true;
            // 
            // checkBox_tcp_syn_seq
            //
            this.checkBox_tcp_syn_seq.AutoSize = true;
            this.checkBox_tcp_syn_seq.Location = new System.Drawing.Point(3, 123);
            this.checkBox_tcp_syn_seq.Name = "checkBox_tcp_syn_seq";
            this.checkBox_tcp_syn_seq.Size = new System.Drawing.Size(150, 18);
            this.checkBox_tcp_syn_seq.TabIndex = 3;
            this.checkBox_tcp_syn_seq.Text = "Synchronize Sequence";
            this.checkBox_tcp_syn_seq.UseVisualStyleBackColor = true;
            // 
            // checkBox_tcp_reset_conn
            // 
            this.checkBox_tcp_reset_conn.AutoSize = true;
            this.checkBox_tcp_reset_conn.Location = new System.Drawing.Point(3, 93);
            this.checkBox_tcp_reset_conn.Name = "checkBox_tcp_reset_conn";
            this.checkBox_tcp_reset_conn.Size = new System.Drawing.Size(123, 18);
            this.checkBox_tcp_reset_conn.TabIndex = 1;
            this.checkBox_tcp_reset_conn.Text = "Reset Connection";
            this.checkBox_tcp_reset_conn.UseVisualStyleBackColor = true;
            //
            // tableLayoutPanel12
            //
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.85284F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.14716F));
            this.tableLayoutPanel12.Controls.Add(this.label42, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.label43, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.label44, 0, 2);
            this.tableLayoutPanel12.Controls.Add(this.label45, 0, 3);
            this.tableLayoutPanel12.Controls.Add(this.label46, 0, 4);
            this.tableLayoutPanel12.Controls.Add(this.label47, 0, 5);
            this.tableLayoutPanel12.Controls.Add(this.label48, 0, 6);
            this.tableLayoutPanel12.Controls.Add(this.label49, 0, 7);
            this.tableLayoutPanel12.Controls.Add(this.numericUpDown_tcp_sp, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.numericUpDown_tcp_dp, 1, 1);
            this.tableLayoutPanel12.Controls.Add(this.numericUpDown_tcp_seq_number, 1, 2);
            this.tableLayoutPanel12.Controls.Add(this.numericUpDown_tcp_ack_number, 1, 3);
            this.tableLayoutPanel12.Controls.Add(this.numericUpDown_tcp_header_len, 1, 4);
            this.tableLayoutPanel12.Controls.Add(this.numericUpDown_tcp_window, 1, 5);
            this.tableLayoutPanel12.Controls.Add(this.comboBox_tcp_checksum, 1, 7);
            this.tableLayoutPanel12.Controls.Add(this.numericUpDown_tcp_urgent_pointer, 1, 6);
            this.tableLayoutPanel12.Location = new System.Drawing.Point(7, 23);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 8;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(299, 265);
            this.tableLayoutPanel12.TabIndex = 0;
            // 
            // label42
            // 
            this.label42.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(3, 9);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(72, 14);
            this.label42.TabIndex = 0;
            this.label42.Text = "Source Port";
            // 
            // label43
            // 
            this.label43.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(3, 42);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(95, 14);
            this.label43.TabIndex = 1;
            this.label43.Text = "Destination Port";
            // 
            // label44
            // 
            this.label44.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(3, 75);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(109, 14);
            this.label44.TabIndex = 2;
            this.label44.Text = "Sequence Number";
            // 
            // label45
            // 
            this.label45.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(3, 108);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(157, 14);
            this.label45.TabIndex = 3;
            this.label45.Text = "Acknowledgement Number";
            // 
            // label46
            // 
            this.label46.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(3, 141);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(112, 14);
            this.label46.TabIndex = 4;
            this.label46.Text = "Header Length(x4)";
            // 
            // label47
            // 
            this.label47.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(3, 174);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(52, 14);
            this.label47.TabIndex = 5;
            this.label47.Text = "Window";
            // 
            // label48
            // 
            this.label48.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(3, 207);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(88, 14);
            this.label48.TabIndex = 6;
            this.label48.Text = "Urgent Pointer";
            // 
            // label49
            // 
            this.label49.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(3, 241);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(62, 14);
            this.label49.TabIndex = 7;
            this.label49.Text = "Checksum";
            // 
            // numericUpDown_tcp_sp
            // 
            this.numericUpDown_tcp_sp.Location = new System.Drawing.Point(169, 3);
            this.numericUpDown_tcp_sp.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_tcp_sp.Name = "numericUpDown_tcp_sp";
            this.numericUpDown_tcp_sp.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_tcp_sp.TabIndex = 8;
            // 
            // numericUpDown_tcp_dp
            // 
            this.numericUpDown_tcp_dp.Location = new System.Drawing.Point(169, 36);
            this.numericUpDown_tcp_dp.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_tcp_dp.Name = "numericUpDown_tcp_dp";
            this.numericUpDown_tcp_dp.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_tcp_dp.TabIndex = 9;
            // 
            // numericUpDown_tcp_seq_number
            // 
            this.numericUpDown_tcp_seq_number.Location = new System.Drawing.Point(169, 69);
            this.numericUpDown_tcp_seq_number.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDown_tcp_seq_number.Name = "numericUpDown_tcp_seq_number";
            this.numericUpDown_tcp_seq_number.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_tcp_seq_number.TabIndex = 10;
            // 
            // numericUpDown_tcp_ack_number
            // 
            this.numericUpDown_tcp_ack_number.Location = new System.Drawing.Point(169, 102);
            this.numericUpDown_tcp_ack_number.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDown_tcp_ack_number.Name = "numericUpDown_tcp_ack_number";
            this.numericUpDown_tcp_ack_number.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_tcp_ack_number.TabIndex = 11;
            // 
            // numericUpDown_tcp_header_len
            // 
            this.numericUpDown_tcp_header_len.Location = new System.Drawing.Point(169, 135);
            this.numericUpDown_tcp_header_len.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_tcp_header_len.Name = "numericUpDown_tcp_header_len";
            this.numericUpDown_tcp_header_len.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_tcp_header_len.TabIndex = 12;
            // 
            // numericUpDown_tcp_window
            // 
            this.numericUpDown_tcp_window.Location = new System.Drawing.Point(169, 168);
            this.numericUpDown_tcp_window.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_tcp_window.Name = "numericUpDown_tcp_window";
            this.numericUpDown_tcp_window.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_tcp_window.TabIndex = 13;
            // 
            // comboBox_tcp_checksum
            // 
            this.comboBox_tcp_checksum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_tcp_checksum.FormattingEnabled = true;
            this.comboBox_tcp_checksum.Items.AddRange(new object[] {
            "Null",
            "Correct",
            "Incorrect"});
            this.comboBox_tcp_checksum.Location = new System.Drawing.Point(169, 234);
            this.comboBox_tcp_checksum.Name = "comboBox_tcp_checksum";
            this.comboBox_tcp_checksum.Size = new System.Drawing.Size(120, 22);
            this.comboBox_tcp_checksum.TabIndex = 14;
            // 
            // numericUpDown_tcp_urgent_pointer
            // 
            this.numericUpDown_tcp_urgent_pointer.Location = new System.Drawing.Point(169, 201);
            this.numericUpDown_tcp_urgent_pointer.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_tcp_urgent_pointer.Name = "numericUpDown_tcp_urgent_pointer";
            this.numericUpDown_tcp_urgent_pointer.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_tcp_urgent_pointer.TabIndex = 13;
            //
            // tabPage_udp
            //
            this.tabPage_udp.Controls.Add(this.groupBox21);
            this.tabPage_udp.Location = new System.Drawing.Point(4, 23);
            this.tabPage_udp.Name = "tabPage_udp";
            this.tabPage_udp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_udp.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_udp.TabIndex = 9;
            this.tabPage_udp.Text = "UDP/IP";
            this.tabPage_udp.UseVisualStyleBackColor = true;
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.tableLayoutPanel15);
            this.groupBox21.Location = new System.Drawing.Point(7, 8);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(321, 166);
            this.groupBox21.TabIndex = 1;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "UDP Paramters";
            //
            // tableLayoutPanel15
            //
            this.tableLayoutPanel15.ColumnCount = 2;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.53489F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60.46511F));
            this.tableLayoutPanel15.Controls.Add(this.label50, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.label51, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.numericUpDown_l4_udp_sp, 1, 0);
            this.tableLayoutPanel15.Controls.Add(this.numericUpDown_l4_udp_dp, 1, 1);
            this.tableLayoutPanel15.Controls.Add(this.label52, 0, 3);
            this.tableLayoutPanel15.Controls.Add(this.label53, 0, 2);
            this.tableLayoutPanel15.Controls.Add(this.numericUpDown_udp_len, 1, 3);
            this.tableLayoutPanel15.Controls.Add(this.comboBox_udp_checksum, 1, 2);
            this.tableLayoutPanel15.Location = new System.Drawing.Point(7, 24);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 4;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel15.Size = new System.Drawing.Size(301, 134);
            this.tableLayoutPanel15.TabIndex = 0;
            // 
            // label50
            // 
            this.label50.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(3, 9);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(72, 14);
            this.label50.TabIndex = 0;
            this.label50.Text = "Source Port";
            // 
            // label51
            // 
            this.label51.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(3, 42);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(95, 14);
            this.label51.TabIndex = 1;
            this.label51.Text = "Destination Port";
            // 
            // numericUpDown_l4_udp_sp
            // 
            this.numericUpDown_l4_udp_sp.Location = new System.Drawing.Point(122, 3);
            this.numericUpDown_l4_udp_sp.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_l4_udp_sp.Name = "numericUpDown_l4_udp_sp";
            this.numericUpDown_l4_udp_sp.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_l4_udp_sp.TabIndex = 8;
            // 
            // numericUpDown_l4_udp_dp
            // 
            this.numericUpDown_l4_udp_dp.Location = new System.Drawing.Point(122, 36);
            this.numericUpDown_l4_udp_dp.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_l4_udp_dp.Name = "numericUpDown_l4_udp_dp";
            this.numericUpDown_l4_udp_dp.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_l4_udp_dp.TabIndex = 9;
            // 
            // label52
            // 
            this.label52.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(3, 109);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(46, 14);
            this.label52.TabIndex = 2;
            this.label52.Text = "Length";
            this.label52.Visible = false;
            // 
            // label53
            // 
            this.label53.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(3, 75);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(62, 14);
            this.label53.TabIndex = 3;
            this.label53.Text = "Checksum";
            // 
            // numericUpDown_udp_len
            // 
            this.numericUpDown_udp_len.Enabled = false;
            this.numericUpDown_udp_len.Location = new System.Drawing.Point(122, 102);
            this.numericUpDown_udp_len.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_udp_len.Name = "numericUpDown_udp_len";
            this.numericUpDown_udp_len.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_udp_len.TabIndex = 10;
            this.numericUpDown_udp_len.Visible = false;
            // 
            // comboBox_udp_checksum
            // 
            this.comboBox_udp_checksum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_udp_checksum.FormattingEnabled = true;
            this.comboBox_udp_checksum.Items.AddRange(new object[] {
            "Null",
            "Correct",
            "Incorrect"});
            this.comboBox_udp_checksum.Location = new System.Drawing.Point(122, 69);
            this.comboBox_udp_checksum.Name = "comboBox_udp_checksum";
            this.comboBox_udp_checksum.Size = new System.Drawing.Size(140, 22);
            this.comboBox_udp_checksum.TabIndex = 15;
            //
            // tabPage_icmp
            //
            this.tabPage_icmp.Controls.Add(this.groupBox22);
            this.tabPage_icmp.Location = new System.Drawing.Point(4, 23);
            this.tabPage_icmp.Name = "tabPage_icmp";
            this.tabPage_icmp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_icmp.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_icmp.TabIndex = 10;
            this.tabPage_icmp.Text = "ICMP/IP";
            this.tabPage_icmp.UseVisualStyleBackColor = true;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.tableLayoutPanel14);
            this.groupBox22.Location = new System.Drawing.Point(7, 7);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(287, 159);
            this.groupBox22.TabIndex = 2;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "ICMP Parameters";
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.49057F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 61.50943F));
            this.tableLayoutPanel14.Controls.Add(this.label54, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.label55, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.label56, 0, 2);
            this.tableLayoutPanel14.Controls.Add(this.label57, 0, 3);
            this.tableLayoutPanel14.Controls.Add(this.numericUpDown_icmp_code, 1, 1);
            this.tableLayoutPanel14.Controls.Add(this.numericUpDown_icmp_id, 1, 2);
            this.tableLayoutPanel14.Controls.Add(this.numericUpDown_icmp_seq, 1, 3);
            this.tableLayoutPanel14.Controls.Add(this.comboBox_icmp_type, 1, 0);
            this.tableLayoutPanel14.Location = new System.Drawing.Point(7, 24);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 4;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(265, 127);
            this.tableLayoutPanel14.TabIndex = 0;
            // 
            // label54
            // 
            this.label54.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(3, 8);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(35, 14);
            this.label54.TabIndex = 0;
            this.label54.Text = "Type";
            // 
            // label55
            // 
            this.label55.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(3, 39);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(35, 14);
            this.label55.TabIndex = 1;
            this.label55.Text = "Code";
            // 
            // label56
            // 
            this.label56.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(3, 70);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(19, 14);
            this.label56.TabIndex = 2;
            this.label56.Text = "ID";
            // 
            // label57
            // 
            this.label57.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(3, 103);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(62, 14);
            this.label57.TabIndex = 3;
            this.label57.Text = "Sequence";
            // 
            // numericUpDown_icmp_code
            // 
            this.numericUpDown_icmp_code.Location = new System.Drawing.Point(105, 34);
            this.numericUpDown_icmp_code.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_icmp_code.Name = "numericUpDown_icmp_code";
            this.numericUpDown_icmp_code.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_icmp_code.TabIndex = 9;
            // 
            // numericUpDown_icmp_id
            // 
            this.numericUpDown_icmp_id.Location = new System.Drawing.Point(105, 65);
            this.numericUpDown_icmp_id.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_icmp_id.Name = "numericUpDown_icmp_id";
            this.numericUpDown_icmp_id.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_icmp_id.TabIndex = 10;
            // 
            // numericUpDown_icmp_seq
            // 
            this.numericUpDown_icmp_seq.Location = new System.Drawing.Point(105, 96);
            this.numericUpDown_icmp_seq.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_icmp_seq.Name = "numericUpDown_icmp_seq";
            this.numericUpDown_icmp_seq.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_icmp_seq.TabIndex = 8;
            // 
            // comboBox_icmp_type
            // 
            this.comboBox_icmp_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_icmp_type.FormattingEnabled = true;
            this.comboBox_icmp_type.Items.AddRange(new object[] {
            "0 - Echo Reply",
            "8 - Echo Request"});
            this.comboBox_icmp_type.Location = new System.Drawing.Point(105, 3);
            this.comboBox_icmp_type.Name = "comboBox_icmp_type";
            this.comboBox_icmp_type.Size = new System.Drawing.Size(140, 22);
            this.comboBox_icmp_type.TabIndex = 15;
            //
            // tabPage_igmp
            //
            this.tabPage_igmp.Controls.Add(this.groupBox23);
            this.tabPage_igmp.Location = new System.Drawing.Point(4, 23);
            this.tabPage_igmp.Name = "tabPage_igmp";
            this.tabPage_igmp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_igmp.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_igmp.TabIndex = 11;
            this.tabPage_igmp.Text = "IGMP/IP";
            this.tabPage_igmp.UseVisualStyleBackColor = true;
            // 
            // groupBox23
            // 
            this.groupBox23.AutoSize = true;
            this.groupBox23.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox23.Controls.Add(this.flowLayoutPanel_igmp);
            this.groupBox23.Location = new System.Drawing.Point(7, 7);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(397, 357);
            this.groupBox23.TabIndex = 3;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "IGMP Parameters";
            //
            // flowLayoutPanel_igmp
            //
            this.flowLayoutPanel_igmp.AutoSize = true;
            this.flowLayoutPanel_igmp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_version);
            this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_type_v0);
            this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_type_v1);
            this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_type_v2);
            this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_code);
            this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_indentifier);
            this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_group_add);
            this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_access_key);
            this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_max_response_time);
            this.flowLayoutPanel_igmp.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_igmp.Location = new System.Drawing.Point(6, 21);
            this.flowLayoutPanel_igmp.Name = "flowLayoutPanel_igmp";
            this.flowLayoutPanel_igmp.Size = new System.Drawing.Size(385, 315);
            this.flowLayoutPanel_igmp.TabIndex = 0;
            // 
            // panel_igmp_version
            // 
            this.panel_igmp_version.Controls.Add(this.tableLayoutPanel2);
            this.panel_igmp_version.Location = new System.Drawing.Point(0, 0);
            this.panel_igmp_version.Margin = new System.Windows.Forms.Padding(0);
            this.panel_igmp_version.Name = "panel_igmp_version";
            this.panel_igmp_version.Size = new System.Drawing.Size(385, 35);
            this.panel_igmp_version.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel2.Controls.Add(this.label97, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBox_igmp_version, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(382, 30);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // label97
            // 
            this.label97.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(3, 8);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(47, 14);
            this.label97.TabIndex = 0;
            this.label97.Text = "Version";
            // 
            // comboBox_igmp_version
            // 
            this.comboBox_igmp_version.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_igmp_version.FormattingEnabled = true;
            this.comboBox_igmp_version.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.comboBox_igmp_version.Location = new System.Drawing.Point(136, 3);
            this.comboBox_igmp_version.Name = "comboBox_igmp_version";
            this.comboBox_igmp_version.Size = new System.Drawing.Size(243, 22);
            this.comboBox_igmp_version.TabIndex = 15;
            this.comboBox_igmp_version.SelectedIndexChanged += new System.EventHandler(this.ChangeUI_Page_IGMP);
            // 
            // panel_igmp_type_v0
            // 
            this.panel_igmp_type_v0.Controls.Add(this.tableLayoutPanel3);
            this.panel_igmp_type_v0.Location = new System.Drawing.Point(0, 35);
            this.panel_igmp_type_v0.Margin = new System.Windows.Forms.Padding(0);
            this.panel_igmp_type_v0.Name = "panel_igmp_type_v0";
            this.panel_igmp_type_v0.Size = new System.Drawing.Size(382, 35);
            this.panel_igmp_type_v0.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel3.Controls.Add(this.label98, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.comboBox_igmp_type_v0, 1, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(382, 30);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // label98
            // 
            this.label98.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(3, 8);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(35, 14);
            this.label98.TabIndex = 0;
            this.label98.Text = "Type";
            // 
            // comboBox_igmp_type_v0
            // 
            this.comboBox_igmp_type_v0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_igmp_type_v0.FormattingEnabled = true;
            this.comboBox_igmp_type_v0.Items.AddRange(new object[] {
            "0x1 - Create Group Request",
            "0x2 - Create Group Reply",
            "0x3 - Join Group Request",
            "0x4 - Join Group Reply",
            "0x5 - Leave Group Request",
            "0x6 - Leave Group Reply",
            "0x7 - Confirm Group Request",
            "0x8 - Confirm Group Reply"});
            this.comboBox_igmp_type_v0.Location = new System.Drawing.Point(136, 3);
            this.comboBox_igmp_type_v0.Name = "comboBox_igmp_type_v0";
            this.comboBox_igmp_type_v0.Size = new System.Drawing.Size(243, 22);
            this.comboBox_igmp_type_v0.TabIndex = 15;
            // 
            // panel_igmp_type_v1
            // 
            this.panel_igmp_type_v1.Controls.Add(this.tableLayoutPanel4);
            this.panel_igmp_type_v1.Location = new System.Drawing.Point(0, 70);
            this.panel_igmp_type_v1.Margin = new System.Windows.Forms.Padding(0);
            this.panel_igmp_type_v1.Name = "panel_igmp_type_v1";
            this.panel_igmp_type_v1.Size = new System.Drawing.Size(382, 35);
            this.panel_igmp_type_v1.TabIndex = 2;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel4.Controls.Add(this.label99, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboBox_igmp_type_v1, 1, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(382, 30);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // label99
            // 
            this.label99.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(3, 8);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(35, 14);
            this.label99.TabIndex = 0;
            this.label99.Text = "Type";
            // 
            // comboBox_igmp_type_v1
            // 
            this.comboBox_igmp_type_v1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_igmp_type_v1.FormattingEnabled = true;
            this.comboBox_igmp_type_v1.Items.AddRange(new object[] {
            "0x11 - Group Membership Query",
            "0x12 - IGMPv1 Membership Report",
            "0x13 - DVMRP"});
            this.comboBox_igmp_type_v1.Location = new System.Drawing.Point(136, 3);
            this.comboBox_igmp_type_v1.Name = "comboBox_igmp_type_v1";
            this.comboBox_igmp_type_v1.Size = new System.Drawing.Size(243, 22);
            this.comboBox_igmp_type_v1.TabIndex = 15;
            // 
            // panel_igmp_type_v2
            // 
            this.panel_igmp_type_v2.Controls.Add(this.tableLayoutPanel24);
            this.panel_igmp_type_v2.Location = new System.Drawing.Point(0, 105);
            this.panel_igmp_type_v2.Margin = new System.Windows.Forms.Padding(0);
            this.panel_igmp_type_v2.Name = "panel_igmp_type_v2";
            this.panel_igmp_type_v2.Size = new System.Drawing.Size(385, 35);
            this.panel_igmp_type_v2.TabIndex = 3;
            // 
            // tableLayoutPanel24
            // 
            this.tableLayoutPanel24.ColumnCount = 2;
            this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel24.Controls.Add(this.label100, 0, 0);
            this.tableLayoutPanel24.Controls.Add(this.comboBox_igmp_type_v2, 1, 0);
            this.tableLayoutPanel24.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel24.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel24.Name = "tableLayoutPanel24";
            this.tableLayoutPanel24.RowCount = 1;
            this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel24.Size = new System.Drawing.Size(382, 30);
            this.tableLayoutPanel24.TabIndex = 1;
            // 
            // label100
            // 
            this.label100.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(3, 8);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(35, 14);
            this.label100.TabIndex = 0;
            this.label100.Text = "Type";
            // 
            // comboBox_igmp_type_v2
            // 
            this.comboBox_igmp_type_v2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_igmp_type_v2.FormattingEnabled = true;
            this.comboBox_igmp_type_v2.Items.AddRange(new object[] {
            "0x11 - Group Membership Query",
            "0x14 - PIMv1",
            "0x15 - Cisco Trace Messages",
            "0x16 - IGMPv2 Membership Report",
            "0x17 - IGMPv2 Leave Group",
            "0x1E - Multicast Traceroute Response",
            "0x1F - Multicast Traceroute",
            "0x30 - Multicast Router Advertiserment",
            "0x31 - Multicast Router Solicitation",
            "0x32 - Multicast Router Termination"});
            this.comboBox_igmp_type_v2.Location = new System.Drawing.Point(136, 3);
            this.comboBox_igmp_type_v2.Name = "comboBox_igmp_type_v2";
            this.comboBox_igmp_type_v2.Size = new System.Drawing.Size(243, 22);
            this.comboBox_igmp_type_v2.TabIndex = 15;
            // 
            // panel_igmp_code
            // 
            this.panel_igmp_code.Controls.Add(this.tableLayoutPanel30);
            this.panel_igmp_code.Location = new System.Drawing.Point(0, 140);
            this.panel_igmp_code.Margin = new System.Windows.Forms.Padding(0);
            this.panel_igmp_code.Name = "panel_igmp_code";
            this.panel_igmp_code.Size = new System.Drawing.Size(385, 35);
            this.panel_igmp_code.TabIndex = 4;
            // 
            // tableLayoutPanel30
            // 
            this.tableLayoutPanel30.ColumnCount = 2;
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel30.Controls.Add(this.label101, 0, 0);
            this.tableLayoutPanel30.Controls.Add(this.numericUpDown_igmp_code, 1, 0);
            this.tableLayoutPanel30.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel30.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel30.Name = "tableLayoutPanel30";
            this.tableLayoutPanel30.RowCount = 1;
            this.tableLayoutPanel30.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel30.Size = new System.Drawing.Size(382, 30);
            this.tableLayoutPanel30.TabIndex = 1;
            // 
            // label101
            // 
            this.label101.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(3, 8);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(35, 14);
            this.label101.TabIndex = 0;
            this.label101.Text = "Code";
            // 
            // numericUpDown_igmp_code
            // 
            this.numericUpDown_igmp_code.Location = new System.Drawing.Point(136, 3);
            this.numericUpDown_igmp_code.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_igmp_code.Name = "numericUpDown_igmp_code";
            this.numericUpDown_igmp_code.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_igmp_code.TabIndex = 1;
            // 
            // panel_igmp_indentifier
            // 
            this.panel_igmp_indentifier.Controls.Add(this.tableLayoutPanel31);
            this.panel_igmp_indentifier.Location = new System.Drawing.Point(0, 175);
            this.panel_igmp_indentifier.Margin = new System.Windows.Forms.Padding(0);
            this.panel_igmp_indentifier.Name = "panel_igmp_indentifier";
            this.panel_igmp_indentifier.Size = new System.Drawing.Size(385, 35);
            this.panel_igmp_indentifier.TabIndex = 5;
            // 
            // tableLayoutPanel31
            // 
            this.tableLayoutPanel31.ColumnCount = 2;
            this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel31.Controls.Add(this.label102, 0, 0);
            this.tableLayoutPanel31.Controls.Add(this.hexMaskedTextBox_igmp_identifier, 1, 0);
            this.tableLayoutPanel31.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel31.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel31.Name = "tableLayoutPanel31";
            this.tableLayoutPanel31.RowCount = 1;
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel31.Size = new System.Drawing.Size(382, 30);
            this.tableLayoutPanel31.TabIndex = 1;
            // 
            // label102
            // 
            this.label102.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(3, 8);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(91, 14);
            this.label102.TabIndex = 0;
            this.label102.Text = "Identifier (Hex)";
            // 
            // hexMaskedTextBox_igmp_identifier
            // 
            this.hexMaskedTextBox_igmp_identifier.Length = 4;
            this.hexMaskedTextBox_igmp_identifier.Location = new System.Drawing.Point(136, 3);
            this.hexMaskedTextBox_igmp_identifier.Name = "hexMaskedTextBox_igmp_identifier";
            this.hexMaskedTextBox_igmp_identifier.Size = new System.Drawing.Size(140, 22);
            this.hexMaskedTextBox_igmp_identifier.TabIndex = 1;
            this.hexMaskedTextBox_igmp_identifier.Value = new byte[] {
            0, 
            0, 
            0, 
            0};
            // 
            // panel_igmp_group_add
            // 
            this.panel_igmp_group_add.Controls.Add(this.tableLayoutPanel32);
            this.panel_igmp_group_add.Location = new System.Drawing.Point(0, 210);
            this.panel_igmp_group_add.Margin = new System.Windows.Forms.Padding(0);
            this.panel_igmp_group_add.Name = "panel_igmp_group_add";
            this.panel_igmp_group_add.Size = new System.Drawing.Size(385, 35);
            this.panel_igmp_group_add.TabIndex = 6;
            // 
            // tableLayoutPanel32
            // 
            this.tableLayoutPanel32.ColumnCount = 2;
            this.tableLayoutPanel32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel32.Controls.Add(this.label103, 0, 0);
            this.tableLayoutPanel32.Controls.Add(this.ipTextBox_igmp_group_add, 1, 0);
            this.tableLayoutPanel32.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel32.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel32.Name = "tableLayoutPanel32";
            this.tableLayoutPanel32.RowCount = 1;
            this.tableLayoutPanel32.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel32.Size = new System.Drawing.Size(382, 30);
            this.tableLayoutPanel32.TabIndex = 1;
            // 
            // label103
            // 
            this.label103.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(3, 8);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(87, 14);
            this.label103.TabIndex = 3;
            this.label103.Text = "Group Address";
            // 
            // ipTextBox_igmp_group_add
            // 
            this.ipTextBox_igmp_group_add.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_igmp_group_add.EnableContextMenu = true;
            this.ipTextBox_igmp_group_add.IP = new byte[] {
        0,
        0,
        0,
        0};
            this.ipTextBox_igmp_group_add.IPString = "...";
            this.ipTextBox_igmp_group_add.Location = new System.Drawing.Point(136, 3);
            this.ipTextBox_igmp_group_add.Name = "ipTextBox_igmp_group_add";
            this.ipTextBox_igmp_group_add.Size = new System.Drawing.Size(124, 22);
            this.ipTextBox_igmp_group_add.TabIndex = 16;
            this.ipTextBox_igmp_group_add.ToolTipText = "";
            this.ipTextBox_igmp_group_add.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(ipTextBox_CopyIPv4Event);
            this.ipTextBox_igmp_group_add.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(ipTextBox_FetchIPv4Event);
            // 
            // panel_igmp_access_key
            // 
            this.panel_igmp_access_key.Controls.Add(this.tableLayoutPanel33);
            this.panel_igmp_access_key.Location = new System.Drawing.Point(0, 245);
            this.panel_igmp_access_key.Margin = new System.Windows.Forms.Padding(0);
            this.panel_igmp_access_key.Name = "panel_igmp_access_key";
            this.panel_igmp_access_key.Size = new System.Drawing.Size(385, 35);
            this.panel_igmp_access_key.TabIndex = 7;
            // 
            // tableLayoutPanel33
            // 
            this.tableLayoutPanel33.ColumnCount = 2;
            this.tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel33.Controls.Add(this.label104, 0, 0);
            this.tableLayoutPanel33.Controls.Add(this.hexMaskedTextBox_igmp_access_key, 1, 0);
            this.tableLayoutPanel33.Location = new System.Drawing.Point(3, 4);
            this.tableLayoutPanel33.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel33.Name = "tableLayoutPanel33";
            this.tableLayoutPanel33.RowCount = 1;
            this.tableLayoutPanel33.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel33.Size = new System.Drawing.Size(382, 30);
            this.tableLayoutPanel33.TabIndex = 1;
            // 
            // label104
            // 
            this.label104.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(3, 8);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(103, 14);
            this.label104.TabIndex = 3;
            this.label104.Text = "Access Key (Hex)";
            // 
            // hexMaskedTextBox_igmp_access_key
            // 
            this.hexMaskedTextBox_igmp_access_key.Length = 8;
            this.hexMaskedTextBox_igmp_access_key.Location = new System.Drawing.Point(136, 3);
            this.hexMaskedTextBox_igmp_access_key.Name = "hexMaskedTextBox_igmp_access_key";
            this.hexMaskedTextBox_igmp_access_key.Size = new System.Drawing.Size(175, 22);
            this.hexMaskedTextBox_igmp_access_key.TabIndex = 4;
            this.hexMaskedTextBox_igmp_access_key.Value = new byte[] {
            0, 
            0, 
            0, 
            0, 
            0, 
            0, 
            0, 
            0};
            // 
            // panel_igmp_max_response_time
            // 
            this.panel_igmp_max_response_time.Controls.Add(this.tableLayoutPanel34);
            this.panel_igmp_max_response_time.Location = new System.Drawing.Point(0, 280);
            this.panel_igmp_max_response_time.Margin = new System.Windows.Forms.Padding(0);
            this.panel_igmp_max_response_time.Name = "panel_igmp_max_response_time";
            this.panel_igmp_max_response_time.Size = new System.Drawing.Size(385, 35);
            this.panel_igmp_max_response_time.TabIndex = 8;
            // 
            // tableLayoutPanel34
            // 
            this.tableLayoutPanel34.ColumnCount = 2;
            this.tableLayoutPanel34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel34.Controls.Add(this.label60, 0, 0);
            this.tableLayoutPanel34.Controls.Add(this.numericUpDown_igmp_max_response_time, 1, 0);
            this.tableLayoutPanel34.Location = new System.Drawing.Point(3, 5);
            this.tableLayoutPanel34.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel34.Name = "tableLayoutPanel34";
            this.tableLayoutPanel34.RowCount = 1;
            this.tableLayoutPanel34.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel34.Size = new System.Drawing.Size(382, 30);
            this.tableLayoutPanel34.TabIndex = 1;
            // 
            // label60
            // 
            this.label60.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(3, 8);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(115, 14);
            this.label60.TabIndex = 2;
            this.label60.Text = "Max Response Time";
            // 
            // numericUpDown_igmp_max_response_time
            // 
            this.numericUpDown_igmp_max_response_time.Location = new System.Drawing.Point(136, 3);
            this.numericUpDown_igmp_max_response_time.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_igmp_max_response_time.Name = "numericUpDown_igmp_max_response_time";
            this.numericUpDown_igmp_max_response_time.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_igmp_max_response_time.TabIndex = 10;
            //
            // tabPage_pause
            //
            this.tabPage_pause.Controls.Add(this.groupBox25);
            this.tabPage_pause.Controls.Add(this.groupBox24);
            this.tabPage_pause.Location = new System.Drawing.Point(4, 23);
            this.tabPage_pause.Name = "tabPage_pause";
            this.tabPage_pause.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_pause.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_pause.TabIndex = 12;
            this.tabPage_pause.Text = "Pause";
            this.tabPage_pause.UseVisualStyleBackColor = true;
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.tableLayoutPanel18);
            this.groupBox25.Location = new System.Drawing.Point(7, 122);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(324, 133);
            this.groupBox25.TabIndex = 2;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Pause Quanta";
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.ColumnCount = 2;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.95082F));
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.04918F));
            this.tableLayoutPanel18.Controls.Add(this.label64, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.label65, 0, 1);
            this.tableLayoutPanel18.Controls.Add(this.label66, 0, 2);
            this.tableLayoutPanel18.Controls.Add(this.numericUpDown_pause, 1, 2);
            this.tableLayoutPanel18.Controls.Add(this.hexMaskedTextBox_pause_type, 1, 0);
            this.tableLayoutPanel18.Controls.Add(this.hexMaskedTextBox_pause_opcode, 1, 1);
            this.tableLayoutPanel18.Location = new System.Drawing.Point(7, 24);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.RowCount = 3;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel18.Size = new System.Drawing.Size(305, 97);
            this.tableLayoutPanel18.TabIndex = 0;
            // 
            // label64
            // 
            this.label64.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(3, 9);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(35, 14);
            this.label64.TabIndex = 0;
            this.label64.Text = "Type";
            // 
            // label65
            // 
            this.label65.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(3, 41);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(50, 14);
            this.label65.TabIndex = 1;
            this.label65.Text = "Opcode";
            // 
            // label66
            // 
            this.label66.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(3, 73);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(39, 14);
            this.label66.TabIndex = 1;
            this.label66.Text = "Pause";
            // 
            // numericUpDown_pause
            // 
            this.numericUpDown_pause.Location = new System.Drawing.Point(134, 67);
            this.numericUpDown_pause.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_pause.Name = "numericUpDown_pause";
            this.numericUpDown_pause.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_pause.TabIndex = 2;
            // 
            // hexMaskedTextBox_pause_type
            // 
            this.hexMaskedTextBox_pause_type.Enabled = false;
            this.hexMaskedTextBox_pause_type.Length = 2;
            this.hexMaskedTextBox_pause_type.Location = new System.Drawing.Point(134, 3);
            this.hexMaskedTextBox_pause_type.Name = "hexMaskedTextBox_pause_type";
            this.hexMaskedTextBox_pause_type.Size = new System.Drawing.Size(51, 22);
            this.hexMaskedTextBox_pause_type.TabIndex = 3;
            this.hexMaskedTextBox_pause_type.Value = new byte[] {
            0, 
            0};
            // 
            // hexMaskedTextBox_pause_opcode
            // 
            this.hexMaskedTextBox_pause_opcode.Enabled = false;
            this.hexMaskedTextBox_pause_opcode.Length = 2;
            this.hexMaskedTextBox_pause_opcode.Location = new System.Drawing.Point(134, 35);
            this.hexMaskedTextBox_pause_opcode.Name = "hexMaskedTextBox_pause_opcode";
            this.hexMaskedTextBox_pause_opcode.Size = new System.Drawing.Size(51, 26);
            this.hexMaskedTextBox_pause_opcode.TabIndex = 3;
            this.hexMaskedTextBox_pause_opcode.Value = new byte[] {
            0, 
            0};
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.tableLayoutPanel17);
            this.groupBox24.Location = new System.Drawing.Point(7, 7);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(324, 99);
            this.groupBox24.TabIndex = 2;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "MAC Address";
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.ColumnCount = 2;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.95082F));
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.04918F));
            this.tableLayoutPanel17.Controls.Add(this.macTextBox_pause_sa, 1, 1);
            this.tableLayoutPanel17.Controls.Add(this.label63, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.label62, 0, 1);
            this.tableLayoutPanel17.Controls.Add(this.macTextBox_pause_da, 1, 0);
            this.tableLayoutPanel17.Location = new System.Drawing.Point(7, 24);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.RowCount = 2;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel17.Size = new System.Drawing.Size(305, 69);
            this.tableLayoutPanel17.TabIndex = 0;
            // 
            // macTextBox_pause_sa
            // 
            this.macTextBox_pause_sa.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_pause_sa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_pause_sa.Enable = true;
            this.macTextBox_pause_sa.EnableContextMenu = true;
            this.macTextBox_pause_sa.Enabled = false;
            this.macTextBox_pause_sa.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_pause_sa.Location = new System.Drawing.Point(134, 37);
            this.macTextBox_pause_sa.MAC = new byte[] {
        0,
        0,
        0,
        0,
        0,
        0};
            this.macTextBox_pause_sa.MACString = "00-00-00-00-00-00";
            this.macTextBox_pause_sa.Name = "macTextBox_pause_sa";
            this.macTextBox_pause_sa.Size = new System.Drawing.Size(147, 24);
            this.macTextBox_pause_sa.TabIndex = 2;
            this.macTextBox_pause_sa.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_pause_sa.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // label63
            // 
            this.label63.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(3, 10);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(115, 14);
            this.label63.TabIndex = 0;
            this.label63.Text = "Destination Address";
            // 
            // label62
            // 
            this.label62.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(3, 44);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(92, 14);
            this.label62.TabIndex = 1;
            this.label62.Text = "Source Address";
            // 
            // macTextBox_pause_da
            // 
            this.macTextBox_pause_da.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_pause_da.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_pause_da.Enable = true;
            this.macTextBox_pause_da.EnableContextMenu = true;
            this.macTextBox_pause_da.Enabled = false;
            this.macTextBox_pause_da.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_pause_da.Location = new System.Drawing.Point(134, 3);
            this.macTextBox_pause_da.MAC = new byte[] {
        0,
        0,
        0,
        0,
        0,
        0};
            this.macTextBox_pause_da.MACString = "00-00-00-00-00-00";
            this.macTextBox_pause_da.Name = "macTextBox_pause_da";
            this.macTextBox_pause_da.Size = new System.Drawing.Size(147, 24);
            this.macTextBox_pause_da.TabIndex = 2;
            this.macTextBox_pause_da.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_pause_da.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            //
            // tabPage_l3_ipx
            //
            this.tabPage_l3_ipx.Controls.Add(this.groupBox27);
            this.tabPage_l3_ipx.Controls.Add(this.groupBox26);
            this.tabPage_l3_ipx.Location = new System.Drawing.Point(4, 23);
            this.tabPage_l3_ipx.Name = "tabPage_l3_ipx";
            this.tabPage_l3_ipx.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_l3_ipx.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_l3_ipx.TabIndex = 14;
            this.tabPage_l3_ipx.Text = "IPX";
            this.tabPage_l3_ipx.UseVisualStyleBackColor = true;
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.tableLayoutPanel20);
            this.groupBox27.Location = new System.Drawing.Point(7, 122);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(359, 251);
            this.groupBox27.TabIndex = 3;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "IPX Parameters";
            // 
            // tableLayoutPanel20
            // 
            this.tableLayoutPanel20.ColumnCount = 2;
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.51968F));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.48032F));
            this.tableLayoutPanel20.Controls.Add(this.label69, 0, 0);
            this.tableLayoutPanel20.Controls.Add(this.label70, 0, 1);
            this.tableLayoutPanel20.Controls.Add(this.label71, 0, 2);
            this.tableLayoutPanel20.Controls.Add(this.label72, 0, 3);
            this.tableLayoutPanel20.Controls.Add(this.label73, 0, 4);
            this.tableLayoutPanel20.Controls.Add(this.label74, 0, 5);
            this.tableLayoutPanel20.Controls.Add(this.label75, 0, 6);
            this.tableLayoutPanel20.Controls.Add(this.macTextBox_l3_ipx_src_node, 1, 6);
            this.tableLayoutPanel20.Controls.Add(this.macTextBox_l3_ipx_des_node, 1, 4);
            this.tableLayoutPanel20.Controls.Add(this.numericUpDown_l3_ipx_len, 1, 0);
            this.tableLayoutPanel20.Controls.Add(this.numericUpDown_l3_ipx_tx_ctrl, 1, 1);
            this.tableLayoutPanel20.Controls.Add(this.numericUpDown_l3_ipx_type, 1, 2);
            this.tableLayoutPanel20.Controls.Add(this.ipTextBox_l3_ipx_des_net, 1, 3);
            this.tableLayoutPanel20.Controls.Add(this.ipTextBox_l3_ipx_src_net, 1, 5);
            this.tableLayoutPanel20.Location = new System.Drawing.Point(7, 27);
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            this.tableLayoutPanel20.RowCount = 7;
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tableLayoutPanel20.Size = new System.Drawing.Size(337, 212);
            this.tableLayoutPanel20.TabIndex = 0;
            // 
            // label69
            // 
            this.label69.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label69.AutoSize = true;
        }
        #endregion
    }
}
