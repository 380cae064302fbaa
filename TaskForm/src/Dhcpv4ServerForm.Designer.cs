namespace TaskForm
{
    partial class Dhcpv4ServerForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cFpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.cFpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_revoke = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_port_map = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_port_reset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_start = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_stop = new System.Windows.Forms.ToolStripButton();
            this.label_titel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread1_Sheet1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cFpSpread1
            // 
            this.cFpSpread1.AccessibleDescription = "";
            this.cFpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cFpSpread1.Location = new System.Drawing.Point(0, 49);
            this.cFpSpread1.Name = "cFpSpread1";
            this.cFpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.cFpSpread1_Sheet1});
            this.cFpSpread1.Size = new System.Drawing.Size(741, 332);
            this.cFpSpread1.TabIndex = 25;
            this.cFpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.cFpSpread1_Change);
            this.cFpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.cFpSpread1_CellClick);
            // 
            // cFpSpread1_Sheet1
            // 
            this.cFpSpread1_Sheet1.Reset();
            this.cFpSpread1_Sheet1.SheetName = "Sheet1";
            this.cFpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.cFpSpread1_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread1_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread1_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.cFpSpread1_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread1_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.cFpSpread1_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.cFpSpread1_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.cFpSpread1_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.cFpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_revoke,
            this.toolStripButton_port_map,
            this.toolStripButton_port_reset,
            this.toolStripButton_start,
            this.toolStripButton_stop});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(741, 25);
            this.toolStrip1.TabIndex = 24;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_revoke
            // 
            this.toolStripButton_revoke.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_revoke.Image = global::TaskForm.Properties.Resources.clear;
            this.toolStripButton_revoke.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripButton_revoke.Name = "toolStripButton_revoke";
            this.toolStripButton_revoke.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_revoke.Text = "Revoke All Clients IP";
            // 
            // toolStripButton_port_map
            // 
            this.toolStripButton_port_map.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_port_map.Image = global::TaskForm.Properties.Resources.selport;
            this.toolStripButton_port_map.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_port_map.Name = "toolStripButton_port_map";
            this.toolStripButton_port_map.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_port_map.Text = "Assign Port Map";
            // 
            // toolStripButton_port_reset
            // 
            this.toolStripButton_port_reset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_port_reset.Image = global::TaskForm.Properties.Resources.resetport;
            this.toolStripButton_port_reset.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_port_reset.Name = "toolStripButton_port_reset";
            this.toolStripButton_port_reset.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_port_reset.Text = "Reset Port Map";
            this.toolStripButton_port_reset.Visible = false;
            // 
            // toolStripButton_start
            // 
            this.toolStripButton_start.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_start.Image = global::TaskForm.Properties.Resources.start_on_enable;
            this.toolStripButton_start.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_start.Name = "toolStripButton_start";
            this.toolStripButton_start.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_start.Text = "Start All Ports DHCP";
            // 
            // toolStripButton_stop
            // 
            this.toolStripButton_stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_stop.Image = global::TaskForm.Properties.Resources.stop_off_enable;
            this.toolStripButton_stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_stop.Name = "toolStripButton_stop";
            this.toolStripButton_stop.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_stop.Text = "Stop All Ports DHCP";
            // 
            // label_titel
            // 
            this.label_titel.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_titel.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label_titel.Location = new System.Drawing.Point(0, 0);
            this.label_titel.Name = "label_titel";
            this.label_titel.Size = new System.Drawing.Size(741, 24);
            this.label_titel.TabIndex = 23;
            this.label_titel.Text = "DHCPv4 Server";
            // 
            // Dhcpv4ServerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 381);
            this.Controls.Add(this.cFpSpread1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label_titel);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "Dhcpv4ServerForm";
            this.Text = "DHCPv4 Server";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dhcpv4ServerForm_FormClosing);
            this.Load += new System.EventHandler(this.Dhcpv4ServerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread1_Sheet1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FarPoint.Win.Spread.FpSpread cFpSpread1;
        private FarPoint.Win.Spread.SheetView cFpSpread1_Sheet1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_revoke;
        private System.Windows.Forms.ToolStripButton toolStripButton_port_map;
        private System.Windows.Forms.ToolStripButton toolStripButton_port_reset;
        private System.Windows.Forms.Label label_titel;
        private System.Windows.Forms.ToolStripButton toolStripButton_start;
        private System.Windows.Forms.ToolStripButton toolStripButton_stop;
    }
}
