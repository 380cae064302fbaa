namespace FrameEditForm
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 包编辑窗口类
    /// </summary>
    public partial class FrameDataEditForm : Form
    {
        #region initialization

        /// <summary>
        /// 初始化编辑窗口
        /// </summary>
        /// <remarks>这里不需要细节</remarks>
        private void InitializeComponentPart2()
        {
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType_label = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType_exp = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType_ttl = new FarPoint.Win.Spread.CellType.NumberCellType();

            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "MAC Address";

            this.tableLayoutPanel23.ColumnCount = 3;
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.84026F));
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.15974F));
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tableLayoutPanel23.Controls.Add(this.button_eth_da_broadcast, 2, 0);
            this.tableLayoutPanel23.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel23.Controls.Add(this.macTextBox_ehtii_sa, 1, 1);
            this.tableLayoutPanel23.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel23.Controls.Add(this.macTextBox_ehtii_da, 1, 0);
            this.tableLayoutPanel23.Location = new System.Drawing.Point(6, 17);
            this.tableLayoutPanel23.Name = "tableLayoutPanel23";
            this.tableLayoutPanel23.RowCount = 2;
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel23.Size = new System.Drawing.Size(448, 70);
            this.tableLayoutPanel23.TabIndex = 1;

            this.button_eth_da_broadcast.Location = new System.Drawing.Point(312, 3);
            this.button_eth_da_broadcast.Name = "button_eth_da_broadcast";
            this.button_eth_da_broadcast.Size = new System.Drawing.Size(87, 21);
            this.button_eth_da_broadcast.TabIndex = 3;
            this.button_eth_da_broadcast.Text = "Broadcast";
            this.button_eth_da_broadcast.UseVisualStyleBackColor = true;
            this.button_eth_da_broadcast.Click += new System.EventHandler(this.button_eth_da_broadcast_Click);

            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Destination MAC Address";

            this.macTextBox_ehtii_sa.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_ehtii_sa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_ehtii_sa.Enable = true;
            this.macTextBox_ehtii_sa.EnableContextMenu = true;
            this.macTextBox_ehtii_sa.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_ehtii_sa.Location = new System.Drawing.Point(157, 38);
            this.macTextBox_ehtii_sa.MAC = new byte[6];
            this.macTextBox_ehtii_sa.MACString = "00-00-00-00-00-00";
            this.macTextBox_ehtii_sa.Name = "macTextBox_ehtii_sa";
            this.macTextBox_ehtii_sa.Size = new System.Drawing.Size(145, 24);
            this.macTextBox_ehtii_sa.TabIndex = 2;
            this.macTextBox_ehtii_sa.ValueChanged += new System.EventHandler(this.macTextBox_ehtii_sa_ValueChanged);
            this.macTextBox_ehtii_sa.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_ehtii_sa.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);

            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "Source MAC Address";

            this.macTextBox_ehtii_da.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_ehtii_da.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_ehtii_da.Enable = true;
            this.macTextBox_ehtii_da.EnableContextMenu = true;
            this.macTextBox_ehtii_da.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_ehtii_da.Location = new System.Drawing.Point(157, 3);
            this.macTextBox_ehtii_da.MAC = new byte[6];
            this.macTextBox_ehtii_da.MACString = "00-00-00-00-00-00";
            this.macTextBox_ehtii_da.Name = "macTextBox_ehtii_da";
            this.macTextBox_ehtii_da.Size = new System.Drawing.Size(145, 24);
            this.macTextBox_ehtii_da.TabIndex = 2;
            this.macTextBox_ehtii_da.ValueChanged += new System.EventHandler(this.macTextBox_ehtii_da_ValueChanged);
            this.macTextBox_ehtii_da.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_ehtii_da.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);

            // IPX页
            this.tabPage_l2_ipx.Controls.Add(this.groupBox1);
            this.tabPage_l2_ipx.Controls.Add(this.groupBox7);
            this.tabPage_l2_ipx.Location = new System.Drawing.Point(4, 23);
            this.tabPage_l2_ipx.Name = "tabPage_l2_ipx";
            this.tabPage_l2_ipx.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_l2_ipx.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_l2_ipx.TabIndex = 1;
            this.tabPage_l2_ipx.Text = "IPX";
            this.tabPage_l2_ipx.UseVisualStyleBackColor = true;

            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(476, 97);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "MAC Address";

            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.05882F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.94118F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel1.Controls.Add(this.button_l2_ipx_broadcast, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.macTextBox_l2_ipx_sa, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.macTextBox_l2_ipx_da, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(439, 70);
            this.tableLayoutPanel1.TabIndex = 1;

            this.button_l2_ipx_broadcast.Location = new System.Drawing.Point(316, 3);
            this.button_l2_ipx_broadcast.Name = "button_l2_ipx_broadcast";
            this.button_l2_ipx_broadcast.Size = new System.Drawing.Size(87, 21);
            this.button_l2_ipx_broadcast.TabIndex = 3;
            this.button_l2_ipx_broadcast.Text = "Broadcast";
            this.button_l2_ipx_broadcast.UseVisualStyleBackColor = true;
            this.button_l2_ipx_broadcast.Click += new System.EventHandler(this.button_l2_ipx_broadcast_Click);

            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "Destination MAC Address";

            this.macTextBox_l2_ipx_sa.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_l2_ipx_sa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_l2_ipx_sa.Enable = true;
            this.macTextBox_l2_ipx_sa.EnableContextMenu = true;
            this.macTextBox_l2_ipx_sa.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_l2_ipx_sa.Location = new System.Drawing.Point(166, 38);
            this.macTextBox_l2_ipx_sa.MAC = new byte[6];
            this.macTextBox_l2_ipx_sa.MACString = "00-00-00-00-00-00";
            this.macTextBox_l2_ipx_sa.Name = "macTextBox_l2_ipx_sa";
            this.macTextBox_l2_ipx_sa.Size = new System.Drawing.Size(144, 24);
            this.macTextBox_l2_ipx_sa.TabIndex = 2;
            this.macTextBox_l2_ipx_sa.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_l2_ipx_sa.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);

            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "Source MAC Address";

            this.macTextBox_l2_ipx_da.BackColor = System.Drawing.SystemColors.Window;
            this.macTextBox_l2_ipx_da.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macTextBox_l2_ipx_da.Enable = true;
            this.macTextBox_l2_ipx_da.EnableContextMenu = true;
            this.macTextBox_l2_ipx_da.Font = new System.Drawing.Font("Tahoma", 8F);
            this.macTextBox_l2_ipx_da.Location = new System.Drawing.Point(166, 3);
            this.macTextBox_l2_ipx_da.MAC = new byte[6];
            this.macTextBox_l2_ipx_da.MACString = "00-00-00-00-00-00";
            this.macTextBox_l2_ipx_da.Name = "macTextBox_l2_ipx_da";
            this.macTextBox_l2_ipx_da.Size = new System.Drawing.Size(144, 24);
            this.macTextBox_l2_ipx_da.TabIndex = 2;
            this.macTextBox_l2_ipx_da.CopyMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_CopyMACEvent);
            this.macTextBox_l2_ipx_da.FetchMACEvent += new CommonUse.Controls.MACTextBox.ContextMenuEventHandler(this.macTextBox_FetchMACEvent);

            this.groupBox7.Controls.Add(this.tableLayoutPanel22);
            this.groupBox7.Location = new System.Drawing.Point(7, 109);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(475, 151);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "LLC Parameters";

            this.tableLayoutPanel22.ColumnCount = 2;
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.75067F));
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 59.24933F));
            this.tableLayoutPanel22.Controls.Add(this.numericUpDown_l2_ipx_length, 1, 3);
            this.tableLayoutPanel22.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel22.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel22.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel22.Controls.Add(this.label8, 0, 3);
            this.tableLayoutPanel22.Controls.Add(this.hexMaskedTextBox_dsap, 1, 0);
            this.tableLayoutPanel22.Controls.Add(this.hexMaskedTextBox_ssap, 1, 1);
            this.tableLayoutPanel22.Controls.Add(this.hexMaskedTextBox_ctrl_field, 1, 2);
            this.tableLayoutPanel22.Location = new System.Drawing.Point(6, 20);
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            this.tableLayoutPanel22.RowCount = 4;
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel22.Size = new System.Drawing.Size(373, 125);
            this.tableLayoutPanel22.TabIndex = 2;

            this.numericUpDown_l2_ipx_length.Enabled = false;
            this.numericUpDown_l2_ipx_length.InterceptArrowKeys = false;
            this.numericUpDown_l2_ipx_length.Location = new System.Drawing.Point(155, 96);
            this.numericUpDown_l2_ipx_length.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_l2_ipx_length.Name = "numericUpDown_l2_ipx_length";
            this.numericUpDown_l2_ipx_length.ReadOnly = true;
            this.numericUpDown_l2_ipx_length.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_l2_ipx_length.TabIndex = 3;

            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = "DSAP (Hex)";

            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 14);
            this.label5.TabIndex = 1;
            this.label5.Text = "SSAP (Hex)";

            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(109, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "Control Field (Hex)";

            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 102);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 14);
            this.label8.TabIndex = 1;
            this.label8.Text = "Length";

            this.hexMaskedTextBox_dsap.Length = 1;
            this.hexMaskedTextBox_dsap.Location = new System.Drawing.Point(155, 3);
            this.hexMaskedTextBox_dsap.Name = "hexMaskedTextBox_dsap";
            this.hexMaskedTextBox_dsap.Size = new System.Drawing.Size(24, 22);
            this.hexMaskedTextBox_dsap.TabIndex = 4;
            this.hexMaskedTextBox_dsap.Value = new byte[1];

            this.hexMaskedTextBox_ssap.Length = 1;
            this.hexMaskedTextBox_ssap.Location = new System.Drawing.Point(155, 34);
            this.hexMaskedTextBox_ssap.Name = "hexMaskedTextBox_ssap";
            this.hexMaskedTextBox_ssap.Size = new System.Drawing.Size(24, 22);
            this.hexMaskedTextBox_ssap.TabIndex = 5;
            this.hexMaskedTextBox_ssap.Value = new byte[1];

            this.hexMaskedTextBox_ctrl_field.Length = 1;
            this.hexMaskedTextBox_ctrl_field.Location = new System.Drawing.Point(155, 65);
            this.hexMaskedTextBox_ctrl_field.Name = "hexMaskedTextBox_ctrl_field";
            this.hexMaskedTextBox_ctrl_field.Size = new System.Drawing.Size(24, 22);
            this.hexMaskedTextBox_ctrl_field.TabIndex = 6;
            this.hexMaskedTextBox_ctrl_field.Value = new byte[1];

            // VLAN页
            this.tabPage_vlan.Controls.Add(this.groupBox_vlan_l3);
            this.tabPage_vlan.Controls.Add(this.groupBox_vlan_l2);
            this.tabPage_vlan.Controls.Add(this.groupBox8);
            this.tabPage_vlan.Location = new System.Drawing.Point(4, 23);
            this.tabPage_vlan.Name = "tabPage_vlan";
            this.tabPage_vlan.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_vlan.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_vlan.TabIndex = 2;
            this.tabPage_vlan.Text = "VLAN";
            this.tabPage_vlan.UseVisualStyleBackColor = true;

            this.groupBox_vlan_l3.Controls.Add(this.tableLayoutPanel7);
            this.groupBox_vlan_l3.Location = new System.Drawing.Point(7, 212);
            this.groupBox_vlan_l3.Name = "groupBox_vlan_l3";
            this.groupBox_vlan_l3.Size = new System.Drawing.Size(549, 94);
            this.groupBox_vlan_l3.TabIndex = 2;
            this.groupBox_vlan_l3.TabStop = false;
            this.groupBox_vlan_l3.Text = "VLAN Tag Parameters(L3)";

            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel7.Controls.Add(this.label15, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.label16, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.label17, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.comboBox_vlan_pri_l3, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.comboBox_vlan_cfi_l3, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.numericUpDown_vlan_vid_l3, 2, 1);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(7, 24);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.92064F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65.07937F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(337, 66);
            this.tableLayoutPanel7.TabIndex = 0;

            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 14);
            this.label15.TabIndex = 0;
            this.label15.Text = "User Priority";

            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(116, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(24, 14);
            this.label16.TabIndex = 1;
            this.label16.Text = "CFI";

            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(220, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(27, 14);
            this.label17.TabIndex = 2;
            this.label17.Text = "VID";

            this.comboBox_vlan_pri_l3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_vlan_pri_l3.FormattingEnabled = true;
            this.comboBox_vlan_pri_l3.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            this.comboBox_vlan_pri_l3.Location = new System.Drawing.Point(3, 26);
            this.comboBox_vlan_pri_l3.Name = "comboBox_vlan_pri_l3";
            this.comboBox_vlan_pri_l3.Size = new System.Drawing.Size(105, 22);
            this.comboBox_vlan_pri_l3.TabIndex = 3;

            this.comboBox_vlan_cfi_l3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_vlan_cfi_l3.FormattingEnabled = true;
            this.comboBox_vlan_cfi_l3.Items.AddRange(new object[] { "Reset", "Set" });
            this.comboBox_vlan_cfi_l3.Location = new System.Drawing.Point(116, 26);
            this.comboBox_vlan_cfi_l3.Name = "comboBox_vlan_cfi_l3";
            this.comboBox_vlan_cfi_l3.Size = new System.Drawing.Size(96, 22);
            this.comboBox_vlan_cfi_l3.TabIndex = 4;

            this.numericUpDown_vlan_vid_l3.Location = new System.Drawing.Point(220, 26);
            this.numericUpDown_vlan_vid_l3.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericUpDown_vlan_vid_l3.Name = "numericUpDown_vlan_vid_l3";
            this.numericUpDown_vlan_vid_l3.Size = new System.Drawing.Size(113, 22);
            this.numericUpDown_vlan_vid_l3.TabIndex = 5;

            this.groupBox_vlan_l2.Controls.Add(this.groupBox11);
            this.groupBox_vlan_l2.Controls.Add(this.tableLayoutPanel6);
            this.groupBox_vlan_l2.Location = new System.Drawing.Point(7, 109);
            this.groupBox_vlan_l2.Name = "groupBox_vlan_l2";
            this.groupBox_vlan_l2.Size = new System.Drawing.Size(549, 97);
            this.groupBox_vlan_l2.TabIndex = 1;
            this.groupBox_vlan_l2.TabStop = false;
            this.groupBox_vlan_l2.Text = "VLAN Tag Parameters(L2)";

            this.groupBox11.Controls.Add(this.checkBox_enable_l3);
            this.groupBox11.Location = new System.Drawing.Point(362, 24);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(154, 61);
            this.groupBox11.TabIndex = 1;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Tag";

            this.checkBox_enable_l3.AutoSize = true;
            this.checkBox_enable_l3.Location = new System.Drawing.Point(7, 27);
            this.checkBox_enable_l3.Name = "checkBox_enable_l3";
            this.checkBox_enable_l3.Size = new System.Drawing.Size(73, 18);
            this.checkBox_enable_l3.TabIndex = 0;
            this.checkBox_enable_l3.Text = "VLAN L3";
            this.checkBox_enable_l3.UseVisualStyleBackColor = true;
            this.checkBox_enable_l3.CheckedChanged += new System.EventHandler(this.ChangeUI_Page_VLAN);

            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel6.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.label13, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.label14, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.comboBox_vlan_pri_l2, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.comboBox_vlan_cfi_l2, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.numericUpDown_vlan_vid_l2, 2, 1);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(7, 24);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.92064F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65.07937F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(337, 66);
            this.tableLayoutPanel6.TabIndex = 0;

            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 14);
            this.label12.TabIndex = 0;
            this.label12.Text = "User Priority";

            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(116, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(24, 14);
            this.label13.TabIndex = 1;
            this.label13.Text = "CFI";

            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(220, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(27, 14);
            this.label14.TabIndex = 2;
            this.label14.Text = "VID";

            this.comboBox_vlan_pri_l2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_vlan_pri_l2.FormattingEnabled = true;
            this.comboBox_vlan_pri_l2.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            this.comboBox_vlan_pri_l2.Location = new System.Drawing.Point(3, 26);
            this.comboBox_vlan_pri_l2.Name = "comboBox_vlan_pri_l2";
            this.comboBox_vlan_pri_l2.Size = new System.Drawing.Size(105, 22);
            this.comboBox_vlan_pri_l2.TabIndex = 3;

            this.comboBox_vlan_cfi_l2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_vlan_cfi_l2.FormattingEnabled = true;
            this.comboBox_vlan_cfi_l2.Items.AddRange(new object[] { "Reset", "Set" });
            this.comboBox_vlan_cfi_l2.Location = new System.Drawing.Point(116, 26);
            this.comboBox_vlan_cfi_l2.Name = "comboBox_vlan_cfi_l2";
            this.comboBox_vlan_cfi_l2.Size = new System.Drawing.Size(96, 22);
            this.comboBox_vlan_cfi_l2.TabIndex = 4;

            this.numericUpDown_vlan_vid_l2.Location = new System.Drawing.Point(220, 26);
            this.numericUpDown_vlan_vid_l2.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericUpDown_vlan_vid_l2.Name = "numericUpDown_vlan_vid_l2";
            this.numericUpDown_vlan_vid_l2.Size = new System.Drawing.Size(113, 22);
            this.numericUpDown_vlan_vid_l2.TabIndex = 5;

            this.groupBox8.Controls.Add(this.groupBox9);
            this.groupBox8.Controls.Add(this.tableLayoutPanel5);
            this.groupBox8.Location = new System.Drawing.Point(7, 7);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(549, 94);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "VLAN Tag Parameters(L1)";

            this.groupBox9.Controls.Add(this.checkBox_enable_l2);
            this.groupBox9.Location = new System.Drawing.Point(362, 24);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(154, 61);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Tag";

            this.checkBox_enable_l2.AutoSize = true;
            this.checkBox_enable_l2.Location = new System.Drawing.Point(7, 27);
            this.checkBox_enable_l2.Name = "checkBox_enable_l2";
            this.checkBox_enable_l2.Size = new System.Drawing.Size(73, 18);
            this.checkBox_enable_l2.TabIndex = 0;
            this.checkBox_enable_l2.Text = "VLAN L2";
            this.checkBox_enable_l2.UseVisualStyleBackColor = true;
            this.checkBox_enable_l2.CheckedChanged += new System.EventHandler(this.ChangeUI_Page_VLAN);

            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel5.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.label10, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label11, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.comboBox_vlan_pri_l1, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.comboBox_vlan_cfi_l1, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.numericUpDown_vlan_vid_l1, 2, 1);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(7, 24);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.92064F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65.07937F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(337, 66);
            this.tableLayoutPanel5.TabIndex = 0;

            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 14);
            this.label9.TabIndex = 0;
            this.label9.Text = "User Priority";

            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(116, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 14);
            this.label10.TabIndex = 1;
            this.label10.Text = "CFI";

            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(220, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(27, 14);
            this.label11.TabIndex = 2;
            this.label11.Text = "VID";

            this.comboBox_vlan_pri_l1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_vlan_pri_l1.FormattingEnabled = true;
            this.comboBox_vlan_pri_l1.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            this.comboBox_vlan_pri_l1.Location = new System.Drawing.Point(3, 26);
            this.comboBox_vlan_pri_l1.Name = "comboBox_vlan_pri_l1";
            this.comboBox_vlan_pri_l1.Size = new System.Drawing.Size(105, 22);
            this.comboBox_vlan_pri_l1.TabIndex = 3;

            this.comboBox_vlan_cfi_l1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_vlan_cfi_l1.FormattingEnabled = true;
            this.comboBox_vlan_cfi_l1.Items.AddRange(new object[] { "Reset", "Set" });
            this.comboBox_vlan_cfi_l1.Location = new System.Drawing.Point(116, 26);
            this.comboBox_vlan_cfi_l1.Name = "comboBox_vlan_cfi_l1";
            this.comboBox_vlan_cfi_l1.Size = new System.Drawing.Size(96, 22);
            this.comboBox_vlan_cfi_l1.TabIndex = 4;

            this.numericUpDown_vlan_vid_l1.Location = new System.Drawing.Point(220, 26);
            this.numericUpDown_vlan_vid_l1.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericUpDown_vlan_vid_l1.Name = "numericUpDown_vlan_vid_l1";
            this.numericUpDown_vlan_vid_l1.Size = new System.Drawing.Size(113, 22);
            this.numericUpDown_vlan_vid_l1.TabIndex = 5;

            // Q-in-Q页
            this.tabPage_qinq.Controls.Add(this.groupBox15);
            this.tabPage_qinq.Controls.Add(this.groupBox14);
            this.tabPage_qinq.Controls.Add(this.groupBox13);
            this.tabPage_qinq.Location = new System.Drawing.Point(4, 23);
            this.tabPage_qinq.Name = "tabPage_qinq";
            this.tabPage_qinq.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_qinq.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_qinq.TabIndex = 3;
            this.tabPage_qinq.Text = "Q-in-Q";
            this.tabPage_qinq.UseVisualStyleBackColor = true;

            this.groupBox15.Controls.Add(this.label26);
            this.groupBox15.Location = new System.Drawing.Point(7, 209);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(509, 73);
            this.groupBox15.TabIndex = 11;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Note";

            this.label26.Location = new System.Drawing.Point(14, 22);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(477, 43);
            this.label26.TabIndex = 0;
            this.label26.Text = "The \"Ether Type\" that can be user-defined include 0x88A8,0x9100,etc.. If none VLAN Tag is filled in, there could be protocol parse errors.";

            this.groupBox14.Controls.Add(this.tableLayoutPanel9);
            this.groupBox14.Location = new System.Drawing.Point(7, 109);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(509, 94);
            this.groupBox14.TabIndex = 10;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "C-Tag";

            this.tableLayoutPanel9.ColumnCount = 4;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel9.Controls.Add(this.label22, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.label23, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.label24, 3, 0);
            this.tableLayoutPanel9.Controls.Add(this.comboBox_qinq_pri_ctag, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.comboBox_qinq_cfi_ctag, 2, 1);
            this.tableLayoutPanel9.Controls.Add(this.numericUpDown_qinq_vid_ctag, 3, 1);
            this.tableLayoutPanel9.Controls.Add(this.label25, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.hexMaskedTextBox_qinq_etype_ctag, 0, 1);
            this.tableLayoutPanel9.Location = new System.Drawing.Point(7, 24);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.92064F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65.07937F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(484, 66);
            this.tableLayoutPanel9.TabIndex = 0;

            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(138, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(72, 14);
            this.label22.TabIndex = 0;
            this.label22.Text = "User Priority";

            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(263, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(24, 14);
            this.label23.TabIndex = 1;
            this.label23.Text = "CFI";

            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(367, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(27, 14);
            this.label24.TabIndex = 2;
            this.label24.Text = "VID";

            this.comboBox_qinq_pri_ctag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_qinq_pri_ctag.FormattingEnabled = true;
            this.comboBox_qinq_pri_ctag.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            this.comboBox_qinq_pri_ctag.Location = new System.Drawing.Point(138, 26);
            this.comboBox_qinq_pri_ctag.Name = "comboBox_qinq_pri_ctag";
            this.comboBox_qinq_pri_ctag.Size = new System.Drawing.Size(105, 22);
            this.comboBox_qinq_pri_ctag.TabIndex = 3;

            this.comboBox_qinq_cfi_ctag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_qinq_cfi_ctag.FormattingEnabled = true;
            this.comboBox_qinq_cfi_ctag.Items.AddRange(new object[] { "Reset", "Set" });
            this.comboBox_qinq_cfi_ctag.Location = new System.Drawing.Point(263, 26);
            this.comboBox_qinq_cfi_ctag.Name = "comboBox_qinq_cfi_ctag";
            this.comboBox_qinq_cfi_ctag.Size = new System.Drawing.Size(96, 22);
            this.comboBox_qinq_cfi_ctag.TabIndex = 4;

            this.numericUpDown_qinq_vid_ctag.Location = new System.Drawing.Point(367, 26);
            this.numericUpDown_qinq_vid_ctag.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericUpDown_qinq_vid_ctag.Name = "numericUpDown_qinq_vid_ctag";
            this.numericUpDown_qinq_vid_ctag.Size = new System.Drawing.Size(113, 22);
            this.numericUpDown_qinq_vid_ctag.TabIndex = 5;

            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(3, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(104, 14);
            this.label25.TabIndex = 6;
            this.label25.Text = "Ether Type (Hex)";

            this.hexMaskedTextBox_qinq_etype_ctag.Length = 2;
            this.hexMaskedTextBox_qinq_etype_ctag.Location = new System.Drawing.Point(3, 26);
            this.hexMaskedTextBox_qinq_etype_ctag.Name = "hexMaskedTextBox_qinq_etype_ctag";
            this.hexMaskedTextBox_qinq_etype_ctag.Size = new System.Drawing.Size(53, 22);
            this.hexMaskedTextBox_qinq_etype_ctag.TabIndex = 7;
            this.hexMaskedTextBox_qinq_etype_ctag.Value = new byte[2];

            this.groupBox13.Controls.Add(this.tableLayoutPanel8);
            this.groupBox13.Location = new System.Drawing.Point(7, 7);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(509, 94);
            this.groupBox13.TabIndex = 9;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "S-Tag";

            this.tableLayoutPanel8.ColumnCount = 4;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel8.Controls.Add(this.label18, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.label19, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.label20, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.comboBox_qinq_pri_stag, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.comboBox_qinq_cfi_stag, 2, 1);
            this.tableLayoutPanel8.Controls.Add(this.numericUpDown_qinq_vid_stag, 3, 1);
            this.tableLayoutPanel8.Controls.Add(this.label21, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.hexMaskedTextBox_qinq_etype_stag, 0, 1);
            this.tableLayoutPanel8.Location = new System.Drawing.Point(7, 24);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.92064F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65.07937F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(484, 66);
            this.tableLayoutPanel8.TabIndex = 0;

            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(138, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 14);
            this.label18.TabIndex = 0;
            this.label18.Text = "User Priority";

            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(263, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(24, 14);
            this.label19.TabIndex = 1;
            this.label19.Text = "CFI";

            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(367, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(27, 14);
            this.label20.TabIndex = 2;
            this.label20.Text = "VID";

            this.comboBox_qinq_pri_stag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_qinq_pri_stag.FormattingEnabled = true;
            this.comboBox_qinq_pri_stag.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            this.comboBox_qinq_pri_stag.Location = new System.Drawing.Point(138, 26);
            this.comboBox_qinq_pri_stag.Name = "comboBox_qinq_pri_stag";
            this.comboBox_qinq_pri_stag.Size = new System.Drawing.Size(105, 22);
            this.comboBox_qinq_pri_stag.TabIndex = 3;

            this.comboBox_qinq_cfi_stag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_qinq_cfi_stag.FormattingEnabled = true;
            this.comboBox_qinq_cfi_stag.Items.AddRange(new object[] { "Reset", "Set" });
            this.comboBox_qinq_cfi_stag.Location = new System.Drawing.Point(263, 26);
            this.comboBox_qinq_cfi_stag.Name = "comboBox_qinq_cfi_stag";
            this.comboBox_qinq_cfi_stag.Size = new System.Drawing.Size(96, 22);
            this.comboBox_qinq_cfi_stag.TabIndex = 4;

            this.numericUpDown_qinq_vid_stag.Location = new System.Drawing.Point(367, 26);
            this.numericUpDown_qinq_vid_stag.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericUpDown_qinq_vid_stag.Name = "numericUpDown_qinq_vid_stag";
            this.numericUpDown_qinq_vid_stag.Size = new System.Drawing.Size(113, 22);
            this.numericUpDown_qinq_vid_stag.TabIndex = 5;

            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(3, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(104, 14);
            this.label21.TabIndex = 6;
            this.label21.Text = "Ether Type (Hex)";

            this.hexMaskedTextBox_qinq_etype_stag.Length = 2;
            this.hexMaskedTextBox_qinq_etype_stag.Location = new System.Drawing.Point(3, 26);
            this.hexMaskedTextBox_qinq_etype_stag.Name = "hexMaskedTextBox_qinq_etype_stag";
            this.hexMaskedTextBox_qinq_etype_stag.Size = new System.Drawing.Size(53, 22);
            this.hexMaskedTextBox_qinq_etype_stag.TabIndex = 7;
            this.hexMaskedTextBox_qinq_etype_stag.Value = new byte[2];

            // MPLS页
            this.tabPage_mpls.Controls.Add(this.button_mpls_remove);
            this.tabPage_mpls.Controls.Add(this.button_mpls_append);
            this.tabPage_mpls.Controls.Add(this.cFpSpread_mpls);
            this.tabPage_mpls.Location = new System.Drawing.Point(4, 23);
            this.tabPage_mpls.Name = "tabPage_mpls";
            this.tabPage_mpls.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_mpls.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_mpls.TabIndex = 4;
            this.tabPage_mpls.Text = "MPLS";
            this.tabPage_mpls.UseVisualStyleBackColor = true;

            this.button_mpls_remove.Location = new System.Drawing.Point(101, 275);
            this.button_mpls_remove.Name = "button_mpls_remove";
            this.button_mpls_remove.Size = new System.Drawing.Size(87, 27);
            this.button_mpls_remove.TabIndex = 2;
            this.button_mpls_remove.Text = "Remove";
            this.button_mpls_remove.UseVisualStyleBackColor = true;
            this.button_mpls_remove.Click += new System.EventHandler(this.button_mpls_remove_Click);

            this.button_mpls_append.Location = new System.Drawing.Point(7, 275);
            this.button_mpls_append.Name = "button_mpls_append";
            this.button_mpls_append.Size = new System.Drawing.Size(87, 27);
            this.button_mpls_append.TabIndex = 1;
            this.button_mpls_append.Text = "Append";
            this.button_mpls_append.UseVisualStyleBackColor = true;
            this.button_mpls_append.Click += new System.EventHandler(this.button_mpls_append_Click);

            this.cFpSpread_mpls.AccessibleDescription = "cFpSpread_mpls, Sheet1, Row 0, Column 0, ";
            this.cFpSpread_mpls.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
            this.cFpSpread_mpls.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread_mpls.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.cFpSpread_mpls.Location = new System.Drawing.Point(7, 7);
            this.cFpSpread_mpls.Name = "cFpSpread_mpls";
            this.cFpSpread_mpls.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread_mpls.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.cFpSpread1_Sheet_mpls });
            this.cFpSpread_mpls.Size = new System.Drawing.Size(558, 261);
            this.cFpSpread_mpls.TabIndex = 0;
            this.cFpSpread_mpls.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;

            // MPLS页下Sheet表设置(列数, 行数, 列宽, 单元格类型...)
            this.cFpSpread1_Sheet_mpls.Reset();
            this.cFpSpread1_Sheet_mpls.SheetName = "Sheet1";
            this.cFpSpread1_Sheet_mpls.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.cFpSpread1_Sheet_mpls.ColumnCount = 4;
            this.cFpSpread1_Sheet_mpls.RowCount = 1;
            this.cFpSpread1_Sheet_mpls.ColumnHeader.Cells.Get(0, 0).Value = "Label #";
            this.cFpSpread1_Sheet_mpls.ColumnHeader.Cells.Get(0, 1).Value = "MPLS Label";
            this.cFpSpread1_Sheet_mpls.ColumnHeader.Cells.Get(0, 2).Value = "Experiential Use";
            this.cFpSpread1_Sheet_mpls.ColumnHeader.Cells.Get(0, 3).Value = "Time to Live";
            this.cFpSpread1_Sheet_mpls.Columns.Get(0).Label = "Label #";
            this.cFpSpread1_Sheet_mpls.Columns.Get(0).Locked = true;
            this.cFpSpread1_Sheet_mpls.Columns.Get(0).Width = 87F;
            numberCellType_label.AllowEditorVerticalAlign = true;
            numberCellType_label.DecimalPlaces = 0;
            numberCellType_label.EnableSubEditor = false;
            numberCellType_label.MaximumValue = 1048575D;
            numberCellType_label.MinimumValue = 0D;
            this.cFpSpread1_Sheet_mpls.Columns.Get(1).CellType = numberCellType_label;
            this.cFpSpread1_Sheet_mpls.Columns.Get(1).Label = "MPLS Label";
            this.cFpSpread1_Sheet_mpls.Columns.Get(1).Width = 111F;
            numberCellType_exp.AllowEditorVerticalAlign = true;
            numberCellType_exp.DecimalPlaces = 0;
            numberCellType_exp.EnableSubEditor = false;
            numberCellType_exp.MaximumValue = 7D;
            numberCellType_exp.MinimumValue = 0D;
            this.cFpSpread1_Sheet_mpls.Columns.Get(2).CellType = numberCellType_exp;
            this.cFpSpread1_Sheet_mpls.Columns.Get(2).Label = "Experiential Use";
            this.cFpSpread1_Sheet_mpls.Columns.Get(2).Width = 114F;
            numberCellType_ttl.AllowEditorVerticalAlign = true;
            numberCellType_ttl.DecimalPlaces = 0;
            numberCellType_ttl.EnableSubEditor = false;
            numberCellType_ttl.MaximumValue = 255D;
            numberCellType_ttl.MinimumValue = 0D;
            this.cFpSpread1_Sheet_mpls.Columns.Get(3).CellType = numberCellType_ttl;
            this.cFpSpread1_Sheet_mpls.Columns.Get(3).Label = "Time to Live";
            this.cFpSpread1_Sheet_mpls.Columns.Get(3).Width = 105F;
            this.cFpSpread1_Sheet_mpls.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.cFpSpread1_Sheet_mpls.RowHeader.Columns.Default.Resizable = false;
            this.cFpSpread1_Sheet_mpls.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            // IPv4页
            this.tabPage_ipv4.Controls.Add(this.panel_not_diffserv);
            this.tabPage_ipv4.Controls.Add(this.groupBox32);
            this.tabPage_ipv4.Controls.Add(this.groupBox31);
            this.tabPage_ipv4.Controls.Add(this.groupBox30);
            this.tabPage_ipv4.Controls.Add(this.groupBox29);
            this.tabPage_ipv4.Location = new System.Drawing.Point(4, 23);
            this.tabPage_ipv4.Name = "tabPage_ipv4";
            this.tabPage_ipv4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ipv4.Size = new System.Drawing.Size(1017, 414);
            this.tabPage_ipv4.TabIndex = 5;
            this.tabPage_ipv4.Text = "IPv4";
            this.tabPage_ipv4.UseVisualStyleBackColor = true;

            this.panel_not_diffserv.Controls.Add(this.tableLayoutPanel27);
            this.panel_not_diffserv.Location = new System.Drawing.Point(654, 122);
            this.panel_not_diffserv.Name = "panel_not_diffserv";
            this.panel_not_diffserv.Size = new System.Drawing.Size(342, 174);
            this.panel_not_diffserv.TabIndex = 0;

            this.tableLayoutPanel27.ColumnCount = 2;
            this.tableLayoutPanel27.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.72619F));
            this.tableLayoutPanel27.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.27381F));
            this.tableLayoutPanel27.Controls.Add(this.label83, 0, 0);
            this.tableLayoutPanel27.Controls.Add(this.label84, 0, 1);
            this.tableLayoutPanel27.Controls.Add(this.label85, 0, 2);
            this.tableLayoutPanel27.Controls.Add(this.label86, 0, 3);
            this.tableLayoutPanel27.Controls.Add(this.label87, 0, 4);
            this.tableLayoutPanel27.Controls.Add(this.label88, 0, 5);
            this.tableLayoutPanel27.Controls.Add(this.comboBox_ipv4_precedence, 1, 0);
            this.tableLayoutPanel27.Controls.Add(this.comboBox_ipv4_delay, 1, 1);
            this.tableLayoutPanel27.Controls.Add(this.comboBox_ipv4_throughput, 1, 2);
            this.tableLayoutPanel27.Controls.Add(this.comboBox_ipv4_reliablitity, 1, 3);
            this.tableLayoutPanel27.Controls.Add(this.comboBox_ipv4_cost, 1, 4);
            this.tableLayoutPanel27.Controls.Add(this.comboBox_ipv4_reserved, 1, 5);
            this.tableLayoutPanel27.Location = new System.Drawing.Point(6, 3);
            this.tableLayoutPanel27.Name = "tableLayoutPanel27";
            this.tableLayoutPanel27.RowCount = 6;
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel27.Size = new System.Drawing.Size(336, 163);
            this.tableLayoutPanel27.TabIndex = 0;

            this.label83.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(3, 6);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(150, 14);
            this.label83.TabIndex = 2;
            this.label83.Text = "(TOS Bit 0-2) Precedence";

            this.label84.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(3, 33);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(103, 14);
            this.label84.TabIndex = 2;
            this.label84.Text = "(TOS Bit 3) Delay";

            this.label85.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(3, 60);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(140, 14);
            this.label85.TabIndex = 2;
            this.label85.Text = "(TOS Bit 4) Throughput";

            this.label86.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(3, 87);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(122, 14);
            this.label86.TabIndex = 2;
            this.label86.Text = "(TOS Bit 5) Reliability";

            this.label87.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(3, 114);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(98, 14);
            this.label87.TabIndex = 2;
            this.label87.Text = "(TOS Bit 6) Cost";

            this.label88.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(3, 142);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(124, 14);
            this.label88.TabIndex = 2;
            this.label88.Text = "(TOS Bit 7) Reserved";
            this.label88.Visible = false;

            this.comboBox_ipv4_precedence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_precedence.FormattingEnabled = true;
            this.comboBox_ipv4_precedence.Items.AddRange(new object[] { "000 - Routine", "001 - Priority", "010 - Immediate", "011 - Flash", "100 - Flash override", "101 - CRITIC/ECP", "110 - Internetwork control", "111 - Network control" });
            this.comboBox_ipv4_precedence.Location = new System.Drawing.Point(159, 3);
            this.comboBox_ipv4_precedence.Name = "comboBox_ipv4_precedence";
            this.comboBox_ipv4_precedence.Size = new System.Drawing.Size(174, 22);
            this.comboBox_ipv4_precedence.TabIndex = 3;

            this.comboBox_ipv4_delay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_delay.FormattingEnabled = true;
            this.comboBox_ipv4_delay.Items.AddRange(new object[] { "0 - Normal", "1 - Low" });
            this.comboBox_ipv4_delay.Location = new System.Drawing.Point(159, 30);
            this.comboBox_ipv4_delay.Name = "comboBox_ipv4_delay";
            this.comboBox_ipv4_delay.Size = new System.Drawing.Size(174, 22);
            this.comboBox_ipv4_delay.TabIndex = 3;

            this.comboBox_ipv4_throughput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_throughput.FormattingEnabled = true;
            this.comboBox_ipv4_throughput.Items.AddRange(new object[] { "0 - Normal", "1 - High" });
            this.comboBox_ipv4_throughput.Location = new System.Drawing.Point(159, 57);
            this.comboBox_ipv4_throughput.Name = "comboBox_ipv4_throughput";
            this.comboBox_ipv4_throughput.Size = new System.Drawing.Size(174, 22);
            this.comboBox_ipv4_throughput.TabIndex = 3;

            this.comboBox_ipv4_reliablitity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_reliablitity.FormattingEnabled = true;
            this.comboBox_ipv4_reliablitity.Items.AddRange(new object[] { "0 - Normal", "1 - High" });
            this.comboBox_ipv4_reliablitity.Location = new System.Drawing.Point(159, 84);
            this.comboBox_ipv4_reliablitity.Name = "comboBox_ipv4_reliablitity";
            this.comboBox_ipv4_reliablitity.Size = new System.Drawing.Size(174, 22);
            this.comboBox_ipv4_reliablitity.TabIndex = 3;

            this.comboBox_ipv4_cost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_cost.FormattingEnabled = true;
            this.comboBox_ipv4_cost.Items.AddRange(new object[] { "0 - Normal", "1 - Minimize" });
            this.comboBox_ipv4_cost.Location = new System.Drawing.Point(159, 111);
            this.comboBox_ipv4_cost.Name = "comboBox_ipv4_cost";
            this.comboBox_ipv4_cost.Size = new System.Drawing.Size(174, 22);
            this.comboBox_ipv4_cost.TabIndex = 3;

            this.comboBox_ipv4_reserved.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ipv4_reserved.FormattingEnabled = true;
            this.comboBox_ipv4_reserved.Items.AddRange(new object[] { "0", "1" });
            this.comboBox_ipv4_reserved.Location = new System.Drawing.Point(159, 138);
            this.comboBox_ipv4_reserved.Name = "comboBox_ipv4_reserved";
            this.comboBox_ipv4_reserved.Size = new System.Drawing.Size(174, 22);
            this.comboBox_ipv4_reserved.TabIndex = 3;
            this.comboBox_ipv4_reserved.Visible = false;

            this.groupBox32.Controls.Add(this.label96);
            this.groupBox32.Location = new System.Drawing.Point(6, 365);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(642, 43);
            this.groupBox32.TabIndex = 6;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "Note";

            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(18, 21);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(428, 14);
            this.label96.TabIndex = 0;
            this.label96.Text = "For Differentiated Services,the two-bit currently unused(CU) field is set to 0.";

            this.groupBox31.Controls.Add(this.checkBox_router_alert);
            this.groupBox31.Location = new System.Drawing.Point(6, 314);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(642, 45);
            this.groupBox31.TabIndex = 6;
            this.groupBox31.TabStop = false;
            this.groupBox31.Text = "Options ";

            this.checkBox_router_alert.AutoSize = true;
            this.checkBox_router_alert.Location = new System.Drawing.Point(9, 21);
            this.checkBox_router_alert.Name = "checkBox_router_alert";
            this.checkBox_router_alert.Size = new System.Drawing.Size(93, 18);
            this.checkBox_router_alert.TabIndex = 0;
            this.checkBox_router_alert.Text = "Router Alert";
            this.checkBox_router_alert.UseVisualStyleBackColor = true;

            this.groupBox30.Controls.Add(this.flowLayoutPanel_ipv4_para);
        }
        #endregion initialization
    }
}
