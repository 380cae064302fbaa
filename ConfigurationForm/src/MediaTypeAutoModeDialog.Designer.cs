namespace ConfigurationForm
{
    partial class MediaTypeAutoModeDialog
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel_auto = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBox_auto_10MH = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_10MF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_100MH = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_100MF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_1GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_2_5GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_5GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_10GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_25GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_40GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_50GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_100GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_200GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_400GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_500GF = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_1000GF = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label_title = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel_auto.SuspendLayout();
            this.panel_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel_auto
            // 
            this.flowLayoutPanel_auto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_10MH);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_10MF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_100MH);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_100MF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_1GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_2_5GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_5GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_10GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_25GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_40GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_50GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_100GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_200GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_400GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_500GF);
            this.flowLayoutPanel_auto.Controls.Add(this.checkBox_auto_1000GF);
            this.flowLayoutPanel_auto.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_auto.Location = new System.Drawing.Point(0, 25);
            this.flowLayoutPanel_auto.MinimumSize = new System.Drawing.Size(117, 2);
            this.flowLayoutPanel_auto.Name = "flowLayoutPanel_auto";
            this.flowLayoutPanel_auto.Padding = new System.Windows.Forms.Padding(6, 6, 0, 0);
            this.flowLayoutPanel_auto.Size = new System.Drawing.Size(228, 199);
            this.flowLayoutPanel_auto.TabIndex = 9;
            // 
            // checkBox_auto_10MH
            // 
            this.checkBox_auto_10MH.AutoSize = true;
            this.checkBox_auto_10MH.Location = new System.Drawing.Point(9, 9);
            this.checkBox_auto_10MH.Name = "checkBox_auto_10MH";
            this.checkBox_auto_10MH.Size = new System.Drawing.Size(73, 18);
            this.checkBox_auto_10MH.TabIndex = 0;
            this.checkBox_auto_10MH.Text = "10M Half";
            this.checkBox_auto_10MH.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_10MF
            // 
            this.checkBox_auto_10MF.AutoSize = true;
            this.checkBox_auto_10MF.Location = new System.Drawing.Point(9, 33);
            this.checkBox_auto_10MF.Name = "checkBox_auto_10MF";
            this.checkBox_auto_10MF.Size = new System.Drawing.Size(70, 18);
            this.checkBox_auto_10MF.TabIndex = 1;
            this.checkBox_auto_10MF.Text = "10M Full";
            this.checkBox_auto_10MF.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_100MH
            // 
            this.checkBox_auto_100MH.AutoSize = true;
            this.checkBox_auto_100MH.Location = new System.Drawing.Point(9, 57);
            this.checkBox_auto_100MH.Name = "checkBox_auto_100MH";
            this.checkBox_auto_100MH.Size = new System.Drawing.Size(80, 18);
            this.checkBox_auto_100MH.TabIndex = 2;
            this.checkBox_auto_100MH.Text = "100M Half";
            this.checkBox_auto_100MH.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_100MF
            // 
            this.checkBox_auto_100MF.AutoSize = true;
            this.checkBox_auto_100MF.Location = new System.Drawing.Point(9, 81);
            this.checkBox_auto_100MF.Name = "checkBox_auto_100MF";
            this.checkBox_auto_100MF.Size = new System.Drawing.Size(77, 18);
            this.checkBox_auto_100MF.TabIndex = 3;
            this.checkBox_auto_100MF.Text = "100M Full";
            this.checkBox_auto_100MF.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_1GF
            // 
            this.checkBox_auto_1GF.AutoSize = true;
            this.checkBox_auto_1GF.Location = new System.Drawing.Point(9, 105);
            this.checkBox_auto_1GF.Name = "checkBox_auto_1GF";
            this.checkBox_auto_1GF.Size = new System.Drawing.Size(84, 18);
            this.checkBox_auto_1GF.TabIndex = 4;
            this.checkBox_auto_1GF.Text = "1000M Full";
            this.checkBox_auto_1GF.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_2_5GF
            // 
            this.checkBox_auto_2_5GF.AutoSize = true;
            this.checkBox_auto_2_5GF.Location = new System.Drawing.Point(9, 129);
            this.checkBox_auto_2_5GF.Name = "checkBox_auto_2_5GF";
            this.checkBox_auto_2_5GF.Size = new System.Drawing.Size(73, 18);
            this.checkBox_auto_2_5GF.TabIndex = 4;
            this.checkBox_auto_2_5GF.Text = "2.5G Full";
            this.checkBox_auto_2_5GF.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_5GF
            // 
            this.checkBox_auto_5GF.AutoSize = true;
            this.checkBox_auto_5GF.Location = new System.Drawing.Point(9, 153);
            this.checkBox_auto_5GF.Name = "checkBox_auto_5GF";
            this.checkBox_auto_5GF.Size = new System.Drawing.Size(62, 18);
            this.checkBox_auto_5GF.TabIndex = 4;
            this.checkBox_auto_5GF.Text = "5G Full";
            this.checkBox_auto_5GF.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_10GF
            // 
            this.checkBox_auto_10GF.AutoSize = true;
            this.checkBox_auto_10GF.Location = new System.Drawing.Point(9, 177);
            this.checkBox_auto_10GF.Name = "checkBox_auto_10GF";
            this.checkBox_auto_10GF.Size = new System.Drawing.Size(69, 18);
            this.checkBox_auto_10GF.TabIndex = 5;
            this.checkBox_auto_10GF.Text = "10G Full";
            this.checkBox_auto_10GF.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_25GF
            // 
            this.checkBox_auto_25GF.AutoSize = true;
            this.checkBox_auto_25GF.Location = new System.Drawing.Point(99, 9);
            this.checkBox_auto_25GF.Name = "checkBox_auto_25GF";
            this.checkBox_auto_25GF.Size = new System.Drawing.Size(69, 18);
            this.checkBox_auto_25GF.TabIndex = 6;
            this.checkBox_auto_25GF.Text = "25G Full";
            this.checkBox_auto_25GF.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_40GF
            // 
            this.checkBox_auto_40GF.AutoSize = true;
            this.checkBox_auto_40GF.Location = new System.Drawing.Point(99, 33);
            this.checkBox_auto_40GF.Name = "checkBox_auto_40GF";
            this.checkBox_auto_40GF.Size = new System.Drawing.Size(69, 18);
            this.checkBox_auto_40GF.TabIndex = 5;
            this.checkBox_auto_40GF.Text = "40G Full";
            this.checkBox_auto_40GF.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_50GF
            // 
            this.checkBox_auto_50GF.AutoSize = true;
            this.checkBox_auto_50GF.Location = new System.Drawing.Point(99, 57);
            this.checkBox_auto_50GF.Name = "checkBox_auto_50GF";
            this.checkBox_auto_50GF.Size = new System.Drawing.Size(69, 18);
            this.checkBox_auto_50GF.TabIndex = 7;
            this.checkBox_auto_50GF.Text = "50G Full";
            this.checkBox_auto_50GF.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_100GF
            // 
            this.checkBox_auto_100GF.AutoSize = true;
            this.checkBox_auto_100GF.Location = new System.Drawing.Point(99, 81);
            this.checkBox_auto_100GF.Name = "checkBox_auto_100GF";
            this.checkBox_auto_100GF.Size = new System.Drawing.Size(76, 18);
            this.checkBox_auto_100GF.TabIndex = 5;
            this.checkBox_auto_100GF.Text = "100G Full";
            this.checkBox_auto_100GF.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_200GF
            // 
            this.checkBox_auto_200GF.AutoSize = true;
            this.checkBox_auto_200GF.Location = new System.Drawing.Point(99, 105);
            this.checkBox_auto_200GF.Name = "checkBox_auto_200GF";
            this.checkBox_auto_200GF.Size = new System.Drawing.Size(76, 18);
            this.checkBox_auto_200GF.TabIndex = 8;
            this.checkBox_auto_200GF.Text = "200G Full";
            this.checkBox_auto_200GF.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_400GF
            // 
            this.checkBox_auto_400GF.AutoSize = true;
            this.checkBox_auto_400GF.Location = new System.Drawing.Point(99, 129);
            this.checkBox_auto_400GF.Name = "checkBox_auto_400GF";
            this.checkBox_auto_400GF.Size = new System.Drawing.Size(76, 18);
            this.checkBox_auto_400GF.TabIndex = 9;
            this.checkBox_auto_400GF.Text = "400G Full";
            this.checkBox_auto_400GF.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_500GF
            // 
            this.checkBox_auto_500GF.AutoSize = true;
            this.checkBox_auto_500GF.Location = new System.Drawing.Point(99, 153);
            this.checkBox_auto_500GF.Name = "checkBox_auto_500GF";
            this.checkBox_auto_500GF.Size = new System.Drawing.Size(76, 18);
            this.checkBox_auto_500GF.TabIndex = 10;
            this.checkBox_auto_500GF.Text = "500G Full";
            this.checkBox_auto_500GF.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_1000GF
            // 
            this.checkBox_auto_1000GF.AutoSize = true;
            this.checkBox_auto_1000GF.Location = new System.Drawing.Point(99, 177);
            this.checkBox_auto_1000GF.Name = "checkBox_auto_1000GF";
            this.checkBox_auto_1000GF.Size = new System.Drawing.Size(83, 18);
            this.checkBox_auto_1000GF.TabIndex = 11;
            this.checkBox_auto_1000GF.Text = "1000G Full";
            this.checkBox_auto_1000GF.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Location = new System.Drawing.Point(0, 227);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(230, 2);
            this.label2.TabIndex = 9;
            this.label2.Text = "label2";
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.button_cancel);
            this.panel_bottom.Controls.Add(this.button_ok);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Location = new System.Drawing.Point(0, 229);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(230, 37);
            this.panel_bottom.TabIndex = 10;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.Location = new System.Drawing.Point(123, 5);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(80, 27);
            this.button_cancel.TabIndex = 11;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ok.Location = new System.Drawing.Point(34, 5);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(80, 27);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_title.Location = new System.Drawing.Point(0, 0);
            this.label_title.Name = "label_title";
            this.label_title.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.label_title.Size = new System.Drawing.Size(135, 20);
            this.label_title.TabIndex = 13;
            this.label_title.Text = "Auto Negotiation Mode";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 20);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.label1.Size = new System.Drawing.Size(230, 2);
            this.label1.TabIndex = 14;
            this.label1.Text = "label1";
            // 
            // MediaTypeAutoModeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(230, 266);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.flowLayoutPanel_auto);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel_bottom);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MediaTypeAutoModeDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auto Negotiation Mode";
            this.Load += new System.EventHandler(this.MediaTypeAutoModeDialog_Load);
            this.flowLayoutPanel_auto.ResumeLayout(false);
            this.flowLayoutPanel_auto.PerformLayout();
            this.panel_bottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_auto;
        private System.Windows.Forms.CheckBox checkBox_auto_10MH;
        private System.Windows.Forms.CheckBox checkBox_auto_10MF;
        private System.Windows.Forms.CheckBox checkBox_auto_100MH;
        private System.Windows.Forms.CheckBox checkBox_auto_100MF;
        private System.Windows.Forms.CheckBox checkBox_auto_1GF;
        private System.Windows.Forms.CheckBox checkBox_auto_10GF;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_bottom;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_auto_2_5GF;
        private System.Windows.Forms.CheckBox checkBox_auto_5GF;
        private System.Windows.Forms.CheckBox checkBox_auto_40GF;
        private System.Windows.Forms.CheckBox checkBox_auto_100GF;
        private System.Windows.Forms.CheckBox checkBox_auto_25GF;
        private System.Windows.Forms.CheckBox checkBox_auto_50GF;
        private System.Windows.Forms.CheckBox checkBox_auto_200GF;
        private System.Windows.Forms.CheckBox checkBox_auto_400GF;
        private System.Windows.Forms.CheckBox checkBox_auto_500GF;
        private System.Windows.Forms.CheckBox checkBox_auto_1000GF;
    }
}
