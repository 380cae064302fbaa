namespace CommonUse.Forms
{
    partial class PortMapOneToManyForm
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
            this.panel_pairs = new System.Windows.Forms.Panel();
            this.listBox_pairs = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_ont_to_many = new System.Windows.Forms.Panel();
            this.panel_sel_button = new System.Windows.Forms.Panel();
            this.button_root_to_left = new System.Windows.Forms.Button();
            this.button_sel_to_member = new System.Windows.Forms.Button();
            this.button_sel_to_root = new System.Windows.Forms.Button();
            this.button_all_to_member = new System.Windows.Forms.Button();
            this.button_sel_member_to_left = new System.Windows.Forms.Button();
            this.button_all_member_to_left = new System.Windows.Forms.Button();
            this.listBox_member = new System.Windows.Forms.ListBox();
            this.label_member_ports = new System.Windows.Forms.Label();
            this.label_root_port = new System.Windows.Forms.Label();
            this.listBox_root = new System.Windows.Forms.ListBox();
            this.panel_left = new System.Windows.Forms.Panel();
            this.listBox_left = new System.Windows.Forms.ListBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_right = new System.Windows.Forms.Panel();
            this.label_space = new System.Windows.Forms.Label();
            this.panel_pairs.SuspendLayout();
            this.panel_ont_to_many.SuspendLayout();
            this.panel_sel_button.SuspendLayout();
            this.panel_left.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_right.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_pairs
            // 
            this.panel_pairs.Controls.Add(this.listBox_pairs);
            this.panel_pairs.Controls.Add(this.label4);
            this.panel_pairs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_pairs.Location = new System.Drawing.Point(423, 3);
            this.panel_pairs.Name = "panel_pairs";
            this.panel_pairs.Size = new System.Drawing.Size(321, 430);
            this.panel_pairs.TabIndex = 17;
            // 
            // listBox_pairs
            // 
            this.listBox_pairs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_pairs.FormattingEnabled = true;
            this.listBox_pairs.HorizontalScrollbar = true;
            this.listBox_pairs.IntegralHeight = false;
            this.listBox_pairs.ItemHeight = 14;
            this.listBox_pairs.Location = new System.Drawing.Point(0, 23);
            this.listBox_pairs.Name = "listBox_pairs";
            this.listBox_pairs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_pairs.Size = new System.Drawing.Size(321, 407);
            this.listBox_pairs.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(321, 23);
            this.label4.TabIndex = 1;
            this.label4.Text = "Pair";
            // 
            // panel_ont_to_many
            // 
            this.panel_ont_to_many.Controls.Add(this.panel_sel_button);
            this.panel_ont_to_many.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ont_to_many.Location = new System.Drawing.Point(158, 3);
            this.panel_ont_to_many.Name = "panel_ont_to_many";
            this.panel_ont_to_many.Size = new System.Drawing.Size(69, 430);
            this.panel_ont_to_many.TabIndex = 14;
            // 
            // panel_sel_button
            // 
            this.panel_sel_button.Controls.Add(this.button_root_to_left);
            this.panel_sel_button.Controls.Add(this.button_sel_to_member);
            this.panel_sel_button.Controls.Add(this.button_sel_to_root);
            this.panel_sel_button.Controls.Add(this.button_all_to_member);
            this.panel_sel_button.Controls.Add(this.button_sel_member_to_left);
            this.panel_sel_button.Controls.Add(this.button_all_member_to_left);
            this.panel_sel_button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_sel_button.Location = new System.Drawing.Point(0, 0);
            this.panel_sel_button.Name = "panel_sel_button";
            this.panel_sel_button.Size = new System.Drawing.Size(69, 430);
            this.panel_sel_button.TabIndex = 20;
            // 
            // button_root_to_left
            // 
            this.button_root_to_left.Location = new System.Drawing.Point(12, 41);
            this.button_root_to_left.Name = "button_root_to_left";
            this.button_root_to_left.Size = new System.Drawing.Size(50, 27);
            this.button_root_to_left.TabIndex = 3;
            this.button_root_to_left.Text = "<";
            this.button_root_to_left.UseVisualStyleBackColor = true;
            this.button_root_to_left.Click += new System.EventHandler(this.button_root_to_left_Click);
            // 
            // button_sel_to_member
            // 
            this.button_sel_to_member.Location = new System.Drawing.Point(12, 186);
            this.button_sel_to_member.Name = "button_sel_to_member";
            this.button_sel_to_member.Size = new System.Drawing.Size(50, 27);
            this.button_sel_to_member.TabIndex = 3;
            this.button_sel_to_member.Text = ">";
            this.button_sel_to_member.UseVisualStyleBackColor = true;
            this.button_sel_to_member.Click += new System.EventHandler(this.button_sel_to_member_Click);
            // 
            // button_sel_to_root
            // 
            this.button_sel_to_root.Location = new System.Drawing.Point(12, 10);
            this.button_sel_to_root.Name = "button_sel_to_root";
            this.button_sel_to_root.Size = new System.Drawing.Size(50, 27);
            this.button_sel_to_root.TabIndex = 3;
            this.button_sel_to_root.Text = ">";
            this.button_sel_to_root.UseVisualStyleBackColor = true;
            this.button_sel_to_root.Click += new System.EventHandler(this.button_sel_to_root_Click);
            // 
            // button_all_to_member
            // 
            this.button_all_to_member.Location = new System.Drawing.Point(12, 152);
            this.button_all_to_member.Name = "button_all_to_member";
            this.button_all_to_member.Size = new System.Drawing.Size(50, 27);
            this.button_all_to_member.TabIndex = 3;
            this.button_all_to_member.Text = ">>";
            this.button_all_to_member.UseVisualStyleBackColor = true;
            this.button_all_to_member.Click += new System.EventHandler(this.button_all_to_member_Click);
            // 
            // button_sel_member_to_left
            // 
            this.button_sel_member_to_left.Location = new System.Drawing.Point(12, 220);
            this.button_sel_member_to_left.Name = "button_sel_member_to_left";
            this.button_sel_member_to_left.Size = new System.Drawing.Size(50, 27);
            this.button_sel_member_to_left.TabIndex = 3;
            this.button_sel_member_to_left.Text = "<";
            this.button_sel_member_to_left.UseVisualStyleBackColor = true;
            this.button_sel_member_to_left.Click += new System.EventHandler(this.button_sel_member_to_left_Click);
            // 
            // button_all_member_to_left
            // 
            this.button_all_member_to_left.Location = new System.Drawing.Point(12, 254);
            this.button_all_member_to_left.Name = "button_all_member_to_left";
            this.button_all_member_to_left.Size = new System.Drawing.Size(50, 27);
            this.button_all_member_to_left.TabIndex = 3;
            this.button_all_member_to_left.Text = "<<";
            this.button_all_member_to_left.UseVisualStyleBackColor = true;
            this.button_all_member_to_left.Click += new System.EventHandler(this.button_all_member_to_left_Click);
            // 
            // listBox_member
            // 
            this.listBox_member.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_member.FormattingEnabled = true;
            this.listBox_member.IntegralHeight = false;
            this.listBox_member.ItemHeight = 14;
            this.listBox_member.Location = new System.Drawing.Point(0, 95);
            this.listBox_member.Name = "listBox_member";
            this.listBox_member.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_member.Size = new System.Drawing.Size(149, 335);
            this.listBox_member.TabIndex = 2;
            this.listBox_member.SelectedIndexChanged += new System.EventHandler(this.OnChangeUI);
            this.listBox_member.DoubleClick += new System.EventHandler(this.button_sel_member_to_left_Click);
            // 
            // label_member_ports
            // 
            this.label_member_ports.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_member_ports.Location = new System.Drawing.Point(0, 74);
            this.label_member_ports.Name = "label_member_ports";
            this.label_member_ports.Size = new System.Drawing.Size(149, 21);
            this.label_member_ports.TabIndex = 6;
            this.label_member_ports.Text = "Member Ports";
            // 
            // label_root_port
            // 
            this.label_root_port.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_root_port.Location = new System.Drawing.Point(0, 0);
            this.label_root_port.Name = "label_root_port";
            this.label_root_port.Size = new System.Drawing.Size(149, 23);
            this.label_root_port.TabIndex = 5;
            this.label_root_port.Text = "Root Port";
            // 
            // listBox_root
            // 
            this.listBox_root.Dock = System.Windows.Forms.DockStyle.Top;
            this.listBox_root.FormattingEnabled = true;
            this.listBox_root.ItemHeight = 14;
            this.listBox_root.Location = new System.Drawing.Point(0, 23);
            this.listBox_root.Name = "listBox_root";
            this.listBox_root.Size = new System.Drawing.Size(149, 18);
            this.listBox_root.TabIndex = 4;
            this.listBox_root.SelectedIndexChanged += new System.EventHandler(this.OnChangeUI);
            this.listBox_root.DoubleClick += new System.EventHandler(this.button_root_to_left_Click);
            // 
            // panel_left
            // 
            this.panel_left.Controls.Add(this.listBox_left);
            this.panel_left.Controls.Add(this.label11);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_left.Location = new System.Drawing.Point(3, 3);
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(149, 430);
            this.panel_left.TabIndex = 13;
            // 
            // listBox_left
            // 
            this.listBox_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_left.FormattingEnabled = true;
            this.listBox_left.IntegralHeight = false;
            this.listBox_left.ItemHeight = 14;
            this.listBox_left.Location = new System.Drawing.Point(0, 23);
            this.listBox_left.Name = "listBox_left";
            this.listBox_left.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_left.Size = new System.Drawing.Size(149, 407);
            this.listBox_left.TabIndex = 1;
            this.listBox_left.SelectedIndexChanged += new System.EventHandler(this.OnChangeUI);
            this.listBox_left.DoubleClick += new System.EventHandler(this.listBox_left_DoubleClick);
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(149, 23);
            this.label11.TabIndex = 2;
            this.label11.Text = "Unselected Ports";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.4898F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.4898F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.02041F));
            this.tableLayoutPanel1.Controls.Add(this.panel_right, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_left, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_ont_to_many, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_pairs, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(747, 436);
            this.tableLayoutPanel1.TabIndex = 19;
            // 
            // panel_right
            // 
            this.panel_right.Controls.Add(this.listBox_member);
            this.panel_right.Controls.Add(this.label_member_ports);
            this.panel_right.Controls.Add(this.label_space);
            this.panel_right.Controls.Add(this.listBox_root);
            this.panel_right.Controls.Add(this.label_root_port);
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_right.Location = new System.Drawing.Point(233, 3);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(149, 430);
            this.panel_right.TabIndex = 21;
            // 
            // label_space
            // 
            this.label_space.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_space.Location = new System.Drawing.Point(0, 41);
            this.label_space.Name = "label_space";
            this.label_space.Size = new System.Drawing.Size(149, 33);
            this.label_space.TabIndex = 7;
            // 
            // PortMapOneToManyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 436);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "PortMapOneToManyForm";
            this.Text = "PortMapOneToManyForm";
            this.panel_pairs.ResumeLayout(false);
            this.panel_ont_to_many.ResumeLayout(false);
            this.panel_sel_button.ResumeLayout(false);
            this.panel_left.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_right.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource bs_left;
        private System.Windows.Forms.BindingSource bs_root;
        private System.Windows.Forms.BindingSource bs_member;
        private System.Windows.Forms.BindingSource bs_pairs;
        private System.Windows.Forms.Panel panel_pairs;
        private System.Windows.Forms.ListBox listBox_pairs;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_ont_to_many;
        private System.Windows.Forms.ListBox listBox_member;
        private System.Windows.Forms.Button button_sel_to_member;
        private System.Windows.Forms.Button button_all_to_member;
        private System.Windows.Forms.Button button_all_member_to_left;
        private System.Windows.Forms.Button button_sel_member_to_left;
        private System.Windows.Forms.Button button_root_to_left;
        private System.Windows.Forms.Label label_member_ports;
        private System.Windows.Forms.Button button_sel_to_root;
        private System.Windows.Forms.Label label_root_port;
        private System.Windows.Forms.ListBox listBox_root;
        private System.Windows.Forms.Panel panel_left;
        private System.Windows.Forms.ListBox listBox_left;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_sel_button;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.Label label_space;
    }
}
