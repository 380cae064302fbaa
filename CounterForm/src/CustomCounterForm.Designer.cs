namespace CounterForm
{
    partial class CustomCounterForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_titel = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_load = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_save = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_clear = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_start = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_stop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_cut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_copy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_paste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton_paste = new System.Windows.Forms.ToolStripSplitButton();
            this.ToolStripMenuItem_all_cellinfo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_data = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_formatting = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_formulas = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_as_string = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBox_font = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripComboBox_font_size = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton_increase_font_size = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_decrease_font_size = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_bold = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_italic = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_underline = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_fill_color = new CommonUse.Controls.ToolStripColorButton();
            this.toolStripButton_font_color = new CommonUse.Controls.ToolStripColorButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_align_left = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_center = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_align_right = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_top_align = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_middle_align = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_bottom_align = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_float_window = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_restore_float_window = new System.Windows.Forms.ToolStripButton();
            this.FormulaPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnFormulaCancel = new System.Windows.Forms.Button();
            this.btnFormulaEdit = new System.Windows.Forms.Button();
            this.btnFormulaSet = new System.Windows.Forms.Button();
            this.formulaTextBox1 = new FarPoint.Win.Spread.FormulaTextBox();
            this.nameBox1 = new FarPoint.Win.Spread.NameBox();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel_counter = new System.Windows.Forms.Panel();
            this.flowLayoutPanel_counter = new System.Windows.Forms.FlowLayoutPanel();
            this.label_counter = new System.Windows.Forms.Label();
            this.textBox_counter = new System.Windows.Forms.TextBox();
            this.button_clear_counter_cell = new System.Windows.Forms.Button();
            this.button_set_counter_cell = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_cut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_paste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.FormulaPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.panel_counter.SuspendLayout();
            this.flowLayoutPanel_counter.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_titel
            // 
            this.label_titel.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_titel.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label_titel.Location = new System.Drawing.Point(0, 0);
            this.label_titel.Name = "label_titel";
            this.label_titel.Size = new System.Drawing.Size(954, 28);
            this.label_titel.TabIndex = 6;
            this.label_titel.Text = "Custom Counter";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_load,
            this.toolStripButton_save,
            this.toolStripButton_clear,
            this.toolStripButton_start,
            this.toolStripButton_stop,
            this.toolStripSeparator1,
            this.toolStripButton_cut,
            this.toolStripButton_copy,
            this.toolStripButton_paste,
            this.toolStripSplitButton_paste,
            this.toolStripSeparator2,
            this.toolStripComboBox_font,
            this.toolStripComboBox_font_size,
            this.toolStripButton_increase_font_size,
            this.toolStripButton_decrease_font_size,
            this.toolStripButton_bold,
            this.toolStripButton_italic,
            this.toolStripButton_underline,
            this.toolStripButton_fill_color,
            this.toolStripButton_font_color,
            this.toolStripSeparator3,
            this.toolStripButton_align_left,
            this.toolStripButton_center,
            this.toolStripButton_align_right,
            this.toolStripButton_top_align,
            this.toolStripButton_middle_align,
            this.toolStripButton_bottom_align,
            this.toolStripSeparator4,
            this.toolStripButton_float_window,
            this.toolStripButton_restore_float_window});
            this.toolStrip1.Location = new System.Drawing.Point(0, 28);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(954, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_load
            // 
            this.toolStripButton_load.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_load.Image = global::CounterForm.Properties.Resources.load2;
            this.toolStripButton_load.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_load.Name = "toolStripButton_load";
            this.toolStripButton_load.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_load.Text = "Load";
            this.toolStripButton_load.Visible = false;
            // 
            // toolStripButton_save
            // 
            this.toolStripButton_save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_save.Image = global::CounterForm.Properties.Resources.save;
            this.toolStripButton_save.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_save.Name = "toolStripButton_save";
            this.toolStripButton_save.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_save.Text = "Save";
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
            // toolStripButton_start
            // 
            this.toolStripButton_start.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_start.Image = global::CounterForm.Properties.Resources.start_off_enable;
            this.toolStripButton_start.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_start.Name = "toolStripButton_start";
            this.toolStripButton_start.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_start.Text = "Start All Ports Transmit";
            // 
            // toolStripButton_stop
            // 
            this.toolStripButton_stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_stop.Image = global::CounterForm.Properties.Resources.stop_off_enable;
            this.toolStripButton_stop.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_stop.Name = "toolStripButton_stop";
            this.toolStripButton_stop.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_stop.Text = "Stop All Ports Transmit";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_cut
            // 
            this.toolStripButton_cut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_cut.Image = global::CounterForm.Properties.Resources.cut16;
            this.toolStripButton_cut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_cut.Name = "toolStripButton_cut";
            this.toolStripButton_cut.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_cut.Text = "Cut (Ctrl + X)";
            // 
            // toolStripButton_copy
            // 
            this.toolStripButton_copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_copy.Image = global::CounterForm.Properties.Resources.Copy_SmallImage;
            this.toolStripButton_copy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_copy.Name = "toolStripButton_copy";
            this.toolStripButton_copy.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_copy.Text = "Copy (Ctrl + C)";
            // 
            // toolStripButton_paste
            // 
            this.toolStripButton_paste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_paste.Image = global::CounterForm.Properties.Resources.paste16;
            this.toolStripButton_paste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_paste.Name = "toolStripButton_paste";
            this.toolStripButton_paste.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_paste.Text = "Paste (Ctrl + V)";
            // 
            // toolStripSplitButton_paste
            // 
            this.toolStripSplitButton_paste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton_paste.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_all_cellinfo,
            this.ToolStripMenuItem_data,
            this.ToolStripMenuItem_formatting,
            this.ToolStripMenuItem_formulas,
            this.ToolStripMenuItem_as_string});
            this.toolStripSplitButton_paste.Image = global::CounterForm.Properties.Resources.paste16;
            this.toolStripSplitButton_paste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton_paste.Name = "toolStripSplitButton_paste";
            this.toolStripSplitButton_paste.Size = new System.Drawing.Size(32, 22);
            this.toolStripSplitButton_paste.Text = "Paste";
            this.toolStripSplitButton_paste.Visible = false;
            // 
            // ToolStripMenuItem_all_cellinfo
            // 
            this.ToolStripMenuItem_all_cellinfo.Name = "ToolStripMenuItem_all_cellinfo";
            this.ToolStripMenuItem_all_cellinfo.Size = new System.Drawing.Size(139, 22);
            this.ToolStripMenuItem_all_cellinfo.Text = "All CellInfo";
            // 
            // ToolStripMenuItem_data
            // 
            this.ToolStripMenuItem_data.Name = "ToolStripMenuItem_data";
            this.ToolStripMenuItem_data.Size = new System.Drawing.Size(139, 22);
            this.ToolStripMenuItem_data.Text = "Data";
            // 
            // ToolStripMenuItem_formatting
            // 
            this.ToolStripMenuItem_formatting.Name = "ToolStripMenuItem_formatting";
            this.ToolStripMenuItem_formatting.Size = new System.Drawing.Size(139, 22);
            this.ToolStripMenuItem_formatting.Text = "Formatting";
            // 
            // ToolStripMenuItem_formulas
            // 
            this.ToolStripMenuItem_formulas.Name = "ToolStripMenuItem_formulas";
            this.ToolStripMenuItem_formulas.Size = new System.Drawing.Size(139, 22);
            this.ToolStripMenuItem_formulas.Text = "Formulas";
            // 
            // ToolStripMenuItem_as_string
            // 
            this.ToolStripMenuItem_as_string.Name = "ToolStripMenuItem_as_string";
            this.ToolStripMenuItem_as_string.Size = new System.Drawing.Size(139, 22);
            this.ToolStripMenuItem_as_string.Text = "As String";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripComboBox_font
            // 
            this.toolStripComboBox_font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox_font.Name = "toolStripComboBox_font";
            this.toolStripComboBox_font.Size = new System.Drawing.Size(200, 25);
            this.toolStripComboBox_font.SelectedIndexChanged += new System.EventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripComboBox_font_size
            // 
            this.toolStripComboBox_font_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox_font_size.Name = "toolStripComboBox_font_size";
            this.toolStripComboBox_font_size.Size = new System.Drawing.Size(75, 25);
            this.toolStripComboBox_font_size.SelectedIndexChanged += new System.EventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_increase_font_size
            // 
            this.toolStripButton_increase_font_size.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_increase_font_size.Image = global::CounterForm.Properties.Resources.IncreaseFontSize_SmallImage;
            this.toolStripButton_increase_font_size.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_increase_font_size.Name = "toolStripButton_increase_font_size";
            this.toolStripButton_increase_font_size.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_increase_font_size.Text = "Increase Font Size";
            // 
            // toolStripButton_decrease_font_size
            // 
            this.toolStripButton_decrease_font_size.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_decrease_font_size.Image = global::CounterForm.Properties.Resources.DecreaseFontSize_SmallImage;
            this.toolStripButton_decrease_font_size.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_decrease_font_size.Name = "toolStripButton_decrease_font_size";
            this.toolStripButton_decrease_font_size.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_decrease_font_size.Text = "Decrease Font Size";
            // 
            // toolStripButton_bold
            // 
            this.toolStripButton_bold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_bold.Image = global::CounterForm.Properties.Resources.Bold_SmallImage;
            this.toolStripButton_bold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_bold.Name = "toolStripButton_bold";
            this.toolStripButton_bold.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_bold.Text = "Bold";
            // 
            // toolStripButton_italic
            // 
            this.toolStripButton_italic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_italic.Image = global::CounterForm.Properties.Resources.Italic_SmallImage;
            this.toolStripButton_italic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_italic.Name = "toolStripButton_italic";
            this.toolStripButton_italic.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_italic.Text = "Italic";
            // 
            // toolStripButton_underline
            // 
            this.toolStripButton_underline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_underline.Image = global::CounterForm.Properties.Resources.UnderLine_SmallImage;
            this.toolStripButton_underline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_underline.Name = "toolStripButton_underline";
            this.toolStripButton_underline.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_underline.Text = "Underline";
            // 
            // toolStripButton_fill_color
            // 
            this.toolStripButton_fill_color.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.toolStripButton_fill_color.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_fill_color.Image = global::CounterForm.Properties.Resources.rColorChooserFillColor_SmallImage;
            this.toolStripButton_fill_color.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_fill_color.Name = "toolStripButton_fill_color";
            this.toolStripButton_fill_color.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_fill_color.Text = "Fill Color";
            // 
            // toolStripButton_font_color
            // 
            this.toolStripButton_font_color.Color = System.Drawing.Color.Empty;
            this.toolStripButton_font_color.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_font_color.Image = global::CounterForm.Properties.Resources.rColorChooserFontColor_SmallImage;
            this.toolStripButton_font_color.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_font_color.Name = "toolStripButton_font_color";
            this.toolStripButton_font_color.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_font_color.Text = "Font Color";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_align_left
            // 
            this.toolStripButton_align_left.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_align_left.Image = global::CounterForm.Properties.Resources.textalignleft16;
            this.toolStripButton_align_left.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_align_left.Name = "toolStripButton_align_left";
            this.toolStripButton_align_left.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_align_left.Text = "Align Left";
            // 
            // toolStripButton_center
            // 
            this.toolStripButton_center.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_center.Image = global::CounterForm.Properties.Resources.textaligncenter16;
            this.toolStripButton_center.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_center.Name = "toolStripButton_center";
            this.toolStripButton_center.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_center.Text = "Center";
            // 
            // toolStripButton_align_right
            // 
            this.toolStripButton_align_right.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_align_right.Image = global::CounterForm.Properties.Resources.textalignright16;
            this.toolStripButton_align_right.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_align_right.Name = "toolStripButton_align_right";
            this.toolStripButton_align_right.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_align_right.Text = "Align Right";
            // 
            // toolStripButton_top_align
            // 
            this.toolStripButton_top_align.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_top_align.Image = global::CounterForm.Properties.Resources.rButtonTopAlign_SmallImage;
            this.toolStripButton_top_align.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_top_align.Name = "toolStripButton_top_align";
            this.toolStripButton_top_align.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_top_align.Text = "Top Align";
            // 
            // toolStripButton_middle_align
            // 
            this.toolStripButton_middle_align.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_middle_align.Image = global::CounterForm.Properties.Resources.rButtonMiddleAlign_SmallImage;
            this.toolStripButton_middle_align.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_middle_align.Name = "toolStripButton_middle_align";
            this.toolStripButton_middle_align.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_middle_align.Text = "Middle Align";
            // 
            // toolStripButton_bottom_align
            // 
            this.toolStripButton_bottom_align.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_bottom_align.Image = global::CounterForm.Properties.Resources.rButtonBottomAlign_SmallImage;
            this.toolStripButton_bottom_align.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_bottom_align.Name = "toolStripButton_bottom_align";
            this.toolStripButton_bottom_align.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_bottom_align.Text = "Bottom Align";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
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
            // FormulaPanel
            // 
            this.FormulaPanel.Controls.Add(this.panel2);
            this.FormulaPanel.Controls.Add(this.formulaTextBox1);
            this.FormulaPanel.Controls.Add(this.nameBox1);
            this.FormulaPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormulaPanel.Location = new System.Drawing.Point(0, 81);
            this.FormulaPanel.Name = "FormulaPanel";
            this.FormulaPanel.Size = new System.Drawing.Size(954, 21);
            this.FormulaPanel.TabIndex = 27;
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
            this.formulaTextBox1.Size = new System.Drawing.Size(688, 18);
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
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, Tx Port";
            this.fpSpread1.AllowUndo = false;
            this.fpSpread1.AllowUserFormulas = true;
            this.fpSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 102);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(954, 467);
            this.fpSpread1.TabIndex = 28;
            this.fpSpread1.TabStrip.Editable = true;
            this.fpSpread1.EditModeOn += new System.EventHandler(this.fpSpread1_EditModeOn);
            this.fpSpread1.EditModeOff += new System.EventHandler(this.fpSpread1_EditModeOff);
            this.fpSpread1.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpSpread1_SelectionChanged);
            this.fpSpread1.UserFormulaEntered += new FarPoint.Win.Spread.UserFormulaEnteredEventHandler(this.fpSpread1_UserFormulaEntered);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpread1_KeyDown);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 501;
            this.fpSpread1_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.ColumnFooter.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread1_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread1_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread1_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSpread1_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread1_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread1_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.SheetCornerStyle.Parent = "CornerDefaultEnhanced";
            this.fpSpread1_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            // Formulas and custom names must be saved with R1C1 reference style
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel_counter
            // 
            this.panel_counter.Controls.Add(this.flowLayoutPanel_counter);
            this.panel_counter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_counter.Location = new System.Drawing.Point(0, 53);
            this.panel_counter.Name = "panel_counter";
            this.panel_counter.Size = new System.Drawing.Size(954, 28);
            this.panel_counter.TabIndex = 29;
            // 
            // flowLayoutPanel_counter
            // 
            this.flowLayoutPanel_counter.Controls.Add(this.label_counter);
            this.flowLayoutPanel_counter.Controls.Add(this.textBox_counter);
            this.flowLayoutPanel_counter.Controls.Add(this.button_clear_counter_cell);
            this.flowLayoutPanel_counter.Controls.Add(this.button_set_counter_cell);
            this.flowLayoutPanel_counter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_counter.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel_counter.Name = "flowLayoutPanel_counter";
            this.flowLayoutPanel_counter.Size = new System.Drawing.Size(954, 28);
            this.flowLayoutPanel_counter.TabIndex = 10;
            // 
            // label_counter
            // 
            this.label_counter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_counter.AutoSize = true;
            this.label_counter.Location = new System.Drawing.Point(3, 7);
            this.label_counter.Name = "label_counter";
            this.label_counter.Size = new System.Drawing.Size(32, 14);
            this.label_counter.TabIndex = 5;
            this.label_counter.Text = "Data";
            // 
            // textBox_counter
            // 
            this.textBox_counter.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_counter.Location = new System.Drawing.Point(41, 3);
            this.textBox_counter.Name = "textBox_counter";
            this.textBox_counter.ReadOnly = true;
            this.textBox_counter.Size = new System.Drawing.Size(606, 22);
            this.textBox_counter.TabIndex = 11;
            // 
            // button_clear_counter_cell
            // 
            this.button_clear_counter_cell.Image = global::CounterForm.Properties.Resources.rButtonClearAll_SmallImage;
            this.button_clear_counter_cell.Location = new System.Drawing.Point(653, 3);
            this.button_clear_counter_cell.Name = "button_clear_counter_cell";
            this.button_clear_counter_cell.Size = new System.Drawing.Size(33, 23);
            this.button_clear_counter_cell.TabIndex = 1;
            this.button_clear_counter_cell.UseVisualStyleBackColor = true;
            this.button_clear_counter_cell.Click += new System.EventHandler(this.button_clear_counter_cell_Click);
            // 
            // button_set_counter_cell
            // 
            this.button_set_counter_cell.Image = global::CounterForm.Properties.Resources.rButtonSpreadSettingEdit_SmallImage;
            this.button_set_counter_cell.Location = new System.Drawing.Point(692, 3);
            this.button_set_counter_cell.Name = "button_set_counter_cell";
            this.button_set_counter_cell.Size = new System.Drawing.Size(33, 23);
            this.button_set_counter_cell.TabIndex = 2;
            this.button_set_counter_cell.UseVisualStyleBackColor = true;
            this.button_set_counter_cell.Click += new System.EventHandler(this.button_set_counter_cell_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_cut,
            this.ToolStripMenuItem_copy,
            this.ToolStripMenuItem_paste});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(108, 70);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // ToolStripMenuItem_cut
            // 
            this.ToolStripMenuItem_cut.Image = global::CounterForm.Properties.Resources.cut16;
            this.ToolStripMenuItem_cut.Name = "ToolStripMenuItem_cut";
            this.ToolStripMenuItem_cut.Size = new System.Drawing.Size(107, 22);
            this.ToolStripMenuItem_cut.Text = "Cut";
            // 
            // ToolStripMenuItem_copy
            // 
            this.ToolStripMenuItem_copy.Image = global::CounterForm.Properties.Resources.Copy_SmallImage;
            this.ToolStripMenuItem_copy.Name = "ToolStripMenuItem_copy";
            this.ToolStripMenuItem_copy.Size = new System.Drawing.Size(107, 22);
            this.ToolStripMenuItem_copy.Text = "Copy";
            // 
            // ToolStripMenuItem_paste
            // 
            this.ToolStripMenuItem_paste.Image = global::CounterForm.Properties.Resources.paste16;
            this.ToolStripMenuItem_paste.Name = "ToolStripMenuItem_paste";
            this.ToolStripMenuItem_paste.Size = new System.Drawing.Size(107, 22);
            this.ToolStripMenuItem_paste.Text = "Paste";
            // 
            // CustomCounterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(954, 569);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.FormulaPanel);
            this.Controls.Add(this.panel_counter);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label_titel);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "CustomCounterForm";
            this.Text = "Custom Counter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomCounterForm_FormClosing);
            this.Load += new System.EventHandler(this.CustomCounterForm_Load);
            this.SizeChanged += new System.EventHandler(this.CustomCounterForm_SizeChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.FormulaPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.panel_counter.ResumeLayout(false);
            this.flowLayoutPanel_counter.ResumeLayout(false);
            this.flowLayoutPanel_counter.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label_titel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel FormulaPanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnFormulaCancel;
        private System.Windows.Forms.Button btnFormulaEdit;
        private System.Windows.Forms.Button btnFormulaSet;
        private FarPoint.Win.Spread.FormulaTextBox formulaTextBox1;
        private FarPoint.Win.Spread.NameBox nameBox1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ToolStripButton toolStripButton_align_left;
        private System.Windows.Forms.ToolStripButton toolStripButton_center;
        private System.Windows.Forms.ToolStripButton toolStripButton_align_right;
        private System.Windows.Forms.ToolStripButton toolStripButton_load;
        private System.Windows.Forms.ToolStripButton toolStripButton_save;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton_paste;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_all_cellinfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_data;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_formatting;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_formulas;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_as_string;
        private System.Windows.Forms.ToolStripButton toolStripButton_cut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_copy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_font;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox_font_size;
        private System.Windows.Forms.ToolStripButton toolStripButton_increase_font_size;
        private System.Windows.Forms.ToolStripButton toolStripButton_decrease_font_size;
        private System.Windows.Forms.ToolStripButton toolStripButton_bold;
        private System.Windows.Forms.ToolStripButton toolStripButton_italic;
        private System.Windows.Forms.ToolStripButton toolStripButton_underline;
        private CommonUse.Controls.ToolStripColorButton toolStripButton_fill_color;
        private CommonUse.Controls.ToolStripColorButton toolStripButton_font_color;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        private System.Windows.Forms.ToolStripButton toolStripButton_top_align;
        private System.Windows.Forms.ToolStripButton toolStripButton_middle_align;
        private System.Windows.Forms.ToolStripButton toolStripButton_bottom_align;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel_counter;
        private System.Windows.Forms.Button button_set_counter_cell;
        private System.Windows.Forms.Button button_clear_counter_cell;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_counter;
        private System.Windows.Forms.Label label_counter;
        private System.Windows.Forms.TextBox textBox_counter;
        private System.Windows.Forms.ToolStripButton toolStripButton_paste;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_cut;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_copy;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_paste;
        private System.Windows.Forms.ToolStripButton toolStripButton_clear;
        private System.Windows.Forms.ToolStripButton toolStripButton_stop;
        private System.Windows.Forms.ToolStripButton toolStripButton_start;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton_float_window;
        private System.Windows.Forms.ToolStripButton toolStripButton_restore_float_window;

    }
}
