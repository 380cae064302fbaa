namespace CommonUse.Forms
{
    partial class GroupMACSetupForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_mac = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_step = new System.Windows.Forms.FlowLayoutPanel();
            this.label_step = new System.Windows.Forms.Label();
            this.radioButton_fix = new System.Windows.Forms.RadioButton();
            this.label_separator = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButton_up = new System.Windows.Forms.RadioButton();
            this.radioButton_down = new System.Windows.Forms.RadioButton();
            this.numericUpDown_step = new System.Windows.Forms.NumericUpDown();
            this.comboBox_exchange_byte = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.macTextBox_basic_mac = new CommonUse.Controls.MACTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_manipulate_options = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.radioButton_from_cursor = new System.Windows.Forms.RadioButton();
            this.radioButton_from_head = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.radioButton_full_pat = new System.Windows.Forms.RadioButton();
            this.radioButton_mask_byte = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox_mac.SuspendLayout();
            this.flowLayoutPanel_step.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_step)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_manipulate_options.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_mac
            // 
            this.groupBox_mac.Controls.Add(this.flowLayoutPanel_step);
            this.groupBox_mac.Controls.Add(this.comboBox_exchange_byte);
            this.groupBox_mac.Controls.Add(this.label2);
            this.groupBox_mac.Controls.Add(this.macTextBox_basic_mac);
            this.groupBox_mac.Controls.Add(this.label1);
            this.groupBox_mac.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_mac.Location = new System.Drawing.Point(0, 0);
            this.groupBox_mac.Name = "groupBox_mac";
            this.groupBox_mac.Size = new System.Drawing.Size(392, 125);
            this.groupBox_mac.TabIndex = 0;
            this.groupBox_mac.TabStop = false;
            this.groupBox_mac.Text = "DA";
            // 
            // flowLayoutPanel_step
            // 
            this.flowLayoutPanel_step.Controls.Add(this.label_step);
            this.flowLayoutPanel_step.Controls.Add(this.radioButton_fix);
            this.flowLayoutPanel_step.Controls.Add(this.label_separator);
            this.flowLayoutPanel_step.Controls.Add(this.label5);
            this.flowLayoutPanel_step.Controls.Add(this.radioButton_up);
            this.flowLayoutPanel_step.Controls.Add(this.radioButton_down);
            this.flowLayoutPanel_step.Controls.Add(this.numericUpDown_step);
            this.flowLayoutPanel_step.Location = new System.Drawing.Point(6, 81);
            this.flowLayoutPanel_step.Name = "flowLayoutPanel_step";
            this.flowLayoutPanel_step.Size = new System.Drawing.Size(383, 30);
            this.flowLayoutPanel_step.TabIndex = 4;
            // 
            // label_step
            // 
            this.label_step.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_step.AutoSize = true;
            this.label_step.Location = new System.Drawing.Point(3, 7);
            this.label_step.Name = "label_step";
            this.label_step.Size = new System.Drawing.Size(33, 14);
            this.label_step.TabIndex = 0;
            this.label_step.Text = "Step";
            this.label_step.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radioButton_fix
            // 
            this.radioButton_fix.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_fix.AutoSize = true;
            this.radioButton_fix.Checked = true;
            this.radioButton_fix.Location = new System.Drawing.Point(42, 5);
            this.radioButton_fix.Name = "radioButton_fix";
            this.radioButton_fix.Size = new System.Drawing.Size(53, 18);
            this.radioButton_fix.TabIndex = 1;
            this.radioButton_fix.TabStop = true;
            this.radioButton_fix.Text = "Fixed";
            this.radioButton_fix.UseVisualStyleBackColor = true;
            this.radioButton_fix.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // label_separator
            // 
            this.label_separator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_separator.Location = new System.Drawing.Point(101, 1);
            this.label_separator.Name = "label_separator";
            this.label_separator.Size = new System.Drawing.Size(2, 25);
            this.label_separator.TabIndex = 4;
            this.label_separator.Text = "label4";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(109, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "Step";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radioButton_up
            // 
            this.radioButton_up.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_up.AutoSize = true;
            this.radioButton_up.Location = new System.Drawing.Point(148, 5);
            this.radioButton_up.Name = "radioButton_up";
            this.radioButton_up.Size = new System.Drawing.Size(33, 18);
            this.radioButton_up.TabIndex = 1;
            this.radioButton_up.TabStop = true;
            this.radioButton_up.Text = "+";
            this.radioButton_up.UseVisualStyleBackColor = true;
            this.radioButton_up.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // radioButton_down
            // 
            this.radioButton_down.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_down.AutoSize = true;
            this.radioButton_down.Location = new System.Drawing.Point(187, 5);
            this.radioButton_down.Name = "radioButton_down";
            this.radioButton_down.Size = new System.Drawing.Size(29, 18);
            this.radioButton_down.TabIndex = 2;
            this.radioButton_down.TabStop = true;
            this.radioButton_down.Text = "-";
            this.radioButton_down.UseVisualStyleBackColor = true;
            this.radioButton_down.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // numericUpDown_step
            // 
            this.numericUpDown_step.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_step.Location = new System.Drawing.Point(222, 3);
            this.numericUpDown_step.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_step.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_step.Name = "numericUpDown_step";
            this.numericUpDown_step.Size = new System.Drawing.Size(77, 22);
            this.numericUpDown_step.TabIndex = 3;
            this.numericUpDown_step.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_step.ValueChanged += new System.EventHandler(this.ChangeUI);
            // 
            // comboBox_exchange_byte
            // 
            this.comboBox_exchange_byte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_exchange_byte.FormattingEnabled = true;
            this.comboBox_exchange_byte.Items.AddRange(new object[] {
            "--:--:--:--:--:XX",
            "--:--:--:--:XX:--",
            "--:--:--:XX:--:--",
            "--:--:XX:--:--:--",
            "--:XX:--:--:--:--",
            "XX:--:--:--:--:--"});
            this.comboBox_exchange_byte.Location = new System.Drawing.Point(139, 53);
            this.comboBox_exchange_byte.Name = "comboBox_exchange_byte";
            this.comboBox_exchange_byte.Size = new System.Drawing.Size(166, 22);
            this.comboBox_exchange_byte.TabIndex = 3;
            this.comboBox_exchange_byte.SelectedIndexChanged += new System.EventHandler(this.ChangeUI);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Select Exchange Byte";
            // 
            // macTextBox_basic_mac
            // 
            this.macTextBox_basic_mac.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_basic_mac.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_basic_mac.Enable = true;
            this.macTextBox_basic_mac.EnableContextMenu = false;
            this.macTextBox_basic_mac.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_basic_mac.Location = new System.Drawing.Point(73, 22);
            this.macTextBox_basic_mac.MAC = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.macTextBox_basic_mac.MACString = "00-00-00-00-00-00";
            this.macTextBox_basic_mac.Name = "macTextBox_basic_mac";
            this.macTextBox_basic_mac.Size = new System.Drawing.Size(143, 22);
            this.macTextBox_basic_mac.TabIndex = 1;
            this.macTextBox_basic_mac.ValueChanged += new System.EventHandler(this.ChangeUI);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Basic MAC";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button_cancel);
            this.panel3.Controls.Add(this.button_ok);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 212);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(654, 40);
            this.panel3.TabIndex = 3;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(340, 7);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(80, 27);
            this.button_cancel.TabIndex = 11;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ok.Location = new System.Drawing.Point(233, 7);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(80, 27);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox_manipulate_options);
            this.panel1.Controls.Add(this.groupBox_mac);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(392, 212);
            this.panel1.TabIndex = 4;
            // 
            // groupBox_manipulate_options
            // 
            this.groupBox_manipulate_options.Controls.Add(this.flowLayoutPanel2);
            this.groupBox_manipulate_options.Controls.Add(this.flowLayoutPanel1);
            this.groupBox_manipulate_options.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_manipulate_options.Location = new System.Drawing.Point(0, 125);
            this.groupBox_manipulate_options.Name = "groupBox_manipulate_options";
            this.groupBox_manipulate_options.Size = new System.Drawing.Size(392, 83);
            this.groupBox_manipulate_options.TabIndex = 2;
            this.groupBox_manipulate_options.TabStop = false;
            this.groupBox_manipulate_options.Text = "Manipulate Options";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "Initial Position";
            // 
            // radioButton_from_cursor
            // 
            this.radioButton_from_cursor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_from_cursor.AutoSize = true;
            this.radioButton_from_cursor.Location = new System.Drawing.Point(180, 3);
            this.radioButton_from_cursor.Name = "radioButton_from_cursor";
            this.radioButton_from_cursor.Size = new System.Drawing.Size(136, 18);
            this.radioButton_from_cursor.TabIndex = 2;
            this.radioButton_from_cursor.TabStop = true;
            this.radioButton_from_cursor.Text = "From Cursor Position";
            this.radioButton_from_cursor.UseVisualStyleBackColor = true;
            this.radioButton_from_cursor.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // radioButton_from_head
            // 
            this.radioButton_from_head.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_from_head.AutoSize = true;
            this.radioButton_from_head.Checked = true;
            this.radioButton_from_head.Location = new System.Drawing.Point(90, 3);
            this.radioButton_from_head.Name = "radioButton_from_head";
            this.radioButton_from_head.Size = new System.Drawing.Size(84, 18);
            this.radioButton_from_head.TabIndex = 1;
            this.radioButton_from_head.TabStop = true;
            this.radioButton_from_head.Text = "From Head";
            this.radioButton_from_head.UseVisualStyleBackColor = true;
            this.radioButton_from_head.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = "Change Pattern";
            // 
            // radioButton_full_pat
            // 
            this.radioButton_full_pat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_full_pat.AutoSize = true;
            this.radioButton_full_pat.Checked = true;
            this.radioButton_full_pat.Location = new System.Drawing.Point(102, 3);
            this.radioButton_full_pat.Name = "radioButton_full_pat";
            this.radioButton_full_pat.Size = new System.Drawing.Size(87, 18);
            this.radioButton_full_pat.TabIndex = 1;
            this.radioButton_full_pat.TabStop = true;
            this.radioButton_full_pat.Text = "Full Pattern";
            this.radioButton_full_pat.UseVisualStyleBackColor = true;
            this.radioButton_full_pat.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // radioButton_mask_byte
            // 
            this.radioButton_mask_byte.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_mask_byte.AutoSize = true;
            this.radioButton_mask_byte.Location = new System.Drawing.Point(195, 3);
            this.radioButton_mask_byte.Name = "radioButton_mask_byte";
            this.radioButton_mask_byte.Size = new System.Drawing.Size(94, 18);
            this.radioButton_mask_byte.TabIndex = 2;
            this.radioButton_mask_byte.TabStop = true;
            this.radioButton_mask_byte.Text = "Masked Byte";
            this.radioButton_mask_byte.UseVisualStyleBackColor = true;
            this.radioButton_mask_byte.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.fpSpread1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox3.Location = new System.Drawing.Point(396, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(258, 212);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Preview";
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(3, 18);
            this.fpSpread1.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(252, 191);
            this.fpSpread1.TabIndex = 0;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnHeader.Visible = false;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label6);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_full_pat);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_mask_byte);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 21);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(383, 26);
            this.flowLayoutPanel1.TabIndex = 14;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.label7);
            this.flowLayoutPanel2.Controls.Add(this.radioButton_from_head);
            this.flowLayoutPanel2.Controls.Add(this.radioButton_from_cursor);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(6, 54);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(383, 23);
            this.flowLayoutPanel2.TabIndex = 15;
            // 
            // GroupMACSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 252);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupMACSetupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Group DA Configuration";
            this.Load += new System.EventHandler(this.GroupMACSetupForm_Load);
            this.groupBox_mac.ResumeLayout(false);
            this.groupBox_mac.PerformLayout();
            this.flowLayoutPanel_step.ResumeLayout(false);
            this.flowLayoutPanel_step.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_step)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox_manipulate_options.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
