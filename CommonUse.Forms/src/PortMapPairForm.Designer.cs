using CommonUse.Controls;
namespace CommonUse.Forms
{
    partial class PortMapPairForm
    {
        private System.Windows.Forms.BindingSource bs_left;
        private System.Windows.Forms.BindingSource bs_right;
        private System.Windows.Forms.BindingSource bs_pairs;
private System.Windows.Forms.Panel panel_pairs;
private System.Windows.Forms.ListBox listBox_pairs;
private System.Windows.Forms.Label label4;
private System.Windows.Forms.Panel panel_right;
private System.Windows.Forms.ListBox listBox_right;
private System.Windows.Forms.Label label15;
private System.Windows.Forms.Button button_all_to_left;
private System.Windows.Forms.Button button_sel_to_left;
private System.Windows.Forms.Button button_sel_to_right;
private System.Windows.Forms.Button button_all_to_right;
private System.Windows.Forms.Panel panel_up_down;
private System.Windows.Forms.Button button_down;
private System.Windows.Forms.Button button_up;
private System.Windows.Forms.Panel panel_left;
private System.Windows.Forms.ListBox listBox_left;
private System.Windows.Forms.Label label11;
private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
private System.Windows.Forms.Panel panel_sel_button;








        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
this.panel_pairs = new System.Windows.Forms.Panel();
this.listBox_pairs = new System.Windows.Forms.ListBox();
this.label4 = new System.Windows.Forms.Label();
this.panel_right = new System.Windows.Forms.Panel();
this.listBox_right = new System.Windows.Forms.ListBox();
this.label15 = new System.Windows.Forms.Label();
this.button_all_to_left = new System.Windows.Forms.Button();
this.button_sel_to_left = new System.Windows.Forms.Button();
this.button_sel_to_right = new System.Windows.Forms.Button();
this.button_all_to_right = new System.Windows.Forms.Button();
this.panel_up_down = new System.Windows.Forms.Panel();
this.button_down = new System.Windows.Forms.Button();
this.button_up = new System.Windows.Forms.Button();
this.panel_left = new System.Windows.Forms.Panel();
this.listBox_left = new System.Windows.Forms.ListBox();
this.label11 = new System.Windows.Forms.Label();
this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
this.panel_sel_button = new System.Windows.Forms.Panel();
this.panel_pairs.SuspendLayout();
this.panel_right.SuspendLayout();
this.panel_up_down.SuspendLayout();
this.panel_left.SuspendLayout();
this.tableLayoutPanel1.SuspendLayout();
this.panel_sel_button.SuspendLayout();
this.SuspendLayout();
// 
// panel_pairs
// 
this.panel_pairs.Controls.Add(this.listBox_pairs);
this.panel_pairs.Controls.Add(this.label4);
this.panel_pairs.Dock = System.Windows.Forms.DockStyle.Fill;
this.panel_pairs.Location = new System.Drawing.Point(450, 3);
this.panel_pairs.Name = "panel_pairs";
this.panel_pairs.Size = new System.Drawing.Size(331, 455);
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
this.listBox_pairs.Size = new System.Drawing.Size(331, 432);
this.listBox_pairs.TabIndex = 2;
// 
// label4
// 
this.label4.Dock = System.Windows.Forms.DockStyle.Top;
this.label4.Location = new System.Drawing.Point(0, 0);
this.label4.Name = "label4";
this.label4.Size = new System.Drawing.Size(331, 23);
this.label4.TabIndex = 1;
this.label4.Text = "Pair";
// 
// panel_right
// 
this.panel_right.Controls.Add(this.listBox_right);
this.panel_right.Controls.Add(this.label15);
this.panel_right.Dock = System.Windows.Forms.DockStyle.Fill;
this.panel_right.Location = new System.Drawing.Point(239, 3);
this.panel_right.Name = "panel_right";
this.panel_right.Size = new System.Drawing.Size(155, 455);
this.panel_right.TabIndex = 15;
// 
// listBox_right
// 
this.listBox_right.Dock = System.Windows.Forms.DockStyle.Fill;
this.listBox_right.FormattingEnabled = true;
this.listBox_right.IntegralHeight = false;
this.listBox_right.ItemHeight = 14;
this.listBox_right.Location = new System.Drawing.Point(0, 23);
this.listBox_right.Name = "listBox_right";
this.listBox_right.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
this.listBox_right.Size = new System.Drawing.Size(155, 432);
this.listBox_right.TabIndex = 3;
this.listBox_right.SelectedIndexChanged += new System.EventHandler(this.OnChangeUI);
this.listBox_right.DoubleClick += new System.EventHandler(this.button_sel_to_left_Click);
// 
// label15
// 
this.label15.Dock = System.Windows.Forms.DockStyle.Top;
this.label15.Location = new System.Drawing.Point(0, 0);
this.label15.Name = "label15";
this.label15.Size = new System.Drawing.Size(155, 23);
this.label15.TabIndex = 4;
this.label15.Text = "Selected Ports";
// 
// button_all_to_left
// 
this.button_all_to_left.Location = new System.Drawing.Point(9, 191);
this.button_all_to_left.Name = "button_all_to_left";
this.button_all_to_left.Size = new System.Drawing.Size(50, 27);
this.button_all_to_left.TabIndex = 3;
this.button_all_to_left.Text = "<<";
this.button_all_to_left.UseVisualStyleBackColor = true;
this.button_all_to_left.Click += new System.EventHandler(this.button_all_to_left_Click);
// 
// button_sel_to_left
// 
this.button_sel_to_left.Location = new System.Drawing.Point(9, 157);
this.button_sel_to_left.Name = "button_sel_to_left";
this.button_sel_to_left.Size = new System.Drawing.Size(50, 27);
this.button_sel_to_left.TabIndex = 3;
this.button_sel_to_left.Text = "<";
this.button_sel_to_left.UseVisualStyleBackColor = true;
this.button_sel_to_left.Click += new System.EventHandler(this.button_sel_to_left_Click);
// 
// button_sel_to_right
// 
this.button_sel_to_right.Location = new System.Drawing.Point(9, 123);
this.button_sel_to_right.Name = "button_sel_to_right";
this.button_sel_to_right.Size = new System.Drawing.Size(50, 27);
this.button_sel_to_right.TabIndex = 3;
this.button_sel_to_right.Text = ">";
this.button_sel_to_right.UseVisualStyleBackColor = true;
this.button_sel_to_right.Click += new System.EventHandler(this.button_sel_to_right_Click);
// 
// button_all_to_right
// 
this.button_all_to_right.Location = new System.Drawing.Point(9, 90);
this.button_all_to_right.Name = "button_all_to_right";
this.button_all_to_right.Size = new System.Drawing.Size(50, 27);
this.button_all_to_right.TabIndex = 3;
this.button_all_to_right.Text = ">>";
this.button_all_to_right.UseVisualStyleBackColor = true;
this.button_all_to_right.Click += new System.EventHandler(this.button_all_to_right_Click);
// 
// panel_up_down
// 
this.panel_up_down.Controls.Add(this.button_down);
this.panel_up_down.Controls.Add(this.button_up);
this.panel_up_down.Dock = System.Windows.Forms.DockStyle.Fill;
this.panel_up_down.Location = new System.Drawing.Point(400, 3);
this.panel_up_down.Name = "panel_up_down";
this.panel_up_down.Size = new System.Drawing.Size(44, 455);
this.panel_up_down.TabIndex = 12;
// 
// button_down
// 
this.button_down.Image = global::CommonUse.Forms.Properties.Resources.down;
this.button_down.Location = new System.Drawing.Point(8, 62);
this.button_down.Name = "button_down";
this.button_down.Size = new System.Drawing.Size(27, 27);
this.button_down.TabIndex = 0;
this.button_down.UseVisualStyleBackColor = true;
this.button_down.Click += new System.EventHandler(this.button_down_Click);
// 
// button_up
// 
this.button_up.Image = global::CommonUse.Forms.Properties.Resources.up;
this.button_up.Location = new System.Drawing.Point(8, 28);
this.button_up.Name = "button_up";
this.button_up.Size = new System.Drawing.Size(27, 27);
this.button_up.TabIndex = 0;
this.button_up.UseVisualStyleBackColor = true;
this.button_up.Click += new System.EventHandler(this.button_up_Click);
// 
// panel_left
// 
this.panel_left.Controls.Add(this.listBox_left);
this.panel_left.Controls.Add(this.label11);
this.panel_left.Dock = System.Windows.Forms.DockStyle.Fill;
this.panel_left.Location = new System.Drawing.Point(3, 3);
this.panel_left.Name = "panel_left";
this.panel_left.Size = new System.Drawing.Size(155, 455);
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
this.listBox_left.Size = new System.Drawing.Size(155, 432);
this.listBox_left.TabIndex = 1;
this.listBox_left.SelectedIndexChanged += new System.EventHandler(this.OnChangeUI);
this.listBox_left.DoubleClick += new System.EventHandler(this.button_sel_to_right_Click);
// 
// label11
// 
this.label11.Dock = System.Windows.Forms.DockStyle.Top;
this.label11.Location = new System.Drawing.Point(0, 0);
this.label11.Name = "label11";
this.label11.Size = new System.Drawing.Size(155, 23);
this.label11.TabIndex = 2;
this.label11.Text = "Unselected Ports";
// 
// tableLayoutPanel1
// 
this.tableLayoutPanel1.ColumnCount = 5;
this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.4898F));
this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.4898F));
this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.02041F));
this.tableLayoutPanel1.Controls.Add(this.panel_left, 0, 0);
this.tableLayoutPanel1.Controls.Add(this.panel_right, 2, 0);
this.tableLayoutPanel1.Controls.Add(this.panel_sel_button, 1, 0);
this.tableLayoutPanel1.Controls.Add(this.panel_up_down, 3, 0);
this.tableLayoutPanel1.Controls.Add(this.panel_pairs, 4, 0);
this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
this.tableLayoutPanel1.Name = "tableLayoutPanel1";
this.tableLayoutPanel1.RowCount = 1;
this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 461);
this.tableLayoutPanel1.TabIndex = 19;
// 
// panel_sel_button
// 
this.panel_sel_button.Controls.Add(this.button_sel_to_left);
this.panel_sel_button.Controls.Add(this.button_all_to_left);
this.panel_sel_button.Controls.Add(this.button_all_to_right);
this.panel_sel_button.Controls.Add(this.button_sel_to_right);
this.panel_sel_button.Dock = System.Windows.Forms.DockStyle.Fill;
this.panel_sel_button.Location = new System.Drawing.Point(164, 3);
this.panel_sel_button.Name = "panel_sel_button";
this.panel_sel_button.Size = new System.Drawing.Size(69, 455);
this.panel_sel_button.TabIndex = 18;
// 
// PortMapPairForm
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(784, 461);
this.Controls.Add(this.tableLayoutPanel1);
this.Font = new System.Drawing.Font("Tahoma", 9F);
this.Name = "PortMapPairForm";
this.Text = "PortMapPairForm";
this.panel_pairs.ResumeLayout(false);
this.panel_right.ResumeLayout(false);
this.panel_up_down.ResumeLayout(false);
this.panel_left.ResumeLayout(false);
this.tableLayoutPanel1.ResumeLayout(false);
this.panel_sel_button.ResumeLayout(false);
this.ResumeLayout(false);

        }
        #endregion
    }
}
