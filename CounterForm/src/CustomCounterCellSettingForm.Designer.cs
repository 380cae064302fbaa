namespace CounterForm
{
    partial class CustomCounterCellSettingForm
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.panel_port = new System.Windows.Forms.Panel();
            this.listBox_port = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_counter = new System.Windows.Forms.Panel();
            this.listBox_counter_item = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel_couner_type = new System.Windows.Forms.Panel();
            this.listBox_counter_type = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_stream_index = new System.Windows.Forms.Panel();
            this.listBox_stream_index = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_space_counter_type = new System.Windows.Forms.Panel();
            this.panel_space_stream_index = new System.Windows.Forms.Panel();
            this.panel_space_counter = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel_port.SuspendLayout();
            this.panel_counter.SuspendLayout();
            this.panel_couner_type.SuspendLayout();
            this.panel_stream_index.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button_cancel);
            this.panel2.Controls.Add(this.button_ok);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 380);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(876, 39);
            this.panel2.TabIndex = 3;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(436, 6);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(90, 25);
            this.button_cancel.TabIndex = 11;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ok.Location = new System.Drawing.Point(330, 6);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(94, 25);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // panel_port
            // 
            this.panel_port.Controls.Add(this.listBox_port);
            this.panel_port.Controls.Add(this.label1);
            this.panel_port.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_port.Location = new System.Drawing.Point(0, 0);
            this.panel_port.Name = "panel_port";
            this.panel_port.Size = new System.Drawing.Size(209, 380);
            this.panel_port.TabIndex = 6;
            // 
            // listBox_port
            // 
            this.listBox_port.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_port.FormattingEnabled = true;
            this.listBox_port.IntegralHeight = false;
            this.listBox_port.ItemHeight = 14;
            this.listBox_port.Location = new System.Drawing.Point(0, 22);
            this.listBox_port.Name = "listBox_port";
            this.listBox_port.Size = new System.Drawing.Size(209, 358);
            this.listBox_port.TabIndex = 2;
            this.listBox_port.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 22);
            this.label1.TabIndex = 1;
            this.label1.Text = "Port";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_counter
            // 
            this.panel_counter.Controls.Add(this.listBox_counter_item);
            this.panel_counter.Controls.Add(this.label3);
            this.panel_counter.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_counter.Location = new System.Drawing.Point(664, 0);
            this.panel_counter.Name = "panel_counter";
            this.panel_counter.Size = new System.Drawing.Size(210, 380);
            this.panel_counter.TabIndex = 7;
            // 
            // listBox_counter_item
            // 
            this.listBox_counter_item.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_counter_item.FormattingEnabled = true;
            this.listBox_counter_item.IntegralHeight = false;
            this.listBox_counter_item.ItemHeight = 14;
            this.listBox_counter_item.Location = new System.Drawing.Point(0, 22);
            this.listBox_counter_item.Name = "listBox_counter_item";
            this.listBox_counter_item.Size = new System.Drawing.Size(210, 358);
            this.listBox_counter_item.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(210, 22);
            this.label3.TabIndex = 1;
            this.label3.Text = "Data";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_couner_type
            // 
            this.panel_couner_type.Controls.Add(this.listBox_counter_type);
            this.panel_couner_type.Controls.Add(this.label2);
            this.panel_couner_type.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_couner_type.Location = new System.Drawing.Point(224, 0);
            this.panel_couner_type.Name = "panel_couner_type";
            this.panel_couner_type.Size = new System.Drawing.Size(200, 380);
            this.panel_couner_type.TabIndex = 0;
            // 
            // listBox_counter_type
            // 
            this.listBox_counter_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_counter_type.FormattingEnabled = true;
            this.listBox_counter_type.IntegralHeight = false;
            this.listBox_counter_type.ItemHeight = 14;
            this.listBox_counter_type.Location = new System.Drawing.Point(0, 22);
            this.listBox_counter_type.Name = "listBox_counter_type";
            this.listBox_counter_type.Size = new System.Drawing.Size(200, 358);
            this.listBox_counter_type.TabIndex = 2;
            this.listBox_counter_type.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 22);
            this.label2.TabIndex = 1;
            this.label2.Text = "Data Type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_stream_index
            // 
            this.panel_stream_index.Controls.Add(this.listBox_stream_index);
            this.panel_stream_index.Controls.Add(this.label4);
            this.panel_stream_index.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_stream_index.Location = new System.Drawing.Point(439, 0);
            this.panel_stream_index.Name = "panel_stream_index";
            this.panel_stream_index.Size = new System.Drawing.Size(210, 380);
            this.panel_stream_index.TabIndex = 8;
            // 
            // listBox_stream_index
            // 
            this.listBox_stream_index.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_stream_index.FormattingEnabled = true;
            this.listBox_stream_index.IntegralHeight = false;
            this.listBox_stream_index.ItemHeight = 14;
            this.listBox_stream_index.Location = new System.Drawing.Point(0, 22);
            this.listBox_stream_index.Name = "listBox_stream_index";
            this.listBox_stream_index.Size = new System.Drawing.Size(210, 358);
            this.listBox_stream_index.TabIndex = 2;
            this.listBox_stream_index.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(210, 22);
            this.label4.TabIndex = 1;
            this.label4.Text = "Stream Index";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_space_counter_type
            // 
            this.panel_space_counter_type.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_space_counter_type.Location = new System.Drawing.Point(209, 0);
            this.panel_space_counter_type.Name = "panel_space_counter_type";
            this.panel_space_counter_type.Size = new System.Drawing.Size(15, 380);
            this.panel_space_counter_type.TabIndex = 9;
            // 
            // panel_space_stream_index
            // 
            this.panel_space_stream_index.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_space_stream_index.Location = new System.Drawing.Point(424, 0);
            this.panel_space_stream_index.Name = "panel_space_stream_index";
            this.panel_space_stream_index.Size = new System.Drawing.Size(15, 380);
            this.panel_space_stream_index.TabIndex = 10;
            // 
            // panel_space_counter
            // 
            this.panel_space_counter.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_space_counter.Location = new System.Drawing.Point(649, 0);
            this.panel_space_counter.Name = "panel_space_counter";
            this.panel_space_counter.Size = new System.Drawing.Size(15, 380);
            this.panel_space_counter.TabIndex = 11;
            // 
            // CustomCounterCellSettingForm
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(876, 419);
            this.Controls.Add(this.panel_counter);
            this.Controls.Add(this.panel_space_counter);
            this.Controls.Add(this.panel_stream_index);
            this.Controls.Add(this.panel_space_stream_index);
            this.Controls.Add(this.panel_couner_type);
            this.Controls.Add(this.panel_space_counter_type);
            this.Controls.Add(this.panel_port);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MinimumSize = new System.Drawing.Size(800, 300);
            this.Name = "CustomCounterCellSettingForm";
            this.Text = "Data Source Setting";
            this.Load += new System.EventHandler(this.CustomCounterCellSettingForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel_port.ResumeLayout(false);
            this.panel_counter.ResumeLayout(false);
            this.panel_couner_type.ResumeLayout(false);
            this.panel_stream_index.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Panel panel_port;
        private System.Windows.Forms.ListBox listBox_port;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_counter;
        private System.Windows.Forms.ListBox listBox_counter_item;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_couner_type;
        private System.Windows.Forms.ListBox listBox_counter_type;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_stream_index;
        private System.Windows.Forms.ListBox listBox_stream_index;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_space_counter_type;
        private System.Windows.Forms.Panel panel_space_stream_index;
        private System.Windows.Forms.Panel panel_space_counter;
    }
}
