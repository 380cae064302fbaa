namespace TaskForm
{
    partial class RouterNatTxStreamForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private FarPoint.Win.Spread.FpSpread fpSpread_wan;
        private FarPoint.Win.Spread.SheetView fpSpread_wan_Sheet1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private FarPoint.Win.Spread.FpSpread fpSpread_lan;
        private FarPoint.Win.Spread.SheetView fpSpread_lan_Sheet1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_length;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_length;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_line_rate;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_line_rate;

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
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.fpSpread_wan = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_wan_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.fpSpread_lan = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_lan_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.contextMenuStrip_length = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_length = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_line_rate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_line_rate = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_wan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_wan_Sheet1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_lan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_lan_Sheet1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip_length.SuspendLayout();
            this.contextMenuStrip_line_rate.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button_cancel);
            this.panel2.Controls.Add(this.button_ok);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 426);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1108, 36);
            this.panel2.TabIndex = 15;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(562, 5);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(82, 25);
            this.button_cancel.TabIndex = 11;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ok.Location = new System.Drawing.Point(462, 5);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(82, 25);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // fpSpread_wan
            // 
            this.fpSpread_wan.AccessibleDescription = "";
            this.fpSpread_wan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread_wan.Location = new System.Drawing.Point(3, 18);
            this.fpSpread_wan.Name = "fpSpread_wan";
            this.fpSpread_wan.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_wan_Sheet1});
            this.fpSpread_wan.Size = new System.Drawing.Size(1096, 186);
            this.fpSpread_wan.TabIndex = 17;
            this.fpSpread_wan.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_Change_wan);
            this.fpSpread_wan.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread_CellClick);
            // 
            // fpSpread_wan_Sheet1
            // 
            this.fpSpread_wan_Sheet1.Reset();
            this.fpSpread_wan_Sheet1.SheetName = "Sheet1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1108, 426);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.fpSpread_lan);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 216);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1102, 207);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "LAN to WAN";
            // 
            // fpSpread_lan
            // 
            this.fpSpread_lan.AccessibleDescription = "";
            this.fpSpread_lan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread_lan.Location = new System.Drawing.Point(3, 18);
            this.fpSpread_lan.Name = "fpSpread_lan";
            this.fpSpread_lan.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_lan_Sheet1});
            this.fpSpread_lan.Size = new System.Drawing.Size(1096, 186);
            this.fpSpread_lan.TabIndex = 0;
            this.fpSpread_lan.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_Change_lan);
            this.fpSpread_lan.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread_CellClick);
            // 
            // fpSpread_lan_Sheet1
            // 
            this.fpSpread_lan_Sheet1.Reset();
            this.fpSpread_lan_Sheet1.SheetName = "Sheet1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fpSpread_wan);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1102, 207);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "WAN to LAN";
            // 
            // contextMenuStrip_length
            // 
            this.contextMenuStrip_length.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_length});
            this.contextMenuStrip_length.Name = "contextMenuStrip_length";
            this.contextMenuStrip_length.Size = new System.Drawing.Size(287, 26);
            this.contextMenuStrip_length.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_length
            // 
            this.toolStripMenuItem_length.Name = "toolStripMenuItem_length";
            this.toolStripMenuItem_length.Size = new System.Drawing.Size(286, 22);
            this.toolStripMenuItem_length.Text = "Group Length Control Configuration";
            // 
            // contextMenuStrip_line_rate
            // 
            this.contextMenuStrip_line_rate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_line_rate});
            this.contextMenuStrip_line_rate.Name = "contextMenuStrip_line_rate";
            this.contextMenuStrip_line_rate.Size = new System.Drawing.Size(254, 26);
            this.contextMenuStrip_line_rate.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_line_rate
            // 
            this.toolStripMenuItem_line_rate.Name = "toolStripMenuItem_line_rate";
            this.toolStripMenuItem_line_rate.Size = new System.Drawing.Size(253, 22);
            this.toolStripMenuItem_line_rate.Text = "Group Line Rate Configuration";
            // 
            // RouterNatTxStreamForm
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(1108, 462);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "RouterNatTxStreamForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stream Settings";
            this.Load += new System.EventHandler(this.RouterNatTxStreamForm_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_wan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_wan_Sheet1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_lan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_lan_Sheet1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip_length.ResumeLayout(false);
            this.contextMenuStrip_line_rate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
