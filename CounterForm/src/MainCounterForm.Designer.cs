namespace CounterForm
{
    public partial class MainCounterForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainCounterForm));
            this.formulaProvider1 = new FarPoint.Win.Spread.FormulaProvider();
            this.panel_top = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_save = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_clear = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_port_map = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_port_reset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_stop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_start = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_pause = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_hide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_show = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_dec = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_hex = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_view = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_learning = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_go_to_first_col = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_go_to_last_col = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_edit_name = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_setting = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_sort_column = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_float_window = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_restore_float_window = new System.Windows.Forms.ToolStripButton();
            this.label_titel = new System.Windows.Forms.Label();
            this.FormulaPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnFormulaCancel = new System.Windows.Forms.Button();
            this.btnFormulaEdit = new System.Windows.Forms.Button();
            this.btnFormulaSet = new System.Windows.Forms.Button();
            this.formulaTextBox1 = new FarPoint.Win.Spread.FormulaTextBox();
            this.nameBox1 = new FarPoint.Win.Spread.NameBox();
            this.button_tx_stop_g = new System.Windows.Forms.Button();
            this.button_tx_start_g = new System.Windows.Forms.Button();
            this.button_tx_pause_g = new System.Windows.Forms.Button();
            this.button_cap_stop_g = new System.Windows.Forms.Button();
            this.button_cap_start_g = new System.Windows.Forms.Button();
            this.button_cap_start_1 = new System.Windows.Forms.Button();
            this.button_tx_pause_1 = new System.Windows.Forms.Button();
            this.button_cap_stop_1 = new System.Windows.Forms.Button();
            this.button_tx_start_1 = new System.Windows.Forms.Button();
            this.button_tx_stop_1 = new System.Windows.Forms.Button();
            this.button_cap_start_2 = new System.Windows.Forms.Button();
            this.button_tx_pause_2 = new System.Windows.Forms.Button();
            this.button_cap_stop_2 = new System.Windows.Forms.Button();
            this.button_tx_start_2 = new System.Windows.Forms.Button();
            this.button_tx_stop_2 = new System.Windows.Forms.Button();
            this.button_cap_start_3 = new System.Windows.Forms.Button();
            this.button_tx_pause_3 = new System.Windows.Forms.Button();
            this.button_cap_stop_3 = new System.Windows.Forms.Button();
            this.button_tx_start_3 = new System.Windows.Forms.Button();
            this.button_tx_stop_3 = new System.Windows.Forms.Button();
            this.button_cap_start_4 = new System.Windows.Forms.Button();
            this.button_tx_pause_4 = new System.Windows.Forms.Button();
            this.button_cap_stop_4 = new System.Windows.Forms.Button();
            this.button_tx_start_4 = new System.Windows.Forms.Button();
            this.button_tx_stop_4 = new System.Windows.Forms.Button();
            this.button_cap_start_5 = new System.Windows.Forms.Button();
            this.button_tx_pause_5 = new System.Windows.Forms.Button();
            this.button_cap_stop_5 = new System.Windows.Forms.Button();
            this.button_tx_start_5 = new System.Windows.Forms.Button();
            this.button_tx_stop_5 = new System.Windows.Forms.Button();
            this.panel_right = new System.Windows.Forms.Panel();
            this.panel_group5 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.pictureBox_group5 = new System.Windows.Forms.PictureBox();
            this.panel_group4 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureBox_group4 = new System.Windows.Forms.PictureBox();
            this.panel_group3 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pictureBox_group3 = new System.Windows.Forms.PictureBox();
            this.panel_group2 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pictureBox_group2 = new System.Windows.Forms.PictureBox();
            this.panel_group1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox_group1 = new System.Windows.Forms.PictureBox();
            this.panel_all = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_module_name = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_start_tx = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stop_tx = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_pause_or_resume_tx = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_learning = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_start_cap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_stop_cap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_clear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_clear_counter = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_reset_phy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_reset_phy = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_new_specific_counter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_join_in_counter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_remove_from_counter = new System.Windows.Forms.ToolStripMenuItem();
            this.cFpSpread1 = new CommonUse.Spread9.TreeViewFpSpread(this.components);
            this.cFpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.formulaProvider1)).BeginInit();
            this.panel_top.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.FormulaPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_right.SuspendLayout();
            this.panel_group5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_group5)).BeginInit();
            this.panel_group4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_group4)).BeginInit();
            this.panel_group3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_group3)).BeginInit();
            this.panel_group2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_group2)).BeginInit();
            this.panel_group1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_group1)).BeginInit();
            this.panel_all.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.toolStrip1);
            this.panel_top.Controls.Add(this.label_titel);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(884, 50);
            this.panel_top.TabIndex = 24;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_save,
            this.toolStripButton_clear,
            this.toolStripButton_port_map,
            this.toolStripButton_port_reset,
            this.toolStripButton_stop,
            this.toolStripButton_start,
            this.toolStripButton_pause,
            this.toolStripButton_hide,
            this.toolStripButton_show,
            this.toolStripButton_dec,
            this.toolStripButton_hex,
            this.toolStripButton_view,
            this.toolStripButton_learning,
            this.toolStripButton_go_to_first_col,
            this.toolStripButton_go_to_last_col,
            this.toolStripButton_edit_name,
            this.toolStripButton_setting,
            this.toolStripButton_sort_column,
            this.toolStripButton_float_window,
            this.toolStripButton_restore_float_window});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(884, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_save
            // 
            this.toolStripButton_save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_save.Image = global::CounterForm.Properties.Resources.save;
            this.toolStripButton_save.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_save.Name = "toolStripButton_save";
            this.toolStripButton_save.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_save.Text = "Save Counters Data";
            // 
            // toolStripButton_clear
            // 
            this.toolStripButton_clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_clear.Image = global::CounterForm.Properties.Resources.clear;
            this.toolStripButton_clear.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripButton_clear.Name = "toolStripButton_clear";
            this.toolStripButton_clear.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_clear.Text = "Clear All";
            // 
            // toolStripButton_port_map
            // 
            this.toolStripButton_port_map.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_port_map.Image = global::CounterForm.Properties.Resources.selport;
            this.toolStripButton_port_map.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_port_map.Name = "toolStripButton_port_map";
            this.toolStripButton_port_map.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_port_map.Text = "Assign Port Map";
            // 
            // toolStripButton_port_reset
            // 
            this.toolStripButton_port_reset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_port_reset.Image = global::CounterForm.Properties.Resources.resetport;
            this.toolStripButton_port_reset.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_port_reset.Name = "toolStripButton_port_reset";
            this.toolStripButton_port_reset.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_port_reset.Text = "Reset Port Map";
            this.toolStripButton_port_reset.Visible = false;
            // 
            // toolStripButton_stop
            // 
            this.toolStripButton_stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_stop.Image = global::CounterForm.Properties.Resources.stop_off_disable;
            this.toolStripButton_stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_stop.Name = "toolStripButton_stop";
            this.toolStripButton_stop.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_stop.Text = "Stop All Ports Transmit";
            this.toolStripButton_stop.Visible = false;
            // 
            // toolStripButton_start
            // 
            this.toolStripButton_start.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_start.Image = global::CounterForm.Properties.Resources.start_off_disable;
            this.toolStripButton_start.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_start.Name = "toolStripButton_start";
            this.toolStripButton_start.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_start.Text = "Start All Ports Transmit";
            this.toolStripButton_start.Visible = false;
            // 
            // toolStripButton_pause
            // 
            this.toolStripButton_pause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_pause.Image = global::CounterForm.Properties.Resources.pause_off_disable;
            this.toolStripButton_pause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_pause.Name = "toolStripButton_pause";
            this.toolStripButton_pause.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_pause.Text = "toolStripButton1";
            this.toolStripButton_pause.Visible = false;
            // 
            // toolStripButton_hide
            // 
            this.toolStripButton_hide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_hide.Image = global::CounterForm.Properties.Resources.hide;
            this.toolStripButton_hide.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_hide.Name = "toolStripButton_hide";
            this.toolStripButton_hide.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_hide.Text = "Hide Zero Counters";
            this.toolStripButton_hide.Visible = false;
            // 
            // toolStripButton_show
            // 
            this.toolStripButton_show.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_show.Image = global::CounterForm.Properties.Resources.show;
            this.toolStripButton_show.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_show.Name = "toolStripButton_show";
            this.toolStripButton_show.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_show.Text = "Show All Counters";
            // 
            // toolStripButton_dec
            // 
            this.toolStripButton_dec.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_dec.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_dec.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_dec.Image")));
            this.toolStripButton_dec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_dec.Name = "toolStripButton_dec";
            this.toolStripButton_dec.Size = new System.Drawing.Size(37, 22);
            this.toolStripButton_dec.Text = "DEC";
            this.toolStripButton_dec.ToolTipText = "Display decimal numbers";
            this.toolStripButton_dec.Visible = false;
            // 
            // toolStripButton_hex
            // 
            this.toolStripButton_hex.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_hex.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_hex.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_hex.Image")));
            this.toolStripButton_hex.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_hex.Name = "toolStripButton_hex";
            this.toolStripButton_hex.Size = new System.Drawing.Size(37, 22);
            this.toolStripButton_hex.Text = "HEX";
            this.toolStripButton_hex.ToolTipText = "Display hexadecimal numbers";
            // 
            // toolStripButton_view
            // 
            this.toolStripButton_view.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_view.Image = global::CounterForm.Properties.Resources.view;
            this.toolStripButton_view.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_view.Name = "toolStripButton_view";
            this.toolStripButton_view.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_view.Text = "Row View Setting";
            // 
            // toolStripButton_learning
            // 
            this.toolStripButton_learning.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_learning.Image = global::CounterForm.Properties.Resources.learning;
            this.toolStripButton_learning.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_learning.Name = "toolStripButton_learning";
            this.toolStripButton_learning.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_learning.Text = "Send Learning Packets";
            // 
            // toolStripButton_go_to_first_col
            // 
            this.toolStripButton_go_to_first_col.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_go_to_first_col.Image = global::CounterForm.Properties.Resources.go_to_first;
            this.toolStripButton_go_to_first_col.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_go_to_first_col.Name = "toolStripButton_go_to_first_col";
            this.toolStripButton_go_to_first_col.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_go_to_first_col.Text = "Go To First Column";
            // 
            // toolStripButton_go_to_last_col
            // 
            this.toolStripButton_go_to_last_col.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_go_to_last_col.Image = global::CounterForm.Properties.Resources.go_to_end;
            this.toolStripButton_go_to_last_col.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_go_to_last_col.Name = "toolStripButton_go_to_last_col";
            this.toolStripButton_go_to_last_col.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_go_to_last_col.Text = "Go To Last Column";
            // 
            // toolStripButton_edit_name
            // 
            this.toolStripButton_edit_name.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_edit_name.Image = global::CounterForm.Properties.Resources.edit;
            this.toolStripButton_edit_name.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_edit_name.Name = "toolStripButton_edit_name";
            this.toolStripButton_edit_name.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_edit_name.Text = "Specific Counter Window Name Setting";
            this.toolStripButton_edit_name.Visible = false;
            // 
            // toolStripButton_setting
            // 
            this.toolStripButton_setting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_setting.Image = global::CounterForm.Properties.Resources.setting;
            this.toolStripButton_setting.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_setting.Name = "toolStripButton_setting";
            this.toolStripButton_setting.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_setting.Text = "Main Counter Setting";
            // 
            // toolStripButton_sort_column
            // 
            this.toolStripButton_sort_column.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_sort_column.Image = global::CounterForm.Properties.Resources.sort_col;
            this.toolStripButton_sort_column.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_sort_column.Name = "toolStripButton_sort_column";
            this.toolStripButton_sort_column.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_sort_column.Text = "Sort Columns";
            // 
            // toolStripButton_float_window
            // 
            this.toolStripButton_float_window.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_float_window.Image = global::CounterForm.Properties.Resources.float_form;
            this.toolStripButton_float_window.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_float_window.Name = "toolStripButton_float_window";
            this.toolStripButton_float_window.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_float_window.Text = "Float This Window";
            // 
            // toolStripButton_restore_float_window
            // 
            this.toolStripButton_restore_float_window.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_restore_float_window.Image = global::CounterForm.Properties.Resources.restore_float_form;
            this.toolStripButton_restore_float_window.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_restore_float_window.Name = "toolStripButton_restore_float_window";
            this.toolStripButton_restore_float_window.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_restore_float_window.Text = "Embed This Window";
            this.toolStripButton_restore_float_window.Visible = false;
            // 
            // label_titel
            // 
            this.label_titel.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_titel.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label_titel.Location = new System.Drawing.Point(0, 0);
            this.label_titel.Name = "label_titel";
            this.label_titel.Size = new System.Drawing.Size(884, 24);
            this.label_titel.TabIndex = 5;
            this.label_titel.Text = "Main Counter";
            // 
            // FormulaPanel
            // 
            this.FormulaPanel.Controls.Add(this.panel2);
            this.FormulaPanel.Controls.Add(this.formulaTextBox1);
            this.FormulaPanel.Controls.Add(this.nameBox1);
            this.FormulaPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormulaPanel.Location = new System.Drawing.Point(0, 50);
            this.FormulaPanel.Name = "FormulaPanel";
            this.FormulaPanel.Size = new System.Drawing.Size(884, 21);
            this.FormulaPanel.TabIndex = 26;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.btnFormulaCancel);
            this.panel2.Controls.Add(this.btnFormulaEdit);
            this.panel2.Controls.Add(this.btnFormulaSet);
            this.panel2.Location = new System.Drawing.Point(197, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(66, 21);
            this.panel2.TabIndex = 5;
            // 
            // btnFormulaCancel
            // 
            this.btnFormulaCancel.BackColor = System.Drawing.Color.White;
            this.btnFormulaCancel.BackgroundImage = global::CounterForm.Properties.Resources.FormulaCancel;
            this.btnFormulaCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFormulaCancel.FlatAppearance.BorderSize = 0;
            this.btnFormulaCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormulaCancel.Location = new System.Drawing.Point(23, 1);
            this.btnFormulaCancel.Name = "btnFormulaCancel";
            this.btnFormulaCancel.Size = new System.Drawing.Size(21, 18);
            this.btnFormulaCancel.TabIndex = 6;
            this.btnFormulaCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnFormulaCancel.UseVisualStyleBackColor = false;
            this.btnFormulaCancel.Visible = false;
            this.btnFormulaCancel.Click += new System.EventHandler(this.btnFormulaCancel_Click);
            // 
            // btnFormulaEdit
            // 
            this.btnFormulaEdit.BackColor = System.Drawing.Color.White;
            this.btnFormulaEdit.BackgroundImage = global::CounterForm.Properties.Resources.FormulaEdit;
            this.btnFormulaEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFormulaEdit.FlatAppearance.BorderSize = 0;
            this.btnFormulaEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormulaEdit.Location = new System.Drawing.Point(44, 1);
            this.btnFormulaEdit.Name = "btnFormulaEdit";
            this.btnFormulaEdit.Size = new System.Drawing.Size(21, 18);
            this.btnFormulaEdit.TabIndex = 7;
            this.btnFormulaEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnFormulaEdit.UseVisualStyleBackColor = false;
            this.btnFormulaEdit.Click += new System.EventHandler(this.btnFormulaEdit_Click);
            // 
            // btnFormulaSet
            // 
            this.btnFormulaSet.BackColor = System.Drawing.Color.White;
            this.btnFormulaSet.BackgroundImage = global::CounterForm.Properties.Resources.FormulaSet;
            this.btnFormulaSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFormulaSet.FlatAppearance.BorderSize = 0;
            this.btnFormulaSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormulaSet.Location = new System.Drawing.Point(2, 1);
            this.btnFormulaSet.Name = "btnFormulaSet";
            this.btnFormulaSet.Size = new System.Drawing.Size(21, 18);
            this.btnFormulaSet.TabIndex = 5;
            this.btnFormulaSet.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnFormulaSet.UseVisualStyleBackColor = false;
            this.btnFormulaSet.Visible = false;
            this.btnFormulaSet.Click += new System.EventHandler(this.btnFormulaSet_Click);
            // 
            // formulaTextBox1
            // 
            this.formulaTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formulaTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.formulaTextBox1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.formulaTextBox1.Location = new System.Drawing.Point(265, 0);
            this.formulaTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.formulaTextBox1.Multiline = false;
            this.formulaTextBox1.Name = "formulaTextBox1";
            this.formulaTextBox1.Size = new System.Drawing.Size(618, 18);
            this.formulaTextBox1.TabIndex = 2;
            // 
            // nameBox1
            // 
            this.nameBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nameBox1.FormattingEnabled = true;
            this.nameBox1.Location = new System.Drawing.Point(3, -1);
            this.nameBox1.MaxLength = 255;
            this.nameBox1.Name = "nameBox1";
            this.nameBox1.Size = new System.Drawing.Size(194, 22);
            this.nameBox1.TabIndex = 9;
            // 
            // button_tx_stop_g
            // 
            this.button_tx_stop_g.BackgroundImage = global::CounterForm.Properties.Resources.stop_off_disable;
            this.button_tx_stop_g.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_stop_g.Enabled = false;
            this.button_tx_stop_g.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button_tx_stop_g.Location = new System.Drawing.Point(86, 30);
            this.button_tx_stop_g.Name = "button_tx_stop_g";
            this.button_tx_stop_g.Size = new System.Drawing.Size(18, 18);
            this.button_tx_stop_g.TabIndex = 4;
            this.toolTip1.SetToolTip(this.button_tx_stop_g, "Stop Transmit");
            this.button_tx_stop_g.UseVisualStyleBackColor = true;
            this.button_tx_stop_g.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_start_g
            // 
            this.button_tx_start_g.BackgroundImage = global::CounterForm.Properties.Resources.start_off_disable;
            this.button_tx_start_g.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_start_g.Enabled = false;
            this.button_tx_start_g.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button_tx_start_g.Location = new System.Drawing.Point(105, 30);
            this.button_tx_start_g.Name = "button_tx_start_g";
            this.button_tx_start_g.Size = new System.Drawing.Size(18, 18);
            this.button_tx_start_g.TabIndex = 5;
            this.toolTip1.SetToolTip(this.button_tx_start_g, "Start Transmit");
            this.button_tx_start_g.UseVisualStyleBackColor = true;
            this.button_tx_start_g.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_pause_g
            // 
            this.button_tx_pause_g.BackgroundImage = global::CounterForm.Properties.Resources.pause_off_disable;
            this.button_tx_pause_g.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_pause_g.Enabled = false;
            this.button_tx_pause_g.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button_tx_pause_g.Location = new System.Drawing.Point(124, 30);
            this.button_tx_pause_g.Name = "button_tx_pause_g";
            this.button_tx_pause_g.Size = new System.Drawing.Size(18, 18);
            this.button_tx_pause_g.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button_tx_pause_g, "Pause or Resume Transmit");
            this.button_tx_pause_g.UseVisualStyleBackColor = true;
            this.button_tx_pause_g.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_cap_stop_g
            // 
            this.button_cap_stop_g.BackgroundImage = global::CounterForm.Properties.Resources.stop_off_disable;
            this.button_cap_stop_g.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_cap_stop_g.Enabled = false;
            this.button_cap_stop_g.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button_cap_stop_g.Location = new System.Drawing.Point(86, 52);
            this.button_cap_stop_g.Name = "button_cap_stop_g";
            this.button_cap_stop_g.Size = new System.Drawing.Size(18, 18);
            this.button_cap_stop_g.TabIndex = 5;
            this.toolTip1.SetToolTip(this.button_cap_stop_g, "Stop Capture");
            this.button_cap_stop_g.UseVisualStyleBackColor = true;
            this.button_cap_stop_g.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_cap_start_g
            // 
            this.button_cap_start_g.BackgroundImage = global::CounterForm.Properties.Resources.start_off_disable;
            this.button_cap_start_g.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_cap_start_g.Enabled = false;
            this.button_cap_start_g.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button_cap_start_g.Location = new System.Drawing.Point(105, 52);
            this.button_cap_start_g.Name = "button_cap_start_g";
            this.button_cap_start_g.Size = new System.Drawing.Size(18, 18);
            this.button_cap_start_g.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button_cap_start_g, "Start Capture");
            this.button_cap_start_g.UseVisualStyleBackColor = true;
            this.button_cap_start_g.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_cap_start_1
            // 
            this.button_cap_start_1.BackgroundImage = global::CounterForm.Properties.Resources.start_off_disable;
            this.button_cap_start_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_cap_start_1.Enabled = false;
            this.button_cap_start_1.Location = new System.Drawing.Point(105, 52);
            this.button_cap_start_1.Name = "button_cap_start_1";
            this.button_cap_start_1.Size = new System.Drawing.Size(18, 18);
            this.button_cap_start_1.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button_cap_start_1, "Start Capture");
            this.button_cap_start_1.UseVisualStyleBackColor = true;
            this.button_cap_start_1.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_pause_1
            // 
            this.button_tx_pause_1.BackgroundImage = global::CounterForm.Properties.Resources.pause_off_disable;
            this.button_tx_pause_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_pause_1.Enabled = false;
            this.button_tx_pause_1.Location = new System.Drawing.Point(124, 30);
            this.button_tx_pause_1.Name = "button_tx_pause_1";
            this.button_tx_pause_1.Size = new System.Drawing.Size(18, 18);
            this.button_tx_pause_1.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button_tx_pause_1, "Pause or Resume Transmit");
            this.button_tx_pause_1.UseVisualStyleBackColor = true;
            this.button_tx_pause_1.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_cap_stop_1
            // 
            this.button_cap_stop_1.BackgroundImage = global::CounterForm.Properties.Resources.stop_off_disable;
            this.button_cap_stop_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_cap_stop_1.Enabled = false;
            this.button_cap_stop_1.Location = new System.Drawing.Point(86, 52);
            this.button_cap_stop_1.Name = "button_cap_stop_1";
            this.button_cap_stop_1.Size = new System.Drawing.Size(18, 18);
            this.button_cap_stop_1.TabIndex = 5;
            this.toolTip1.SetToolTip(this.button_cap_stop_1, "Stop Capture");
            this.button_cap_stop_1.UseVisualStyleBackColor = true;
            this.button_cap_stop_1.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_start_1
            // 
            this.button_tx_start_1.BackgroundImage = global::CounterForm.Properties.Resources.start_off_disable;
            this.button_tx_start_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_start_1.Enabled = false;
            this.button_tx_start_1.Location = new System.Drawing.Point(105, 30);
            this.button_tx_start_1.Name = "button_tx_start_1";
            this.button_tx_start_1.Size = new System.Drawing.Size(18, 18);
            this.button_tx_start_1.TabIndex = 5;
            this.toolTip1.SetToolTip(this.button_tx_start_1, "Start Transmit");
            this.button_tx_start_1.UseVisualStyleBackColor = true;
            this.button_tx_start_1.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_stop_1
            // 
            this.button_tx_stop_1.BackgroundImage = global::CounterForm.Properties.Resources.stop_off_disable;
            this.button_tx_stop_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_stop_1.Enabled = false;
            this.button_tx_stop_1.Location = new System.Drawing.Point(86, 30);
            this.button_tx_stop_1.Name = "button_tx_stop_1";
            this.button_tx_stop_1.Size = new System.Drawing.Size(18, 18);
            this.button_tx_stop_1.TabIndex = 4;
            this.toolTip1.SetToolTip(this.button_tx_stop_1, "Stop Transmit");
            this.button_tx_stop_1.UseVisualStyleBackColor = true;
            this.button_tx_stop_1.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_cap_start_2
            // 
            this.button_cap_start_2.BackgroundImage = global::CounterForm.Properties.Resources.start_off_disable;
            this.button_cap_start_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_cap_start_2.Enabled = false;
            this.button_cap_start_2.Location = new System.Drawing.Point(105, 52);
            this.button_cap_start_2.Name = "button_cap_start_2";
            this.button_cap_start_2.Size = new System.Drawing.Size(18, 18);
            this.button_cap_start_2.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button_cap_start_2, "Start Capture");
            this.button_cap_start_2.UseVisualStyleBackColor = true;
            this.button_cap_start_2.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_pause_2
            // 
            this.button_tx_pause_2.BackgroundImage = global::CounterForm.Properties.Resources.pause_off_disable;
            this.button_tx_pause_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_pause_2.Enabled = false;
            this.button_tx_pause_2.Location = new System.Drawing.Point(124, 30);
            this.button_tx_pause_2.Name = "button_tx_pause_2";
            this.button_tx_pause_2.Size = new System.Drawing.Size(18, 18);
            this.button_tx_pause_2.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button_tx_pause_2, "Pause or Resume Transmit");
            this.button_tx_pause_2.UseVisualStyleBackColor = true;
            this.button_tx_pause_2.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_cap_stop_2
            // 
            this.button_cap_stop_2.BackgroundImage = global::CounterForm.Properties.Resources.stop_off_disable;
            this.button_cap_stop_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_cap_stop_2.Enabled = false;
            this.button_cap_stop_2.Location = new System.Drawing.Point(86, 52);
            this.button_cap_stop_2.Name = "button_cap_stop_2";
            this.button_cap_stop_2.Size = new System.Drawing.Size(18, 18);
            this.button_cap_stop_2.TabIndex = 5;
            this.toolTip1.SetToolTip(this.button_cap_stop_2, "Stop Capture");
            this.button_cap_stop_2.UseVisualStyleBackColor = true;
            this.button_cap_stop_2.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_start_2
            // 
            this.button_tx_start_2.BackgroundImage = global::CounterForm.Properties.Resources.start_off_disable;
            this.button_tx_start_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_start_2.Enabled = false;
            this.button_tx_start_2.Location = new System.Drawing.Point(105, 30);
            this.button_tx_start_2.Name = "button_tx_start_2";
            this.button_tx_start_2.Size = new System.Drawing.Size(18, 18);
            this.button_tx_start_2.TabIndex = 5;
            this.toolTip1.SetToolTip(this.button_tx_start_2, "Start Transmit");
            this.button_tx_start_2.UseVisualStyleBackColor = true;
            this.button_tx_start_2.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_stop_2
            // 
            this.button_tx_stop_2.BackgroundImage = global::CounterForm.Properties.Resources.stop_off_disable;
            this.button_tx_stop_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_stop_2.Enabled = false;
            this.button_tx_stop_2.Location = new System.Drawing.Point(86, 30);
            this.button_tx_stop_2.Name = "button_tx_stop_2";
            this.button_tx_stop_2.Size = new System.Drawing.Size(18, 18);
            this.button_tx_stop_2.TabIndex = 4;
            this.toolTip1.SetToolTip(this.button_tx_stop_2, "Stop Transmit");
            this.button_tx_stop_2.UseVisualStyleBackColor = true;
            this.button_tx_stop_2.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_cap_start_3
            // 
            this.button_cap_start_3.BackgroundImage = global::CounterForm.Properties.Resources.start_off_disable;
            this.button_cap_start_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_cap_start_3.Enabled = false;
            this.button_cap_start_3.Location = new System.Drawing.Point(105, 52);
            this.button_cap_start_3.Name = "button_cap_start_3";
            this.button_cap_start_3.Size = new System.Drawing.Size(18, 18);
            this.button_cap_start_3.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button_cap_start_3, "Start Capture");
            this.button_cap_start_3.UseVisualStyleBackColor = true;
            this.button_cap_start_3.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_pause_3
            // 
            this.button_tx_pause_3.BackgroundImage = global::CounterForm.Properties.Resources.pause_off_disable;
            this.button_tx_pause_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_pause_3.Enabled = false;
            this.button_tx_pause_3.Location = new System.Drawing.Point(124, 30);
            this.button_tx_pause_3.Name = "button_tx_pause_3";
            this.button_tx_pause_3.Size = new System.Drawing.Size(18, 18);
            this.button_tx_pause_3.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button_tx_pause_3, "Pause or Resume Transmit");
            this.button_tx_pause_3.UseVisualStyleBackColor = true;
            this.button_tx_pause_3.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_cap_stop_3
            // 
            this.button_cap_stop_3.BackgroundImage = global::CounterForm.Properties.Resources.stop_off_disable;
            this.button_cap_stop_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_cap_stop_3.Enabled = false;
            this.button_cap_stop_3.Location = new System.Drawing.Point(86, 52);
            this.button_cap_stop_3.Name = "button_cap_stop_3";
            this.button_cap_stop_3.Size = new System.Drawing.Size(18, 18);
            this.button_cap_stop_3.TabIndex = 5;
            this.toolTip1.SetToolTip(this.button_cap_stop_3, "Stop Capture");
            this.button_cap_stop_3.UseVisualStyleBackColor = true;
            this.button_cap_stop_3.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_start_3
            // 
            this.button_tx_start_3.BackgroundImage = global::CounterForm.Properties.Resources.start_off_disable;
            this.button_tx_start_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_start_3.Enabled = false;
            this.button_tx_start_3.Location = new System.Drawing.Point(105, 30);
            this.button_tx_start_3.Name = "button_tx_start_3";
            this.button_tx_start_3.Size = new System.Drawing.Size(18, 18);
            this.button_tx_start_3.TabIndex = 5;
            this.toolTip1.SetToolTip(this.button_tx_start_3, "Start Transmit");
            this.button_tx_start_3.UseVisualStyleBackColor = true;
            this.button_tx_start_3.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_stop_3
            // 
            this.button_tx_stop_3.BackgroundImage = global::CounterForm.Properties.Resources.stop_off_disable;
            this.button_tx_stop_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_stop_3.Enabled = false;
            this.button_tx_stop_3.Location = new System.Drawing.Point(86, 30);
            this.button_tx_stop_3.Name = "button_tx_stop_3";
            this.button_tx_stop_3.Size = new System.Drawing.Size(18, 18);
            this.button_tx_stop_3.TabIndex = 4;
            this.toolTip1.SetToolTip(this.button_tx_stop_3, "Stop Transmit");
            this.button_tx_stop_3.UseVisualStyleBackColor = true;
            this.button_tx_stop_3.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_cap_start_4
            // 
            this.button_cap_start_4.BackgroundImage = global::CounterForm.Properties.Resources.start_off_disable;
            this.button_cap_start_4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_cap_start_4.Enabled = false;
            this.button_cap_start_4.Location = new System.Drawing.Point(105, 52);
            this.button_cap_start_4.Name = "button_cap_start_4";
            this.button_cap_start_4.Size = new System.Drawing.Size(18, 18);
            this.button_cap_start_4.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button_cap_start_4, "Start Capture");
            this.button_cap_start_4.UseVisualStyleBackColor = true;
            this.button_cap_start_4.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_pause_4
            // 
            this.button_tx_pause_4.BackgroundImage = global::CounterForm.Properties.Resources.pause_off_disable;
            this.button_tx_pause_4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_pause_4.Enabled = false;
            this.button_tx_pause_4.Location = new System.Drawing.Point(124, 30);
            this.button_tx_pause_4.Name = "button_tx_pause_4";
            this.button_tx_pause_4.Size = new System.Drawing.Size(18, 18);
            this.button_tx_pause_4.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button_tx_pause_4, "Pause or Resume Transmit");
            this.button_tx_pause_4.UseVisualStyleBackColor = true;
            this.button_tx_pause_4.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_cap_stop_4
            // 
            this.button_cap_stop_4.BackgroundImage = global::CounterForm.Properties.Resources.stop_off_disable;
            this.button_cap_stop_4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_cap_stop_4.Enabled = false;
            this.button_cap_stop_4.Location = new System.Drawing.Point(86, 52);
            this.button_cap_stop_4.Name = "button_cap_stop_4";
            this.button_cap_stop_4.Size = new System.Drawing.Size(18, 18);
            this.button_cap_stop_4.TabIndex = 5;
            this.toolTip1.SetToolTip(this.button_cap_stop_4, "Stop Capture");
            this.button_cap_stop_4.UseVisualStyleBackColor = true;
            this.button_cap_stop_4.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_start_4
            // 
            this.button_tx_start_4.BackgroundImage = global::CounterForm.Properties.Resources.start_off_disable;
            this.button_tx_start_4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_start_4.Enabled = false;
            this.button_tx_start_4.Location = new System.Drawing.Point(105, 30);
            this.button_tx_start_4.Name = "button_tx_start_4";
            this.button_tx_start_4.Size = new System.Drawing.Size(18, 18);
            this.button_tx_start_4.TabIndex = 5;
            this.toolTip1.SetToolTip(this.button_tx_start_4, "Start Transmit");
            this.button_tx_start_4.UseVisualStyleBackColor = true;
            this.button_tx_start_4.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_stop_4
            // 
            this.button_tx_stop_4.BackgroundImage = global::CounterForm.Properties.Resources.stop_off_disable;
            this.button_tx_stop_4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_stop_4.Enabled = false;
            this.button_tx_stop_4.Location = new System.Drawing.Point(86, 30);
            this.button_tx_stop_4.Name = "button_tx_stop_4";
            this.button_tx_stop_4.Size = new System.Drawing.Size(18, 18);
            this.button_tx_stop_4.TabIndex = 4;
            this.toolTip1.SetToolTip(this.button_tx_stop_4, "Stop Transmit");
            this.button_tx_stop_4.UseVisualStyleBackColor = true;
            this.button_tx_stop_4.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_cap_start_5
            // 
            this.button_cap_start_5.BackgroundImage = global::CounterForm.Properties.Resources.start_off_disable;
            this.button_cap_start_5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_cap_start_5.Enabled = false;
            this.button_cap_start_5.Location = new System.Drawing.Point(105, 52);
            this.button_cap_start_5.Name = "button_cap_start_5";
            this.button_cap_start_5.Size = new System.Drawing.Size(18, 18);
            this.button_cap_start_5.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button_cap_start_5, "Start Capture");
            this.button_cap_start_5.UseVisualStyleBackColor = true;
            this.button_cap_start_5.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_pause_5
            // 
            this.button_tx_pause_5.BackgroundImage = global::CounterForm.Properties.Resources.pause_off_disable;
            this.button_tx_pause_5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_pause_5.Enabled = false;
            this.button_tx_pause_5.Location = new System.Drawing.Point(124, 30);
            this.button_tx_pause_5.Name = "button_tx_pause_5";
            this.button_tx_pause_5.Size = new System.Drawing.Size(18, 18);
            this.button_tx_pause_5.TabIndex = 6;
            this.toolTip1.SetToolTip(this.button_tx_pause_5, "Pause or Resume Transmit");
            this.button_tx_pause_5.UseVisualStyleBackColor = true;
            this.button_tx_pause_5.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_cap_stop_5
            // 
            this.button_cap_stop_5.BackgroundImage = global::CounterForm.Properties.Resources.stop_off_disable;
            this.button_cap_stop_5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_cap_stop_5.Enabled = false;
            this.button_cap_stop_5.Location = new System.Drawing.Point(86, 52);
            this.button_cap_stop_5.Name = "button_cap_stop_5";
            this.button_cap_stop_5.Size = new System.Drawing.Size(18, 18);
            this.button_cap_stop_5.TabIndex = 5;
            this.toolTip1.SetToolTip(this.button_cap_stop_5, "Stop Capture");
            this.button_cap_stop_5.UseVisualStyleBackColor = true;
            this.button_cap_stop_5.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_start_5
            // 
            this.button_tx_start_5.BackgroundImage = global::CounterForm.Properties.Resources.start_off_disable;
            this.button_tx_start_5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_start_5.Enabled = false;
            this.button_tx_start_5.Location = new System.Drawing.Point(105, 30);
            this.button_tx_start_5.Name = "button_tx_start_5";
            this.button_tx_start_5.Size = new System.Drawing.Size(18, 18);
            this.button_tx_start_5.TabIndex = 5;
            this.toolTip1.SetToolTip(this.button_tx_start_5, "Start Transmit");
            this.button_tx_start_5.UseVisualStyleBackColor = true;
            this.button_tx_start_5.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // button_tx_stop_5
            // 
            this.button_tx_stop_5.BackgroundImage = global::CounterForm.Properties.Resources.stop_off_disable;
            this.button_tx_stop_5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_tx_stop_5.Enabled = false;
            this.button_tx_stop_5.Location = new System.Drawing.Point(86, 30);
            this.button_tx_stop_5.Name = "button_tx_stop_5";
            this.button_tx_stop_5.Size = new System.Drawing.Size(18, 18);
            this.button_tx_stop_5.TabIndex = 4;
            this.toolTip1.SetToolTip(this.button_tx_stop_5, "Stop Transmit");
            this.button_tx_stop_5.UseVisualStyleBackColor = true;
            this.button_tx_stop_5.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // panel_right
            // 
            this.panel_right.Controls.Add(this.panel_group5);
            this.panel_right.Controls.Add(this.panel_group4);
            this.panel_right.Controls.Add(this.panel_group3);
            this.panel_right.Controls.Add(this.panel_group2);
            this.panel_right.Controls.Add(this.panel_group1);
            this.panel_right.Controls.Add(this.panel_all);
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_right.Location = new System.Drawing.Point(735, 71);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(149, 490);
            this.panel_right.TabIndex = 28;
            // 
            // panel_group5
            // 
            this.panel_group5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_group5.Controls.Add(this.button_cap_start_5);
            this.panel_group5.Controls.Add(this.button_tx_pause_5);
            this.panel_group5.Controls.Add(this.button_cap_stop_5);
            this.panel_group5.Controls.Add(this.button_tx_start_5);
            this.panel_group5.Controls.Add(this.button_tx_stop_5);
            this.panel_group5.Controls.Add(this.label16);
            this.panel_group5.Controls.Add(this.label17);
            this.panel_group5.Controls.Add(this.label18);
            this.panel_group5.Controls.Add(this.pictureBox_group5);
            this.panel_group5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_group5.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panel_group5.Location = new System.Drawing.Point(0, 390);
            this.panel_group5.Name = "panel_group5";
            this.panel_group5.Size = new System.Drawing.Size(149, 78);
            this.panel_group5.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 54);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 14);
            this.label16.TabIndex = 3;
            this.label16.Text = "Capture";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 32);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(54, 14);
            this.label17.TabIndex = 2;
            this.label17.Text = "Transmit";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(31, 7);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(40, 14);
            this.label18.TabIndex = 1;
            this.label18.Text = "Group";
            // 
            // pictureBox_group5
            // 
            this.pictureBox_group5.Image = global::CounterForm.Properties.Resources.group_id5_gray;
            this.pictureBox_group5.InitialImage = global::CounterForm.Properties.Resources.group_id5_gray;
            this.pictureBox_group5.Location = new System.Drawing.Point(10, 7);
            this.pictureBox_group5.Name = "pictureBox_group5";
            this.pictureBox_group5.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_group5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_group5.TabIndex = 0;
            this.pictureBox_group5.TabStop = false;
            // 
            // panel_group4
            // 
            this.panel_group4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_group4.Controls.Add(this.button_cap_start_4);
            this.panel_group4.Controls.Add(this.button_tx_pause_4);
            this.panel_group4.Controls.Add(this.button_cap_stop_4);
            this.panel_group4.Controls.Add(this.button_tx_start_4);
            this.panel_group4.Controls.Add(this.button_tx_stop_4);
            this.panel_group4.Controls.Add(this.label13);
            this.panel_group4.Controls.Add(this.label14);
            this.panel_group4.Controls.Add(this.label15);
            this.panel_group4.Controls.Add(this.pictureBox_group4);
            this.panel_group4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_group4.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panel_group4.Location = new System.Drawing.Point(0, 312);
            this.panel_group4.Name = "panel_group4";
            this.panel_group4.Size = new System.Drawing.Size(149, 78);
            this.panel_group4.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 54);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 14);
            this.label13.TabIndex = 3;
            this.label13.Text = "Capture";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 32);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 14);
            this.label14.TabIndex = 2;
            this.label14.Text = "Transmit";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(31, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(40, 14);
            this.label15.TabIndex = 1;
            this.label15.Text = "Group";
            // 
            // pictureBox_group4
            // 
            this.pictureBox_group4.Image = global::CounterForm.Properties.Resources.group_id4_gray;
            this.pictureBox_group4.InitialImage = global::CounterForm.Properties.Resources.group_id4_gray;
            this.pictureBox_group4.Location = new System.Drawing.Point(10, 7);
            this.pictureBox_group4.Name = "pictureBox_group4";
            this.pictureBox_group4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_group4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_group4.TabIndex = 0;
            this.pictureBox_group4.TabStop = false;
            // 
            // panel_group3
            // 
            this.panel_group3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_group3.Controls.Add(this.button_cap_start_3);
            this.panel_group3.Controls.Add(this.button_tx_pause_3);
            this.panel_group3.Controls.Add(this.button_cap_stop_3);
            this.panel_group3.Controls.Add(this.button_tx_start_3);
            this.panel_group3.Controls.Add(this.button_tx_stop_3);
            this.panel_group3.Controls.Add(this.label10);
            this.panel_group3.Controls.Add(this.label11);
            this.panel_group3.Controls.Add(this.label12);
            this.panel_group3.Controls.Add(this.pictureBox_group3);
            this.panel_group3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_group3.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panel_group3.Location = new System.Drawing.Point(0, 234);
            this.panel_group3.Name = "panel_group3";
            this.panel_group3.Size = new System.Drawing.Size(149, 78);
            this.panel_group3.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 54);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, 14);
            this.label10.TabIndex = 3;
            this.label10.Text = "Capture";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 14);
            this.label11.TabIndex = 2;
            this.label11.Text = "Transmit";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(31, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 14);
            this.label12.TabIndex = 1;
            this.label12.Text = "Group";
            // 
            // pictureBox_group3
            // 
            this.pictureBox_group3.Image = global::CounterForm.Properties.Resources.group_id3_gray;
            this.pictureBox_group3.InitialImage = global::CounterForm.Properties.Resources.group_id3_gray;
            this.pictureBox_group3.Location = new System.Drawing.Point(10, 7);
            this.pictureBox_group3.Name = "pictureBox_group3";
            this.pictureBox_group3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_group3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_group3.TabIndex = 0;
            this.pictureBox_group3.TabStop = false;
            // 
            // panel_group2
            // 
            this.panel_group2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_group2.Controls.Add(this.button_cap_start_2);
            this.panel_group2.Controls.Add(this.button_tx_pause_2);
            this.panel_group2.Controls.Add(this.button_cap_stop_2);
            this.panel_group2.Controls.Add(this.button_tx_start_2);
            this.panel_group2.Controls.Add(this.button_tx_stop_2);
            this.panel_group2.Controls.Add(this.label7);
            this.panel_group2.Controls.Add(this.label8);
            this.panel_group2.Controls.Add(this.label9);
            this.panel_group2.Controls.Add(this.pictureBox_group2);
            this.panel_group2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_group2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panel_group2.Location = new System.Drawing.Point(0, 156);
            this.panel_group2.Name = "panel_group2";
            this.panel_group2.Size = new System.Drawing.Size(149, 78);
            this.panel_group2.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 14);
            this.label7.TabIndex = 3;
            this.label7.Text = "Capture";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 14);
            this.label8.TabIndex = 2;
            this.label8.Text = "Transmit";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(31, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 14);
            this.label9.TabIndex = 1;
            this.label9.Text = "Group";
            // 
            // pictureBox_group2
            // 
            this.pictureBox_group2.Image = global::CounterForm.Properties.Resources.group_id2_gray;
            this.pictureBox_group2.InitialImage = global::CounterForm.Properties.Resources.group_id2_gray;
            this.pictureBox_group2.Location = new System.Drawing.Point(10, 7);
            this.pictureBox_group2.Name = "pictureBox_group2";
            this.pictureBox_group2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_group2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_group2.TabIndex = 0;
            this.pictureBox_group2.TabStop = false;
            // 
            // panel_group1
            // 
            this.panel_group1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_group1.Controls.Add(this.button_cap_start_1);
            this.panel_group1.Controls.Add(this.button_tx_pause_1);
            this.panel_group1.Controls.Add(this.button_cap_stop_1);
            this.panel_group1.Controls.Add(this.button_tx_start_1);
            this.panel_group1.Controls.Add(this.button_tx_stop_1);
            this.panel_group1.Controls.Add(this.label4);
            this.panel_group1.Controls.Add(this.label5);
            this.panel_group1.Controls.Add(this.label6);
            this.panel_group1.Controls.Add(this.pictureBox_group1);
            this.panel_group1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_group1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panel_group1.Location = new System.Drawing.Point(0, 78);
            this.panel_group1.Name = "panel_group1";
            this.panel_group1.Size = new System.Drawing.Size(149, 78);
            this.panel_group1.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "Capture";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 14);
            this.label5.TabIndex = 2;
            this.label5.Text = "Transmit";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 14);
            this.label6.TabIndex = 1;
            this.label6.Text = "Group";
            // 
            // pictureBox_group1
            // 
            this.pictureBox_group1.Image = global::CounterForm.Properties.Resources.group_id1_gray;
            this.pictureBox_group1.InitialImage = global::CounterForm.Properties.Resources.group_id1_gray;
            this.pictureBox_group1.Location = new System.Drawing.Point(10, 7);
            this.pictureBox_group1.Name = "pictureBox_group1";
            this.pictureBox_group1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_group1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_group1.TabIndex = 0;
            this.pictureBox_group1.TabStop = false;
            // 
            // panel_all
            // 
            this.panel_all.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_all.Controls.Add(this.button_cap_start_g);
            this.panel_all.Controls.Add(this.button_tx_pause_g);
            this.panel_all.Controls.Add(this.button_cap_stop_g);
            this.panel_all.Controls.Add(this.button_tx_start_g);
            this.panel_all.Controls.Add(this.button_tx_stop_g);
            this.panel_all.Controls.Add(this.label3);
            this.panel_all.Controls.Add(this.label2);
            this.panel_all.Controls.Add(this.label1);
            this.panel_all.Controls.Add(this.pictureBox1);
            this.panel_all.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_all.Font = new System.Drawing.Font("Tahoma", 9F);
            this.panel_all.Location = new System.Drawing.Point(0, 0);
            this.panel_all.Name = "panel_all";
            this.panel_all.Size = new System.Drawing.Size(149, 78);
            this.panel_all.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "Capture";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Transmit";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "Linked Ports";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CounterForm.Properties.Resources.all;
            this.pictureBox1.InitialImage = global::CounterForm.Properties.Resources.all;
            this.pictureBox1.Location = new System.Drawing.Point(10, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 14);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_module_name,
            this.toolStripSeparator4,
            this.toolStripMenuItem_start_tx,
            this.toolStripMenuItem_stop_tx,
            this.toolStripMenuItem_pause_or_resume_tx,
            this.toolStripSeparator1,
            this.toolStripMenuItem_learning,
            this.toolStripSeparator2,
            this.toolStripMenuItem_start_cap,
            this.toolStripMenuItem_stop_cap,
            this.toolStripSeparator3,
            this.toolStripMenuItem_clear,
            this.toolStripSeparator_clear_counter,
            this.toolStripMenuItem_reset_phy,
            this.toolStripSeparator_reset_phy,
            this.toolStripMenuItem_new_specific_counter,
            this.toolStripMenuItem_join_in_counter,
            this.toolStripMenuItem_remove_from_counter});
            this.contextMenuStrip1.Name = "contextMenuStrip";
            this.contextMenuStrip1.Size = new System.Drawing.Size(199, 304);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_module_name
            // 
            this.toolStripMenuItem_module_name.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripMenuItem_module_name.Name = "toolStripMenuItem_module_name";
            this.toolStripMenuItem_module_name.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem_module_name.Text = "Module Name";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(195, 6);
            // 
            // toolStripMenuItem_start_tx
            // 
            this.toolStripMenuItem_start_tx.Name = "toolStripMenuItem_start_tx";
            this.toolStripMenuItem_start_tx.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem_start_tx.Text = "Start Transmit";
            // 
            // toolStripMenuItem_stop_tx
            // 
            this.toolStripMenuItem_stop_tx.Name = "toolStripMenuItem_stop_tx";
            this.toolStripMenuItem_stop_tx.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem_stop_tx.Text = "Stop Transmit";
            // 
            // toolStripMenuItem_pause_or_resume_tx
            // 
            this.toolStripMenuItem_pause_or_resume_tx.Name = "toolStripMenuItem_pause_or_resume_tx";
            this.toolStripMenuItem_pause_or_resume_tx.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem_pause_or_resume_tx.Text = "Pause Transmit";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(195, 6);
            // 
            // toolStripMenuItem_learning
            // 
            this.toolStripMenuItem_learning.Name = "toolStripMenuItem_learning";
            this.toolStripMenuItem_learning.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem_learning.Text = "Send Learning Packets";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(195, 6);
            // 
            // toolStripMenuItem_start_cap
            // 
            this.toolStripMenuItem_start_cap.Name = "toolStripMenuItem_start_cap";
            this.toolStripMenuItem_start_cap.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem_start_cap.Text = "Start Capture";
            // 
            // toolStripMenuItem_stop_cap
            // 
            this.toolStripMenuItem_stop_cap.Name = "toolStripMenuItem_stop_cap";
            this.toolStripMenuItem_stop_cap.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem_stop_cap.Text = "Stop Capture";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(195, 6);
            // 
            // toolStripMenuItem_clear
            // 
            this.toolStripMenuItem_clear.Name = "toolStripMenuItem_clear";
            this.toolStripMenuItem_clear.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem_clear.Text = "Clear Counter";
            // 
            // toolStripSeparator_clear_counter
            // 
            this.toolStripSeparator_clear_counter.Name = "toolStripSeparator_clear_counter";
            this.toolStripSeparator_clear_counter.Size = new System.Drawing.Size(195, 6);
            // 
            // toolStripMenuItem_reset_phy
            // 
            this.toolStripMenuItem_reset_phy.Name = "toolStripMenuItem_reset_phy";
            this.toolStripMenuItem_reset_phy.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem_reset_phy.Text = "Reset PHY";
            // 
            // toolStripSeparator_reset_phy
            // 
            this.toolStripSeparator_reset_phy.Name = "toolStripSeparator_reset_phy";
            this.toolStripSeparator_reset_phy.Size = new System.Drawing.Size(195, 6);
            // 
            // toolStripMenuItem_new_specific_counter
            // 
            this.toolStripMenuItem_new_specific_counter.Name = "toolStripMenuItem_new_specific_counter";
            this.toolStripMenuItem_new_specific_counter.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem_new_specific_counter.Text = "New Specific Counter";
            // 
            // toolStripMenuItem_join_in_counter
            // 
            this.toolStripMenuItem_join_in_counter.Enabled = false;
            this.toolStripMenuItem_join_in_counter.Name = "toolStripMenuItem_join_in_counter";
            this.toolStripMenuItem_join_in_counter.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem_join_in_counter.Text = "Join in Counter";
            // 
            // toolStripMenuItem_remove_from_counter
            // 
            this.toolStripMenuItem_remove_from_counter.Name = "toolStripMenuItem_remove_from_counter";
            this.toolStripMenuItem_remove_from_counter.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem_remove_from_counter.Text = "Remove From Counter";
            this.toolStripMenuItem_remove_from_counter.Visible = false;
            // 
            // cFpSpread1
            // 
            this.cFpSpread1.AccessibleDescription = "";
            this.cFpSpread1.AllowUserFormulas = true;
            this.cFpSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cFpSpread1.Location = new System.Drawing.Point(0, 71);
            this.cFpSpread1.Name = "cFpSpread1";
            this.cFpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.cFpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.cFpSpread1_Sheet1});
            this.cFpSpread1.Size = new System.Drawing.Size(735, 490);
            this.cFpSpread1.TabIndex = 29;
            this.cFpSpread1.Tree = null;
            this.cFpSpread1.EditModeOn += new System.EventHandler(this.fpSpread1_EditModeOn);
            this.cFpSpread1.EditModeOff += new System.EventHandler(this.cFpSpread1_EditModeOff);
            this.cFpSpread1.UserFormulaEntered += new FarPoint.Win.Spread.UserFormulaEnteredEventHandler(this.cFpSpread1_UserFormulaEntered);
            this.cFpSpread1.ColumnDragMove += new FarPoint.Win.Spread.DragMoveEventHandler(this.cFpSpread1_ColumnDragMove);
            this.cFpSpread1.ColumnDragMoveCompleted += new FarPoint.Win.Spread.DragMoveCompletedEventHandler(this.cFpSpread1_ColumnDragMoveCompleted);
            this.cFpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.cFpSpread1_CellClick);
            // 
            // cFpSpread1_Sheet1
            // 
            this.cFpSpread1_Sheet1.Reset();
            this.cFpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.cFpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.cFpSpread1_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread1_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread1_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.cFpSpread1_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread1_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread1_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread1_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.cFpSpread1_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread1_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread1_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.cFpSpread1_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread1_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread1_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread1_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.cFpSpread1_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.cFpSpread1_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread1_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread1_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.cFpSpread1_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread1_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread1_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread1_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.cFpSpread1_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.cFpSpread1_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.cFpSpread1_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread1_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread1_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread1_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            this.cFpSpread1_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            // Reset 'Formulas and custom names must be loaded with R1C1 reference style'
            this.cFpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // MainCounterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.cFpSpread1);
            this.Controls.Add(this.panel_right);
            this.Controls.Add(this.FormulaPanel);
            this.Controls.Add(this.panel_top);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "MainCounterForm";
            this.Text = "Main Counter";
            this.toolTip1.SetToolTip(this, "Start Tx");
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainCounterForm_FormClosing);
            this.Load += new System.EventHandler(this.MainCounterForm_Load);
            this.EnabledChanged += new System.EventHandler(this.MainCounterForm_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this.formulaProvider1)).EndInit();
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.FormulaPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel_right.ResumeLayout(false);
            this.panel_group5.ResumeLayout(false);
            this.panel_group5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_group5)).EndInit();
            this.panel_group4.ResumeLayout(false);
            this.panel_group4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_group4)).EndInit();
            this.panel_group3.ResumeLayout(false);
            this.panel_group3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_group3)).EndInit();
            this.panel_group2.ResumeLayout(false);
            this.panel_group2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_group2)).EndInit();
            this.panel_group1.ResumeLayout(false);
            this.panel_group1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_group1)).EndInit();
            this.panel_all.ResumeLayout(false);
            this.panel_all.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
