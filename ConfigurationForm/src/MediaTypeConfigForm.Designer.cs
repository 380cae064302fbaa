namespace ConfigurationForm
{
    partial class MediaTypeConfigForm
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

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label_title = new System.Windows.Forms.Label();
            this.groupBox_auto = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_auto = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBox_auto_10MH = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_10MF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_100MH = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_100MF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_1GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_2_5GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_5GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_10GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_25GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_40GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_50GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_100GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_200GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_400GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_500GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_1000GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto = new System.Windows.Forms.CheckBox();
            this.groupBox_link = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_link_down = new System.Windows.Forms.RadioButton();
            this.radioButton_link_up = new System.Windows.Forms.RadioButton();
            this.groupBox_mdi = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_auto_mdix = new System.Windows.Forms.RadioButton();
            this.radioButton_force_mdi_ii = new System.Windows.Forms.RadioButton();
            this.radioButton_force_mdi_x = new System.Windows.Forms.RadioButton();
            this.groupBox_copper_fiber = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_fiber = new System.Windows.Forms.RadioButton();
            this.radioButton_copper = new System.Windows.Forms.RadioButton();
            this.groupBox_master_slave = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_auto_detect = new System.Windows.Forms.RadioButton();
            this.radioButton_auto_master = new System.Windows.Forms.RadioButton();
            this.radioButton_auto_slave = new System.Windows.Forms.RadioButton();
            this.radioButton_manual_master = new System.Windows.Forms.RadioButton();
            this.radioButton_manual_slave = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel_speed_mode = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox_force = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_force = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButton_force_10MH = new System.Windows.Forms.RadioButton();
            this.radioButton_force_10MF = new System.Windows.Forms.RadioButton();
            this.radioButton_force_100MH = new System.Windows.Forms.RadioButton();
            this.radioButton_force_100MF = new System.Windows.Forms.RadioButton();
            this.radioButton_force_1GF = new System.Windows.Forms.RadioButton();
            this.radioButton_force_2_5GF = new System.Windows.Forms.RadioButton();
            this.radioButton_force_5GF = new System.Windows.Forms.RadioButton();
            this.radioButton_force_10GF = new System.Windows.Forms.RadioButton();
            this.radioButton_force_25GF = new System.Windows.Forms.RadioButton();
            this.radioButton_force_40GF = new System.Windows.Forms.RadioButton();
            this.radioButton_force_50GF = new System.Windows.Forms.RadioButton();
            this.radioButton_force_100GF = new System.Windows.Forms.RadioButton();
            this.radioButton_force_200GF = new System.Windows.Forms.RadioButton();
            this.radioButton_force_400GF = new System.Windows.Forms.RadioButton();
            this.radioButton_force_500GF = new System.Windows.Forms.RadioButton();
            this.radioButton_force_1000GF = new System.Windows.Forms.RadioButton();
            this.checkBox_force = new System.Windows.Forms.CheckBox();
            this.flowLayoutPane_misc = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox_cur_speed = new System.Windows.Forms.GroupBox();
            this.label_speed = new System.Windows.Forms.Label();
            this.groupBox_link_partner_ability = new System.Windows.Forms.GroupBox();
            this.label_link_partner_ability = new System.Windows.Forms.Label();
            this.groupBox_auto.SuspendLayout();
            this.flowLayoutPanel_auto.SuspendLayout();
            this.groupBox_link.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.groupBox_mdi.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.groupBox_copper_fiber.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.groupBox_master_slave.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel_speed_mode.SuspendLayout();
            this.groupBox_force.SuspendLayout();
            this.flowLayoutPanel_force.SuspendLayout();
            this.flowLayoutPane_misc.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_cur_speed.SuspendLayout();
            this.groupBox_link_partner_ability.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(799, 2);
            this.label2.TabIndex = 4;
            this.label2.Text = "label2";
            // 
            // label_title
            // 
            this.label_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_title.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label_title.Location = new System.Drawing.Point(0, 0);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(799, 24);
            this.label_title.TabIndex = 3;
            this.label_title.Text = "Media Type Setup";
            // 
            // groupBox_auto
            // 
            this.groupBox_auto.Controls.Add(this.flowLayoutPanel_auto);
            this.groupBox_auto.Controls.Add(this.checkBox_auto);
            this.groupBox_auto.Location = new System.Drawing.Point(3, 4);
            this.groupBox_auto.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_auto.Name = "groupBox_auto";
            this.groupBox_auto.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_auto.Size = new System.Drawing.Size(376, 188);
            this.groupBox_auto.TabIndex = 0;
            this.groupBox_auto.TabStop = false;
            // 
            // flowLayoutPanel_auto
            // 
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_10MH);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_10MF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_100MH);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_100MF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_1GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_2_5GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_5GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_10GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_25GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_40GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_50GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_100GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_200GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_400GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_500GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_1000GF);
            this.flowLayoutPanel_auto.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_auto.Location = new System.Drawing.Point(14, 21);
            this.flowLayoutPanel_auto.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flowLayoutPanel_auto.Name = "flowLayoutPanel_auto";
            this.flowLayoutPanel_auto.Size = new System.Drawing.Size(356, 160);
            this.flowLayoutPanel_auto.TabIndex = 2;
            // 
            // checkBox_auto_10MH
            // 
            this.checkBox_auto_10MH.AutoSize = true;
            this.checkBox_auto_10MH.Location = new System.Drawing.Point(3, 4);
            this.checkBox_auto_10MH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_auto_10MH.Name = "checkBox_auto_10MH";
            this.checkBox_auto_10MH.Size = new System.Drawing.Size(73, 18);
            this.checkBox_auto_10MH.TabIndex = 0;
            this.checkBox_auto_10MH.Text = "10M Half";
            this.checkBox_auto_10MH.UseVisualStyleBackColor = true;
            this.checkBox_auto_10MH.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto_10MF
            // 
            this.checkBox_auto_10MF.AutoSize = true;
            this.checkBox_auto_10MF.Location = new System.Drawing.Point(3, 30);
            this.checkBox_auto_10MF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_auto_10MF.Name = "checkBox_auto_10MF";
            this.checkBox_auto_10MF.Size = new System.Drawing.Size(70, 18);
            this.checkBox_auto_10MF.TabIndex = 1;
            this.checkBox_auto_10MF.Text = "10M Full";
            this.checkBox_auto_10MF.UseVisualStyleBackColor = true;
            this.checkBox_auto_10MF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto_100MH
            // 
            this.checkBox_auto_100MH.AutoSize = true;
            this.checkBox_auto_100MH.Location = new System.Drawing.Point(3, 56);
            this.checkBox_auto_100MH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_auto_100MH.Name = "checkBox_auto_100MH";
            this.checkBox_auto_100MH.Size = new System.Drawing.Size(80, 18);
            this.checkBox_auto_100MH.TabIndex = 2;
            this.checkBox_auto_100MH.Text = "100M Half";
            this.checkBox_auto_100MH.UseVisualStyleBackColor = true;
            this.checkBox_auto_100MH.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto_100MF
            // 
            this.checkBox_auto_100MF.AutoSize = true;
            this.checkBox_auto_100MF.Location = new System.Drawing.Point(3, 82);
            this.checkBox_auto_100MF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_auto_100MF.Name = "checkBox_auto_100MF";
            this.checkBox_auto_100MF.Size = new System.Drawing.Size(77, 18);
            this.checkBox_auto_100MF.TabIndex = 3;
            this.checkBox_auto_100MF.Text = "100M Full";
            this.checkBox_auto_100MF.UseVisualStyleBackColor = true;
            this.checkBox_auto_100MF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto_1GF
            // 
            this.checkBox_auto_1GF.AutoSize = true;
            this.checkBox_auto_1GF.Location = new System.Drawing.Point(3, 108);
            this.checkBox_auto_1GF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_auto_1GF.Name = "checkBox_auto_1GF";
            this.checkBox_auto_1GF.Size = new System.Drawing.Size(84, 18);
            this.checkBox_auto_1GF.TabIndex = 4;
            this.checkBox_auto_1GF.Text = "1000M Full";
            this.checkBox_auto_1GF.UseVisualStyleBackColor = true;
            this.checkBox_auto_1GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto_2_5GF
            // 
            this.checkBox_auto_2_5GF.AutoSize = true;
            this.checkBox_auto_2_5GF.Location = new System.Drawing.Point(3, 134);
            this.checkBox_auto_2_5GF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_auto_2_5GF.Name = "checkBox_auto_2_5GF";
            this.checkBox_auto_2_5GF.Size = new System.Drawing.Size(73, 18);
            this.checkBox_auto_2_5GF.TabIndex = 4;
            this.checkBox_auto_2_5GF.Text = "2.5G Full";
            this.checkBox_auto_2_5GF.UseVisualStyleBackColor = true;
            this.checkBox_auto_2_5GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto_5GF
            // 
            this.checkBox_auto_5GF.AutoSize = true;
            this.checkBox_auto_5GF.Location = new System.Drawing.Point(93, 4);
            this.checkBox_auto_5GF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_auto_5GF.Name = "checkBox_auto_5GF";
            this.checkBox_auto_5GF.Size = new System.Drawing.Size(62, 18);
            this.checkBox_auto_5GF.TabIndex = 4;
            this.checkBox_auto_5GF.Text = "5G Full";
            this.checkBox_auto_5GF.UseVisualStyleBackColor = true;
            this.checkBox_auto_5GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto_10GF
            // 
            this.checkBox_auto_10GF.AutoSize = true;
            this.checkBox_auto_10GF.Location = new System.Drawing.Point(93, 30);
            this.checkBox_auto_10GF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_auto_10GF.Name = "checkBox_auto_10GF";
            this.checkBox_auto_10GF.Size = new System.Drawing.Size(69, 18);
            this.checkBox_auto_10GF.TabIndex = 5;
            this.checkBox_auto_10GF.Text = "10G Full";
            this.checkBox_auto_10GF.UseVisualStyleBackColor = true;
            this.checkBox_auto_10GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto_25GF
            // 
            this.checkBox_auto_25GF.AutoSize = true;
            this.checkBox_auto_25GF.Location = new System.Drawing.Point(93, 56);
            this.checkBox_auto_25GF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_auto_25GF.Name = "checkBox_auto_25GF";
            this.checkBox_auto_25GF.Size = new System.Drawing.Size(69, 18);
            this.checkBox_auto_25GF.TabIndex = 7;
            this.checkBox_auto_25GF.Text = "25G Full";
            this.checkBox_auto_25GF.UseVisualStyleBackColor = true;
            this.checkBox_auto_25GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto_40GF
            // 
            this.checkBox_auto_40GF.AutoSize = true;
            this.checkBox_auto_40GF.Location = new System.Drawing.Point(93, 82);
            this.checkBox_auto_40GF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_auto_40GF.Name = "checkBox_auto_40GF";
            this.checkBox_auto_40GF.Size = new System.Drawing.Size(69, 18);
            this.checkBox_auto_40GF.TabIndex = 5;
            this.checkBox_auto_40GF.Text = "40G Full";
            this.checkBox_auto_40GF.UseVisualStyleBackColor = true;
            this.checkBox_auto_40GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto_50GF
            // 
            this.checkBox_auto_50GF.AutoSize = true;
            this.checkBox_auto_50GF.Location = new System.Drawing.Point(93, 108);
            this.checkBox_auto_50GF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_auto_50GF.Name = "checkBox_auto_50GF";
            this.checkBox_auto_50GF.Size = new System.Drawing.Size(69, 18);
            this.checkBox_auto_50GF.TabIndex = 8;
            this.checkBox_auto_50GF.Text = "50G Full";
            this.checkBox_auto_50GF.UseVisualStyleBackColor = true;
            this.checkBox_auto_50GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto_100GF
            // 
            this.checkBox_auto_100GF.AutoSize = true;
            this.checkBox_auto_100GF.Location = new System.Drawing.Point(93, 133);
            this.checkBox_auto_100GF.Name = "checkBox_auto_100GF";
            this.checkBox_auto_100GF.Size = new System.Drawing.Size(76, 18);
            this.checkBox_auto_100GF.TabIndex = 6;
            this.checkBox_auto_100GF.Text = "100G Full";
            this.checkBox_auto_100GF.UseVisualStyleBackColor = true;
            this.checkBox_auto_100GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto_200GF
            // 
            this.checkBox_auto_200GF.AutoSize = true;
            this.checkBox_auto_200GF.Location = new System.Drawing.Point(175, 3);
            this.checkBox_auto_200GF.Name = "checkBox_auto_200GF";
            this.checkBox_auto_200GF.Size = new System.Drawing.Size(76, 18);
            this.checkBox_auto_200GF.TabIndex = 9;
            this.checkBox_auto_200GF.Text = "200G Full";
            this.checkBox_auto_200GF.UseVisualStyleBackColor = true;
            this.checkBox_auto_200GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto_400GF
            // 
            this.checkBox_auto_400GF.AutoSize = true;
            this.checkBox_auto_400GF.Location = new System.Drawing.Point(175, 27);
            this.checkBox_auto_400GF.Name = "checkBox_auto_400GF";
            this.checkBox_auto_400GF.Size = new System.Drawing.Size(76, 18);
            this.checkBox_auto_400GF.TabIndex = 10;
            this.checkBox_auto_400GF.Text = "400G Full";
            this.checkBox_auto_400GF.UseVisualStyleBackColor = true;
            this.checkBox_auto_400GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto_500GF
            // 
            this.checkBox_auto_500GF.AutoSize = true;
            this.checkBox_auto_500GF.Location = new System.Drawing.Point(175, 51);
            this.checkBox_auto_500GF.Name = "checkBox_auto_500GF";
            this.checkBox_auto_500GF.Size = new System.Drawing.Size(76, 18);
            this.checkBox_auto_500GF.TabIndex = 11;
            this.checkBox_auto_500GF.Text = "500G Full";
            this.checkBox_auto_500GF.UseVisualStyleBackColor = true;
            this.checkBox_auto_500GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto_1000GF
            // 
            this.checkBox_auto_1000GF.AutoSize = true;
            this.checkBox_auto_1000GF.Location = new System.Drawing.Point(175, 75);
            this.checkBox_auto_1000GF.Name = "checkBox_auto_1000GF";
            this.checkBox_auto_1000GF.Size = new System.Drawing.Size(83, 18);
            this.checkBox_auto_1000GF.TabIndex = 12;
            this.checkBox_auto_1000GF.Text = "1000G Full";
            this.checkBox_auto_1000GF.UseVisualStyleBackColor = true;
            this.checkBox_auto_1000GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_auto
            // 
            this.checkBox_auto.AutoSize = true;
            this.checkBox_auto.Location = new System.Drawing.Point(14, -1);
            this.checkBox_auto.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_auto.Name = "checkBox_auto";
            this.checkBox_auto.Size = new System.Drawing.Size(154, 18);
            this.checkBox_auto.TabIndex = 0;
            this.checkBox_auto.Text = "Auto Negotiation Mode";
            this.checkBox_auto.UseVisualStyleBackColor = true;
            this.checkBox_auto.CheckedChanged += new System.EventHandler(this.checkBox_auto_CheckedChanged);
            // 
            // groupBox_link
            // 
            this.groupBox_link.Controls.Add(this.flowLayoutPanel4);
            this.groupBox_link.Location = new System.Drawing.Point(3, 4);
            this.groupBox_link.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_link.Name = "groupBox_link";
            this.groupBox_link.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_link.Size = new System.Drawing.Size(175, 123);
            this.groupBox_link.TabIndex = 0;
            this.groupBox_link.TabStop = false;
            this.groupBox_link.Text = "Link Up/Down";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.radioButton_link_down);
            this.flowLayoutPanel4.Controls.Add(this.radioButton_link_up);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 19);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(169, 100);
            this.flowLayoutPanel4.TabIndex = 2;
            // 
            // radioButton_link_down
            // 
            this.radioButton_link_down.AutoSize = true;
            this.radioButton_link_down.Location = new System.Drawing.Point(3, 4);
            this.radioButton_link_down.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_link_down.Name = "radioButton_link_down";
            this.radioButton_link_down.Size = new System.Drawing.Size(82, 18);
            this.radioButton_link_down.TabIndex = 0;
            this.radioButton_link_down.TabStop = true;
            this.radioButton_link_down.Text = "Link Down";
            this.radioButton_link_down.UseVisualStyleBackColor = true;
            this.radioButton_link_down.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_link_up
            // 
            this.radioButton_link_up.AutoSize = true;
            this.radioButton_link_up.Location = new System.Drawing.Point(3, 30);
            this.radioButton_link_up.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_link_up.Name = "radioButton_link_up";
            this.radioButton_link_up.Size = new System.Drawing.Size(65, 18);
            this.radioButton_link_up.TabIndex = 1;
            this.radioButton_link_up.TabStop = true;
            this.radioButton_link_up.Text = "Link Up";
            this.radioButton_link_up.UseVisualStyleBackColor = true;
            this.radioButton_link_up.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // groupBox_mdi
            // 
            this.groupBox_mdi.Controls.Add(this.flowLayoutPanel3);
            this.groupBox_mdi.Location = new System.Drawing.Point(184, 4);
            this.groupBox_mdi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_mdi.Name = "groupBox_mdi";
            this.groupBox_mdi.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_mdi.Size = new System.Drawing.Size(195, 123);
            this.groupBox_mdi.TabIndex = 1;
            this.groupBox_mdi.TabStop = false;
            this.groupBox_mdi.Text = "Cable MDI-II/MDI-X Mode";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.radioButton_auto_mdix);
            this.flowLayoutPanel3.Controls.Add(this.radioButton_force_mdi_ii);
            this.flowLayoutPanel3.Controls.Add(this.radioButton_force_mdi_x);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 19);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(189, 100);
            this.flowLayoutPanel3.TabIndex = 3;
            // 
            // radioButton_auto_mdix
            // 
            this.radioButton_auto_mdix.AutoSize = true;
            this.radioButton_auto_mdix.Location = new System.Drawing.Point(3, 4);
            this.radioButton_auto_mdix.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_auto_mdix.Name = "radioButton_auto_mdix";
            this.radioButton_auto_mdix.Size = new System.Drawing.Size(84, 18);
            this.radioButton_auto_mdix.TabIndex = 0;
            this.radioButton_auto_mdix.TabStop = true;
            this.radioButton_auto_mdix.Text = "Auto MDIX";
            this.radioButton_auto_mdix.UseVisualStyleBackColor = true;
            this.radioButton_auto_mdix.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_mdi_ii
            // 
            this.radioButton_force_mdi_ii.AutoSize = true;
            this.radioButton_force_mdi_ii.Location = new System.Drawing.Point(3, 30);
            this.radioButton_force_mdi_ii.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_force_mdi_ii.Name = "radioButton_force_mdi_ii";
            this.radioButton_force_mdi_ii.Size = new System.Drawing.Size(92, 18);
            this.radioButton_force_mdi_ii.TabIndex = 1;
            this.radioButton_force_mdi_ii.TabStop = true;
            this.radioButton_force_mdi_ii.Text = "Force MDI-II";
            this.radioButton_force_mdi_ii.UseVisualStyleBackColor = true;
            this.radioButton_force_mdi_ii.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_mdi_x
            // 
            this.radioButton_force_mdi_x.AutoSize = true;
            this.radioButton_force_mdi_x.Location = new System.Drawing.Point(3, 56);
            this.radioButton_force_mdi_x.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_force_mdi_x.Name = "radioButton_force_mdi_x";
            this.radioButton_force_mdi_x.Size = new System.Drawing.Size(91, 18);
            this.radioButton_force_mdi_x.TabIndex = 2;
            this.radioButton_force_mdi_x.TabStop = true;
            this.radioButton_force_mdi_x.Text = "Force MDI-X";
            this.radioButton_force_mdi_x.UseVisualStyleBackColor = true;
            this.radioButton_force_mdi_x.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // groupBox_copper_fiber
            // 
            this.groupBox_copper_fiber.Controls.Add(this.flowLayoutPanel2);
            this.groupBox_copper_fiber.Location = new System.Drawing.Point(385, 4);
            this.groupBox_copper_fiber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_copper_fiber.Name = "groupBox_copper_fiber";
            this.groupBox_copper_fiber.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_copper_fiber.Size = new System.Drawing.Size(200, 123);
            this.groupBox_copper_fiber.TabIndex = 2;
            this.groupBox_copper_fiber.TabStop = false;
            this.groupBox_copper_fiber.Text = "Copper/Fiber Mode";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.radioButton_fiber);
            this.flowLayoutPanel2.Controls.Add(this.radioButton_copper);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 19);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(194, 100);
            this.flowLayoutPanel2.TabIndex = 2;
            // 
            // radioButton_fiber
            // 
            this.radioButton_fiber.AutoSize = true;
            this.radioButton_fiber.Location = new System.Drawing.Point(3, 4);
            this.radioButton_fiber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_fiber.Name = "radioButton_fiber";
            this.radioButton_fiber.Size = new System.Drawing.Size(85, 18);
            this.radioButton_fiber.TabIndex = 0;
            this.radioButton_fiber.TabStop = true;
            this.radioButton_fiber.Text = "Fiber Mode";
            this.radioButton_fiber.UseVisualStyleBackColor = true;
            this.radioButton_fiber.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_copper
            // 
            this.radioButton_copper.AutoSize = true;
            this.radioButton_copper.Location = new System.Drawing.Point(3, 30);
            this.radioButton_copper.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_copper.Name = "radioButton_copper";
            this.radioButton_copper.Size = new System.Drawing.Size(98, 18);
            this.radioButton_copper.TabIndex = 1;
            this.radioButton_copper.TabStop = true;
            this.radioButton_copper.Text = "Copper Mode";
            this.radioButton_copper.UseVisualStyleBackColor = true;
            this.radioButton_copper.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // groupBox_master_slave
            // 
            this.groupBox_master_slave.Controls.Add(this.flowLayoutPanel1);
            this.groupBox_master_slave.Location = new System.Drawing.Point(591, 4);
            this.groupBox_master_slave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_master_slave.Name = "groupBox_master_slave";
            this.groupBox_master_slave.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_master_slave.Size = new System.Drawing.Size(200, 123);
            this.groupBox_master_slave.TabIndex = 3;
            this.groupBox_master_slave.TabStop = false;
            this.groupBox_master_slave.Text = "Master/Slave Mode";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.radioButton_auto_detect);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_auto_master);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_auto_slave);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_manual_master);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_manual_slave);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 19);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(194, 100);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // radioButton_auto_detect
            // 
            this.radioButton_auto_detect.AutoSize = true;
            this.radioButton_auto_detect.Location = new System.Drawing.Point(3, 4);
            this.radioButton_auto_detect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_auto_detect.Name = "radioButton_auto_detect";
            this.radioButton_auto_detect.Size = new System.Drawing.Size(94, 18);
            this.radioButton_auto_detect.TabIndex = 3;
            this.radioButton_auto_detect.TabStop = true;
            this.radioButton_auto_detect.Text = "Auto Detect";
            this.radioButton_auto_detect.UseVisualStyleBackColor = true;
            this.radioButton_auto_detect.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_auto_master
            // 
            this.radioButton_auto_master.AutoSize = true;
            this.radioButton_auto_master.Location = new System.Drawing.Point(3, 29);
            this.radioButton_auto_master.Name = "radioButton_auto_master";
            this.radioButton_auto_master.Size = new System.Drawing.Size(129, 18);
            this.radioButton_auto_master.TabIndex = 4;
            this.radioButton_auto_master.TabStop = true;
            this.radioButton_auto_master.Text = "Auto Prefer Master";
            this.radioButton_auto_master.UseVisualStyleBackColor = true;
            this.radioButton_auto_master.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_auto_slave
            // 
            this.radioButton_auto_slave.AutoSize = true;
            this.radioButton_auto_slave.Location = new System.Drawing.Point(3, 53);
            this.radioButton_auto_slave.Name = "radioButton_auto_slave";
            this.radioButton_auto_slave.Size = new System.Drawing.Size(121, 18);
            this.radioButton_auto_slave.TabIndex = 4;
            this.radioButton_auto_slave.TabStop = true;
            this.radioButton_auto_slave.Text = "Auto Prefer Slave";
            this.radioButton_auto_slave.UseVisualStyleBackColor = true;
            this.radioButton_auto_slave.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_manual_master
            // 
            this.radioButton_manual_master.AutoSize = true;
            this.radioButton_manual_master.Location = new System.Drawing.Point(3, 78);
            this.radioButton_manual_master.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_manual_master.Name = "radioButton_manual_master";
            this.radioButton_manual_master.Size = new System.Drawing.Size(102, 18);
            this.radioButton_manual_master.TabIndex = 1;
            this.radioButton_manual_master.TabStop = true;
            this.radioButton_manual_master.Text = "Manual Master";
            this.radioButton_manual_master.UseVisualStyleBackColor = true;
            this.radioButton_manual_master.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_manual_slave
            // 
            this.radioButton_manual_slave.AutoSize = true;
            this.radioButton_manual_slave.Location = new System.Drawing.Point(138, 4);
            this.radioButton_manual_slave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_manual_slave.Name = "radioButton_manual_slave";
            this.radioButton_manual_slave.Size = new System.Drawing.Size(94, 18);
            this.radioButton_manual_slave.TabIndex = 2;
            this.radioButton_manual_slave.TabStop = true;
            this.radioButton_manual_slave.Text = "Manual Slave";
            this.radioButton_manual_slave.UseVisualStyleBackColor = true;
            this.radioButton_manual_slave.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // flowLayoutPanel_speed_mode
            // 
            this.flowLayoutPanel_speed_mode.Controls.Add(this.groupBox_auto);
            this.flowLayoutPanel_speed_mode.Controls.Add(this.groupBox_force);
            this.flowLayoutPanel_speed_mode.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel_speed_mode.Location = new System.Drawing.Point(0, 26);
            this.flowLayoutPanel_speed_mode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flowLayoutPanel_speed_mode.Name = "flowLayoutPanel_speed_mode";
            this.flowLayoutPanel_speed_mode.Size = new System.Drawing.Size(799, 200);
            this.flowLayoutPanel_speed_mode.TabIndex = 10;
            // 
            // groupBox_force
            // 
            this.groupBox_force.Controls.Add(this.flowLayoutPanel_force);
            this.groupBox_force.Controls.Add(this.checkBox_force);
            this.groupBox_force.Location = new System.Drawing.Point(385, 4);
            this.groupBox_force.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_force.Name = "groupBox_force";
            this.groupBox_force.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_force.Size = new System.Drawing.Size(406, 188);
            this.groupBox_force.TabIndex = 2;
            this.groupBox_force.TabStop = false;
            // 
            // flowLayoutPanel_force
            // 
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_10MH);
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_10MF);
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_100MH);
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_100MF);
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_1GF);
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_2_5GF);
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_5GF);
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_10GF);
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_25GF);
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_40GF);
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_50GF);
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_100GF);
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_200GF);
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_400GF);
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_500GF);
            this.flowLayoutPanel_force.Controls.Add(this.radioButton_force_1000GF);
            this.flowLayoutPanel_force.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_force.Location = new System.Drawing.Point(15, 21);
            this.flowLayoutPanel_force.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flowLayoutPanel_force.Name = "flowLayoutPanel_force";
            this.flowLayoutPanel_force.Size = new System.Drawing.Size(385, 160);
            this.flowLayoutPanel_force.TabIndex = 2;
            // 
            // radioButton_force_10MH
            // 
            this.radioButton_force_10MH.AutoSize = true;
            this.radioButton_force_10MH.Location = new System.Drawing.Point(3, 4);
            this.radioButton_force_10MH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_force_10MH.Name = "radioButton_force_10MH";
            this.radioButton_force_10MH.Size = new System.Drawing.Size(106, 18);
            this.radioButton_force_10MH.TabIndex = 0;
            this.radioButton_force_10MH.TabStop = true;
            this.radioButton_force_10MH.Text = "Force 10M Half";
            this.radioButton_force_10MH.UseVisualStyleBackColor = true;
            this.radioButton_force_10MH.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_10MF
            // 
            this.radioButton_force_10MF.AutoSize = true;
            this.radioButton_force_10MF.Location = new System.Drawing.Point(3, 30);
            this.radioButton_force_10MF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_force_10MF.Name = "radioButton_force_10MF";
            this.radioButton_force_10MF.Size = new System.Drawing.Size(103, 18);
            this.radioButton_force_10MF.TabIndex = 1;
            this.radioButton_force_10MF.TabStop = true;
            this.radioButton_force_10MF.Text = "Force 10M Full";
            this.radioButton_force_10MF.UseVisualStyleBackColor = true;
            this.radioButton_force_10MF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_100MH
            // 
            this.radioButton_force_100MH.AutoSize = true;
            this.radioButton_force_100MH.Location = new System.Drawing.Point(3, 56);
            this.radioButton_force_100MH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_force_100MH.Name = "radioButton_force_100MH";
            this.radioButton_force_100MH.Size = new System.Drawing.Size(113, 18);
            this.radioButton_force_100MH.TabIndex = 2;
            this.radioButton_force_100MH.TabStop = true;
            this.radioButton_force_100MH.Text = "Force 100M Half";
            this.radioButton_force_100MH.UseVisualStyleBackColor = true;
            this.radioButton_force_100MH.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_100MF
            // 
            this.radioButton_force_100MF.AutoSize = true;
            this.radioButton_force_100MF.Location = new System.Drawing.Point(3, 82);
            this.radioButton_force_100MF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_force_100MF.Name = "radioButton_force_100MF";
            this.radioButton_force_100MF.Size = new System.Drawing.Size(110, 18);
            this.radioButton_force_100MF.TabIndex = 3;
            this.radioButton_force_100MF.TabStop = true;
            this.radioButton_force_100MF.Text = "Force 100M Full";
            this.radioButton_force_100MF.UseVisualStyleBackColor = true;
            this.radioButton_force_100MF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_1GF
            // 
            this.radioButton_force_1GF.AutoSize = true;
            this.radioButton_force_1GF.Location = new System.Drawing.Point(3, 108);
            this.radioButton_force_1GF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_force_1GF.Name = "radioButton_force_1GF";
            this.radioButton_force_1GF.Size = new System.Drawing.Size(117, 18);
            this.radioButton_force_1GF.TabIndex = 4;
            this.radioButton_force_1GF.TabStop = true;
            this.radioButton_force_1GF.Text = "Force 1000M Full";
            this.radioButton_force_1GF.UseVisualStyleBackColor = true;
            this.radioButton_force_1GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_2_5GF
            // 
            this.radioButton_force_2_5GF.AutoSize = true;
            this.radioButton_force_2_5GF.Location = new System.Drawing.Point(3, 134);
            this.radioButton_force_2_5GF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_force_2_5GF.Name = "radioButton_force_2_5GF";
            this.radioButton_force_2_5GF.Size = new System.Drawing.Size(106, 18);
            this.radioButton_force_2_5GF.TabIndex = 4;
            this.radioButton_force_2_5GF.TabStop = true;
            this.radioButton_force_2_5GF.Text = "Force 2.5G Full";
            this.radioButton_force_2_5GF.UseVisualStyleBackColor = true;
            this.radioButton_force_2_5GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_5GF
            // 
            this.radioButton_force_5GF.AutoSize = true;
            this.radioButton_force_5GF.Location = new System.Drawing.Point(126, 4);
            this.radioButton_force_5GF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_force_5GF.Name = "radioButton_force_5GF";
            this.radioButton_force_5GF.Size = new System.Drawing.Size(95, 18);
            this.radioButton_force_5GF.TabIndex = 4;
            this.radioButton_force_5GF.TabStop = true;
            this.radioButton_force_5GF.Text = "Force 5G Full";
            this.radioButton_force_5GF.UseVisualStyleBackColor = true;
            this.radioButton_force_5GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_10GF
            // 
            this.radioButton_force_10GF.AutoSize = true;
            this.radioButton_force_10GF.Location = new System.Drawing.Point(126, 30);
            this.radioButton_force_10GF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_force_10GF.Name = "radioButton_force_10GF";
            this.radioButton_force_10GF.Size = new System.Drawing.Size(102, 18);
            this.radioButton_force_10GF.TabIndex = 5;
            this.radioButton_force_10GF.TabStop = true;
            this.radioButton_force_10GF.Text = "Force 10G Full";
            this.radioButton_force_10GF.UseVisualStyleBackColor = true;
            this.radioButton_force_10GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_25GF
            // 
            this.radioButton_force_25GF.AutoSize = true;
            this.radioButton_force_25GF.Location = new System.Drawing.Point(126, 56);
            this.radioButton_force_25GF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_force_25GF.Name = "radioButton_force_25GF";
            this.radioButton_force_25GF.Size = new System.Drawing.Size(102, 18);
            this.radioButton_force_25GF.TabIndex = 7;
            this.radioButton_force_25GF.TabStop = true;
            this.radioButton_force_25GF.Text = "Force 25G Full";
            this.radioButton_force_25GF.UseVisualStyleBackColor = true;
            this.radioButton_force_25GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_40GF
            // 
            this.radioButton_force_40GF.AutoSize = true;
            this.radioButton_force_40GF.Location = new System.Drawing.Point(126, 82);
            this.radioButton_force_40GF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_force_40GF.Name = "radioButton_force_40GF";
            this.radioButton_force_40GF.Size = new System.Drawing.Size(102, 18);
            this.radioButton_force_40GF.TabIndex = 5;
            this.radioButton_force_40GF.TabStop = true;
            this.radioButton_force_40GF.Text = "Force 40G Full";
            this.radioButton_force_40GF.UseVisualStyleBackColor = true;
            this.radioButton_force_40GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_50GF
            // 
            this.radioButton_force_50GF.AutoSize = true;
            this.radioButton_force_50GF.Location = new System.Drawing.Point(126, 108);
            this.radioButton_force_50GF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_force_50GF.Name = "radioButton_force_50GF";
            this.radioButton_force_50GF.Size = new System.Drawing.Size(102, 18);
            this.radioButton_force_50GF.TabIndex = 8;
            this.radioButton_force_50GF.TabStop = true;
            this.radioButton_force_50GF.Text = "Force 50G Full";
            this.radioButton_force_50GF.UseVisualStyleBackColor = true;
            this.radioButton_force_50GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_100GF
            // 
            this.radioButton_force_100GF.AutoSize = true;
            this.radioButton_force_100GF.Location = new System.Drawing.Point(126, 133);
            this.radioButton_force_100GF.Name = "radioButton_force_100GF";
            this.radioButton_force_100GF.Size = new System.Drawing.Size(109, 18);
            this.radioButton_force_100GF.TabIndex = 6;
            this.radioButton_force_100GF.TabStop = true;
            this.radioButton_force_100GF.Text = "Force 100G Full";
            this.radioButton_force_100GF.UseVisualStyleBackColor = true;
            this.radioButton_force_100GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_200GF
            // 
            this.radioButton_force_200GF.AutoSize = true;
            this.radioButton_force_200GF.Location = new System.Drawing.Point(241, 3);
            this.radioButton_force_200GF.Name = "radioButton_force_200GF";
            this.radioButton_force_200GF.Size = new System.Drawing.Size(109, 18);
            this.radioButton_force_200GF.TabIndex = 9;
            this.radioButton_force_200GF.TabStop = true;
            this.radioButton_force_200GF.Text = "Force 200G Full";
            this.radioButton_force_200GF.UseVisualStyleBackColor = true;
            this.radioButton_force_200GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_400GF
            // 
            this.radioButton_force_400GF.AutoSize = true;
            this.radioButton_force_400GF.Location = new System.Drawing.Point(241, 27);
            this.radioButton_force_400GF.Name = "radioButton_force_400GF";
            this.radioButton_force_400GF.Size = new System.Drawing.Size(109, 18);
            this.radioButton_force_400GF.TabIndex = 10;
            this.radioButton_force_400GF.TabStop = true;
            this.radioButton_force_400GF.Text = "Force 400G Full";
            this.radioButton_force_400GF.UseVisualStyleBackColor = true;
            this.radioButton_force_400GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_500GF
            // 
            this.radioButton_force_500GF.AutoSize = true;
            this.radioButton_force_500GF.Location = new System.Drawing.Point(241, 51);
            this.radioButton_force_500GF.Name = "radioButton_force_500GF";
            this.radioButton_force_500GF.Size = new System.Drawing.Size(109, 18);
            this.radioButton_force_500GF.TabIndex = 11;
            this.radioButton_force_500GF.TabStop = true;
            this.radioButton_force_500GF.Text = "Force 500G Full";
            this.radioButton_force_500GF.UseVisualStyleBackColor = true;
            this.radioButton_force_500GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // radioButton_force_1000GF
            // 
            this.radioButton_force_1000GF.AutoSize = true;
            this.radioButton_force_1000GF.Location = new System.Drawing.Point(241, 75);
            this.radioButton_force_1000GF.Name = "radioButton_force_1000GF";
            this.radioButton_force_1000GF.Size = new System.Drawing.Size(116, 18);
            this.radioButton_force_1000GF.TabIndex = 12;
            this.radioButton_force_1000GF.TabStop = true;
            this.radioButton_force_1000GF.Text = "Force 1000G Full";
            this.radioButton_force_1000GF.UseVisualStyleBackColor = true;
            this.radioButton_force_1000GF.CheckedChanged += new System.EventHandler(this.UIValueChanged);
            // 
            // checkBox_force
            // 
            this.checkBox_force.AutoSize = true;
            this.checkBox_force.Location = new System.Drawing.Point(13, -1);
            this.checkBox_force.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox_force.Name = "checkBox_force";
            this.checkBox_force.Size = new System.Drawing.Size(136, 18);
            this.checkBox_force.TabIndex = 0;
            this.checkBox_force.Text = "Manual Speed Mode";
            this.checkBox_force.UseVisualStyleBackColor = true;
            this.checkBox_force.CheckedChanged += new System.EventHandler(this.checkBox_force_CheckedChanged);
            // 
            // flowLayoutPane_misc
            // 
            this.flowLayoutPane_misc.Controls.Add(this.groupBox_link);
            this.flowLayoutPane_misc.Controls.Add(this.groupBox_mdi);
            this.flowLayoutPane_misc.Controls.Add(this.groupBox_copper_fiber);
            this.flowLayoutPane_misc.Controls.Add(this.groupBox_master_slave);
            this.flowLayoutPane_misc.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPane_misc.Location = new System.Drawing.Point(0, 226);
            this.flowLayoutPane_misc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flowLayoutPane_misc.Name = "flowLayoutPane_misc";
            this.flowLayoutPane_misc.Size = new System.Drawing.Size(799, 131);
            this.flowLayoutPane_misc.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(379, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Changing settings might cause Link Status changes and packet loss.";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button_cancel);
            this.panel2.Controls.Add(this.button_ok);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 502);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(799, 40);
            this.panel2.TabIndex = 13;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.Location = new System.Drawing.Point(415, 7);
            this.button_cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(94, 30);
            this.button_cancel.TabIndex = 11;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ok.Location = new System.Drawing.Point(282, 7);
            this.button_ok.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(94, 30);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 453);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(12, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(799, 49);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Note";
            // 
            // groupBox_cur_speed
            // 
            this.groupBox_cur_speed.Controls.Add(this.label_speed);
            this.groupBox_cur_speed.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox_cur_speed.Location = new System.Drawing.Point(0, 355);
            this.groupBox_cur_speed.Margin = new System.Windows.Forms.Padding(12, 4, 3, 4);
            this.groupBox_cur_speed.Name = "groupBox_cur_speed";
            this.groupBox_cur_speed.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_cur_speed.Size = new System.Drawing.Size(799, 49);
            this.groupBox_cur_speed.TabIndex = 15;
            this.groupBox_cur_speed.TabStop = false;
            this.groupBox_cur_speed.Text = "Current Speed";
            // 
            // label_speed
            // 
            this.label_speed.AutoSize = true;
            this.label_speed.Location = new System.Drawing.Point(7, 23);
            this.label_speed.Name = "label_speed";
            this.label_speed.Size = new System.Drawing.Size(44, 14);
            this.label_speed.TabIndex = 0;
            this.label_speed.Text = " speed";
            // 
            // groupBox_link_partner_ability
            // 
            this.groupBox_link_partner_ability.Controls.Add(this.label_link_partner_ability);
            this.groupBox_link_partner_ability.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox_link_partner_ability.Location = new System.Drawing.Point(0, 404);
            this.groupBox_link_partner_ability.Margin = new System.Windows.Forms.Padding(12, 4, 3, 4);
            this.groupBox_link_partner_ability.Name = "groupBox_link_partner_ability";
            this.groupBox_link_partner_ability.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_link_partner_ability.Size = new System.Drawing.Size(799, 49);
            this.groupBox_link_partner_ability.TabIndex = 16;
            this.groupBox_link_partner_ability.TabStop = false;
            this.groupBox_link_partner_ability.Text = "Link Partner Ability";
            // 
            // label_link_partner_ability
            // 
            this.label_link_partner_ability.AutoSize = true;
            this.label_link_partner_ability.Location = new System.Drawing.Point(9, 23);
            this.label_link_partner_ability.Name = "label_link_partner_ability";
            this.label_link_partner_ability.Size = new System.Drawing.Size(444, 14);
            this.label_link_partner_ability.TabIndex = 0;
            this.label_link_partner_ability.Text = "10M Half, 10M Full, 100M Half, 100M Full, 1000M Full(Copper), 1000M Full(Fiber)";
            // 
            // MediaTypeConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(799, 542);
            this.Controls.Add(this.groupBox_cur_speed);
            this.Controls.Add(this.groupBox_link_partner_ability);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.flowLayoutPane_misc);
            this.Controls.Add(this.flowLayoutPanel_speed_mode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_title);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MediaTypeConfigForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Media Type Setup";
            this.Load += new System.EventHandler(this.MediaTypeConfigForm_Load);
            this.groupBox_auto.ResumeLayout(false);
            this.groupBox_auto.PerformLayout();
            this.flowLayoutPanel_auto.ResumeLayout(false);
            this.flowLayoutPanel_auto.PerformLayout();
            this.groupBox_link.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.groupBox_mdi.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.groupBox_copper_fiber.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.groupBox_master_slave.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel_speed_mode.ResumeLayout(false);
            this.groupBox_force.ResumeLayout(false);
            this.groupBox_force.PerformLayout();
            this.flowLayoutPanel_force.ResumeLayout(false);
            this.flowLayoutPanel_force.PerformLayout();
            this.flowLayoutPane_misc.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_cur_speed.ResumeLayout(false);
            this.groupBox_cur_speed.PerformLayout();
            this.groupBox_link_partner_ability.ResumeLayout(false);
            this.groupBox_link_partner_ability.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.GroupBox groupBox_auto;
        private System.Windows.Forms.CheckBox checkBox_auto_10MH;
        private System.Windows.Forms.CheckBox checkBox_auto_10MF;
        private System.Windows.Forms.CheckBox checkBox_auto_100MH;
        private System.Windows.Forms.CheckBox checkBox_auto_100MF;
        private System.Windows.Forms.CheckBox checkBox_auto_1GF;
        private System.Windows.Forms.CheckBox checkBox_auto;
        private System.Windows.Forms.GroupBox groupBox_link;
        private System.Windows.Forms.RadioButton radioButton_link_up;
        private System.Windows.Forms.RadioButton radioButton_link_down;
        private System.Windows.Forms.GroupBox groupBox_mdi;
        private System.Windows.Forms.RadioButton radioButton_force_mdi_x;
        private System.Windows.Forms.RadioButton radioButton_force_mdi_ii;
        private System.Windows.Forms.RadioButton radioButton_auto_mdix;
        private System.Windows.Forms.GroupBox groupBox_copper_fiber;
        private System.Windows.Forms.RadioButton radioButton_copper;
        private System.Windows.Forms.RadioButton radioButton_fiber;
        private System.Windows.Forms.GroupBox groupBox_master_slave;
        private System.Windows.Forms.RadioButton radioButton_manual_slave;
        private System.Windows.Forms.RadioButton radioButton_manual_master;
        private System.Windows.Forms.CheckBox checkBox_auto_10GF;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_auto;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_speed_mode;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPane_misc;
        private System.Windows.Forms.GroupBox groupBox_force;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_force;
        private System.Windows.Forms.RadioButton radioButton_force_10MH;
        private System.Windows.Forms.RadioButton radioButton_force_10MF;
        private System.Windows.Forms.RadioButton radioButton_force_100MH;
        private System.Windows.Forms.RadioButton radioButton_force_100MF;
        private System.Windows.Forms.RadioButton radioButton_force_1GF;
        private System.Windows.Forms.RadioButton radioButton_force_10GF;
        private System.Windows.Forms.CheckBox checkBox_force;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_auto_detect;
        private System.Windows.Forms.CheckBox checkBox_auto_2_5GF;
        private System.Windows.Forms.CheckBox checkBox_auto_5GF;
        private System.Windows.Forms.RadioButton radioButton_force_2_5GF;
        private System.Windows.Forms.RadioButton radioButton_force_5GF;
        private System.Windows.Forms.CheckBox checkBox_auto_40GF;
        private System.Windows.Forms.RadioButton radioButton_force_40GF;
        private System.Windows.Forms.GroupBox groupBox_cur_speed;
        private System.Windows.Forms.Label label_speed;
        private System.Windows.Forms.CheckBox checkBox_auto_100GF;
        private System.Windows.Forms.RadioButton radioButton_force_100GF;
        private System.Windows.Forms.CheckBox checkBox_auto_25GF;
        private System.Windows.Forms.CheckBox checkBox_auto_50GF;
        private System.Windows.Forms.CheckBox checkBox_auto_200GF;
        private System.Windows.Forms.CheckBox checkBox_auto_400GF;
        private System.Windows.Forms.CheckBox checkBox_auto_500GF;
        private System.Windows.Forms.CheckBox checkBox_auto_1000GF;
        private System.Windows.Forms.RadioButton radioButton_force_25GF;
        private System.Windows.Forms.RadioButton radioButton_force_50GF;
        private System.Windows.Forms.RadioButton radioButton_force_200GF;
        private System.Windows.Forms.RadioButton radioButton_force_400GF;
        private System.Windows.Forms.RadioButton radioButton_force_500GF;
        private System.Windows.Forms.RadioButton radioButton_force_1000GF;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButton_auto_master;
        private System.Windows.Forms.RadioButton radioButton_auto_slave;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBox_link_partner_ability;
        private System.Windows.Forms.Label label_link_partner_ability;
    }
}
