namespace ConfigurationForm
{
    partial class CaptureConfigForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptureConfigForm));
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_di = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel_cap_num = new System.Windows.Forms.FlowLayoutPanel();
            this.label_cap_max_buf = new System.Windows.Forms.Label();
            this.comboBox_cap_mode = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.numericUpDown_cap_num = new System.Windows.Forms.NumericUpDown();
            this.groupBox_packet_length_filter = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBox_filter_length = new System.Windows.Forms.CheckBox();
            this.comboBox_filter_length_mode = new System.Windows.Forms.ComboBox();
            this.numericUpDown_filter_length = new System.Windows.Forms.NumericUpDown();
            this.checkBox_xtag = new System.Windows.Forms.CheckBox();
            this.groupBox_protocol = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_protocol = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBox_tcp = new System.Windows.Forms.CheckBox();
            this.checkBox_udp = new System.Windows.Forms.CheckBox();
            this.checkBox_ftp = new System.Windows.Forms.CheckBox();
            this.checkBox_rtp = new System.Windows.Forms.CheckBox();
            this.checkBox_ospf = new System.Windows.Forms.CheckBox();
            this.checkBox_rsvp = new System.Windows.Forms.CheckBox();
            this.groupBox_network = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_network = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBox_eth_ii = new System.Windows.Forms.CheckBox();
            this.checkBox_arp = new System.Windows.Forms.CheckBox();
            this.checkBox_ipv4 = new System.Windows.Forms.CheckBox();
            this.checkBox_ipv6 = new System.Windows.Forms.CheckBox();
            this.checkBox_ipx = new System.Windows.Forms.CheckBox();
            this.checkBox_icmp = new System.Windows.Forms.CheckBox();
            this.checkBox_igmp = new System.Windows.Forms.CheckBox();
            this.checkBox_snap = new System.Windows.Forms.CheckBox();
            this.checkBox_bpdu = new System.Windows.Forms.CheckBox();
            this.checkBox_none_ipv4 = new System.Windows.Forms.CheckBox();
            this.checkBox_ipv4_with_ext_head = new System.Windows.Forms.CheckBox();
            this.checkBox_ipv4_checksum_error = new System.Windows.Forms.CheckBox();
            this.groupBox_mac = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_mac = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBox_broadcast = new System.Windows.Forms.CheckBox();
            this.checkBox_multicast = new System.Windows.Forms.CheckBox();
            this.checkBox_unicast = new System.Windows.Forms.CheckBox();
            this.checkBox_vlan = new System.Windows.Forms.CheckBox();
            this.checkBox_crc_error = new System.Windows.Forms.CheckBox();
            this.checkBox_over_size = new System.Windows.Forms.CheckBox();
            this.checkBox_under_size = new System.Windows.Forms.CheckBox();
            this.checkBox_pause = new System.Windows.Forms.CheckBox();
            this.checkBox_cap_all = new System.Windows.Forms.CheckBox();
            this.tabPage_sdfr = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel_sdfr_range = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel_sdfr_da = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_da = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label_da = new System.Windows.Forms.Label();
            this.macTextBox_da_begin = new CommonUse.Controls.MACTextBox();
            this.macTextBox_da_end = new CommonUse.Controls.MACTextBox();
            this.pictureBox_da_left = new System.Windows.Forms.PictureBox();
            this.pictureBox_da_right = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel_sdfr_sa = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_sa = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label_sa = new System.Windows.Forms.Label();
            this.macTextBox_sa_begin = new CommonUse.Controls.MACTextBox();
            this.macTextBox_sa_end = new CommonUse.Controls.MACTextBox();
            this.pictureBox_sa_left = new System.Windows.Forms.PictureBox();
            this.pictureBox_sa_right = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel_sdfr_vid = new System.Windows.Forms.TableLayoutPanel();
            this.numericUpDown_vid_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_vid_begin = new System.Windows.Forms.NumericUpDown();
            this.comboBox_vid = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label_vid = new System.Windows.Forms.Label();
            this.pictureBox_vid_left = new System.Windows.Forms.PictureBox();
            this.pictureBox_vid_right = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel_sdfr_dip = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_dip = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label_dip = new System.Windows.Forms.Label();
            this.ipTextBox_dip_begin = new CommonUse.Controls.IPTextBox();
            this.ipTextBox_dip_end = new CommonUse.Controls.IPTextBox();
            this.pictureBox_dip_left = new System.Windows.Forms.PictureBox();
            this.pictureBox_dip_right = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel_sdfr_sip = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_sip = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label_sip = new System.Windows.Forms.Label();
            this.ipTextBox_sip_begin = new CommonUse.Controls.IPTextBox();
            this.ipTextBox_sip_end = new CommonUse.Controls.IPTextBox();
            this.pictureBox_sip_left = new System.Windows.Forms.PictureBox();
            this.pictureBox_sip_right = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel_sdfr_dp = new System.Windows.Forms.TableLayoutPanel();
            this.numericUpDown_dp_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_dp_begin = new System.Windows.Forms.NumericUpDown();
            this.comboBox_dp = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label_dp = new System.Windows.Forms.Label();
            this.pictureBox_dp_left = new System.Windows.Forms.PictureBox();
            this.pictureBox_dp_right = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel_sdfr_sp = new System.Windows.Forms.TableLayoutPanel();
            this.numericUpDown_sp_end = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_sp_begin = new System.Windows.Forms.NumericUpDown();
            this.comboBox_sp = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label_sp = new System.Windows.Forms.Label();
            this.pictureBox_sp_left = new System.Windows.Forms.PictureBox();
            this.pictureBox_sp_right = new System.Windows.Forms.PictureBox();
            this.groupBox_glossary = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_glossary = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel_glossary_sdfr = new System.Windows.Forms.TableLayoutPanel();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_glossary_da = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_glossary_sa = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_glossary_vid = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_glossary_dip = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_glossary_sip = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_glossary_dp = new System.Windows.Forms.TableLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_glossary_sp = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.fpSpread_sdfr = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabPage_result = new System.Windows.Forms.TabPage();
            this.textBox_result = new System.Windows.Forms.TextBox();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label_titel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl.SuspendLayout();
            this.tabPage_di.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel_cap_num.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cap_num)).BeginInit();
            this.groupBox_packet_length_filter.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_filter_length)).BeginInit();
            this.groupBox_protocol.SuspendLayout();
            this.flowLayoutPanel_protocol.SuspendLayout();
            this.groupBox_network.SuspendLayout();
            this.flowLayoutPanel_network.SuspendLayout();
            this.groupBox_mac.SuspendLayout();
            this.flowLayoutPanel_mac.SuspendLayout();
            this.tabPage_sdfr.SuspendLayout();
            this.flowLayoutPanel_sdfr_range.SuspendLayout();
            this.tableLayoutPanel_sdfr_da.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_da_left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_da_right)).BeginInit();
            this.tableLayoutPanel_sdfr_sa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sa_left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sa_right)).BeginInit();
            this.tableLayoutPanel_sdfr_vid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_vid_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_vid_begin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_vid_left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_vid_right)).BeginInit();
            this.tableLayoutPanel_sdfr_dip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_dip_left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_dip_right)).BeginInit();
            this.tableLayoutPanel_sdfr_sip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sip_left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sip_right)).BeginInit();
            this.tableLayoutPanel_sdfr_dp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dp_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dp_begin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_dp_left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_dp_right)).BeginInit();
            this.tableLayoutPanel_sdfr_sp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sp_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sp_begin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sp_left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sp_right)).BeginInit();
            this.groupBox_glossary.SuspendLayout();
            this.flowLayoutPanel_glossary.SuspendLayout();
            this.tableLayoutPanel_glossary_sdfr.SuspendLayout();
            this.tableLayoutPanel_glossary_da.SuspendLayout();
            this.tableLayoutPanel_glossary_sa.SuspendLayout();
            this.tableLayoutPanel_glossary_vid.SuspendLayout();
            this.tableLayoutPanel_glossary_dip.SuspendLayout();
            this.tableLayoutPanel_glossary_sip.SuspendLayout();
            this.tableLayoutPanel_glossary_dp.SuspendLayout();
            this.tableLayoutPanel_glossary_sp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_sdfr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.tabPage_result.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_di);
            this.tabControl.Controls.Add(this.tabPage_sdfr);
            this.tabControl.Controls.Add(this.tabPage_result);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabControl.Location = new System.Drawing.Point(0, 35);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1031, 534);
            this.tabControl.TabIndex = 13;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage_di
            // 
            this.tabPage_di.AutoScroll = true;
            this.tabPage_di.Controls.Add(this.panel3);
            this.tabPage_di.Controls.Add(this.groupBox_protocol);
            this.tabPage_di.Controls.Add(this.groupBox_network);
            this.tabPage_di.Controls.Add(this.groupBox_mac);
            this.tabPage_di.Controls.Add(this.checkBox_cap_all);
            this.tabPage_di.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabPage_di.Location = new System.Drawing.Point(4, 23);
            this.tabPage_di.Name = "tabPage_di";
            this.tabPage_di.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_di.Size = new System.Drawing.Size(1023, 507);
            this.tabPage_di.TabIndex = 4;
            this.tabPage_di.Text = "Protocol";
            this.tabPage_di.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.flowLayoutPanel_cap_num);
            this.panel3.Controls.Add(this.groupBox_packet_length_filter);
            this.panel3.Controls.Add(this.checkBox_xtag);
            this.panel3.Location = new System.Drawing.Point(26, 323);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(780, 160);
            this.panel3.TabIndex = 8;
            // 
            // flowLayoutPanel_cap_num
            // 
            this.flowLayoutPanel_cap_num.Controls.Add(this.label_cap_max_buf);
            this.flowLayoutPanel_cap_num.Controls.Add(this.comboBox_cap_mode);
            this.flowLayoutPanel_cap_num.Controls.Add(this.label21);
            this.flowLayoutPanel_cap_num.Controls.Add(this.numericUpDown_cap_num);
            this.flowLayoutPanel_cap_num.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel_cap_num.Location = new System.Drawing.Point(0, 92);
            this.flowLayoutPanel_cap_num.Name = "flowLayoutPanel_cap_num";
            this.flowLayoutPanel_cap_num.Size = new System.Drawing.Size(780, 36);
            this.flowLayoutPanel_cap_num.TabIndex = 9;
            // 
            // label_cap_max_buf
            // 
            this.label_cap_max_buf.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_cap_max_buf.AutoSize = true;
            this.label_cap_max_buf.Location = new System.Drawing.Point(3, 8);
            this.label_cap_max_buf.Name = "label_cap_max_buf";
            this.label_cap_max_buf.Size = new System.Drawing.Size(98, 16);
            this.label_cap_max_buf.TabIndex = 9;
            this.label_cap_max_buf.Text = "Capture Mode";
            // 
            // comboBox_cap_mode
            // 
            this.comboBox_cap_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_cap_mode.FormattingEnabled = true;
            this.comboBox_cap_mode.Items.AddRange(new object[] {
            "Standard Mode ( Maximum 2000 Bytes )",
            "Jumbo Mode ( Maximum 16000 Bytes )"});
            this.comboBox_cap_mode.Location = new System.Drawing.Point(108, 3);
            this.comboBox_cap_mode.Name = "comboBox_cap_mode";
            this.comboBox_cap_mode.Size = new System.Drawing.Size(347, 22);
            this.comboBox_cap_mode.TabIndex = 8;
            this.comboBox_cap_mode.SelectedIndexChanged += new System.EventHandler(this.ChangeUI);
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(463, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(161, 16);
            this.label21.TabIndex = 6;
            this.label21.Text = "Capture Packet Number";
            // 
            // numericUpDown_cap_num
            // 
            this.numericUpDown_cap_num.Location = new System.Drawing.Point(631, 3);
            this.numericUpDown_cap_num.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_cap_num.Name = "numericUpDown_cap_num";
            this.numericUpDown_cap_num.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_cap_num.TabIndex = 7;
            this.numericUpDown_cap_num.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox_packet_length_filter
            // 
            this.groupBox_packet_length_filter.Controls.Add(this.flowLayoutPanel2);
            this.groupBox_packet_length_filter.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_packet_length_filter.Location = new System.Drawing.Point(0, 21);
            this.groupBox_packet_length_filter.Name = "groupBox_packet_length_filter";
            this.groupBox_packet_length_filter.Size = new System.Drawing.Size(780, 71);
            this.groupBox_packet_length_filter.TabIndex = 5;
            this.groupBox_packet_length_filter.TabStop = false;
            this.groupBox_packet_length_filter.Text = "Packet Length Filter(with CRC)";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.checkBox_filter_length);
            this.flowLayoutPanel2.Controls.Add(this.comboBox_filter_length_mode);
            this.flowLayoutPanel2.Controls.Add(this.numericUpDown_filter_length);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(10, 23);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(418, 41);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // checkBox_filter_length
            // 
            this.checkBox_filter_length.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_filter_length.AutoSize = true;
            this.checkBox_filter_length.Location = new System.Drawing.Point(3, 6);
            this.checkBox_filter_length.Name = "checkBox_filter_length";
            this.checkBox_filter_length.Size = new System.Drawing.Size(157, 21);
            this.checkBox_filter_length.TabIndex = 0;
            this.checkBox_filter_length.Text = "Filter Length(Bytes)";
            this.checkBox_filter_length.UseVisualStyleBackColor = true;
            this.checkBox_filter_length.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // comboBox_filter_length_mode
            // 
            this.comboBox_filter_length_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_filter_length_mode.FormattingEnabled = true;
            this.comboBox_filter_length_mode.Items.AddRange(new object[] {
            "=",
            "<",
            ">",
            "!="});
            this.comboBox_filter_length_mode.Location = new System.Drawing.Point(168, 3);
            this.comboBox_filter_length_mode.Name = "comboBox_filter_length_mode";
            this.comboBox_filter_length_mode.Size = new System.Drawing.Size(70, 22);
            this.comboBox_filter_length_mode.TabIndex = 1;
            // 
            // numericUpDown_filter_length
            // 
            this.numericUpDown_filter_length.Location = new System.Drawing.Point(246, 3);
            this.numericUpDown_filter_length.Maximum = new decimal(new int[] {
            2044,
            0,
            0,
            0});
            this.numericUpDown_filter_length.Minimum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.numericUpDown_filter_length.Name = "numericUpDown_filter_length";
            this.numericUpDown_filter_length.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_filter_length.TabIndex = 2;
            this.numericUpDown_filter_length.Value = new decimal(new int[] {
            48,
            0,
            0,
            0});
            // 
            // checkBox_xtag
            // 
            this.checkBox_xtag.AutoSize = true;
            this.checkBox_xtag.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_xtag.Location = new System.Drawing.Point(0, 0);
            this.checkBox_xtag.Name = "checkBox_xtag";
            this.checkBox_xtag.Size = new System.Drawing.Size(780, 21);
            this.checkBox_xtag.TabIndex = 4;
            this.checkBox_xtag.Text = "X-TAG";
            this.checkBox_xtag.UseVisualStyleBackColor = true;
            // 
            // groupBox_protocol
            // 
            this.groupBox_protocol.Controls.Add(this.flowLayoutPanel_protocol);
            this.groupBox_protocol.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox_protocol.Location = new System.Drawing.Point(638, 48);
            this.groupBox_protocol.Name = "groupBox_protocol";
            this.groupBox_protocol.Size = new System.Drawing.Size(168, 267);
            this.groupBox_protocol.TabIndex = 3;
            this.groupBox_protocol.TabStop = false;
            this.groupBox_protocol.Text = "Protocol";
            // 
            // flowLayoutPanel_protocol
            // 
            this.flowLayoutPanel_protocol.Controls.Add(this.checkBox_tcp);
            this.flowLayoutPanel_protocol.Controls.Add(this.checkBox_udp);
            this.flowLayoutPanel_protocol.Controls.Add(this.checkBox_ftp);
            this.flowLayoutPanel_protocol.Controls.Add(this.checkBox_rtp);
            this.flowLayoutPanel_protocol.Controls.Add(this.checkBox_ospf);
            this.flowLayoutPanel_protocol.Controls.Add(this.checkBox_rsvp);
            this.flowLayoutPanel_protocol.Font = new System.Drawing.Font("Tahoma", 9F);
            this.flowLayoutPanel_protocol.Location = new System.Drawing.Point(17, 23);
            this.flowLayoutPanel_protocol.Name = "flowLayoutPanel_protocol";
            this.flowLayoutPanel_protocol.Size = new System.Drawing.Size(113, 227);
            this.flowLayoutPanel_protocol.TabIndex = 6;
            // 
            // checkBox_tcp
            // 
            this.checkBox_tcp.AutoSize = true;
            this.checkBox_tcp.Location = new System.Drawing.Point(3, 3);
            this.checkBox_tcp.Name = "checkBox_tcp";
            this.checkBox_tcp.Size = new System.Drawing.Size(56, 21);
            this.checkBox_tcp.TabIndex = 0;
            this.checkBox_tcp.Text = "TCP";
            this.checkBox_tcp.UseVisualStyleBackColor = true;
            // 
            // checkBox_udp
            // 
            this.checkBox_udp.AutoSize = true;
            this.checkBox_udp.Location = new System.Drawing.Point(3, 31);
            this.checkBox_udp.Name = "checkBox_udp";
            this.checkBox_udp.Size = new System.Drawing.Size(57, 21);
            this.checkBox_udp.TabIndex = 1;
            this.checkBox_udp.Text = "UDP";
            this.checkBox_udp.UseVisualStyleBackColor = true;
            // 
            // checkBox_ftp
            // 
            this.checkBox_ftp.AutoSize = true;
            this.checkBox_ftp.Location = new System.Drawing.Point(3, 59);
            this.checkBox_ftp.Name = "checkBox_ftp";
            this.checkBox_ftp.Size = new System.Drawing.Size(55, 21);
            this.checkBox_ftp.TabIndex = 2;
            this.checkBox_ftp.Text = "FTP";
            this.checkBox_ftp.UseVisualStyleBackColor = true;
            // 
            // checkBox_rtp
            // 
            this.checkBox_rtp.AutoSize = true;
            this.checkBox_rtp.Location = new System.Drawing.Point(3, 87);
            this.checkBox_rtp.Name = "checkBox_rtp";
            this.checkBox_rtp.Size = new System.Drawing.Size(56, 21);
            this.checkBox_rtp.TabIndex = 3;
            this.checkBox_rtp.Text = "RTP";
            this.checkBox_rtp.UseVisualStyleBackColor = true;
            // 
            // checkBox_ospf
            // 
            this.checkBox_ospf.AutoSize = true;
            this.checkBox_ospf.Location = new System.Drawing.Point(3, 115);
            this.checkBox_ospf.Name = "checkBox_ospf";
            this.checkBox_ospf.Size = new System.Drawing.Size(64, 21);
            this.checkBox_ospf.TabIndex = 4;
            this.checkBox_ospf.Text = "OSPF";
            this.checkBox_ospf.UseVisualStyleBackColor = true;
            // 
            // checkBox_rsvp
            // 
            this.checkBox_rsvp.AutoSize = true;
            this.checkBox_rsvp.Location = new System.Drawing.Point(3, 143);
            this.checkBox_rsvp.Name = "checkBox_rsvp";
            this.checkBox_rsvp.Size = new System.Drawing.Size(64, 21);
            this.checkBox_rsvp.TabIndex = 5;
            this.checkBox_rsvp.Text = "RSVP";
            this.checkBox_rsvp.UseVisualStyleBackColor = true;
            // 
            // groupBox_network
            // 
            this.groupBox_network.Controls.Add(this.flowLayoutPanel_network);
            this.groupBox_network.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox_network.Location = new System.Drawing.Point(219, 48);
            this.groupBox_network.Name = "groupBox_network";
            this.groupBox_network.Size = new System.Drawing.Size(395, 267);
            this.groupBox_network.TabIndex = 2;
            this.groupBox_network.TabStop = false;
            this.groupBox_network.Text = "Network";
            // 
            // flowLayoutPanel_network
            // 
            this.flowLayoutPanel_network.Controls.Add(this.checkBox_eth_ii);
            this.flowLayoutPanel_network.Controls.Add(this.checkBox_arp);
            this.flowLayoutPanel_network.Controls.Add(this.checkBox_ipv4);
            this.flowLayoutPanel_network.Controls.Add(this.checkBox_ipv6);
            this.flowLayoutPanel_network.Controls.Add(this.checkBox_ipx);
            this.flowLayoutPanel_network.Controls.Add(this.checkBox_icmp);
            this.flowLayoutPanel_network.Controls.Add(this.checkBox_igmp);
            this.flowLayoutPanel_network.Controls.Add(this.checkBox_snap);
            this.flowLayoutPanel_network.Controls.Add(this.checkBox_bpdu);
            this.flowLayoutPanel_network.Controls.Add(this.checkBox_none_ipv4);
            this.flowLayoutPanel_network.Controls.Add(this.checkBox_ipv4_with_ext_head);
            this.flowLayoutPanel_network.Controls.Add(this.checkBox_ipv4_checksum_error);
            this.flowLayoutPanel_network.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_network.Font = new System.Drawing.Font("Tahoma", 9F);
            this.flowLayoutPanel_network.Location = new System.Drawing.Point(14, 23);
            this.flowLayoutPanel_network.Name = "flowLayoutPanel_network";
            this.flowLayoutPanel_network.Size = new System.Drawing.Size(374, 227);
            this.flowLayoutPanel_network.TabIndex = 6;
            // 
            // checkBox_eth_ii
            // 
            this.checkBox_eth_ii.AutoSize = true;
            this.checkBox_eth_ii.Location = new System.Drawing.Point(3, 3);
            this.checkBox_eth_ii.Name = "checkBox_eth_ii";
            this.checkBox_eth_ii.Size = new System.Drawing.Size(101, 21);
            this.checkBox_eth_ii.TabIndex = 0;
            this.checkBox_eth_ii.Text = "Ethernet-II";
            this.checkBox_eth_ii.UseVisualStyleBackColor = true;
            // 
            // checkBox_arp
            // 
            this.checkBox_arp.AutoSize = true;
            this.checkBox_arp.Location = new System.Drawing.Point(3, 31);
            this.checkBox_arp.Name = "checkBox_arp";
            this.checkBox_arp.Size = new System.Drawing.Size(56, 21);
            this.checkBox_arp.TabIndex = 1;
            this.checkBox_arp.Text = "ARP";
            this.checkBox_arp.UseVisualStyleBackColor = true;
            // 
            // checkBox_ipv4
            // 
            this.checkBox_ipv4.AutoSize = true;
            this.checkBox_ipv4.Location = new System.Drawing.Point(3, 59);
            this.checkBox_ipv4.Name = "checkBox_ipv4";
            this.checkBox_ipv4.Size = new System.Drawing.Size(58, 21);
            this.checkBox_ipv4.TabIndex = 2;
            this.checkBox_ipv4.Text = "IPv4";
            this.checkBox_ipv4.UseVisualStyleBackColor = true;
            // 
            // checkBox_ipv6
            // 
            this.checkBox_ipv6.AutoSize = true;
            this.checkBox_ipv6.Location = new System.Drawing.Point(3, 87);
            this.checkBox_ipv6.Name = "checkBox_ipv6";
            this.checkBox_ipv6.Size = new System.Drawing.Size(58, 21);
            this.checkBox_ipv6.TabIndex = 3;
            this.checkBox_ipv6.Text = "IPv6";
            this.checkBox_ipv6.UseVisualStyleBackColor = true;
            // 
            // checkBox_ipx
            // 
            this.checkBox_ipx.AutoSize = true;
            this.checkBox_ipx.Location = new System.Drawing.Point(3, 115);
            this.checkBox_ipx.Name = "checkBox_ipx";
            this.checkBox_ipx.Size = new System.Drawing.Size(51, 21);
            this.checkBox_ipx.TabIndex = 4;
            this.checkBox_ipx.Text = "IPX";
            this.checkBox_ipx.UseVisualStyleBackColor = true;
            // 
            // checkBox_icmp
            // 
            this.checkBox_icmp.AutoSize = true;
            this.checkBox_icmp.Location = new System.Drawing.Point(3, 143);
            this.checkBox_icmp.Name = "checkBox_icmp";
            this.checkBox_icmp.Size = new System.Drawing.Size(62, 21);
            this.checkBox_icmp.TabIndex = 5;
            this.checkBox_icmp.Text = "ICMP";
            this.checkBox_icmp.UseVisualStyleBackColor = true;
            // 
            // checkBox_igmp
            // 
            this.checkBox_igmp.AutoSize = true;
            this.checkBox_igmp.Location = new System.Drawing.Point(3, 171);
            this.checkBox_igmp.Name = "checkBox_igmp";
            this.checkBox_igmp.Size = new System.Drawing.Size(63, 21);
            this.checkBox_igmp.TabIndex = 6;
            this.checkBox_igmp.Text = "IGMP";
            this.checkBox_igmp.UseVisualStyleBackColor = true;
            // 
            // checkBox_snap
            // 
            this.checkBox_snap.AutoSize = true;
            this.checkBox_snap.Location = new System.Drawing.Point(3, 199);
            this.checkBox_snap.Name = "checkBox_snap";
            this.checkBox_snap.Size = new System.Drawing.Size(65, 21);
            this.checkBox_snap.TabIndex = 7;
            this.checkBox_snap.Text = "SNAP";
            this.checkBox_snap.UseVisualStyleBackColor = true;
            // 
            // checkBox_bpdu
            // 
            this.checkBox_bpdu.AutoSize = true;
            this.checkBox_bpdu.Location = new System.Drawing.Point(112, 3);
            this.checkBox_bpdu.Name = "checkBox_bpdu";
            this.checkBox_bpdu.Size = new System.Drawing.Size(65, 21);
            this.checkBox_bpdu.TabIndex = 8;
            this.checkBox_bpdu.Text = "BPDU";
            this.checkBox_bpdu.UseVisualStyleBackColor = true;
            // 
            // checkBox_none_ipv4
            // 
            this.checkBox_none_ipv4.AutoSize = true;
            this.checkBox_none_ipv4.Location = new System.Drawing.Point(112, 31);
            this.checkBox_none_ipv4.Name = "checkBox_none_ipv4";
            this.checkBox_none_ipv4.Size = new System.Drawing.Size(97, 21);
            this.checkBox_none_ipv4.TabIndex = 9;
            this.checkBox_none_ipv4.Text = "None IPv4";
            this.checkBox_none_ipv4.UseVisualStyleBackColor = true;
            // 
            // checkBox_ipv4_with_ext_head
            // 
            this.checkBox_ipv4_with_ext_head.AutoSize = true;
            this.checkBox_ipv4_with_ext_head.Location = new System.Drawing.Point(112, 59);
            this.checkBox_ipv4_with_ext_head.Name = "checkBox_ipv4_with_ext_head";
            this.checkBox_ipv4_with_ext_head.Size = new System.Drawing.Size(208, 21);
            this.checkBox_ipv4_with_ext_head.TabIndex = 10;
            this.checkBox_ipv4_with_ext_head.Text = "IPv4 with Extension Header";
            this.checkBox_ipv4_with_ext_head.UseVisualStyleBackColor = true;
            // 
            // checkBox_ipv4_checksum_error
            // 
            this.checkBox_ipv4_checksum_error.AutoSize = true;
            this.checkBox_ipv4_checksum_error.Location = new System.Drawing.Point(112, 87);
            this.checkBox_ipv4_checksum_error.Name = "checkBox_ipv4_checksum_error";
            this.checkBox_ipv4_checksum_error.Size = new System.Drawing.Size(162, 21);
            this.checkBox_ipv4_checksum_error.TabIndex = 11;
            this.checkBox_ipv4_checksum_error.Text = "IPv4 Checksum Error";
            this.checkBox_ipv4_checksum_error.UseVisualStyleBackColor = true;
            // 
            // groupBox_mac
            // 
            this.groupBox_mac.Controls.Add(this.flowLayoutPanel_mac);
            this.groupBox_mac.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox_mac.Location = new System.Drawing.Point(26, 48);
            this.groupBox_mac.Name = "groupBox_mac";
            this.groupBox_mac.Size = new System.Drawing.Size(168, 267);
            this.groupBox_mac.TabIndex = 1;
            this.groupBox_mac.TabStop = false;
            this.groupBox_mac.Text = "MAC";
            // 
            // flowLayoutPanel_mac
            // 
            this.flowLayoutPanel_mac.Controls.Add(this.checkBox_broadcast);
            this.flowLayoutPanel_mac.Controls.Add(this.checkBox_multicast);
            this.flowLayoutPanel_mac.Controls.Add(this.checkBox_unicast);
            this.flowLayoutPanel_mac.Controls.Add(this.checkBox_vlan);
            this.flowLayoutPanel_mac.Controls.Add(this.checkBox_crc_error);
            this.flowLayoutPanel_mac.Controls.Add(this.checkBox_over_size);
            this.flowLayoutPanel_mac.Controls.Add(this.checkBox_under_size);
            this.flowLayoutPanel_mac.Controls.Add(this.checkBox_pause);
            this.flowLayoutPanel_mac.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_mac.Font = new System.Drawing.Font("Tahoma", 9F);
            this.flowLayoutPanel_mac.Location = new System.Drawing.Point(17, 23);
            this.flowLayoutPanel_mac.Name = "flowLayoutPanel_mac";
            this.flowLayoutPanel_mac.Size = new System.Drawing.Size(143, 227);
            this.flowLayoutPanel_mac.TabIndex = 6;
            // 
            // checkBox_broadcast
            // 
            this.checkBox_broadcast.AutoSize = true;
            this.checkBox_broadcast.Location = new System.Drawing.Point(3, 3);
            this.checkBox_broadcast.Name = "checkBox_broadcast";
            this.checkBox_broadcast.Size = new System.Drawing.Size(92, 21);
            this.checkBox_broadcast.TabIndex = 0;
            this.checkBox_broadcast.Text = "Broadcast";
            this.checkBox_broadcast.UseVisualStyleBackColor = true;
            // 
            // checkBox_multicast
            // 
            this.checkBox_multicast.AutoSize = true;
            this.checkBox_multicast.Location = new System.Drawing.Point(3, 31);
            this.checkBox_multicast.Name = "checkBox_multicast";
            this.checkBox_multicast.Size = new System.Drawing.Size(85, 21);
            this.checkBox_multicast.TabIndex = 1;
            this.checkBox_multicast.Text = "Multicast";
            this.checkBox_multicast.UseVisualStyleBackColor = true;
            // 
            // checkBox_unicast
            // 
            this.checkBox_unicast.AutoSize = true;
            this.checkBox_unicast.Location = new System.Drawing.Point(3, 59);
            this.checkBox_unicast.Name = "checkBox_unicast";
            this.checkBox_unicast.Size = new System.Drawing.Size(76, 21);
            this.checkBox_unicast.TabIndex = 2;
            this.checkBox_unicast.Text = "Unicast";
            this.checkBox_unicast.UseVisualStyleBackColor = true;
            // 
            // checkBox_vlan
            // 
            this.checkBox_vlan.AutoSize = true;
            this.checkBox_vlan.Location = new System.Drawing.Point(3, 87);
            this.checkBox_vlan.Name = "checkBox_vlan";
            this.checkBox_vlan.Size = new System.Drawing.Size(65, 21);
            this.checkBox_vlan.TabIndex = 3;
            this.checkBox_vlan.Text = "VLAN";
            this.checkBox_vlan.UseVisualStyleBackColor = true;
            // 
            // checkBox_crc_error
            // 
            this.checkBox_crc_error.AutoSize = true;
            this.checkBox_crc_error.Location = new System.Drawing.Point(3, 115);
            this.checkBox_crc_error.Name = "checkBox_crc_error";
            this.checkBox_crc_error.Size = new System.Drawing.Size(90, 21);
            this.checkBox_crc_error.TabIndex = 4;
            this.checkBox_crc_error.Text = "CRC Error";
            this.checkBox_crc_error.UseVisualStyleBackColor = true;
            // 
            // checkBox_over_size
            // 
            this.checkBox_over_size.AutoSize = true;
            this.checkBox_over_size.Location = new System.Drawing.Point(3, 143);
            this.checkBox_over_size.Name = "checkBox_over_size";
            this.checkBox_over_size.Size = new System.Drawing.Size(90, 21);
            this.checkBox_over_size.TabIndex = 5;
            this.checkBox_over_size.Text = "Over Size";
            this.checkBox_over_size.UseVisualStyleBackColor = true;
            // 
            // checkBox_under_size
            // 
            this.checkBox_under_size.AutoSize = true;
            this.checkBox_under_size.Location = new System.Drawing.Point(3, 171);
            this.checkBox_under_size.Name = "checkBox_under_size";
            this.checkBox_under_size.Size = new System.Drawing.Size(129, 21);
            this.checkBox_under_size.TabIndex = 6;
            this.checkBox_under_size.Text = "Under 64 Bytes";
            this.checkBox_under_size.UseVisualStyleBackColor = true;
            // 
            // checkBox_pause
            // 
            this.checkBox_pause.AutoSize = true;
            this.checkBox_pause.Location = new System.Drawing.Point(3, 199);
            this.checkBox_pause.Name = "checkBox_pause";
            this.checkBox_pause.Size = new System.Drawing.Size(68, 21);
            this.checkBox_pause.TabIndex = 7;
            this.checkBox_pause.Text = "Pause";
            this.checkBox_pause.UseVisualStyleBackColor = true;
            // 
            // checkBox_cap_all
            // 
            this.checkBox_cap_all.AutoSize = true;
            this.checkBox_cap_all.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.checkBox_cap_all.Location = new System.Drawing.Point(26, 22);
            this.checkBox_cap_all.Name = "checkBox_cap_all";
            this.checkBox_cap_all.Size = new System.Drawing.Size(145, 18);
            this.checkBox_cap_all.TabIndex = 0;
            this.checkBox_cap_all.Text = "Capture All Packets";
            this.checkBox_cap_all.UseVisualStyleBackColor = true;
            this.checkBox_cap_all.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // tabPage_sdfr
            // 
            this.tabPage_sdfr.AutoScroll = true;
            this.tabPage_sdfr.Controls.Add(this.flowLayoutPanel_sdfr_range);
            this.tabPage_sdfr.Controls.Add(this.groupBox_glossary);
            this.tabPage_sdfr.Controls.Add(this.fpSpread_sdfr);
            this.tabPage_sdfr.Location = new System.Drawing.Point(4, 23);
            this.tabPage_sdfr.Name = "tabPage_sdfr";
            this.tabPage_sdfr.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_sdfr.Size = new System.Drawing.Size(1023, 507);
            this.tabPage_sdfr.TabIndex = 5;
            this.tabPage_sdfr.Text = "SDFR";
            this.tabPage_sdfr.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel_sdfr_range
            // 
            this.flowLayoutPanel_sdfr_range.Controls.Add(this.tableLayoutPanel_sdfr_da);
            this.flowLayoutPanel_sdfr_range.Controls.Add(this.tableLayoutPanel_sdfr_sa);
            this.flowLayoutPanel_sdfr_range.Controls.Add(this.tableLayoutPanel_sdfr_vid);
            this.flowLayoutPanel_sdfr_range.Controls.Add(this.tableLayoutPanel_sdfr_dip);
            this.flowLayoutPanel_sdfr_range.Controls.Add(this.tableLayoutPanel_sdfr_sip);
            this.flowLayoutPanel_sdfr_range.Controls.Add(this.tableLayoutPanel_sdfr_dp);
            this.flowLayoutPanel_sdfr_range.Controls.Add(this.tableLayoutPanel_sdfr_sp);
            this.flowLayoutPanel_sdfr_range.Location = new System.Drawing.Point(379, 7);
            this.flowLayoutPanel_sdfr_range.Name = "flowLayoutPanel_sdfr_range";
            this.flowLayoutPanel_sdfr_range.Size = new System.Drawing.Size(636, 276);
            this.flowLayoutPanel_sdfr_range.TabIndex = 3;
            // 
            // tableLayoutPanel_sdfr_da
            // 
            this.tableLayoutPanel_sdfr_da.ColumnCount = 8;
            this.tableLayoutPanel_sdfr_da.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel_sdfr_da.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel_sdfr_da.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.tableLayoutPanel_sdfr_da.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_sdfr_da.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel_sdfr_da.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_sdfr_da.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel_sdfr_da.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel_sdfr_da.Controls.Add(this.comboBox_da, 1, 0);
            this.tableLayoutPanel_sdfr_da.Controls.Add(this.label16, 0, 0);
            this.tableLayoutPanel_sdfr_da.Controls.Add(this.label_da, 4, 0);
            this.tableLayoutPanel_sdfr_da.Controls.Add(this.macTextBox_da_begin, 2, 0);
            this.tableLayoutPanel_sdfr_da.Controls.Add(this.macTextBox_da_end, 7, 0);
            this.tableLayoutPanel_sdfr_da.Controls.Add(this.pictureBox_da_left, 3, 0);
            this.tableLayoutPanel_sdfr_da.Controls.Add(this.pictureBox_da_right, 5, 0);
            this.tableLayoutPanel_sdfr_da.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_sdfr_da.Name = "tableLayoutPanel_sdfr_da";
            this.tableLayoutPanel_sdfr_da.RowCount = 1;
            this.tableLayoutPanel_sdfr_da.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_sdfr_da.Size = new System.Drawing.Size(630, 31);
            this.tableLayoutPanel_sdfr_da.TabIndex = 0;
            // 
            // comboBox_da
            // 
            this.comboBox_da.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_da.FormattingEnabled = true;
            this.comboBox_da.Items.AddRange(new object[] {
            "Single",
            "Pair",
            "Range"});
            this.comboBox_da.Location = new System.Drawing.Point(55, 3);
            this.comboBox_da.Name = "comboBox_da";
            this.comboBox_da.Size = new System.Drawing.Size(97, 22);
            this.comboBox_da.TabIndex = 14;
            this.comboBox_da.SelectedIndexChanged += new System.EventHandler(this.ChangeUI_RangeMode);
            // 
            // label16
            // 
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Location = new System.Drawing.Point(3, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(46, 31);
            this.label16.TabIndex = 1;
            this.label16.Text = "DA";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_da
            // 
            this.label_da.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_da.Location = new System.Drawing.Point(359, 0);
            this.label_da.Margin = new System.Windows.Forms.Padding(0);
            this.label_da.Name = "label_da";
            this.label_da.Size = new System.Drawing.Size(44, 31);
            this.label_da.TabIndex = 27;
            this.label_da.Text = "DA";
            this.label_da.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // macTextBox_da_begin
            // 
            this.macTextBox_da_begin.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_da_begin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_da_begin.Enable = true;
            this.macTextBox_da_begin.EnableContextMenu = true;
            this.macTextBox_da_begin.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_da_begin.Location = new System.Drawing.Point(160, 3);
            this.macTextBox_da_begin.MAC = new byte[6];
            this.macTextBox_da_begin.MACString = "00-00-00-00-00-00";
            this.macTextBox_da_begin.Name = "macTextBox_da_begin";
            this.macTextBox_da_begin.Size = new System.Drawing.Size(166, 21);
            this.macTextBox_da_begin.TabIndex = 28;
            this.macTextBox_da_begin.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_da_begin.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // macTextBox_da_end
            // 
            this.macTextBox_da_end.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_da_end.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_da_end.Enable = true;
            this.macTextBox_da_end.EnableContextMenu = true;
            this.macTextBox_da_end.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_da_end.Location = new System.Drawing.Point(442, 3);
            this.macTextBox_da_end.MAC = new byte[6];
            this.macTextBox_da_end.MACString = "00-00-00-00-00-00";
            this.macTextBox_da_end.Name = "macTextBox_da_end";
            this.macTextBox_da_end.Size = new System.Drawing.Size(166, 21);
            this.macTextBox_da_end.TabIndex = 29;
            this.macTextBox_da_end.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_da_end.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // pictureBox_da_left
            // 
            this.pictureBox_da_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_da_left.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_da_left.Image")));
            this.pictureBox_da_left.InitialImage = null;
            this.pictureBox_da_left.Location = new System.Drawing.Point(341, 3);
            this.pictureBox_da_left.Name = "pictureBox_da_left";
            this.pictureBox_da_left.Size = new System.Drawing.Size(15, 25);
            this.pictureBox_da_left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_da_left.TabIndex = 30;
            this.pictureBox_da_left.TabStop = false;
            // 
            // pictureBox_da_right
            // 
            this.pictureBox_da_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_da_right.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_da_right.Image")));
            this.pictureBox_da_right.Location = new System.Drawing.Point(406, 3);
            this.pictureBox_da_right.Name = "pictureBox_da_right";
            this.pictureBox_da_right.Size = new System.Drawing.Size(15, 25);
            this.pictureBox_da_right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_da_right.TabIndex = 31;
            this.pictureBox_da_right.TabStop = false;
            // 
            // tableLayoutPanel_sdfr_sa
            // 
            this.tableLayoutPanel_sdfr_sa.ColumnCount = 8;
            this.tableLayoutPanel_sdfr_sa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel_sdfr_sa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel_sdfr_sa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.tableLayoutPanel_sdfr_sa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_sdfr_sa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel_sdfr_sa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_sdfr_sa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel_sdfr_sa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel_sdfr_sa.Controls.Add(this.comboBox_sa, 1, 0);
            this.tableLayoutPanel_sdfr_sa.Controls.Add(this.label17, 0, 0);
            this.tableLayoutPanel_sdfr_sa.Controls.Add(this.label_sa, 4, 0);
            this.tableLayoutPanel_sdfr_sa.Controls.Add(this.macTextBox_sa_begin, 2, 0);
            this.tableLayoutPanel_sdfr_sa.Controls.Add(this.macTextBox_sa_end, 7, 0);
            this.tableLayoutPanel_sdfr_sa.Controls.Add(this.pictureBox_sa_left, 3, 0);
            this.tableLayoutPanel_sdfr_sa.Controls.Add(this.pictureBox_sa_right, 5, 0);
            this.tableLayoutPanel_sdfr_sa.Location = new System.Drawing.Point(3, 40);
            this.tableLayoutPanel_sdfr_sa.Name = "tableLayoutPanel_sdfr_sa";
            this.tableLayoutPanel_sdfr_sa.RowCount = 1;
            this.tableLayoutPanel_sdfr_sa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_sdfr_sa.Size = new System.Drawing.Size(630, 31);
            this.tableLayoutPanel_sdfr_sa.TabIndex = 1;
            // 
            // comboBox_sa
            // 
            this.comboBox_sa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_sa.FormattingEnabled = true;
            this.comboBox_sa.Items.AddRange(new object[] {
            "Single",
            "Pair",
            "Range"});
            this.comboBox_sa.Location = new System.Drawing.Point(55, 3);
            this.comboBox_sa.Name = "comboBox_sa";
            this.comboBox_sa.Size = new System.Drawing.Size(97, 22);
            this.comboBox_sa.TabIndex = 15;
            this.comboBox_sa.SelectedIndexChanged += new System.EventHandler(this.ChangeUI_RangeMode);
            // 
            // label17
            // 
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.Location = new System.Drawing.Point(3, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(46, 31);
            this.label17.TabIndex = 2;
            this.label17.Text = "SA";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_sa
            // 
            this.label_sa.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_sa.Location = new System.Drawing.Point(359, 0);
            this.label_sa.Margin = new System.Windows.Forms.Padding(0);
            this.label_sa.Name = "label_sa";
            this.label_sa.Size = new System.Drawing.Size(44, 31);
            this.label_sa.TabIndex = 28;
            this.label_sa.Text = "SA";
            this.label_sa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // macTextBox_sa_begin
            // 
            this.macTextBox_sa_begin.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_sa_begin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_sa_begin.Enable = true;
            this.macTextBox_sa_begin.EnableContextMenu = true;
            this.macTextBox_sa_begin.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_sa_begin.Location = new System.Drawing.Point(160, 3);
            this.macTextBox_sa_begin.MAC = new byte[6];
            this.macTextBox_sa_begin.MACString = "00-00-00-00-00-00";
            this.macTextBox_sa_begin.Name = "macTextBox_sa_begin";
            this.macTextBox_sa_begin.Size = new System.Drawing.Size(166, 21);
            this.macTextBox_sa_begin.TabIndex = 29;
            this.macTextBox_sa_begin.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_sa_begin.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // macTextBox_sa_end
            // 
            this.macTextBox_sa_end.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_sa_end.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_sa_end.Enable = true;
            this.macTextBox_sa_end.EnableContextMenu = true;
            this.macTextBox_sa_end.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_sa_end.Location = new System.Drawing.Point(442, 3);
            this.macTextBox_sa_end.MAC = new byte[6];
            this.macTextBox_sa_end.MACString = "00-00-00-00-00-00";
            this.macTextBox_sa_end.Name = "macTextBox_sa_end";
            this.macTextBox_sa_end.Size = new System.Drawing.Size(166, 21);
            this.macTextBox_sa_end.TabIndex = 30;
            this.macTextBox_sa_end.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_sa_end.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);
            // 
            // pictureBox_sa_left
            // 
            this.pictureBox_sa_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_sa_left.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_sa_left.Image")));
            this.pictureBox_sa_left.Location = new System.Drawing.Point(341, 3);
            this.pictureBox_sa_left.Name = "pictureBox_sa_left";
            this.pictureBox_sa_left.Size = new System.Drawing.Size(15, 25);
            this.pictureBox_sa_left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_sa_left.TabIndex = 31;
            this.pictureBox_sa_left.TabStop = false;
            // 
            // pictureBox_sa_right
            // 
            this.pictureBox_sa_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_sa_right.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_sa_right.Image")));
            this.pictureBox_sa_right.Location = new System.Drawing.Point(406, 3);
            this.pictureBox_sa_right.Name = "pictureBox_sa_right";
            this.pictureBox_sa_right.Size = new System.Drawing.Size(15, 25);
            this.pictureBox_sa_right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_sa_right.TabIndex = 32;
            this.pictureBox_sa_right.TabStop = false;
            // 
            // tableLayoutPanel_sdfr_vid
            // 
            this.tableLayoutPanel_sdfr_vid.ColumnCount = 8;
            this.tableLayoutPanel_sdfr_vid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel_sdfr_vid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel_sdfr_vid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.tableLayoutPanel_sdfr_vid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_sdfr_vid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel_sdfr_vid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_sdfr_vid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanel_sdfr_vid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 191F));
            this.tableLayoutPanel_sdfr_vid.Controls.Add(this.numericUpDown_vid_end, 7, 0);
            this.tableLayoutPanel_sdfr_vid.Controls.Add(this.numericUpDown_vid_begin, 2, 0);
            this.tableLayoutPanel_sdfr_vid.Controls.Add(this.comboBox_vid, 1, 0);
            this.tableLayoutPanel_sdfr_vid.Controls.Add(this.label18, 0, 0);
            this.tableLayoutPanel_sdfr_vid.Controls.Add(this.label_vid, 4, 0);
            this.tableLayoutPanel_sdfr_vid.Controls.Add(this.pictureBox_vid_left, 3, 0);
            this.tableLayoutPanel_sdfr_vid.Controls.Add(this.pictureBox_vid_right, 5, 0);
            this.tableLayoutPanel_sdfr_vid.Location = new System.Drawing.Point(3, 77);
            this.tableLayoutPanel_sdfr_vid.Name = "tableLayoutPanel_sdfr_vid";
            this.tableLayoutPanel_sdfr_vid.RowCount = 1;
            this.tableLayoutPanel_sdfr_vid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_sdfr_vid.Size = new System.Drawing.Size(630, 31);
            this.tableLayoutPanel_sdfr_vid.TabIndex = 2;
            // 
            // numericUpDown_vid_end
            // 
            this.numericUpDown_vid_end.Location = new System.Drawing.Point(441, 3);
            this.numericUpDown_vid_end.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDown_vid_end.Name = "numericUpDown_vid_end";
            this.numericUpDown_vid_end.Size = new System.Drawing.Size(145, 22);
            this.numericUpDown_vid_end.TabIndex = 24;
            // 
            // numericUpDown_vid_begin
            // 
            this.numericUpDown_vid_begin.Location = new System.Drawing.Point(160, 3);
            this.numericUpDown_vid_begin.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDown_vid_begin.Name = "numericUpDown_vid_begin";
            this.numericUpDown_vid_begin.Size = new System.Drawing.Size(145, 22);
            this.numericUpDown_vid_begin.TabIndex = 21;
            // 
            // comboBox_vid
            // 
            this.comboBox_vid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_vid.FormattingEnabled = true;
            this.comboBox_vid.Items.AddRange(new object[] {
            "Single",
            "Pair",
            "Range"});
            this.comboBox_vid.Location = new System.Drawing.Point(55, 3);
            this.comboBox_vid.Name = "comboBox_vid";
            this.comboBox_vid.Size = new System.Drawing.Size(97, 22);
            this.comboBox_vid.TabIndex = 16;
            this.comboBox_vid.SelectedIndexChanged += new System.EventHandler(this.ChangeUI_RangeMode);
            // 
            // label18
            // 
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Location = new System.Drawing.Point(3, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(46, 31);
            this.label18.TabIndex = 3;
            this.label18.Text = "VID";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_vid
            // 
            this.label_vid.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_vid.Location = new System.Drawing.Point(359, 0);
            this.label_vid.Margin = new System.Windows.Forms.Padding(0);
            this.label_vid.Name = "label_vid";
            this.label_vid.Size = new System.Drawing.Size(44, 31);
            this.label_vid.TabIndex = 29;
            this.label_vid.Text = "VID";
            this.label_vid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox_vid_left
            // 
            this.pictureBox_vid_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_vid_left.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_vid_left.Image")));
            this.pictureBox_vid_left.Location = new System.Drawing.Point(341, 3);
            this.pictureBox_vid_left.Name = "pictureBox_vid_left";
            this.pictureBox_vid_left.Size = new System.Drawing.Size(15, 25);
            this.pictureBox_vid_left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_vid_left.TabIndex = 30;
            this.pictureBox_vid_left.TabStop = false;
            // 
            // pictureBox_vid_right
            // 
            this.pictureBox_vid_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_vid_right.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_vid_right.Image")));
            this.pictureBox_vid_right.Location = new System.Drawing.Point(406, 3);
            this.pictureBox_vid_right.Name = "pictureBox_vid_right";
            this.pictureBox_vid_right.Size = new System.Drawing.Size(15, 25);
            this.pictureBox_vid_right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_vid_right.TabIndex = 31;
            this.pictureBox_vid_right.TabStop = false;
            // 
            // tableLayoutPanel_sdfr_dip
            // 
            this.tableLayoutPanel_sdfr_dip.ColumnCount = 8;
            this.tableLayoutPanel_sdfr_dip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel_sdfr_dip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel_sdfr_dip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.tableLayoutPanel_sdfr_dip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_sdfr_dip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel_sdfr_dip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_sdfr_dip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanel_sdfr_dip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 191F));
            this.tableLayoutPanel_sdfr_dip.Controls.Add(this.comboBox_dip, 1, 0);
            this.tableLayoutPanel_sdfr_dip.Controls.Add(this.label19, 0, 0);
            this.tableLayoutPanel_sdfr_dip.Controls.Add(this.label_dip, 4, 0);
            this.tableLayoutPanel_sdfr_dip.Controls.Add(this.ipTextBox_dip_begin, 2, 0);
            this.tableLayoutPanel_sdfr_dip.Controls.Add(this.ipTextBox_dip_end, 7, 0);
            this.tableLayoutPanel_sdfr_dip.Controls.Add(this.pictureBox_dip_left, 3, 0);
            this.tableLayoutPanel_sdfr_dip.Controls.Add(this.pictureBox_dip_right, 5, 0);
            this.tableLayoutPanel_sdfr_dip.Location = new System.Drawing.Point(3, 114);
            this.tableLayoutPanel_sdfr_dip.Name = "tableLayoutPanel_sdfr_dip";
            this.tableLayoutPanel_sdfr_dip.RowCount = 1;
            this.tableLayoutPanel_sdfr_dip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_sdfr_dip.Size = new System.Drawing.Size(630, 31);
            this.tableLayoutPanel_sdfr_dip.TabIndex = 3;
            // 
            // comboBox_dip
            // 
            this.comboBox_dip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_dip.FormattingEnabled = true;
            this.comboBox_dip.Items.AddRange(new object[] {
            "Single",
            "Pair",
            "Range"});
            this.comboBox_dip.Location = new System.Drawing.Point(55, 3);
            this.comboBox_dip.Name = "comboBox_dip";
            this.comboBox_dip.Size = new System.Drawing.Size(97, 22);
            this.comboBox_dip.TabIndex = 17;
            this.comboBox_dip.SelectedIndexChanged += new System.EventHandler(this.ChangeUI_RangeMode);
            // 
            // label19
            // 
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Location = new System.Drawing.Point(3, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(46, 31);
            this.label19.TabIndex = 4;
            this.label19.Text = "DIP";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_dip
            // 
            this.label_dip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_dip.Location = new System.Drawing.Point(359, 0);
            this.label_dip.Margin = new System.Windows.Forms.Padding(0);
            this.label_dip.Name = "label_dip";
            this.label_dip.Size = new System.Drawing.Size(44, 31);
            this.label_dip.TabIndex = 30;
            this.label_dip.Text = "DIP";
            this.label_dip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ipTextBox_dip_begin
            // 
            this.ipTextBox_dip_begin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_dip_begin.EnableContextMenu = true;
            this.ipTextBox_dip_begin.IP = new byte[4];
            this.ipTextBox_dip_begin.IPString = "...";
            this.ipTextBox_dip_begin.Location = new System.Drawing.Point(160, 3);
            this.ipTextBox_dip_begin.Name = "ipTextBox_dip_begin";
            this.ipTextBox_dip_begin.Size = new System.Drawing.Size(144, 21);
            this.ipTextBox_dip_begin.TabIndex = 31;
            this.ipTextBox_dip_begin.ToolTipText = "";
            this.ipTextBox_dip_begin.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_dip_begin.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // ipTextBox_dip_end
            // 
            this.ipTextBox_dip_end.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_dip_end.EnableContextMenu = true;
            this.ipTextBox_dip_end.IP = new byte[4];
            this.ipTextBox_dip_end.IPString = "...";
            this.ipTextBox_dip_end.Location = new System.Drawing.Point(441, 3);
            this.ipTextBox_dip_end.Name = "ipTextBox_dip_end";
            this.ipTextBox_dip_end.Size = new System.Drawing.Size(144, 21);
            this.ipTextBox_dip_end.TabIndex = 32;
            this.ipTextBox_dip_end.ToolTipText = "";
            this.ipTextBox_dip_end.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_dip_end.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // pictureBox_dip_left
            // 
            this.pictureBox_dip_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_dip_left.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_dip_left.Image")));
            this.pictureBox_dip_left.Location = new System.Drawing.Point(341, 3);
            this.pictureBox_dip_left.Name = "pictureBox_dip_left";
            this.pictureBox_dip_left.Size = new System.Drawing.Size(15, 25);
            this.pictureBox_dip_left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_dip_left.TabIndex = 33;
            this.pictureBox_dip_left.TabStop = false;
            // 
            // pictureBox_dip_right
            // 
            this.pictureBox_dip_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_dip_right.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_dip_right.Image")));
            this.pictureBox_dip_right.Location = new System.Drawing.Point(406, 3);
            this.pictureBox_dip_right.Name = "pictureBox_dip_right";
            this.pictureBox_dip_right.Size = new System.Drawing.Size(15, 25);
            this.pictureBox_dip_right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_dip_right.TabIndex = 34;
            this.pictureBox_dip_right.TabStop = false;
            // 
            // tableLayoutPanel_sdfr_sip
            // 
            this.tableLayoutPanel_sdfr_sip.ColumnCount = 8;
            this.tableLayoutPanel_sdfr_sip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel_sdfr_sip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel_sdfr_sip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.tableLayoutPanel_sdfr_sip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_sdfr_sip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel_sdfr_sip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_sdfr_sip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanel_sdfr_sip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 191F));
            this.tableLayoutPanel_sdfr_sip.Controls.Add(this.comboBox_sip, 1, 0);
            this.tableLayoutPanel_sdfr_sip.Controls.Add(this.label20, 0, 0);
            this.tableLayoutPanel_sdfr_sip.Controls.Add(this.label_sip, 4, 0);
            this.tableLayoutPanel_sdfr_sip.Controls.Add(this.ipTextBox_sip_begin, 2, 0);
            this.tableLayoutPanel_sdfr_sip.Controls.Add(this.ipTextBox_sip_end, 7, 0);
            this.tableLayoutPanel_sdfr_sip.Controls.Add(this.pictureBox_sip_left, 3, 0);
            this.tableLayoutPanel_sdfr_sip.Controls.Add(this.pictureBox_sip_right, 5, 0);
            this.tableLayoutPanel_sdfr_sip.Location = new System.Drawing.Point(3, 151);
            this.tableLayoutPanel_sdfr_sip.Name = "tableLayoutPanel_sdfr_sip";
            this.tableLayoutPanel_sdfr_sip.RowCount = 1;
            this.tableLayoutPanel_sdfr_sip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_sdfr_sip.Size = new System.Drawing.Size(630, 31);
            this.tableLayoutPanel_sdfr_sip.TabIndex = 4;
            // 
            // comboBox_sip
            // 
            this.comboBox_sip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_sip.FormattingEnabled = true;
            this.comboBox_sip.Items.AddRange(new object[] {
            "Single",
            "Pair",
            "Range"});
            this.comboBox_sip.Location = new System.Drawing.Point(55, 3);
            this.comboBox_sip.Name = "comboBox_sip";
            this.comboBox_sip.Size = new System.Drawing.Size(97, 22);
            this.comboBox_sip.TabIndex = 18;
            this.comboBox_sip.SelectedIndexChanged += new System.EventHandler(this.ChangeUI_RangeMode);
            // 
            // label20
            // 
            this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label20.Location = new System.Drawing.Point(3, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(46, 31);
            this.label20.TabIndex = 5;
            this.label20.Text = "SIP";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_sip
            // 
            this.label_sip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_sip.Location = new System.Drawing.Point(359, 0);
            this.label_sip.Margin = new System.Windows.Forms.Padding(0);
            this.label_sip.Name = "label_sip";
            this.label_sip.Size = new System.Drawing.Size(44, 31);
            this.label_sip.TabIndex = 31;
            this.label_sip.Text = "SIP";
            this.label_sip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ipTextBox_sip_begin
            // 
            this.ipTextBox_sip_begin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_sip_begin.EnableContextMenu = true;
            this.ipTextBox_sip_begin.IP = new byte[4];
            this.ipTextBox_sip_begin.IPString = "...";
            this.ipTextBox_sip_begin.Location = new System.Drawing.Point(160, 3);
            this.ipTextBox_sip_begin.Name = "ipTextBox_sip_begin";
            this.ipTextBox_sip_begin.Size = new System.Drawing.Size(144, 21);
            this.ipTextBox_sip_begin.TabIndex = 32;
            this.ipTextBox_sip_begin.ToolTipText = "";
            this.ipTextBox_sip_begin.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_sip_begin.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // ipTextBox_sip_end
            // 
            this.ipTextBox_sip_end.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipTextBox_sip_end.EnableContextMenu = true;
            this.ipTextBox_sip_end.IP = new byte[4];
            this.ipTextBox_sip_end.IPString = "...";
            this.ipTextBox_sip_end.Location = new System.Drawing.Point(441, 3);
            this.ipTextBox_sip_end.Name = "ipTextBox_sip_end";
            this.ipTextBox_sip_end.Size = new System.Drawing.Size(144, 21);
            this.ipTextBox_sip_end.TabIndex = 33;
            this.ipTextBox_sip_end.ToolTipText = "";
            this.ipTextBox_sip_end.CopyIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_CopyIPv4Event);
            this.ipTextBox_sip_end.FetchIPv4Event += new CommonUse.Controls.IPTextBox.ContextMenuEventHandler(this.ipTextBox_FetchIPv4Event);
            // 
            // pictureBox_sip_left
            // 
            this.pictureBox_sip_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_sip_left.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_sip_left.Image")));
            this.pictureBox_sip_left.Location = new System.Drawing.Point(341, 3);
            this.pictureBox_sip_left.Name = "pictureBox_sip_left";
            this.pictureBox_sip_left.Size = new System.Drawing.Size(15, 25);
            this.pictureBox_sip_left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_sip_left.TabIndex = 34;
            this.pictureBox_sip_left.TabStop = false;
            // 
            // pictureBox_sip_right
            // 
            this.pictureBox_sip_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_sip_right.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_sip_right.Image")));
            this.pictureBox_sip_right.Location = new System.Drawing.Point(406, 3);
            this.pictureBox_sip_right.Name = "pictureBox_sip_right";
            this.pictureBox_sip_right.Size = new System.Drawing.Size(15, 25);
            this.pictureBox_sip_right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_sip_right.TabIndex = 35;
            this.pictureBox_sip_right.TabStop = false;
            // 
            // tableLayoutPanel_sdfr_dp
            // 
            this.tableLayoutPanel_sdfr_dp.ColumnCount = 8;
            this.tableLayoutPanel_sdfr_dp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel_sdfr_dp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel_sdfr_dp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.tableLayoutPanel_sdfr_dp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_sdfr_dp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel_sdfr_dp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_sdfr_dp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanel_sdfr_dp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 191F));
            this.tableLayoutPanel_sdfr_dp.Controls.Add(this.numericUpDown_dp_end, 7, 0);
            this.tableLayoutPanel_sdfr_dp.Controls.Add(this.numericUpDown_dp_begin, 2, 0);
            this.tableLayoutPanel_sdfr_dp.Controls.Add(this.comboBox_dp, 1, 0);
            this.tableLayoutPanel_sdfr_dp.Controls.Add(this.label22, 0, 0);
            this.tableLayoutPanel_sdfr_dp.Controls.Add(this.label_dp, 4, 0);
            this.tableLayoutPanel_sdfr_dp.Controls.Add(this.pictureBox_dp_left, 3, 0);
            this.tableLayoutPanel_sdfr_dp.Controls.Add(this.pictureBox_dp_right, 5, 0);
            this.tableLayoutPanel_sdfr_dp.Location = new System.Drawing.Point(3, 188);
            this.tableLayoutPanel_sdfr_dp.Name = "tableLayoutPanel_sdfr_dp";
            this.tableLayoutPanel_sdfr_dp.RowCount = 1;
            this.tableLayoutPanel_sdfr_dp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_sdfr_dp.Size = new System.Drawing.Size(630, 31);
            this.tableLayoutPanel_sdfr_dp.TabIndex = 6;
            // 
            // numericUpDown_dp_end
            // 
            this.numericUpDown_dp_end.Location = new System.Drawing.Point(441, 3);
            this.numericUpDown_dp_end.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_dp_end.Name = "numericUpDown_dp_end";
            this.numericUpDown_dp_end.Size = new System.Drawing.Size(145, 22);
            this.numericUpDown_dp_end.TabIndex = 26;
            // 
            // numericUpDown_dp_begin
            // 
            this.numericUpDown_dp_begin.Location = new System.Drawing.Point(160, 3);
            this.numericUpDown_dp_begin.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_dp_begin.Name = "numericUpDown_dp_begin";
            this.numericUpDown_dp_begin.Size = new System.Drawing.Size(145, 22);
            this.numericUpDown_dp_begin.TabIndex = 23;
            // 
            // comboBox_dp
            // 
            this.comboBox_dp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_dp.FormattingEnabled = true;
            this.comboBox_dp.Items.AddRange(new object[] {
            "Single",
            "Pair",
            "Range"});
            this.comboBox_dp.Location = new System.Drawing.Point(55, 3);
            this.comboBox_dp.Name = "comboBox_dp";
            this.comboBox_dp.Size = new System.Drawing.Size(97, 22);
            this.comboBox_dp.TabIndex = 20;
            this.comboBox_dp.SelectedIndexChanged += new System.EventHandler(this.ChangeUI_RangeMode);
            // 
            // label22
            // 
            this.label22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label22.Location = new System.Drawing.Point(3, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(46, 31);
            this.label22.TabIndex = 13;
            this.label22.Text = "DPort";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_dp
            // 
            this.label_dp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_dp.Location = new System.Drawing.Point(359, 0);
            this.label_dp.Margin = new System.Windows.Forms.Padding(0);
            this.label_dp.Name = "label_dp";
            this.label_dp.Size = new System.Drawing.Size(44, 31);
            this.label_dp.TabIndex = 33;
            this.label_dp.Text = "DPort";
            this.label_dp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox_dp_left
            // 
            this.pictureBox_dp_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_dp_left.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_dp_left.Image")));
            this.pictureBox_dp_left.Location = new System.Drawing.Point(341, 3);
            this.pictureBox_dp_left.Name = "pictureBox_dp_left";
            this.pictureBox_dp_left.Size = new System.Drawing.Size(15, 25);
            this.pictureBox_dp_left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_dp_left.TabIndex = 34;
            this.pictureBox_dp_left.TabStop = false;
            // 
            // pictureBox_dp_right
            // 
            this.pictureBox_dp_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_dp_right.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_dp_right.Image")));
            this.pictureBox_dp_right.Location = new System.Drawing.Point(406, 3);
            this.pictureBox_dp_right.Name = "pictureBox_dp_right";
            this.pictureBox_dp_right.Size = new System.Drawing.Size(15, 25);
            this.pictureBox_dp_right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_dp_right.TabIndex = 35;
            this.pictureBox_dp_right.TabStop = false;
            // 
            // tableLayoutPanel_sdfr_sp
            // 
            this.tableLayoutPanel_sdfr_sp.ColumnCount = 8;
            this.tableLayoutPanel_sdfr_sp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel_sdfr_sp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel_sdfr_sp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.tableLayoutPanel_sdfr_sp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_sdfr_sp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel_sdfr_sp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel_sdfr_sp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanel_sdfr_sp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 191F));
            this.tableLayoutPanel_sdfr_sp.Controls.Add(this.numericUpDown_sp_end, 7, 0);
            this.tableLayoutPanel_sdfr_sp.Controls.Add(this.numericUpDown_sp_begin, 2, 0);
            this.tableLayoutPanel_sdfr_sp.Controls.Add(this.comboBox_sp, 1, 0);
            this.tableLayoutPanel_sdfr_sp.Controls.Add(this.label23, 0, 0);
            this.tableLayoutPanel_sdfr_sp.Controls.Add(this.label_sp, 4, 0);
            this.tableLayoutPanel_sdfr_sp.Controls.Add(this.pictureBox_sp_left, 3, 0);
            this.tableLayoutPanel_sdfr_sp.Controls.Add(this.pictureBox_sp_right, 5, 0);
            this.tableLayoutPanel_sdfr_sp.Location = new System.Drawing.Point(3, 225);
            this.tableLayoutPanel_sdfr_sp.Name = "tableLayoutPanel_sdfr_sp";
            this.tableLayoutPanel_sdfr_sp.RowCount = 1;
            this.tableLayoutPanel_sdfr_sp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_sdfr_sp.Size = new System.Drawing.Size(630, 31);
            this.tableLayoutPanel_sdfr_sp.TabIndex = 7;
            // 
            // numericUpDown_sp_end
            // 
            this.numericUpDown_sp_end.Location = new System.Drawing.Point(441, 3);
            this.numericUpDown_sp_end.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_sp_end.Name = "numericUpDown_sp_end";
            this.numericUpDown_sp_end.Size = new System.Drawing.Size(145, 22);
            this.numericUpDown_sp_end.TabIndex = 26;
            // 
            // numericUpDown_sp_begin
            // 
            this.numericUpDown_sp_begin.Location = new System.Drawing.Point(160, 3);
            this.numericUpDown_sp_begin.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_sp_begin.Name = "numericUpDown_sp_begin";
            this.numericUpDown_sp_begin.Size = new System.Drawing.Size(145, 22);
            this.numericUpDown_sp_begin.TabIndex = 23;
            // 
            // comboBox_sp
            // 
            this.comboBox_sp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_sp.FormattingEnabled = true;
            this.comboBox_sp.Items.AddRange(new object[] {
            "Single",
            "Pair",
            "Range"});
            this.comboBox_sp.Location = new System.Drawing.Point(55, 3);
            this.comboBox_sp.Name = "comboBox_sp";
            this.comboBox_sp.Size = new System.Drawing.Size(97, 22);
            this.comboBox_sp.TabIndex = 20;
            this.comboBox_sp.SelectedIndexChanged += new System.EventHandler(this.ChangeUI_RangeMode);
            // 
            // label23
            // 
            this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label23.Location = new System.Drawing.Point(3, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(46, 31);
            this.label23.TabIndex = 13;
            this.label23.Text = "SPort";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_sp
            // 
            this.label_sp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_sp.Location = new System.Drawing.Point(359, 0);
            this.label_sp.Margin = new System.Windows.Forms.Padding(0);
            this.label_sp.Name = "label_sp";
            this.label_sp.Size = new System.Drawing.Size(44, 31);
            this.label_sp.TabIndex = 33;
            this.label_sp.Text = "SPort";
            this.label_sp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox_sp_left
            // 
            this.pictureBox_sp_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_sp_left.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_sp_left.Image")));
            this.pictureBox_sp_left.Location = new System.Drawing.Point(341, 3);
            this.pictureBox_sp_left.Name = "pictureBox_sp_left";
            this.pictureBox_sp_left.Size = new System.Drawing.Size(15, 25);
            this.pictureBox_sp_left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_sp_left.TabIndex = 34;
            this.pictureBox_sp_left.TabStop = false;
            // 
            // pictureBox_sp_right
            // 
            this.pictureBox_sp_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_sp_right.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_sp_right.Image")));
            this.pictureBox_sp_right.Location = new System.Drawing.Point(406, 3);
            this.pictureBox_sp_right.Name = "pictureBox_sp_right";
            this.pictureBox_sp_right.Size = new System.Drawing.Size(15, 25);
            this.pictureBox_sp_right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_sp_right.TabIndex = 35;
            this.pictureBox_sp_right.TabStop = false;
            // 
            // groupBox_glossary
            // 
            this.groupBox_glossary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_glossary.Controls.Add(this.flowLayoutPanel_glossary);
            this.groupBox_glossary.Location = new System.Drawing.Point(386, 282);
            this.groupBox_glossary.Name = "groupBox_glossary";
            this.groupBox_glossary.Size = new System.Drawing.Size(626, 213);
            this.groupBox_glossary.TabIndex = 1;
            this.groupBox_glossary.TabStop = false;
            this.groupBox_glossary.Text = "Glossary";
            // 
            // flowLayoutPanel_glossary
            // 
            this.flowLayoutPanel_glossary.Controls.Add(this.tableLayoutPanel_glossary_sdfr);
            this.flowLayoutPanel_glossary.Controls.Add(this.tableLayoutPanel_glossary_da);
            this.flowLayoutPanel_glossary.Controls.Add(this.tableLayoutPanel_glossary_sa);
            this.flowLayoutPanel_glossary.Controls.Add(this.tableLayoutPanel_glossary_vid);
            this.flowLayoutPanel_glossary.Controls.Add(this.tableLayoutPanel_glossary_dip);
            this.flowLayoutPanel_glossary.Controls.Add(this.tableLayoutPanel_glossary_sip);
            this.flowLayoutPanel_glossary.Controls.Add(this.tableLayoutPanel_glossary_dp);
            this.flowLayoutPanel_glossary.Controls.Add(this.tableLayoutPanel_glossary_sp);
            this.flowLayoutPanel_glossary.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_glossary.Location = new System.Drawing.Point(7, 20);
            this.flowLayoutPanel_glossary.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel_glossary.Name = "flowLayoutPanel_glossary";
            this.flowLayoutPanel_glossary.Size = new System.Drawing.Size(565, 190);
            this.flowLayoutPanel_glossary.TabIndex = 1;
            // 
            // tableLayoutPanel_glossary_sdfr
            // 
            this.tableLayoutPanel_glossary_sdfr.ColumnCount = 2;
            this.tableLayoutPanel_glossary_sdfr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel_glossary_sdfr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_glossary_sdfr.Controls.Add(this.label24, 1, 0);
            this.tableLayoutPanel_glossary_sdfr.Controls.Add(this.label25, 0, 0);
            this.tableLayoutPanel_glossary_sdfr.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_glossary_sdfr.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_glossary_sdfr.Name = "tableLayoutPanel_glossary_sdfr";
            this.tableLayoutPanel_glossary_sdfr.RowCount = 1;
            this.tableLayoutPanel_glossary_sdfr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel_glossary_sdfr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel_glossary_sdfr.Size = new System.Drawing.Size(433, 23);
            this.tableLayoutPanel_glossary_sdfr.TabIndex = 7;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(69, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(154, 14);
            this.label24.TabIndex = 13;
            this.label24.Text = "Self Discover Filtering Rules";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(3, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(39, 14);
            this.label25.TabIndex = 12;
            this.label25.Text = "SDFR:";
            // 
            // tableLayoutPanel_glossary_da
            // 
            this.tableLayoutPanel_glossary_da.ColumnCount = 2;
            this.tableLayoutPanel_glossary_da.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel_glossary_da.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_glossary_da.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel_glossary_da.Controls.Add(this.label8, 1, 0);
            this.tableLayoutPanel_glossary_da.Location = new System.Drawing.Point(0, 23);
            this.tableLayoutPanel_glossary_da.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_glossary_da.Name = "tableLayoutPanel_glossary_da";
            this.tableLayoutPanel_glossary_da.RowCount = 1;
            this.tableLayoutPanel_glossary_da.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel_glossary_da.Size = new System.Drawing.Size(433, 23);
            this.tableLayoutPanel_glossary_da.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "DA:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(69, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(143, 14);
            this.label8.TabIndex = 6;
            this.label8.Text = "Destination MAC Address";
            // 
            // tableLayoutPanel_glossary_sa
            // 
            this.tableLayoutPanel_glossary_sa.ColumnCount = 2;
            this.tableLayoutPanel_glossary_sa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel_glossary_sa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_glossary_sa.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel_glossary_sa.Controls.Add(this.label9, 1, 0);
            this.tableLayoutPanel_glossary_sa.Location = new System.Drawing.Point(0, 46);
            this.tableLayoutPanel_glossary_sa.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_glossary_sa.Name = "tableLayoutPanel_glossary_sa";
            this.tableLayoutPanel_glossary_sa.RowCount = 1;
            this.tableLayoutPanel_glossary_sa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel_glossary_sa.Size = new System.Drawing.Size(433, 23);
            this.tableLayoutPanel_glossary_sa.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "SA:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(69, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 14);
            this.label9.TabIndex = 7;
            this.label9.Text = "Source MAC Address";
            // 
            // tableLayoutPanel_glossary_vid
            // 
            this.tableLayoutPanel_glossary_vid.ColumnCount = 2;
            this.tableLayoutPanel_glossary_vid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel_glossary_vid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_glossary_vid.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel_glossary_vid.Controls.Add(this.label10, 1, 0);
            this.tableLayoutPanel_glossary_vid.Location = new System.Drawing.Point(0, 69);
            this.tableLayoutPanel_glossary_vid.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_glossary_vid.Name = "tableLayoutPanel_glossary_vid";
            this.tableLayoutPanel_glossary_vid.RowCount = 1;
            this.tableLayoutPanel_glossary_vid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel_glossary_vid.Size = new System.Drawing.Size(433, 23);
            this.tableLayoutPanel_glossary_vid.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 14);
            this.label4.TabIndex = 2;
            this.label4.Text = "VID:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(69, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 14);
            this.label10.TabIndex = 8;
            this.label10.Text = "VLAN ID";
            // 
            // tableLayoutPanel_glossary_dip
            // 
            this.tableLayoutPanel_glossary_dip.ColumnCount = 2;
            this.tableLayoutPanel_glossary_dip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel_glossary_dip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_glossary_dip.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel_glossary_dip.Controls.Add(this.label11, 1, 0);
            this.tableLayoutPanel_glossary_dip.Location = new System.Drawing.Point(0, 92);
            this.tableLayoutPanel_glossary_dip.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_glossary_dip.Name = "tableLayoutPanel_glossary_dip";
            this.tableLayoutPanel_glossary_dip.RowCount = 1;
            this.tableLayoutPanel_glossary_dip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel_glossary_dip.Size = new System.Drawing.Size(433, 23);
            this.tableLayoutPanel_glossary_dip.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 14);
            this.label5.TabIndex = 3;
            this.label5.Text = "DIP:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(69, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(130, 14);
            this.label11.TabIndex = 9;
            this.label11.Text = "Destination IP Address";
            // 
            // tableLayoutPanel_glossary_sip
            // 
            this.tableLayoutPanel_glossary_sip.ColumnCount = 2;
            this.tableLayoutPanel_glossary_sip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel_glossary_sip.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_glossary_sip.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel_glossary_sip.Controls.Add(this.label12, 1, 0);
            this.tableLayoutPanel_glossary_sip.Location = new System.Drawing.Point(0, 115);
            this.tableLayoutPanel_glossary_sip.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_glossary_sip.Name = "tableLayoutPanel_glossary_sip";
            this.tableLayoutPanel_glossary_sip.RowCount = 1;
            this.tableLayoutPanel_glossary_sip.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel_glossary_sip.Size = new System.Drawing.Size(433, 23);
            this.tableLayoutPanel_glossary_sip.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 14);
            this.label6.TabIndex = 4;
            this.label6.Text = "SIP:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(69, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(107, 14);
            this.label12.TabIndex = 10;
            this.label12.Text = "Source IP Address";
            // 
            // tableLayoutPanel_glossary_dp
            // 
            this.tableLayoutPanel_glossary_dp.ColumnCount = 2;
            this.tableLayoutPanel_glossary_dp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel_glossary_dp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_glossary_dp.Controls.Add(this.label13, 1, 0);
            this.tableLayoutPanel_glossary_dp.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel_glossary_dp.Location = new System.Drawing.Point(0, 138);
            this.tableLayoutPanel_glossary_dp.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_glossary_dp.Name = "tableLayoutPanel_glossary_dp";
            this.tableLayoutPanel_glossary_dp.RowCount = 1;
            this.tableLayoutPanel_glossary_dp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel_glossary_dp.Size = new System.Drawing.Size(433, 23);
            this.tableLayoutPanel_glossary_dp.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(69, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 14);
            this.label13.TabIndex = 11;
            this.label13.Text = "Destination Port";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 14);
            this.label7.TabIndex = 5;
            this.label7.Text = "DPort:";
            // 
            // tableLayoutPanel_glossary_sp
            // 
            this.tableLayoutPanel_glossary_sp.ColumnCount = 2;
            this.tableLayoutPanel_glossary_sp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel_glossary_sp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_glossary_sp.Controls.Add(this.label15, 1, 0);
            this.tableLayoutPanel_glossary_sp.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel_glossary_sp.Location = new System.Drawing.Point(0, 161);
            this.tableLayoutPanel_glossary_sp.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_glossary_sp.Name = "tableLayoutPanel_glossary_sp";
            this.tableLayoutPanel_glossary_sp.RowCount = 1;
            this.tableLayoutPanel_glossary_sp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel_glossary_sp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel_glossary_sp.Size = new System.Drawing.Size(433, 23);
            this.tableLayoutPanel_glossary_sp.TabIndex = 6;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(69, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 14);
            this.label15.TabIndex = 13;
            this.label15.Text = "Source Port";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 14);
            this.label14.TabIndex = 12;
            this.label14.Text = "SPort:";
            // 
            // fpSpread_sdfr
            // 
            this.fpSpread_sdfr.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread_sdfr.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_sdfr.Dock = System.Windows.Forms.DockStyle.Left;
            this.fpSpread_sdfr.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_sdfr.Location = new System.Drawing.Point(3, 3);
            this.fpSpread_sdfr.Name = "fpSpread_sdfr";
            this.fpSpread_sdfr.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread_sdfr.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread_sdfr.Size = new System.Drawing.Size(375, 501);
            this.fpSpread_sdfr.TabIndex = 0;
            this.fpSpread_sdfr.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 2;
            this.fpSpread1_Sheet1.ColumnHeader.RowCount = 0;
            this.fpSpread1_Sheet1.RowCount = 25;
            this.fpSpread1_Sheet1.RowHeader.ColumnCount = 0;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Value = "DA";
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Value = "SA";
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Value = "VID";
            this.fpSpread1_Sheet1.Cells.Get(3, 1).Value = "DIP";
            this.fpSpread1_Sheet1.Cells.Get(4, 1).Value = "SIP";
            this.fpSpread1_Sheet1.Cells.Get(5, 1).Value = "DPort";
            this.fpSpread1_Sheet1.Cells.Get(6, 1).Value = "SPort";
            this.fpSpread1_Sheet1.Cells.Get(7, 1).Value = "DA & SA";
            this.fpSpread1_Sheet1.Cells.Get(8, 1).Value = "DA & SA & VID";
            this.fpSpread1_Sheet1.Cells.Get(9, 1).Value = "DA & DIP";
            this.fpSpread1_Sheet1.Cells.Get(10, 1).Value = "DA & SIP";
            this.fpSpread1_Sheet1.Cells.Get(11, 1).Value = "SA & DIP";
            this.fpSpread1_Sheet1.Cells.Get(12, 1).Value = "SA & SIP";
            this.fpSpread1_Sheet1.Cells.Get(13, 1).Value = "DIP & SIP";
            this.fpSpread1_Sheet1.Cells.Get(14, 1).Value = "DIP & DPort";
            this.fpSpread1_Sheet1.Cells.Get(15, 1).Value = "DIP & SPort";
            this.fpSpread1_Sheet1.Cells.Get(16, 1).Value = "SIP & DPort";
            this.fpSpread1_Sheet1.Cells.Get(17, 1).Value = "SIP & SPort";
            this.fpSpread1_Sheet1.Cells.Get(18, 1).Value = "DIP & SIP & DPort";
            this.fpSpread1_Sheet1.Cells.Get(19, 1).Value = "DIP & SIP & SPort";
            this.fpSpread1_Sheet1.Cells.Get(20, 1).Value = "DIP & SIP & DPort & SPort";
            this.fpSpread1_Sheet1.Cells.Get(21, 1).Value = "VID & DIP & SIP & DPort & SPort";
            this.fpSpread1_Sheet1.Cells.Get(22, 1).Value = "DA & SA & DIP & SIP";
            this.fpSpread1_Sheet1.Cells.Get(23, 1).Value = "DA & SA & DIP & SIP & DPort & SPort";
            this.fpSpread1_Sheet1.Cells.Get(24, 1).Value = "DA & SA & VID & DIP & SIP & DPort & SPort";
            this.fpSpread1_Sheet1.Columns.Get(0).CellType = checkBoxCellType1;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 43F;
            this.fpSpread1_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Columns.Get(1).Locked = true;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 261F;
            this.fpSpread1_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread1_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tabPage_result
            // 
            this.tabPage_result.Controls.Add(this.textBox_result);
            this.tabPage_result.Location = new System.Drawing.Point(4, 23);
            this.tabPage_result.Name = "tabPage_result";
            this.tabPage_result.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_result.Size = new System.Drawing.Size(1023, 529);
            this.tabPage_result.TabIndex = 6;
            this.tabPage_result.Text = "Result";
            this.tabPage_result.UseVisualStyleBackColor = true;
            // 
            // textBox_result
            // 
            this.textBox_result.BackColor = System.Drawing.Color.White;
            this.textBox_result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_result.Location = new System.Drawing.Point(3, 3);
            this.textBox_result.Multiline = true;
            this.textBox_result.Name = "textBox_result";
            this.textBox_result.ReadOnly = true;
            this.textBox_result.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.textBox_result.Size = new System.Drawing.Size(1014, 517);
            this.textBox_result.TabIndex = 0;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(530, 12);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(101, 31);
            this.button_cancel.TabIndex = 11;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ok.Location = new System.Drawing.Point(399, 12);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(101, 31);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button_cancel);
            this.panel2.Controls.Add(this.button_ok);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 569);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1031, 54);
            this.panel2.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1031, 2);
            this.label2.TabIndex = 6;
            this.label2.Text = "label2";
            // 
            // label_titel
            // 
            this.label_titel.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_titel.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label_titel.Location = new System.Drawing.Point(0, 0);
            this.label_titel.Name = "label_titel";
            this.label_titel.Size = new System.Drawing.Size(1031, 28);
            this.label_titel.TabIndex = 5;
            this.label_titel.Text = "Capture Criteria";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label_titel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1031, 35);
            this.panel1.TabIndex = 10;
            // 
            // CaptureConfigForm
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(1031, 623);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1047, 662);
            this.Name = "CaptureConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Capture Criteria";
            this.Load += new System.EventHandler(this.CaptureConfigForm_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage_di.ResumeLayout(false);
            this.tabPage_di.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.flowLayoutPanel_cap_num.ResumeLayout(false);
            this.flowLayoutPanel_cap_num.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cap_num)).EndInit();
            this.groupBox_packet_length_filter.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_filter_length)).EndInit();
            this.groupBox_protocol.ResumeLayout(false);
            this.flowLayoutPanel_protocol.ResumeLayout(false);
            this.flowLayoutPanel_protocol.PerformLayout();
            this.groupBox_network.ResumeLayout(false);
            this.flowLayoutPanel_network.ResumeLayout(false);
            this.flowLayoutPanel_network.PerformLayout();
            this.groupBox_mac.ResumeLayout(false);
            this.flowLayoutPanel_mac.ResumeLayout(false);
            this.flowLayoutPanel_mac.PerformLayout();
            this.tabPage_sdfr.ResumeLayout(false);
            this.flowLayoutPanel_sdfr_range.ResumeLayout(false);
            this.tableLayoutPanel_sdfr_da.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_da_left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_da_right)).EndInit();
            this.tableLayoutPanel_sdfr_sa.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sa_left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sa_right)).EndInit();
            this.tableLayoutPanel_sdfr_vid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_vid_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_vid_begin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_vid_left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_vid_right)).EndInit();
            this.tableLayoutPanel_sdfr_dip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_dip_left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_dip_right)).EndInit();
            this.tableLayoutPanel_sdfr_sip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sip_left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sip_right)).EndInit();
            this.tableLayoutPanel_sdfr_dp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dp_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dp_begin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_dp_left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_dp_right)).EndInit();
            this.tableLayoutPanel_sdfr_sp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sp_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sp_begin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sp_left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_sp_right)).EndInit();
            this.groupBox_glossary.ResumeLayout(false);
            this.flowLayoutPanel_glossary.ResumeLayout(false);
            this.tableLayoutPanel_glossary_sdfr.ResumeLayout(false);
            this.tableLayoutPanel_glossary_sdfr.PerformLayout();
            this.tableLayoutPanel_glossary_da.ResumeLayout(false);
            this.tableLayoutPanel_glossary_da.PerformLayout();
            this.tableLayoutPanel_glossary_sa.ResumeLayout(false);
            this.tableLayoutPanel_glossary_sa.PerformLayout();
            this.tableLayoutPanel_glossary_vid.ResumeLayout(false);
            this.tableLayoutPanel_glossary_vid.PerformLayout();
            this.tableLayoutPanel_glossary_dip.ResumeLayout(false);
            this.tableLayoutPanel_glossary_dip.PerformLayout();
            this.tableLayoutPanel_glossary_sip.ResumeLayout(false);
            this.tableLayoutPanel_glossary_sip.PerformLayout();
            this.tableLayoutPanel_glossary_dp.ResumeLayout(false);
            this.tableLayoutPanel_glossary_dp.PerformLayout();
            this.tableLayoutPanel_glossary_sp.ResumeLayout(false);
            this.tableLayoutPanel_glossary_sp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_sdfr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.tabPage_result.ResumeLayout(false);
            this.tabPage_result.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_di;
        private System.Windows.Forms.TabPage tabPage_result;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_titel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tabPage_sdfr;
        private System.Windows.Forms.GroupBox groupBox_packet_length_filter;
        private System.Windows.Forms.NumericUpDown numericUpDown_filter_length;
        private System.Windows.Forms.ComboBox comboBox_filter_length_mode;
        private System.Windows.Forms.CheckBox checkBox_filter_length;
        private System.Windows.Forms.CheckBox checkBox_xtag;
        private System.Windows.Forms.GroupBox groupBox_protocol;
        private System.Windows.Forms.CheckBox checkBox_tcp;
        private System.Windows.Forms.CheckBox checkBox_udp;
        private System.Windows.Forms.CheckBox checkBox_ftp;
        private System.Windows.Forms.CheckBox checkBox_rtp;
        private System.Windows.Forms.CheckBox checkBox_ospf;
        private System.Windows.Forms.CheckBox checkBox_rsvp;
        private System.Windows.Forms.GroupBox groupBox_network;
        private System.Windows.Forms.CheckBox checkBox_eth_ii;
        private System.Windows.Forms.CheckBox checkBox_arp;
        private System.Windows.Forms.CheckBox checkBox_ipv4;
        private System.Windows.Forms.CheckBox checkBox_ipv6;
        private System.Windows.Forms.CheckBox checkBox_ipx;
        private System.Windows.Forms.CheckBox checkBox_icmp;
        private System.Windows.Forms.CheckBox checkBox_igmp;
        private System.Windows.Forms.CheckBox checkBox_snap;
        private System.Windows.Forms.CheckBox checkBox_bpdu;
        private System.Windows.Forms.CheckBox checkBox_none_ipv4;
        private System.Windows.Forms.CheckBox checkBox_ipv4_with_ext_head;
        private System.Windows.Forms.CheckBox checkBox_ipv4_checksum_error;
        private System.Windows.Forms.GroupBox groupBox_mac;
        private System.Windows.Forms.CheckBox checkBox_broadcast;
        private System.Windows.Forms.CheckBox checkBox_multicast;
        private System.Windows.Forms.CheckBox checkBox_unicast;
        private System.Windows.Forms.CheckBox checkBox_vlan;
        private System.Windows.Forms.CheckBox checkBox_crc_error;
        private System.Windows.Forms.CheckBox checkBox_over_size;
        private System.Windows.Forms.CheckBox checkBox_under_size;
        private System.Windows.Forms.CheckBox checkBox_pause;
        private System.Windows.Forms.CheckBox checkBox_cap_all;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox comboBox_da;
        private System.Windows.Forms.ComboBox comboBox_sa;
        private System.Windows.Forms.ComboBox comboBox_vid;
        private System.Windows.Forms.ComboBox comboBox_dip;
        private System.Windows.Forms.ComboBox comboBox_sip;
        private System.Windows.Forms.ComboBox comboBox_dp;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numericUpDown_vid_begin;
        private System.Windows.Forms.NumericUpDown numericUpDown_dp_begin;
        private System.Windows.Forms.NumericUpDown numericUpDown_vid_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_dp_end;
        private System.Windows.Forms.Label label_da;
        private System.Windows.Forms.Label label_sa;
        private System.Windows.Forms.Label label_vid;
        private System.Windows.Forms.Label label_dip;
        private System.Windows.Forms.Label label_sip;
        private System.Windows.Forms.Label label_dp;
        private System.Windows.Forms.GroupBox groupBox_glossary;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private FarPoint.Win.Spread.FpSpread fpSpread_sdfr;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.TextBox textBox_result;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_protocol;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_network;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_mac;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_sdfr_range;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_sdfr_da;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_sdfr_sa;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_sdfr_vid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_sdfr_dip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_sdfr_sip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_sdfr_dp;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_glossary;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_glossary_da;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_glossary_sa;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_glossary_vid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_glossary_dip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_glossary_sip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_glossary_dp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_glossary_sp;
        private CommonUse.Controls.MACTextBox macTextBox_da_begin;
        private CommonUse.Controls.MACTextBox macTextBox_da_end;
        private CommonUse.Controls.MACTextBox macTextBox_sa_begin;
        private CommonUse.Controls.MACTextBox macTextBox_sa_end;
        private CommonUse.Controls.IPTextBox ipTextBox_dip_begin;
        private CommonUse.Controls.IPTextBox ipTextBox_dip_end;
        private CommonUse.Controls.IPTextBox ipTextBox_sip_begin;
        private CommonUse.Controls.IPTextBox ipTextBox_sip_end;
        private System.Windows.Forms.PictureBox pictureBox_da_left;
        private System.Windows.Forms.PictureBox pictureBox_da_right;
        private System.Windows.Forms.PictureBox pictureBox_sa_left;
        private System.Windows.Forms.PictureBox pictureBox_sa_right;
        private System.Windows.Forms.PictureBox pictureBox_vid_left;
        private System.Windows.Forms.PictureBox pictureBox_vid_right;
        private System.Windows.Forms.PictureBox pictureBox_dip_left;
        private System.Windows.Forms.PictureBox pictureBox_dip_right;
        private System.Windows.Forms.PictureBox pictureBox_sip_left;
        private System.Windows.Forms.PictureBox pictureBox_sip_right;
        private System.Windows.Forms.PictureBox pictureBox_dp_left;
        private System.Windows.Forms.PictureBox pictureBox_dp_right;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_sdfr_sp;
        private System.Windows.Forms.NumericUpDown numericUpDown_sp_end;
        private System.Windows.Forms.NumericUpDown numericUpDown_sp_begin;
        private System.Windows.Forms.ComboBox comboBox_sp;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label_sp;
        private System.Windows.Forms.PictureBox pictureBox_sp_left;
        private System.Windows.Forms.PictureBox pictureBox_sp_right;
        private System.Windows.Forms.NumericUpDown numericUpDown_cap_num;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_glossary_sdfr;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_cap_num;
        private System.Windows.Forms.Label label_cap_max_buf;
        private System.Windows.Forms.ComboBox comboBox_cap_mode;
    }
}
