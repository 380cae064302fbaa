namespace TaskForm
{
    partial class PingIPv6Form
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
            this.components = new System.ComponentModel.Container();
            this.panel_top = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_clear = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_port_map = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_port_reset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ping = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_apply = new System.Windows.Forms.ToolStripButton();
            this.label_titel = new System.Windows.Forms.Label();
            this.cFpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.cFpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel_top.SuspendLayout();
            this.toolStrip1.SuspendLayout();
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
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(787, 50);
            this.panel_top.TabIndex = 21;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_clear,
            this.toolStripButton_port_map,
            this.toolStripButton_port_reset,
            this.toolStripButton_ping,
            this.toolStripButton_apply});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(787, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton_clear
            // 
            this.toolStripButton_clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_clear.Image = global::TaskForm.Properties.Resources.clear;
            this.toolStripButton_clear.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolStripButton_clear.Name = "toolStripButton_clear";
            this.toolStripButton_clear.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_clear.Text = "Clear";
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
            // toolStripButton_ping
            // 
            this.toolStripButton_ping.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ping.Image = global::TaskForm.Properties.Resources.ping;
            this.toolStripButton_ping.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_ping.Name = "toolStripButton_ping";
            this.toolStripButton_ping.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_ping.Text = "Execute Ping All";
            // 
            // toolStripButton_apply
            // 
            this.toolStripButton_apply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_apply.Image = global::TaskForm.Properties.Resources.apply_all_ping;
            this.toolStripButton_apply.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_apply.Name = "toolStripButton_apply";
            this.toolStripButton_apply.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_apply.Text = "Apply All";
            this.toolStripButton_apply.Visible = false;
            // 
            // label_titel
            // 
            this.label_titel.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_titel.Font = new System.Drawing.Font("Times New Roman", 15.5F, System.Drawing.FontStyle.Bold);
            this.label_titel.Location = new System.Drawing.Point(0, 0);
            this.label_titel.Name = "label_titel";
            this.label_titel.Size = new System.Drawing.Size(787, 24);
            this.label_titel.TabIndex = 5;
            this.label_titel.Text = "Ping IPv6 Function";
            // 
            // cFpSpread1
            // 
            this.cFpSpread1.AccessibleDescription = "";
            this.cFpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cFpSpread1.Location = new System.Drawing.Point(0, 50);
            this.cFpSpread1.Name = "cFpSpread1";
            this.cFpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.cFpSpread1_Sheet1});
            this.cFpSpread1.Size = new System.Drawing.Size(787, 304);
            this.cFpSpread1.TabIndex = 22;
            this.cFpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.cFpSpread1_Change);
            this.cFpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.cFpSpread1_CellClick);
            // 
            // cFpSpread1_Sheet1
            // 
            this.cFpSpread1_Sheet1.Reset();
            this.cFpSpread1_Sheet1.SheetName = "Sheet1";
            // 
            // PingIPv6Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 354);
            this.Controls.Add(this.cFpSpread1);
            this.Controls.Add(this.panel_top);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PingIPv6Form";
            this.Text = "Ping IPv6 Function";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PingIPv6Form_FormClosing);
            this.Load += new System.EventHandler(this.PingIPv6Form_Load);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cFpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label label_titel;
        private FarPoint.Win.Spread.FpSpread cFpSpread1;
        private FarPoint.Win.Spread.SheetView cFpSpread1_Sheet1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_apply;
        private System.Windows.Forms.ToolStripButton toolStripButton_port_reset;
        private System.Windows.Forms.ToolStripButton toolStripButton_port_map;
        private System.Windows.Forms.ToolStripButton toolStripButton_clear;
        private System.Windows.Forms.ToolStripButton toolStripButton_ping;
    }
}
