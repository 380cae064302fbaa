namespace FrameEditForm
{
    partial class IsisForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel_circuit_type = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_circuit_type = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_sender_system_id = new System.Windows.Forms.TableLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.hexTextBox_sender_sys_id = new CommonUse.Controls.HexTextBox();
            this.tableLayoutPanel_holding_timer = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDown_holding_timer = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel_priority = new System.Windows.Forms.TableLayoutPanel();
            this.label22 = new System.Windows.Forms.Label();
            this.numericUpDown_priority = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel_system_id_of_is = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.hexTextBox_sys_id_of_designated_is = new CommonUse.Controls.HexTextBox();
            this.tableLayoutPanel_local_circuit_id = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDown_local_circuit_id = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel_remaining_lifetime = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDown_remaining_lifetime = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel_lsp_id = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.hexTextBox_lsp_id = new CommonUse.Controls.HexTextBox();
            this.tableLayoutPanel_sequence_number = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.hexTextBox_sequence_number = new CommonUse.Controls.HexTextBox();
            this.tableLayoutPanel_type_block = new System.Windows.Forms.TableLayoutPanel();
            this.label27 = new System.Windows.Forms.Label();
            this.hexTextBox_type_block = new CommonUse.Controls.HexTextBox();
            this.tableLayoutPanel_source_id = new System.Windows.Forms.TableLayoutPanel();
            this.label14 = new System.Windows.Forms.Label();
            this.hexTextBox_source_id = new CommonUse.Controls.HexTextBox();
            this.tableLayoutPanel_start_lsp_id = new System.Windows.Forms.TableLayoutPanel();
            this.label29 = new System.Windows.Forms.Label();
            this.hexTextBox_start_lsp_id = new CommonUse.Controls.HexTextBox();
            this.tableLayoutPanel_end_lsp_id = new System.Windows.Forms.TableLayoutPanel();
            this.hexTextBox_end_lsp_id = new CommonUse.Controls.HexTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.numericUpDown_version_protocol_id = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_sys_id_len = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDown_version2 = new System.Windows.Forms.NumericUpDown();
            this.comboBox_pdu_type = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDown_max_area_address = new System.Windows.Forms.NumericUpDown();
            this.groupBox2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel_circuit_type.SuspendLayout();
            this.tableLayoutPanel_sender_system_id.SuspendLayout();
            this.tableLayoutPanel_holding_timer.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_holding_timer ) ).BeginInit();
            this.tableLayoutPanel_priority.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_priority ) ).BeginInit();
            this.tableLayoutPanel_system_id_of_is.SuspendLayout();
            this.tableLayoutPanel_local_circuit_id.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_local_circuit_id ) ).BeginInit();
            this.tableLayoutPanel_remaining_lifetime.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_remaining_lifetime ) ).BeginInit();
            this.tableLayoutPanel_lsp_id.SuspendLayout();
            this.tableLayoutPanel_sequence_number.SuspendLayout();
            this.tableLayoutPanel_type_block.SuspendLayout();
            this.tableLayoutPanel_source_id.SuspendLayout();
            this.tableLayoutPanel_start_lsp_id.SuspendLayout();
            this.tableLayoutPanel_end_lsp_id.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel22.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_version_protocol_id ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_sys_id_len ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_version2 ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_max_area_address ) ).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.Controls.Add( this.flowLayoutPanel1 );
            this.groupBox2.Location = new System.Drawing.Point( 376, 12 );
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size( 410, 465 );
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "PDU Specific Header";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add( this.tableLayoutPanel_circuit_type );
            this.flowLayoutPanel1.Controls.Add( this.tableLayoutPanel_sender_system_id );
            this.flowLayoutPanel1.Controls.Add( this.tableLayoutPanel_holding_timer );
            this.flowLayoutPanel1.Controls.Add( this.tableLayoutPanel_priority );
            this.flowLayoutPanel1.Controls.Add( this.tableLayoutPanel_system_id_of_is );
            this.flowLayoutPanel1.Controls.Add( this.tableLayoutPanel_local_circuit_id );
            this.flowLayoutPanel1.Controls.Add( this.tableLayoutPanel_remaining_lifetime );
            this.flowLayoutPanel1.Controls.Add( this.tableLayoutPanel_lsp_id );
            this.flowLayoutPanel1.Controls.Add( this.tableLayoutPanel_sequence_number );
            this.flowLayoutPanel1.Controls.Add( this.tableLayoutPanel_type_block );
            this.flowLayoutPanel1.Controls.Add( this.tableLayoutPanel_source_id );
            this.flowLayoutPanel1.Controls.Add( this.tableLayoutPanel_start_lsp_id );
            this.flowLayoutPanel1.Controls.Add( this.tableLayoutPanel_end_lsp_id );
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point( 6, 15 );
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size( 398, 429 );
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // tableLayoutPanel_circuit_type
            // 
            this.tableLayoutPanel_circuit_type.ColumnCount = 2;
            this.tableLayoutPanel_circuit_type.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel_circuit_type.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel_circuit_type.Controls.Add( this.comboBox_circuit_type, 1, 0 );
            this.tableLayoutPanel_circuit_type.Controls.Add( this.label23, 0, 0 );
            this.tableLayoutPanel_circuit_type.Location = new System.Drawing.Point( 3, 3 );
            this.tableLayoutPanel_circuit_type.Name = "tableLayoutPanel_circuit_type";
            this.tableLayoutPanel_circuit_type.RowCount = 1;
            this.tableLayoutPanel_circuit_type.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel_circuit_type.Size = new System.Drawing.Size( 392, 27 );
            this.tableLayoutPanel_circuit_type.TabIndex = 0;
            // 
            // comboBox_circuit_type
            // 
            this.comboBox_circuit_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_circuit_type.FormattingEnabled = true;
            this.comboBox_circuit_type.Location = new System.Drawing.Point( 203, 3 );
            this.comboBox_circuit_type.Name = "comboBox_circuit_type";
            this.comboBox_circuit_type.Size = new System.Drawing.Size( 175, 22 );
            this.comboBox_circuit_type.TabIndex = 11;
            // 
            // label23
            // 
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point( 3, 6 );
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size( 72, 14 );
            this.label23.TabIndex = 0;
            this.label23.Text = "Circuit Type";
            // 
            // tableLayoutPanel_sender_system_id
            // 
            this.tableLayoutPanel_sender_system_id.ColumnCount = 2;
            this.tableLayoutPanel_sender_system_id.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel_sender_system_id.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel_sender_system_id.Controls.Add( this.label12, 0, 0 );
            this.tableLayoutPanel_sender_system_id.Controls.Add( this.hexTextBox_sender_sys_id, 1, 0 );
            this.tableLayoutPanel_sender_system_id.Location = new System.Drawing.Point( 3, 36 );
            this.tableLayoutPanel_sender_system_id.Name = "tableLayoutPanel_sender_system_id";
            this.tableLayoutPanel_sender_system_id.RowCount = 1;
            this.tableLayoutPanel_sender_system_id.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel_sender_system_id.Size = new System.Drawing.Size( 392, 27 );
            this.tableLayoutPanel_sender_system_id.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point( 3, 6 );
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size( 183, 14 );
            this.label12.TabIndex = 0;
            this.label12.Text = "System ID (Sender of PDU,Hex)";
            // 
            // hexTextBox_sender_sys_id
            // 
            this.hexTextBox_sender_sys_id.BackColor = System.Drawing.Color.White;
            this.hexTextBox_sender_sys_id.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hexTextBox_sender_sys_id.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.hexTextBox_sender_sys_id.Length = 6;
            this.hexTextBox_sender_sys_id.Location = new System.Drawing.Point( 203, 3 );
            this.hexTextBox_sender_sys_id.Name = "hexTextBox_sender_sys_id";
            this.hexTextBox_sender_sys_id.Separator = ':';
            this.hexTextBox_sender_sys_id.Size = new System.Drawing.Size( 175, 21 );
            this.hexTextBox_sender_sys_id.TabIndex = 8;
            this.hexTextBox_sender_sys_id.Value = new byte[ 6 ];
            this.hexTextBox_sender_sys_id.ValueString = "00:00:00:00:00:00";
            // 
            // tableLayoutPanel_holding_timer
            // 
            this.tableLayoutPanel_holding_timer.ColumnCount = 2;
            this.tableLayoutPanel_holding_timer.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel_holding_timer.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel_holding_timer.Controls.Add( this.label11, 0, 0 );
            this.tableLayoutPanel_holding_timer.Controls.Add( this.numericUpDown_holding_timer, 1, 0 );
            this.tableLayoutPanel_holding_timer.Location = new System.Drawing.Point( 3, 69 );
            this.tableLayoutPanel_holding_timer.Name = "tableLayoutPanel_holding_timer";
            this.tableLayoutPanel_holding_timer.RowCount = 1;
            this.tableLayoutPanel_holding_timer.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel_holding_timer.Size = new System.Drawing.Size( 392, 27 );
            this.tableLayoutPanel_holding_timer.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point( 3, 6 );
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size( 82, 14 );
            this.label11.TabIndex = 0;
            this.label11.Text = "Holding Timer";
            // 
            // numericUpDown_holding_timer
            // 
            this.numericUpDown_holding_timer.Location = new System.Drawing.Point( 203, 3 );
            this.numericUpDown_holding_timer.Maximum = new decimal( new int[] { 65535, 0, 0, 0 } );
            this.numericUpDown_holding_timer.Name = "numericUpDown_holding_timer";
            this.numericUpDown_holding_timer.Size = new System.Drawing.Size( 175, 22 );
            this.numericUpDown_holding_timer.TabIndex = 8;
            // 
            // tableLayoutPanel_priority
            // 
            this.tableLayoutPanel_priority.ColumnCount = 2;
            this.tableLayoutPanel_priority.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel_priority.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel_priority.Controls.Add( this.label22, 0, 0 );
            this.tableLayoutPanel_priority.Controls.Add( this.numericUpDown_priority, 1, 0 );
            this.tableLayoutPanel_priority.Location = new System.Drawing.Point( 3, 102 );
            this.tableLayoutPanel_priority.Name = "tableLayoutPanel_priority";
            this.tableLayoutPanel_priority.RowCount = 1;
            this.tableLayoutPanel_priority.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel_priority.Size = new System.Drawing.Size( 392, 27 );
            this.tableLayoutPanel_priority.TabIndex = 3;
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point( 3, 6 );
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size( 44, 14 );
            this.label22.TabIndex = 0;
            this.label22.Text = "Priority";
            // 
            // numericUpDown_priority
            // 
            this.numericUpDown_priority.Location = new System.Drawing.Point( 203, 3 );
            this.numericUpDown_priority.Maximum = new decimal( new int[] { 127, 0, 0, 0 } );
            this.numericUpDown_priority.Name = "numericUpDown_priority";
            this.numericUpDown_priority.Size = new System.Drawing.Size( 175, 22 );
            this.numericUpDown_priority.TabIndex = 8;
            // 
            // tableLayoutPanel_system_id_of_is
            // 
            this.tableLayoutPanel_system_id_of_is.ColumnCount = 2;
            this.tableLayoutPanel_system_id_of_is.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel_system_id_of_is.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel_system_id_of_is.Controls.Add( this.label3, 0, 0 );
            this.tableLayoutPanel_system_id_of_is.Controls.Add( this.hexTextBox_sys_id_of_designated_is, 1, 0 );
            this.tableLayoutPanel_system_id_of_is.Location = new System.Drawing.Point( 3, 135 );
            this.tableLayoutPanel_system_id_of_is.Name = "tableLayoutPanel_system_id_of_is";
            this.tableLayoutPanel_system_id_of_is.RowCount = 1;
            this.tableLayoutPanel_system_id_of_is.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel_system_id_of_is.Size = new System.Drawing.Size( 392, 27 );
            this.tableLayoutPanel_system_id_of_is.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 3, 6 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 178, 14 );
            this.label3.TabIndex = 0;
            this.label3.Text = "System ID (Designated IS,Hex)";
            // 
            // hexTextBox_sys_id_of_designated_is
            // 
            this.hexTextBox_sys_id_of_designated_is.BackColor = System.Drawing.Color.White;
            this.hexTextBox_sys_id_of_designated_is.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hexTextBox_sys_id_of_designated_is.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.hexTextBox_sys_id_of_designated_is.Length = 7;
            this.hexTextBox_sys_id_of_designated_is.Location = new System.Drawing.Point( 203, 3 );
            this.hexTextBox_sys_id_of_designated_is.Name = "hexTextBox_sys_id_of_designated_is";
            this.hexTextBox_sys_id_of_designated_is.Separator = ':';
            this.hexTextBox_sys_id_of_designated_is.Size = new System.Drawing.Size( 175, 21 );
            this.hexTextBox_sys_id_of_designated_is.TabIndex = 9;
            this.hexTextBox_sys_id_of_designated_is.Value = new byte[ 7 ];
            this.hexTextBox_sys_id_of_designated_is.ValueString = "00:00:00:00:00:00:00";
            // 
            // tableLayoutPanel_local_circuit_id
            // 
            this.tableLayoutPanel_local_circuit_id.ColumnCount = 2;
            this.tableLayoutPanel_local_circuit_id.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel_local_circuit_id.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel_local_circuit_id.Controls.Add( this.label15, 0, 0 );
            this.tableLayoutPanel_local_circuit_id.Controls.Add( this.numericUpDown_local_circuit_id, 1, 0 );
            this.tableLayoutPanel_local_circuit_id.Location = new System.Drawing.Point( 3, 168 );
            this.tableLayoutPanel_local_circuit_id.Name = "tableLayoutPanel_local_circuit_id";
            this.tableLayoutPanel_local_circuit_id.RowCount = 1;
            this.tableLayoutPanel_local_circuit_id.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel_local_circuit_id.Size = new System.Drawing.Size( 392, 27 );
            this.tableLayoutPanel_local_circuit_id.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point( 3, 6 );
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size( 87, 14 );
            this.label15.TabIndex = 0;
            this.label15.Text = "Local Circuit ID";
            // 
            // numericUpDown_local_circuit_id
            // 
            this.numericUpDown_local_circuit_id.Location = new System.Drawing.Point( 203, 3 );
            this.numericUpDown_local_circuit_id.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
            this.numericUpDown_local_circuit_id.Name = "numericUpDown_local_circuit_id";
            this.numericUpDown_local_circuit_id.Size = new System.Drawing.Size( 175, 22 );
            this.numericUpDown_local_circuit_id.TabIndex = 8;
            // 
            // tableLayoutPanel_remaining_lifetime
            // 
            this.tableLayoutPanel_remaining_lifetime.ColumnCount = 2;
            this.tableLayoutPanel_remaining_lifetime.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel_remaining_lifetime.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel_remaining_lifetime.Controls.Add( this.label7, 0, 0 );
            this.tableLayoutPanel_remaining_lifetime.Controls.Add( this.numericUpDown_remaining_lifetime, 1, 0 );
            this.tableLayoutPanel_remaining_lifetime.Location = new System.Drawing.Point( 3, 201 );
            this.tableLayoutPanel_remaining_lifetime.Name = "tableLayoutPanel_remaining_lifetime";
            this.tableLayoutPanel_remaining_lifetime.RowCount = 1;
            this.tableLayoutPanel_remaining_lifetime.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel_remaining_lifetime.Size = new System.Drawing.Size( 392, 27 );
            this.tableLayoutPanel_remaining_lifetime.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point( 3, 6 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 109, 14 );
            this.label7.TabIndex = 0;
            this.label7.Text = "Remaining Lifetime";
            // 
            // numericUpDown_remaining_lifetime
            // 
            this.numericUpDown_remaining_lifetime.Location = new System.Drawing.Point( 203, 3 );
            this.numericUpDown_remaining_lifetime.Maximum = new decimal( new int[] { 65535, 0, 0, 0 } );
            this.numericUpDown_remaining_lifetime.Name = "numericUpDown_remaining_lifetime";
            this.numericUpDown_remaining_lifetime.Size = new System.Drawing.Size( 175, 22 );
            this.numericUpDown_remaining_lifetime.TabIndex = 8;
            // 
            // tableLayoutPanel_lsp_id
            // 
            this.tableLayoutPanel_lsp_id.ColumnCount = 2;
            this.tableLayoutPanel_lsp_id.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel_lsp_id.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel_lsp_id.Controls.Add( this.label6, 0, 0 );
            this.tableLayoutPanel_lsp_id.Controls.Add( this.hexTextBox_lsp_id, 1, 0 );
            this.tableLayoutPanel_lsp_id.Location = new System.Drawing.Point( 3, 234 );
            this.tableLayoutPanel_lsp_id.Name = "tableLayoutPanel_lsp_id";
            this.tableLayoutPanel_lsp_id.RowCount = 1;
            this.tableLayoutPanel_lsp_id.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel_lsp_id.Size = new System.Drawing.Size( 392, 27 );
            this.tableLayoutPanel_lsp_id.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 3, 6 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 78, 14 );
            this.label6.TabIndex = 0;
            this.label6.Text = "LSP-ID (Hex)";
            // 
            // hexTextBox_lsp_id
            // 
            this.hexTextBox_lsp_id.BackColor = System.Drawing.Color.White;
            this.hexTextBox_lsp_id.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hexTextBox_lsp_id.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.hexTextBox_lsp_id.Length = 8;
            this.hexTextBox_lsp_id.Location = new System.Drawing.Point( 203, 3 );
            this.hexTextBox_lsp_id.Name = "hexTextBox_lsp_id";
            this.hexTextBox_lsp_id.Separator = ':';
            this.hexTextBox_lsp_id.Size = new System.Drawing.Size( 175, 21 );
            this.hexTextBox_lsp_id.TabIndex = 10;
            this.hexTextBox_lsp_id.Value = new byte[ 8 ];
            this.hexTextBox_lsp_id.ValueString = "00:00:00:00:00:00:00:00";
            // 
            // tableLayoutPanel_sequence_number
            // 
            this.tableLayoutPanel_sequence_number.ColumnCount = 2;
            this.tableLayoutPanel_sequence_number.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel_sequence_number.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel_sequence_number.Controls.Add( this.label5, 0, 0 );
            this.tableLayoutPanel_sequence_number.Controls.Add( this.hexTextBox_sequence_number, 1, 0 );
            this.tableLayoutPanel_sequence_number.Location = new System.Drawing.Point( 3, 267 );
            this.tableLayoutPanel_sequence_number.Name = "tableLayoutPanel_sequence_number";
            this.tableLayoutPanel_sequence_number.RowCount = 1;
            this.tableLayoutPanel_sequence_number.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel_sequence_number.Size = new System.Drawing.Size( 392, 27 );
            this.tableLayoutPanel_sequence_number.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 3, 6 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 144, 14 );
            this.label5.TabIndex = 0;
            this.label5.Text = "Sequence Number (Hex)";
            // 
            // hexTextBox_sequence_number
            // 
            this.hexTextBox_sequence_number.BackColor = System.Drawing.Color.White;
            this.hexTextBox_sequence_number.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hexTextBox_sequence_number.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.hexTextBox_sequence_number.Length = 4;
            this.hexTextBox_sequence_number.Location = new System.Drawing.Point( 203, 3 );
            this.hexTextBox_sequence_number.Name = "hexTextBox_sequence_number";
            this.hexTextBox_sequence_number.Separator = ':';
            this.hexTextBox_sequence_number.Size = new System.Drawing.Size( 175, 21 );
            this.hexTextBox_sequence_number.TabIndex = 11;
            this.hexTextBox_sequence_number.Value = new byte[ 4 ];
            this.hexTextBox_sequence_number.ValueString = "00:00:00:00";
            // 
            // tableLayoutPanel_type_block
            // 
            this.tableLayoutPanel_type_block.ColumnCount = 2;
            this.tableLayoutPanel_type_block.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel_type_block.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel_type_block.Controls.Add( this.label27, 0, 0 );
            this.tableLayoutPanel_type_block.Controls.Add( this.hexTextBox_type_block, 1, 0 );
            this.tableLayoutPanel_type_block.Location = new System.Drawing.Point( 3, 300 );
            this.tableLayoutPanel_type_block.Name = "tableLayoutPanel_type_block";
            this.tableLayoutPanel_type_block.RowCount = 1;
            this.tableLayoutPanel_type_block.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel_type_block.Size = new System.Drawing.Size( 392, 27 );
            this.tableLayoutPanel_type_block.TabIndex = 9;
            // 
            // label27
            // 
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point( 3, 6 );
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size( 102, 14 );
            this.label27.TabIndex = 0;
            this.label27.Text = "Type Block (Hex)";
            // 
            // hexTextBox_type_block
            // 
            this.hexTextBox_type_block.BackColor = System.Drawing.Color.White;
            this.hexTextBox_type_block.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hexTextBox_type_block.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.hexTextBox_type_block.Length = 1;
            this.hexTextBox_type_block.Location = new System.Drawing.Point( 203, 3 );
            this.hexTextBox_type_block.Name = "hexTextBox_type_block";
            this.hexTextBox_type_block.Separator = ':';
            this.hexTextBox_type_block.Size = new System.Drawing.Size( 175, 21 );
            this.hexTextBox_type_block.TabIndex = 12;
            this.hexTextBox_type_block.Value = new byte[ 1 ];
            this.hexTextBox_type_block.ValueString = "00";
            // 
            // tableLayoutPanel_source_id
            // 
            this.tableLayoutPanel_source_id.ColumnCount = 2;
            this.tableLayoutPanel_source_id.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel_source_id.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel_source_id.Controls.Add( this.label14, 0, 0 );
            this.tableLayoutPanel_source_id.Controls.Add( this.hexTextBox_source_id, 1, 0 );
            this.tableLayoutPanel_source_id.Location = new System.Drawing.Point( 3, 333 );
            this.tableLayoutPanel_source_id.Name = "tableLayoutPanel_source_id";
            this.tableLayoutPanel_source_id.RowCount = 1;
            this.tableLayoutPanel_source_id.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel_source_id.Size = new System.Drawing.Size( 392, 27 );
            this.tableLayoutPanel_source_id.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point( 3, 6 );
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size( 96, 14 );
            this.label14.TabIndex = 0;
            this.label14.Text = "Source-ID (Hex)";
            // 
            // hexTextBox_source_id
            // 
            this.hexTextBox_source_id.BackColor = System.Drawing.Color.White;
            this.hexTextBox_source_id.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hexTextBox_source_id.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.hexTextBox_source_id.Length = 7;
            this.hexTextBox_source_id.Location = new System.Drawing.Point( 203, 3 );
            this.hexTextBox_source_id.Name = "hexTextBox_source_id";
            this.hexTextBox_source_id.Separator = ':';
            this.hexTextBox_source_id.Size = new System.Drawing.Size( 175, 21 );
            this.hexTextBox_source_id.TabIndex = 13;
            this.hexTextBox_source_id.Value = new byte[ 7 ];
            this.hexTextBox_source_id.ValueString = "00:00:00:00:00:00:00";
            // 
            // tableLayoutPanel_start_lsp_id
            // 
            this.tableLayoutPanel_start_lsp_id.ColumnCount = 2;
            this.tableLayoutPanel_start_lsp_id.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel_start_lsp_id.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel_start_lsp_id.Controls.Add( this.label29, 0, 0 );
            this.tableLayoutPanel_start_lsp_id.Controls.Add( this.hexTextBox_start_lsp_id, 1, 0 );
            this.tableLayoutPanel_start_lsp_id.Location = new System.Drawing.Point( 3, 366 );
            this.tableLayoutPanel_start_lsp_id.Name = "tableLayoutPanel_start_lsp_id";
            this.tableLayoutPanel_start_lsp_id.RowCount = 1;
            this.tableLayoutPanel_start_lsp_id.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel_start_lsp_id.Size = new System.Drawing.Size( 392, 27 );
            this.tableLayoutPanel_start_lsp_id.TabIndex = 11;
            // 
            // label29
            // 
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point( 3, 6 );
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size( 109, 14 );
            this.label29.TabIndex = 0;
            this.label29.Text = "Start LSP-ID (Hex)";
            // 
            // hexTextBox_start_lsp_id
            // 
            this.hexTextBox_start_lsp_id.BackColor = System.Drawing.Color.White;
            this.hexTextBox_start_lsp_id.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hexTextBox_start_lsp_id.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.hexTextBox_start_lsp_id.Length = 8;
            this.hexTextBox_start_lsp_id.Location = new System.Drawing.Point( 203, 3 );
            this.hexTextBox_start_lsp_id.Name = "hexTextBox_start_lsp_id";
            this.hexTextBox_start_lsp_id.Separator = ':';
            this.hexTextBox_start_lsp_id.Size = new System.Drawing.Size( 175, 21 );
            this.hexTextBox_start_lsp_id.TabIndex = 14;
            this.hexTextBox_start_lsp_id.Value = new byte[ 8 ];
            this.hexTextBox_start_lsp_id.ValueString = "00:00:00:00:00:00:00:00";
            // 
            // tableLayoutPanel_end_lsp_id
            // 
            this.tableLayoutPanel_end_lsp_id.ColumnCount = 2;
            this.tableLayoutPanel_end_lsp_id.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel_end_lsp_id.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
            this.tableLayoutPanel_end_lsp_id.Controls.Add( this.hexTextBox_end_lsp_id, 1, 0 );
            this.tableLayoutPanel_end_lsp_id.Controls.Add( this.label30, 0, 0 );
            this.tableLayoutPanel_end_lsp_id.Location = new System.Drawing.Point( 3, 399 );
            this.tableLayoutPanel_end_lsp_id.Name = "tableLayoutPanel_end_lsp_id";
            this.tableLayoutPanel_end_lsp_id.RowCount = 1;
            this.tableLayoutPanel_end_lsp_id.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel_end_lsp_id.Size = new System.Drawing.Size( 392, 27 );
            this.tableLayoutPanel_end_lsp_id.TabIndex = 12;
            // 
            // hexTextBox_end_lsp_id
            // 
            this.hexTextBox_end_lsp_id.BackColor = System.Drawing.Color.White;
            this.hexTextBox_end_lsp_id.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hexTextBox_end_lsp_id.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.hexTextBox_end_lsp_id.Length = 8;
            this.hexTextBox_end_lsp_id.Location = new System.Drawing.Point( 203, 3 );
            this.hexTextBox_end_lsp_id.Name = "hexTextBox_end_lsp_id";
            this.hexTextBox_end_lsp_id.Separator = ':';
            this.hexTextBox_end_lsp_id.Size = new System.Drawing.Size( 175, 21 );
            this.hexTextBox_end_lsp_id.TabIndex = 15;
            this.hexTextBox_end_lsp_id.Value = new byte[ 8 ];
            this.hexTextBox_end_lsp_id.ValueString = "00:00:00:00:00:00:00:00";
            // 
            // label30
            // 
            this.label30.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point( 3, 6 );
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size( 103, 14 );
            this.label30.TabIndex = 0;
            this.label30.Text = "End LSP-ID (Hex)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.tableLayoutPanel22 );
            this.groupBox1.Location = new System.Drawing.Point( 12, 12 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 358, 203 );
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PDU Common Header";
            // 
            // tableLayoutPanel22
            // 
            this.tableLayoutPanel22.ColumnCount = 2;
            this.tableLayoutPanel22.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel22.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 180F ) );
            this.tableLayoutPanel22.Controls.Add( this.numericUpDown_version_protocol_id, 1, 0 );
            this.tableLayoutPanel22.Controls.Add( this.label1, 0, 0 );
            this.tableLayoutPanel22.Controls.Add( this.label2, 0, 1 );
            this.tableLayoutPanel22.Controls.Add( this.numericUpDown_sys_id_len, 1, 1 );
            this.tableLayoutPanel22.Controls.Add( this.label4, 0, 3 );
            this.tableLayoutPanel22.Controls.Add( this.label9, 0, 2 );
            this.tableLayoutPanel22.Controls.Add( this.numericUpDown_version2, 1, 3 );
            this.tableLayoutPanel22.Controls.Add( this.comboBox_pdu_type, 1, 2 );
            this.tableLayoutPanel22.Controls.Add( this.label10, 0, 4 );
            this.tableLayoutPanel22.Controls.Add( this.numericUpDown_max_area_address, 1, 4 );
            this.tableLayoutPanel22.Location = new System.Drawing.Point( 6, 15 );
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            this.tableLayoutPanel22.RowCount = 5;
            this.tableLayoutPanel22.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 6.666666F ) );
            this.tableLayoutPanel22.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 6.666666F ) );
            this.tableLayoutPanel22.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 6.666666F ) );
            this.tableLayoutPanel22.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 6.666666F ) );
            this.tableLayoutPanel22.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 6.666666F ) );
            this.tableLayoutPanel22.Size = new System.Drawing.Size( 342, 167 );
            this.tableLayoutPanel22.TabIndex = 4;
            // 
            // numericUpDown_version_protocol_id
            // 
            this.numericUpDown_version_protocol_id.Enabled = false;
            this.numericUpDown_version_protocol_id.Location = new System.Drawing.Point( 203, 3 );
            this.numericUpDown_version_protocol_id.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
            this.numericUpDown_version_protocol_id.Name = "numericUpDown_version_protocol_id";
            this.numericUpDown_version_protocol_id.ReadOnly = true;
            this.numericUpDown_version_protocol_id.Size = new System.Drawing.Size( 115, 22 );
            this.numericUpDown_version_protocol_id.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 3, 9 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 170, 14 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Version/Protocol ID Extension";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 3, 42 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 106, 14 );
            this.label2.TabIndex = 0;
            this.label2.Text = "System ID Length";
            // 
            // numericUpDown_sys_id_len
            // 
            this.numericUpDown_sys_id_len.Location = new System.Drawing.Point( 203, 36 );
            this.numericUpDown_sys_id_len.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
            this.numericUpDown_sys_id_len.Name = "numericUpDown_sys_id_len";
            this.numericUpDown_sys_id_len.Size = new System.Drawing.Size( 115, 22 );
            this.numericUpDown_sys_id_len.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 3, 108 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 47, 14 );
            this.label4.TabIndex = 0;
            this.label4.Text = "Version";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point( 3, 75 );
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size( 62, 14 );
            this.label9.TabIndex = 0;
            this.label9.Text = "PDU Type";
            // 
            // numericUpDown_version2
            // 
            this.numericUpDown_version2.Location = new System.Drawing.Point( 203, 102 );
            this.numericUpDown_version2.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
            this.numericUpDown_version2.Name = "numericUpDown_version2";
            this.numericUpDown_version2.Size = new System.Drawing.Size( 115, 22 );
            this.numericUpDown_version2.TabIndex = 8;
            // 
            // comboBox_pdu_type
            // 
            this.comboBox_pdu_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_pdu_type.FormattingEnabled = true;
            this.comboBox_pdu_type.Location = new System.Drawing.Point( 203, 69 );
            this.comboBox_pdu_type.Name = "comboBox_pdu_type";
            this.comboBox_pdu_type.Size = new System.Drawing.Size( 115, 22 );
            this.comboBox_pdu_type.TabIndex = 11;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point( 3, 142 );
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size( 133, 14 );
            this.label10.TabIndex = 0;
            this.label10.Text = "Maximum Area Address";
            // 
            // numericUpDown_max_area_address
            // 
            this.numericUpDown_max_area_address.Location = new System.Drawing.Point( 203, 135 );
            this.numericUpDown_max_area_address.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
            this.numericUpDown_max_area_address.Name = "numericUpDown_max_area_address";
            this.numericUpDown_max_area_address.Size = new System.Drawing.Size( 115, 22 );
            this.numericUpDown_max_area_address.TabIndex = 8;
            // 
            // IsisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 14F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 1228, 487 );
            this.Controls.Add( this.groupBox2 );
            this.Controls.Add( this.groupBox1 );
            this.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 134 ) ) );
            this.Name = "IsisForm";
            this.Text = "ISIS";
            this.groupBox2.ResumeLayout( false );
            this.groupBox2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout( false );
            this.tableLayoutPanel_circuit_type.ResumeLayout( false );
            this.tableLayoutPanel_circuit_type.PerformLayout();
            this.tableLayoutPanel_sender_system_id.ResumeLayout( false );
            this.tableLayoutPanel_sender_system_id.PerformLayout();
            this.tableLayoutPanel_holding_timer.ResumeLayout( false );
            this.tableLayoutPanel_holding_timer.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_holding_timer ) ).EndInit();
            this.tableLayoutPanel_priority.ResumeLayout( false );
            this.tableLayoutPanel_priority.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_priority ) ).EndInit();
            this.tableLayoutPanel_system_id_of_is.ResumeLayout( false );
            this.tableLayoutPanel_system_id_of_is.PerformLayout();
            this.tableLayoutPanel_local_circuit_id.ResumeLayout( false );
            this.tableLayoutPanel_local_circuit_id.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_local_circuit_id ) ).EndInit();
            this.tableLayoutPanel_remaining_lifetime.ResumeLayout( false );
            this.tableLayoutPanel_remaining_lifetime.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_remaining_lifetime ) ).EndInit();
            this.tableLayoutPanel_lsp_id.ResumeLayout( false );
            this.tableLayoutPanel_lsp_id.PerformLayout();
            this.tableLayoutPanel_sequence_number.ResumeLayout( false );
            this.tableLayoutPanel_sequence_number.PerformLayout();
            this.tableLayoutPanel_type_block.ResumeLayout( false );
            this.tableLayoutPanel_type_block.PerformLayout();
            this.tableLayoutPanel_source_id.ResumeLayout( false );
            this.tableLayoutPanel_source_id.PerformLayout();
            this.tableLayoutPanel_start_lsp_id.ResumeLayout( false );
            this.tableLayoutPanel_start_lsp_id.PerformLayout();
            this.tableLayoutPanel_end_lsp_id.ResumeLayout( false );
            this.tableLayoutPanel_end_lsp_id.PerformLayout();
            this.groupBox1.ResumeLayout( false );
            this.tableLayoutPanel22.ResumeLayout( false );
            this.tableLayoutPanel22.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_version_protocol_id ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_sys_id_len ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_version2 ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDown_max_area_address ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
        private System.Windows.Forms.NumericUpDown numericUpDown_version_protocol_id;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDown_sys_id_len;
        private System.Windows.Forms.NumericUpDown numericUpDown_version2;
        private System.Windows.Forms.ComboBox comboBox_pdu_type;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDown_max_area_address;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown numericUpDown_priority;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown numericUpDown_holding_timer;
        private System.Windows.Forms.ComboBox comboBox_circuit_type;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numericUpDown_local_circuit_id;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDown_remaining_lifetime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_circuit_type;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_sender_system_id;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_holding_timer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_priority;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_system_id_of_is;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_local_circuit_id;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_remaining_lifetime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_lsp_id;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_sequence_number;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_type_block;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_source_id;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_start_lsp_id;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_end_lsp_id;
        private CommonUse.Controls.HexTextBox hexTextBox_sender_sys_id;
        private CommonUse.Controls.HexTextBox hexTextBox_sys_id_of_designated_is;
        private CommonUse.Controls.HexTextBox hexTextBox_lsp_id;
        private CommonUse.Controls.HexTextBox hexTextBox_sequence_number;
        private CommonUse.Controls.HexTextBox hexTextBox_type_block;
        private CommonUse.Controls.HexTextBox hexTextBox_source_id;
        private CommonUse.Controls.HexTextBox hexTextBox_start_lsp_id;
        private CommonUse.Controls.HexTextBox hexTextBox_end_lsp_id;
    }
}
