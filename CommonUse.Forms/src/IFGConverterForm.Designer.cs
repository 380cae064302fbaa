namespace CommonUse.Forms
{
    partial class IFGConverterForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_speed = new System.Windows.Forms.ComboBox();
            this.numericUpDown_frame_len = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_unit = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.comboBox_rate = new System.Windows.Forms.ComboBox();
            this.button_rate_menu = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.button_get_ifg_value = new System.Windows.Forms.Button();
            this.button_get_unit_type = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.textBox_result = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_frame_len)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 266F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_speed, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_frame_len, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_unit, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(545, 74);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "Frame Length(w/o CRC)";
            // 
            // comboBox_speed
            // 
            this.comboBox_speed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_speed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_speed.FormattingEnabled = true;
            this.comboBox_speed.Items.AddRange(new object[] {
            "10",
            "100",
            "1000",
            "2500",
            "5000",
            "10000"});
            this.comboBox_speed.Location = new System.Drawing.Point(158, 7);
            this.comboBox_speed.Name = "comboBox_speed";
            this.comboBox_speed.Size = new System.Drawing.Size(121, 22);
            this.comboBox_speed.TabIndex = 2;
            this.comboBox_speed.SelectedIndexChanged += new System.EventHandler(this.comboBox_speed_SelectedIndexChanged);
            // 
            // numericUpDown_frame_len
            // 
            this.numericUpDown_frame_len.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_frame_len.Location = new System.Drawing.Point(158, 44);
            this.numericUpDown_frame_len.Maximum = new decimal(new int[] {
            16300,
            0,
            0,
            0});
            this.numericUpDown_frame_len.Minimum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.numericUpDown_frame_len.Name = "numericUpDown_frame_len";
            this.numericUpDown_frame_len.Size = new System.Drawing.Size(120, 22);
            this.numericUpDown_frame_len.TabIndex = 3;
            this.numericUpDown_frame_len.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDown_frame_len.Leave += new System.EventHandler(this.numericUpDown_frame_len_Leave);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(338, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "Unit";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(338, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 14);
            this.label4.TabIndex = 5;
            this.label4.Text = "Rate";
            // 
            // comboBox_unit
            // 
            this.comboBox_unit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_unit.FormattingEnabled = true;
            this.comboBox_unit.Items.AddRange(new object[] {
            "nsec",
            "usec",
            "msec",
            "sec",
            "Packets/sec",
            "%Utilization",
            "DataBits/sec",
            "FrameBits/sec",
            "TotalBits/sec",
            "Bit Time",
            "Line Rate"});
            this.comboBox_unit.Location = new System.Drawing.Point(388, 7);
            this.comboBox_unit.Name = "comboBox_unit";
            this.comboBox_unit.Size = new System.Drawing.Size(150, 22);
            this.comboBox_unit.TabIndex = 6;
            this.comboBox_unit.SelectedIndexChanged += new System.EventHandler(this.comboBox_unit_SelectedIndexChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel1.Controls.Add(this.comboBox_rate);
            this.flowLayoutPanel1.Controls.Add(this.button_rate_menu);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(388, 40);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(157, 31);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // comboBox_rate
            // 
            this.comboBox_rate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_rate.FormattingEnabled = true;
            this.comboBox_rate.Location = new System.Drawing.Point(3, 4);
            this.comboBox_rate.Name = "comboBox_rate";
            this.comboBox_rate.Size = new System.Drawing.Size(98, 22);
            this.comboBox_rate.TabIndex = 0;
            this.comboBox_rate.Text = "100";
            this.comboBox_rate.SelectedIndexChanged += new System.EventHandler(this.comboBox_rate_SelectedIndexChanged);
            this.comboBox_rate.Leave += new System.EventHandler(this.comboBox_rate_Leave);
            // 
            // button_rate_menu
            // 
            this.button_rate_menu.Location = new System.Drawing.Point(107, 3);
            this.button_rate_menu.Name = "button_rate_menu";
            this.button_rate_menu.Size = new System.Drawing.Size(43, 25);
            this.button_rate_menu.TabIndex = 1;
            this.button_rate_menu.Text = "V";
            this.button_rate_menu.UseVisualStyleBackColor = true;
            this.button_rate_menu.Click += new System.EventHandler(this.button_rate_menu_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Speed(Mbps)";
            // 
            // button_get_ifg_value
            // 
            this.button_get_ifg_value.Location = new System.Drawing.Point(6, 83);
            this.button_get_ifg_value.Name = "button_get_ifg_value";
            this.button_get_ifg_value.Size = new System.Drawing.Size(111, 29);
            this.button_get_ifg_value.TabIndex = 1;
            this.button_get_ifg_value.Text = "Get IFG Value";
            this.button_get_ifg_value.UseVisualStyleBackColor = true;
            this.button_get_ifg_value.Click += new System.EventHandler(this.button_get_ifg_value_Click);
            // 
            // button_get_unit_type
            // 
            this.button_get_unit_type.Location = new System.Drawing.Point(117, 83);
            this.button_get_unit_type.Name = "button_get_unit_type";
            this.button_get_unit_type.Size = new System.Drawing.Size(111, 29);
            this.button_get_unit_type.TabIndex = 2;
            this.button_get_unit_type.Text = "Get Unit Type";
            this.button_get_unit_type.UseVisualStyleBackColor = true;
            this.button_get_unit_type.Click += new System.EventHandler(this.button_get_unit_type_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(427, 83);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(111, 29);
            this.button_cancel.TabIndex = 3;
            this.button_cancel.Text = "Exit";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // textBox_result
            // 
            this.textBox_result.BackColor = System.Drawing.Color.White;
            this.textBox_result.Location = new System.Drawing.Point(6, 117);
            this.textBox_result.Multiline = true;
            this.textBox_result.Name = "textBox_result";
            this.textBox_result.ReadOnly = true;
            this.textBox_result.Size = new System.Drawing.Size(532, 41);
            this.textBox_result.TabIndex = 4;
            // 
            // IFGConverterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 164);
            this.Controls.Add(this.textBox_result);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_get_unit_type);
            this.Controls.Add(this.button_get_ifg_value);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "IFGConverterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IFG Converter";
            this.Load += new System.EventHandler(this.IFGConverterForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_frame_len)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_speed;
        private System.Windows.Forms.NumericUpDown numericUpDown_frame_len;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_unit;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ComboBox comboBox_rate;
        private System.Windows.Forms.Button button_rate_menu;
        private System.Windows.Forms.Button button_get_ifg_value;
        private System.Windows.Forms.Button button_get_unit_type;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.TextBox textBox_result;
    }
}
