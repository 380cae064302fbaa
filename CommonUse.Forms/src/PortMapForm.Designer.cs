namespace CommonUse.Forms
{
    partial class PortMapForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button_to_right = new System.Windows.Forms.Button();
            this.button_to_left = new System.Windows.Forms.Button();
            this.button_remove_all = new System.Windows.Forms.Button();
            this.button_rotate = new System.Windows.Forms.Button();
            this.button_auto_pair = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeView_left = new System.Windows.Forms.TreeView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeView_right = new System.Windows.Forms.TreeView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.listBox_pair = new System.Windows.Forms.ListBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.c1DataView1 = new C1.Data.C1DataView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1DataView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Source Ports";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 22);
            this.label2.TabIndex = 1;
            this.label2.Text = "Destination Ports";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(241, 22);
            this.label3.TabIndex = 2;
            this.label3.Text = "Port Map";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_to_right
            // 
            this.button_to_right.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_to_right.Location = new System.Drawing.Point(5, 130);
            this.button_to_right.Name = "button_to_right";
            this.button_to_right.Size = new System.Drawing.Size(84, 25);
            this.button_to_right.TabIndex = 5;
            this.button_to_right.Text = ">";
            this.button_to_right.UseVisualStyleBackColor = true;
            this.button_to_right.Click += new System.EventHandler(this.button_to_right_Click);
            // 
            // button_to_left
            // 
            this.button_to_left.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_to_left.Location = new System.Drawing.Point(5, 161);
            this.button_to_left.Name = "button_to_left";
            this.button_to_left.Size = new System.Drawing.Size(84, 25);
            this.button_to_left.TabIndex = 6;
            this.button_to_left.Text = "<";
            this.button_to_left.UseVisualStyleBackColor = true;
            this.button_to_left.Click += new System.EventHandler(this.button_to_left_Click);
            // 
            // button_remove_all
            // 
            this.button_remove_all.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_remove_all.Location = new System.Drawing.Point(5, 193);
            this.button_remove_all.Name = "button_remove_all";
            this.button_remove_all.Size = new System.Drawing.Size(84, 25);
            this.button_remove_all.TabIndex = 7;
            this.button_remove_all.Text = "<< Reset";
            this.button_remove_all.UseVisualStyleBackColor = true;
            this.button_remove_all.Click += new System.EventHandler(this.button_remove_all_Click);
            // 
            // button_rotate
            // 
            this.button_rotate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_rotate.Location = new System.Drawing.Point(5, 255);
            this.button_rotate.Name = "button_rotate";
            this.button_rotate.Size = new System.Drawing.Size(84, 25);
            this.button_rotate.TabIndex = 8;
            this.button_rotate.Text = "Rotate >";
            this.button_rotate.UseVisualStyleBackColor = true;
            this.button_rotate.Click += new System.EventHandler(this.button_rotate_Click);
            // 
            // button_auto_pair
            // 
            this.button_auto_pair.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_auto_pair.Location = new System.Drawing.Point(5, 224);
            this.button_auto_pair.Name = "button_auto_pair";
            this.button_auto_pair.Size = new System.Drawing.Size(84, 25);
            this.button_auto_pair.TabIndex = 9;
            this.button_auto_pair.Text = "Pair >";
            this.button_auto_pair.UseVisualStyleBackColor = true;
            this.button_auto_pair.Click += new System.EventHandler(this.button_auto_pair_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeView_left);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.panel1.Size = new System.Drawing.Size(172, 437);
            this.panel1.TabIndex = 11;
            // 
            // treeView_left
            // 
            this.treeView_left.CheckBoxes = true;
            this.treeView_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_left.Location = new System.Drawing.Point(0, 22);
            this.treeView_left.Name = "treeView_left";
            this.treeView_left.ShowLines = false;
            this.treeView_left.ShowRootLines = false;
            this.treeView_left.Size = new System.Drawing.Size(170, 415);
            this.treeView_left.TabIndex = 1;
            this.treeView_left.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_left_AfterCheck);
            this.treeView_left.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_left_AfterSelect);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.treeView_right);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(181, 3);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(172, 437);
            this.panel2.TabIndex = 12;
            // 
            // treeView_right
            // 
            this.treeView_right.CheckBoxes = true;
            this.treeView_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_right.Location = new System.Drawing.Point(2, 22);
            this.treeView_right.Name = "treeView_right";
            this.treeView_right.ShowLines = false;
            this.treeView_right.ShowRootLines = false;
            this.treeView_right.Size = new System.Drawing.Size(170, 415);
            this.treeView_right.TabIndex = 2;
            this.treeView_right.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_right_AfterCheck);
            this.treeView_right.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_right_AfterSelect);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.listBox_pair);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(459, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(241, 437);
            this.panel3.TabIndex = 13;
            // 
            // listBox_pair
            // 
            this.listBox_pair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_pair.FormattingEnabled = true;
            this.listBox_pair.HorizontalScrollbar = true;
            this.listBox_pair.IntegralHeight = false;
            this.listBox_pair.ItemHeight = 14;
            this.listBox_pair.Location = new System.Drawing.Point(0, 22);
            this.listBox_pair.Name = "listBox_pair";
            this.listBox_pair.Size = new System.Drawing.Size(241, 415);
            this.listBox_pair.TabIndex = 3;
            this.listBox_pair.SelectedIndexChanged += new System.EventHandler(this.listBox_pair_SelectedIndexChanged);
            this.listBox_pair.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox_pair_MouseDoubleClick);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.button_to_right);
            this.panel4.Controls.Add(this.button_to_left);
            this.panel4.Controls.Add(this.button_remove_all);
            this.panel4.Controls.Add(this.button_rotate);
            this.panel4.Controls.Add(this.button_auto_pair);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(359, 3);
            this.panel4.MinimumSize = new System.Drawing.Size(78, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(94, 437);
            this.panel4.TabIndex = 14;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.59184F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.59184F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.81633F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(703, 443);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // c1DataView1
            // 
            this.c1DataView1.BindingContextCtrl = this;
            this.c1DataView1.DataSet = null;
            this.c1DataView1.TableName = "";
            this.c1DataView1.TableViewName = "";
            // 
            // PortMapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 443);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "PortMapForm";
            this.Text = "PortMapForm";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1DataView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button_to_right;
        private System.Windows.Forms.Button button_to_left;
        private System.Windows.Forms.Button button_remove_all;
        private System.Windows.Forms.Button button_rotate;
        private System.Windows.Forms.Button button_auto_pair;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ListBox listBox_pair;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TreeView treeView_left;
        private System.Windows.Forms.TreeView treeView_right;
        private C1.Data.C1DataView c1DataView1;
    }
}
