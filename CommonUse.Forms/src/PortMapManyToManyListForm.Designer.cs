namespace CommonUse.Forms
{
    partial class PortMapManyToManyListForm
    {
        private System.Windows.Forms.BindingSource bs_left;
        private System.Windows.Forms.BindingSource bs_right;
        private System.Windows.Forms.BindingSource bs_pairs;
        private System.Windows.Forms.Panel panel_left;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_pairs;
        private System.Windows.Forms.ListBox listBox_pairs;
        private System.Windows.Forms.Panel panel_sel_button;
        private System.Windows.Forms.Button button_to_right;
        private System.Windows.Forms.Button button_to_left;
        private System.Windows.Forms.Button button_remove_all;
        private System.Windows.Forms.ListBox listBox_left;
        private System.Windows.Forms.ListBox listBox_right;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButton_Unidirectional;
        private System.Windows.Forms.RadioButton radioButton_Bidirectional;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel_up_down;
        private System.Windows.Forms.Button button_down;
        private System.Windows.Forms.Button button_up;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_left = new System.Windows.Forms.Panel();
            this.listBox_left = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_right = new System.Windows.Forms.Panel();
            this.listBox_right = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_sel_button = new System.Windows.Forms.Panel();
            this.button_to_right = new System.Windows.Forms.Button();
            this.button_to_left = new System.Windows.Forms.Button();
            this.button_remove_all = new System.Windows.Forms.Button();
            this.panel_pairs = new System.Windows.Forms.Panel();
            this.listBox_pairs = new System.Windows.Forms.ListBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButton_Unidirectional = new System.Windows.Forms.RadioButton();
            this.radioButton_Bidirectional = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.panel_up_down = new System.Windows.Forms.Panel();
            this.button_down = new System.Windows.Forms.Button();
            this.button_up = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_left.SuspendLayout();
            this.panel_right.SuspendLayout();
            this.panel_sel_button.SuspendLayout();
            this.panel_pairs.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel_up_down.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_left
            // 
            this.panel_left.Controls.Add(this.listBox_left);
            this.panel_left.Controls.Add(this.label1);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_left.Location = new System.Drawing.Point(3, 3);
            this.panel_left.Name = "panel_left";
            this.panel_left.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.panel_left.Size = new System.Drawing.Size(148, 506);
            this.panel_left.TabIndex = 11;
            // 
            // listBox_left
            // 
            this.listBox_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_left.FormattingEnabled = true;
            this.listBox_left.HorizontalScrollbar = true;
            this.listBox_left.IntegralHeight = false;
            this.listBox_left.ItemHeight = 14;
            this.listBox_left.Location = new System.Drawing.Point(0, 26);
            this.listBox_left.Name = "listBox_left";
            this.listBox_left.Size = new System.Drawing.Size(146, 480);
            this.listBox_left.TabIndex = 2;
            this.listBox_left.SelectedIndexChanged += new System.EventHandler(this.listBox_left_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Source Ports";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_right
            // 
            this.panel_right.Controls.Add(this.listBox_right);
            this.panel_right.Controls.Add(this.label2);
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_right.Location = new System.Drawing.Point(177, 3);
            this.panel_right.Name = "panel_right";
            this.panel_right.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.panel_right.Size = new System.Drawing.Size(148, 506);
            this.panel_right.TabIndex = 12;
            // 
            // listBox_right
            // 
            this.listBox_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_right.FormattingEnabled = true;
            this.listBox_right.HorizontalScrollbar = true;
            this.listBox_right.IntegralHeight = false;
            this.listBox_right.ItemHeight = 14;
            this.listBox_right.Location = new System.Drawing.Point(2, 26);
            this.listBox_right.Name = "listBox_right";
            this.listBox_right.Size = new System.Drawing.Size(146, 480);
            this.listBox_right.TabIndex = 4;
            this.listBox_right.SelectedIndexChanged += new System.EventHandler(this.listBox_right_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 26);
            this.label2.TabIndex = 1;
            this.label2.Text = "Destination Ports";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_sel_button
            // 
            this.panel_sel_button.Controls.Add(this.button_to_right);
            this.panel_sel_button.Controls.Add(this.button_to_left);
            this.panel_sel_button.Controls.Add(this.button_remove_all);
            this.panel_sel_button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_sel_button.Location = new System.Drawing.Point(331, 3);
            this.panel_sel_button.Name = "panel_sel_button";
            this.panel_sel_button.Size = new System.Drawing.Size(69, 506);
            this.panel_sel_button.TabIndex = 14;
            // 
            // button_to_right
            // 
            this.button_to_right.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_to_right.Location = new System.Drawing.Point(9, 150);
            this.button_to_right.Name = "button_to_right";
            this.button_to_right.Size = new System.Drawing.Size(50, 27);
            this.button_to_right.TabIndex = 5;
            this.button_to_right.Text = ">";
            this.button_to_right.UseVisualStyleBackColor = true;
            this.button_to_right.Click += new System.EventHandler(this.button_to_right_Click);
            // 
            // button_to_left
            // 
            this.button_to_left.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_to_left.Location = new System.Drawing.Point(9, 186);
            this.button_to_left.Name = "button_to_left";
            this.button_to_left.Size = new System.Drawing.Size(50, 27);
            this.button_to_left.TabIndex = 6;
            this.button_to_left.Text = "<";
            this.button_to_left.UseVisualStyleBackColor = true;
            this.button_to_left.Click += new System.EventHandler(this.button_to_left_Click);
            // 
            // button_remove_all
            // 
            this.button_remove_all.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_remove_all.Location = new System.Drawing.Point(9, 224);
            this.button_remove_all.Name = "button_remove_all";
            this.button_remove_all.Size = new System.Drawing.Size(50, 27);
            this.button_remove_all.TabIndex = 7;
            this.button_remove_all.Text = "<<";
            this.button_remove_all.UseVisualStyleBackColor = true;
            this.button_remove_all.Click += new System.EventHandler(this.button_remove_all_Click);
            // 
            // panel_pairs
            // 
            this.panel_pairs.Controls.Add(this.listBox_pairs);
            this.panel_pairs.Controls.Add(this.flowLayoutPanel1);
            this.panel_pairs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_pairs.Location = new System.Drawing.Point(406, 3);
            this.panel_pairs.Name = "panel_pairs";
            this.panel_pairs.Size = new System.Drawing.Size(345, 506);
            this.panel_pairs.TabIndex = 13;
            // 
            // listBox_pairs
            // 
            this.listBox_pairs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_pairs.FormattingEnabled = true;
            this.listBox_pairs.HorizontalScrollbar = true;
            this.listBox_pairs.IntegralHeight = false;
            this.listBox_pairs.ItemHeight = 14;
            this.listBox_pairs.Location = new System.Drawing.Point(0, 29);
            this.listBox_pairs.Name = "listBox_pairs";
            this.listBox_pairs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_pairs.Size = new System.Drawing.Size(345, 477);
            this.listBox_pairs.TabIndex = 3;
            this.listBox_pairs.SelectedIndexChanged += new System.EventHandler(this.listBox_pairs_SelectedIndexChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label4);
            this.flowLayoutPanel1.Controls.Add(this.label5);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_Unidirectional);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_Bidirectional);
            this.flowLayoutPanel1.Controls.Add(this.label6);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(345, 29);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "Pair";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(35, 5);
            this.label5.Name = "label5";

            this.label5.Size = new System.Drawing.Size(12, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = "(";
            // 
            // radioButton_Unidirectional
            // 
            this.radioButton_Unidirectional.AutoSize = true;
            this.radioButton_Unidirectional.Checked = true;
            this.radioButton_Unidirectional.Location = new System.Drawing.Point(53, 3);
            this.radioButton_Unidirectional.Name = "radioButton_Unidirectional";
            this.radioButton_Unidirectional.Size = new System.Drawing.Size(97, 18);
            this.radioButton_Unidirectional.TabIndex = 4;
            this.radioButton_Unidirectional.TabStop = true;
            this.radioButton_Unidirectional.Text = "Unidirectional";
            this.radioButton_Unidirectional.UseVisualStyleBackColor = true;
            this.radioButton_Unidirectional.CheckedChanged += new System.EventHandler(this.OnDirectionChanged);
            // 
            // radioButton_Bidirectional
            // 
            this.radioButton_Bidirectional.AutoSize = true;
            this.radioButton_Bidirectional.Location = new System.Drawing.Point(156, 3);
            this.radioButton_Bidirectional.Name = "radioButton_Bidirectional";
            this.radioButton_Bidirectional.Size = new System.Drawing.Size(89, 18);
            this.radioButton_Bidirectional.TabIndex = 5;
            this.radioButton_Bidirectional.TabStop = true;
            this.radioButton_Bidirectional.Text = "Bidirectional";
            this.radioButton_Bidirectional.UseVisualStyleBackColor = true;
            this.radioButton_Bidirectional.CheckedChanged += new System.EventHandler(this.OnDirectionChanged);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(251, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 14);
            this.label6.TabIndex = 8;
            this.label6.Text = ")";
            // 
            // panel_up_down
            // 
            this.panel_up_down.Controls.Add(this.button_down);
            this.panel_up_down.Controls.Add(this.button_up);
            this.panel_up_down.Location = new System.Drawing.Point(757, 3);
            this.panel_up_down.Name = "panel_up_down";
            this.panel_up_down.Size = new System.Drawing.Size(1, 506);
            this.panel_up_down.TabIndex = 15;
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
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.36448F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.36449F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.27103F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel1.Controls.Add(this.panel_up_down, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_left, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_right, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_sel_button, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_pairs, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(755, 512);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // PortMapManyToManyListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 512);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "PortMapManyToManyListForm";
            this.Text = "PortMapCustomForm";
            this.panel_left.ResumeLayout(false);
            this.panel_right.ResumeLayout(false);
            this.panel_sel_button.ResumeLayout(false);
            this.panel_pairs.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel_up_down.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
