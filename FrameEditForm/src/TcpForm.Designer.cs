namespace FrameEditForm
{
	partial class TcpForm
	{
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox_tcp_urgent = new System.Windows.Forms.CheckBox();
            this.checkBox_tcp_no_more_data = new System.Windows.Forms.CheckBox();
            this.checkBox_tcp_ack = new System.Windows.Forms.CheckBox();
            this.checkBox_tcp_push = new System.Windows.Forms.CheckBox();
            this.checkBox_tcp_syn_seq = new System.Windows.Forms.CheckBox();
            this.checkBox_tcp_reset_conn = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.numericUpDown_tcp_seq_number = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_tcp_ack_number = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_tcp_header_len = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_tcp_window = new System.Windows.Forms.NumericUpDown();
            this.comboBox_tcp_checksum = new System.Windows.Forms.ComboBox();
            this.numericUpDown_tcp_urgent_pointer = new System.Windows.Forms.NumericUpDown();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.numericUpDown_tcp_dp = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_tcp_sp = new System.Windows.Forms.NumericUpDown();
            this.groupBox19.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_seq_number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_ack_number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_header_len)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_window)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_urgent_pointer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_dp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_sp)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.groupBox20);
            this.groupBox19.Controls.Add(this.tableLayoutPanel12);
            this.groupBox19.Location = new System.Drawing.Point(12, 12);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(549, 313);
            this.groupBox19.TabIndex = 1;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "TCP Parameters";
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
            this.checkBox_tcp_urgent.CheckedChanged += new System.EventHandler(ChangeUI);
            // 
            // checkBox_tcp_no_more_data
            // 
            this.checkBox_tcp_no_more_data.AutoSize = true;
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
            this.tableLayoutPanel12.Controls.Add(this.label44, 0, 2);
            this.tableLayoutPanel12.Controls.Add(this.label45, 0, 3);
            this.tableLayoutPanel12.Controls.Add(this.label46, 0, 4);
            this.tableLayoutPanel12.Controls.Add(this.label47, 0, 5);
            this.tableLayoutPanel12.Controls.Add(this.label48, 0, 6);
            this.tableLayoutPanel12.Controls.Add(this.label49, 0, 7);
            this.tableLayoutPanel12.Controls.Add(this.numericUpDown_tcp_seq_number, 1, 2);
            this.tableLayoutPanel12.Controls.Add(this.numericUpDown_tcp_ack_number, 1, 3);
            this.tableLayoutPanel12.Controls.Add(this.numericUpDown_tcp_header_len, 1, 4);
            this.tableLayoutPanel12.Controls.Add(this.numericUpDown_tcp_window, 1, 5);
            this.tableLayoutPanel12.Controls.Add(this.comboBox_tcp_checksum, 1, 7);
            this.tableLayoutPanel12.Controls.Add(this.numericUpDown_tcp_urgent_pointer, 1, 6);
            this.tableLayoutPanel12.Controls.Add(this.label43, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.label42, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.numericUpDown_tcp_dp, 1, 1);
            this.tableLayoutPanel12.Controls.Add(this.numericUpDown_tcp_sp, 1, 0);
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
            this.label46.Size = new System.Drawing.Size(116, 14);
            this.label46.TabIndex = 4;
            this.label46.Text = "Header Length (x4)";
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
            // label43
            // 
            this.label43.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(3, 42);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(99, 14);
            this.label43.TabIndex = 1;
            this.label43.Text = "Destination Port ";
            // 
            // label42
            // 
            this.label42.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(3, 9);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(76, 14);
            this.label42.TabIndex = 0;
            this.label42.Text = "Source Port ";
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
            // TcpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 453);
            this.Controls.Add(this.groupBox19);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "TcpForm";
            this.Text = "TCP";
            this.groupBox19.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_seq_number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_ack_number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_header_len)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_window)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_urgent_pointer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_dp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tcp_sp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.CheckBox checkBox_tcp_urgent;
        private System.Windows.Forms.CheckBox checkBox_tcp_no_more_data;
        private System.Windows.Forms.CheckBox checkBox_tcp_ack;
        private System.Windows.Forms.CheckBox checkBox_tcp_push;
        private System.Windows.Forms.CheckBox checkBox_tcp_syn_seq;
        private System.Windows.Forms.CheckBox checkBox_tcp_reset_conn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.NumericUpDown numericUpDown_tcp_sp;
        private System.Windows.Forms.NumericUpDown numericUpDown_tcp_dp;
        private System.Windows.Forms.NumericUpDown numericUpDown_tcp_seq_number;
        private System.Windows.Forms.NumericUpDown numericUpDown_tcp_ack_number;
        private System.Windows.Forms.NumericUpDown numericUpDown_tcp_header_len;
        private System.Windows.Forms.NumericUpDown numericUpDown_tcp_window;
        private System.Windows.Forms.ComboBox comboBox_tcp_checksum;
        private System.Windows.Forms.NumericUpDown numericUpDown_tcp_urgent_pointer;
	}
}
