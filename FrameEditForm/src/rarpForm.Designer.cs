namespace FrameEditForm
{
    partial class RarpForm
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.comboBox_rarp_hardeare_type = new System.Windows.Forms.ComboBox();
            this.comboBox_rarp_operation = new System.Windows.Forms.ComboBox();
            this.numericUpDown_rarp_hw_add_len = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rarp_pro_add_len = new System.Windows.Forms.NumericUpDown();
            this.macTextBox_rarp_sender_hw_add = new CommonUse.Controls.MACTextBox();
            this.ipTextBox_rarp_sender_pro_add = new CommonUse.Controls.IPTextBox();
            this.macTextBox_rarp_target_hw_add = new CommonUse.Controls.MACTextBox();
            this.ipTextBox_rarp_target_pro_add = new CommonUse.Controls.IPTextBox();
            this.hexTextBox_rarp_protocol_type = new CommonUse.Controls.HexTextBox();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rarp_hw_add_len)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rarp_pro_add_len)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel16);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(646, 189);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.ColumnCount = 4;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 157F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 173F));
            this.tableLayoutPanel16.Controls.Add(this.hexTextBox_rarp_protocol_type, 1, 1);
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
            this.label59.Size = new System.Drawing.Size(115, 14);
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
            // hexTextBox_rarp_protocol_type
            // 
            this.hexTextBox_rarp_protocol_type.BackColor = System.Drawing.Color.White;
            this.hexTextBox_rarp_protocol_type.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hexTextBox_rarp_protocol_type.Enabled = false;
            this.hexTextBox_rarp_protocol_type.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hexTextBox_rarp_protocol_type.Length = 2;
            this.hexTextBox_rarp_protocol_type.Location = new System.Drawing.Point(163, 36);
            this.hexTextBox_rarp_protocol_type.Name = "hexTextBox_rarp_protocol_type";
            this.hexTextBox_rarp_protocol_type.Separator = ':';
            this.hexTextBox_rarp_protocol_type.Size = new System.Drawing.Size(133, 22);
            this.hexTextBox_rarp_protocol_type.TabIndex = 3;
            this.hexTextBox_rarp_protocol_type.Value = new byte[] {
        ((byte)(0)),
        ((byte)(0))};
            this.hexTextBox_rarp_protocol_type.ValueString = "00:00";
            // 
            // RarpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(769, 326);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "RarpForm";
            this.Text = "RARP";
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rarp_hw_add_len)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rarp_pro_add_len)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.ComboBox comboBox_rarp_hardeare_type;
        private System.Windows.Forms.ComboBox comboBox_rarp_operation;
        private System.Windows.Forms.NumericUpDown numericUpDown_rarp_hw_add_len;
        private System.Windows.Forms.NumericUpDown numericUpDown_rarp_pro_add_len;
        private CommonUse.Controls.MACTextBox macTextBox_rarp_sender_hw_add;
        private CommonUse.Controls.IPTextBox ipTextBox_rarp_sender_pro_add;
        private CommonUse.Controls.MACTextBox macTextBox_rarp_target_hw_add;
        private CommonUse.Controls.IPTextBox ipTextBox_rarp_target_pro_add;
        private CommonUse.Controls.HexTextBox hexTextBox_rarp_protocol_type;
    }
}
