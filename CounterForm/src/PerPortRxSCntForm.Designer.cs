namespace CounterForm
{
    partial class PerPortRxSCntForm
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
            this.components = new System.ComponentModel.Container();
            this.formulaTextBox1 = new FarPoint.Win.Spread.FormulaTextBox();
            this.nameBox1 = new FarPoint.Win.Spread.NameBox();
            this.btnFormulaCancel = new System.Windows.Forms.Button();
            this.btnFormulaEdit = new System.Windows.Forms.Button();
            this.btnFormulaSet = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FormulaPanel = new System.Windows.Forms.Panel();
            this.label_titel = new System.Windows.Forms.Label();
            this.toolStripButton_view = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_show = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_hide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_stop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_start = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_clear = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_save = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_clearmaxmin = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_setting = new System.Windows.Forms.ToolStripButton();
            this.panel_top = new System.Windows.Forms.Panel();
            this.formulaProvider1 = new FarPoint.Win.Spread.FormulaProvider();
            this.fpSpread1 = new CommonUse.Spread9.TreeViewFpSpread(this.components);
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            this.FormulaPanel.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formulaProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // formulaTextBox1
            // 
            this.formulaTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.formulaTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.formulaTextBox1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.formulaTextBox1.Location = new System.Drawing.Point(265, 0);
            this.formulaTextBox1.Margin = new System.Windows.Forms.Padding(0);
            this.formulaTextBox1.Multiline = false;
            this.formulaTextBox1.Name = "formulaTextBox1";
            this.formulaTextBox1.Size = new System.Drawing.Size(563, 18);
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
            // FormulaPanel
            // 
            this.FormulaPanel.Controls.Add(this.panel2);
            this.FormulaPanel.Controls.Add(this.formulaTextBox1);
            this.FormulaPanel.Controls.Add(this.nameBox1);
            this.FormulaPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormulaPanel.Location = new System.Drawing.Point(0, 49);
            this.FormulaPanel.Name = "FormulaPanel";
            this.FormulaPanel.Size = new System.Drawing.Size(829, 21);
            this.FormulaPanel.TabIndex = 29;
            // 
            // label_titel
            // 
            this.label_titel.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_titel.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label_titel.Location = new System.Drawing.Point(0, 0);
            this.label_titel.Name = "label_titel";
            this.label_titel.Size = new System.Drawing.Size(829, 24);
            this.label_titel.TabIndex = 5;
            this.label_titel.Text = "Rx Stream Counter";
            // 
            // toolStripButton_view
            // 
            this.toolStripButton_view.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_view.Image = global::CounterForm.Properties.Resources.view;
            this.toolStripButton_view.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_view.Name = "toolStripButton_view";
            this.toolStripButton_view.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_view.Text = "Column View Setting";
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
            // toolStripButton_stop
            // 
            this.toolStripButton_stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_stop.Image = global::CounterForm.Properties.Resources.stop_off_enable;
            this.toolStripButton_stop.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_stop.Name = "toolStripButton_stop";
            this.toolStripButton_stop.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_stop.Text = "Stop Transmit";
            // 
            // toolStripButton_start
            // 
            this.toolStripButton_start.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_start.Image = global::CounterForm.Properties.Resources.start_off_enable;
            this.toolStripButton_start.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_start.Name = "toolStripButton_start";
            this.toolStripButton_start.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_start.Text = "Start Transmit";
            // 
            // toolStripButton_clear
            // 
            this.toolStripButton_clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_clear.Image = global::CounterForm.Properties.Resources.clear;
            this.toolStripButton_clear.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripButton_clear.Name = "toolStripButton_clear";
            this.toolStripButton_clear.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_clear.Text = "Clear";
            // 
            // toolStripButton_save
            // 
            this.toolStripButton_save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_save.Image = global::CounterForm.Properties.Resources.save;
            this.toolStripButton_save.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_save.Name = "toolStripButton_save";
            this.toolStripButton_save.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_save.Text = "Save Rx Stream Counter Data";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_save,
            this.toolStripButton_clear,
            this.toolStripButton_clearmaxmin,
            this.toolStripButton_start,
            this.toolStripButton_stop,
            this.toolStripButton_hide,
            this.toolStripButton_show,
            this.toolStripButton_view,
            this.toolStripButton_setting});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(829, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_clearmaxmin
            // 
            this.toolStripButton_clearmaxmin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_clearmaxmin.Image = global::CounterForm.Properties.Resources.clear_max_min;
            this.toolStripButton_clearmaxmin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_clearmaxmin.Name = "toolStripButton_clearmaxmin";
            this.toolStripButton_clearmaxmin.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_clearmaxmin.Text = "Clear All Minimum/Maximum Latency";
            // 
            // toolStripButton_setting
            // 
            this.toolStripButton_setting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_setting.Image = global::CounterForm.Properties.Resources.stream_counter_config;
            this.toolStripButton_setting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_setting.Name = "toolStripButton_setting";
            this.toolStripButton_setting.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_setting.Text = "Stream Counter Setting";
            // 
            // panel_top
            // 
            this.panel_top.AutoSize = true;
            this.panel_top.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel_top.Controls.Add(this.toolStrip1);
            this.panel_top.Controls.Add(this.label_titel);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(829, 49);
            this.panel_top.TabIndex = 28;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread1.AllowUserFormulas = true;
            this.fpSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 70);
            this.fpSpread1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(829, 305);
            this.fpSpread1.TabIndex = 31;
            this.fpSpread1.Tree = null;
            this.fpSpread1.EditModeOn += new System.EventHandler(this.fpSpread1_EditModeOn);
            this.fpSpread1.EditModeOff += new System.EventHandler(this.fpSpread1_EditModeOff);
            this.fpSpread1.SetViewportLeftColumn(0, 0, 1);
            this.fpSpread1.SetActiveViewport(0, 0, -1);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 255;
            this.fpSpread1_Sheet1.AutoGenerateColumns = false;
            this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Width = 120F;
            this.fpSpread1_Sheet1.Columns.Default.Width = 120F;
            this.fpSpread1_Sheet1.Columns.Get(0).Locked = false;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 270F;
            this.fpSpread1_Sheet1.DataAutoCellTypes = false;
            this.fpSpread1_Sheet1.DataAutoSizeColumns = false;
            this.fpSpread1_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread1_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread1_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.FrozenColumnCount = 1;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // PerPortRxSCntForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(829, 375);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.FormulaPanel);
            this.Controls.Add(this.panel_top);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PerPortRxSCntForm";
            this.Text = "Rx Stream Counter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RxSCntForm_FormClosing);
            this.Load += new System.EventHandler(this.PerPortRxSCntForm_Load);
            this.panel2.ResumeLayout(false);
            this.FormulaPanel.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formulaProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FarPoint.Win.Spread.FormulaTextBox formulaTextBox1;
        private FarPoint.Win.Spread.NameBox nameBox1;
        private System.Windows.Forms.Button btnFormulaCancel;
        private System.Windows.Forms.Button btnFormulaEdit;
        private System.Windows.Forms.Button btnFormulaSet;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel FormulaPanel;
        private System.Windows.Forms.Label label_titel;
        private System.Windows.Forms.ToolStripButton toolStripButton_view;
        private System.Windows.Forms.ToolStripButton toolStripButton_show;
        private System.Windows.Forms.ToolStripButton toolStripButton_hide;
        private System.Windows.Forms.ToolStripButton toolStripButton_stop;
        private System.Windows.Forms.ToolStripButton toolStripButton_start;
        private System.Windows.Forms.ToolStripButton toolStripButton_clear;
        private System.Windows.Forms.ToolStripButton toolStripButton_save;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel_top;
        private FarPoint.Win.Spread.FormulaProvider formulaProvider1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private CommonUse.Spread9.TreeViewFpSpread fpSpread1;
        private System.Windows.Forms.ToolStripButton toolStripButton_clearmaxmin;
        private System.Windows.Forms.ToolStripButton toolStripButton_setting;
        private System.Windows.Forms.Timer timer1;
    }
}
