namespace FrameEditForm
{
    partial class UdpForm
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
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.numericUpDown_l4_udp_sp = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_l4_udp_dp = new System.Windows.Forms.NumericUpDown();
            this.label53 = new System.Windows.Forms.Label();
            this.comboBox_udp_checksum = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.numericUpDown_udp_len = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_payload = new System.Windows.Forms.ComboBox();
            this.groupBox21.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l4_udp_sp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l4_udp_dp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_udp_len)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.tableLayoutPanel15);
            this.groupBox21.Location = new System.Drawing.Point(12, 12);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(321, 193);
            this.groupBox21.TabIndex = 2;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "UDP Parameters";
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
            this.tableLayoutPanel15.Controls.Add(this.label53, 0, 2);
            this.tableLayoutPanel15.Controls.Add(this.comboBox_udp_checksum, 1, 2);
            this.tableLayoutPanel15.Controls.Add(this.label52, 0, 4);
            this.tableLayoutPanel15.Controls.Add(this.numericUpDown_udp_len, 1, 4);
            this.tableLayoutPanel15.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel15.Controls.Add(this.comboBox_payload, 1, 3);
            this.tableLayoutPanel15.Location = new System.Drawing.Point(7, 24);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 5;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel15.Size = new System.Drawing.Size(301, 153);
            this.tableLayoutPanel15.TabIndex = 0;
            // 
            // label50
            // 
            this.label50.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(3, 8);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(76, 14);
            this.label50.TabIndex = 0;
            this.label50.Text = "Source Port ";
            // 
            // label51
            // 
            this.label51.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(3, 38);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(99, 14);
            this.label51.TabIndex = 1;
            this.label51.Text = "Destination Port ";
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
            this.numericUpDown_l4_udp_dp.Location = new System.Drawing.Point(122, 33);
            this.numericUpDown_l4_udp_dp.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_l4_udp_dp.Name = "numericUpDown_l4_udp_dp";
            this.numericUpDown_l4_udp_dp.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_l4_udp_dp.TabIndex = 9;
            // 
            // label53
            // 
            this.label53.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(3, 68);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(62, 14);
            this.label53.TabIndex = 3;
            this.label53.Text = "Checksum";
            // 
            // comboBox_udp_checksum
            // 
            this.comboBox_udp_checksum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_udp_checksum.FormattingEnabled = true;
            this.comboBox_udp_checksum.Items.AddRange(new object[] {
            "Null",
            "Correct",
            "Incorrect"});
            this.comboBox_udp_checksum.Location = new System.Drawing.Point(122, 63);
            this.comboBox_udp_checksum.Name = "comboBox_udp_checksum";
            this.comboBox_udp_checksum.Size = new System.Drawing.Size(140, 22);
            this.comboBox_udp_checksum.TabIndex = 15;
            // 
            // label52
            // 
            this.label52.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(3, 129);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(46, 14);
            this.label52.TabIndex = 2;
            this.label52.Text = "Length";
            this.label52.Visible = false;
            // 
            // numericUpDown_udp_len
            // 
            this.numericUpDown_udp_len.Enabled = false;
            this.numericUpDown_udp_len.Location = new System.Drawing.Point(122, 123);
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
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "Payload Type";
            // 
            // comboBox_payload
            // 
            this.comboBox_payload.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_payload.FormattingEnabled = true;
            this.comboBox_payload.Items.AddRange(new object[] {
            "Null",
            "Correct",
            "Incorrect"});
            this.comboBox_payload.Location = new System.Drawing.Point(122, 93);
            this.comboBox_payload.Name = "comboBox_payload";
            this.comboBox_payload.Size = new System.Drawing.Size(140, 22);
            this.comboBox_payload.TabIndex = 15;
            this.comboBox_payload.SelectedIndexChanged += new System.EventHandler(this.comboBox_payload_SelectedIndexChanged);
            // 
            // UdpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 405);
            this.Controls.Add(this.groupBox21);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UdpForm";
            this.Text = "UDP";
            this.groupBox21.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l4_udp_sp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_l4_udp_dp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_udp_len)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.NumericUpDown numericUpDown_l4_udp_sp;
        private System.Windows.Forms.NumericUpDown numericUpDown_l4_udp_dp;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.NumericUpDown numericUpDown_udp_len;
        private System.Windows.Forms.ComboBox comboBox_udp_checksum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_payload;
    }
}
