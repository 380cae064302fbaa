using System.Drawing;
using System.Windows.Forms;

namespace CommonUse.Forms
{
    partial class GroupFrameLenSettingForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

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
            label1 = new Label();
            label2 = new Label();
            comboBox = new ComboBox();
            label3 = new Label();
            panel3 = new Panel();
            button_cancel = new Button();
            button_ok = new Button();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 19);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(251, 14);
            label1.TabIndex = 0;
            label1.Text = "Input Packet Length or Select Length Mode";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 54);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(89, 14);
            label2.TabIndex = 1;
            label2.Text = "Length Control";
            // 
            // comboBox
            // 
            comboBox.FormattingEnabled = true;
            comboBox.Items.AddRange(new object[] {
            "60",
            "1514",
            "Random",
            "Increase",
            "Decrease",
            "Step",
            "IMIX"});
            comboBox.Location = new System.Drawing.Point(107, 51);
            comboBox.Name = "comboBox";
            comboBox.Size = new System.Drawing.Size(172, 22);
            comboBox.TabIndex = 2;
            // 
            // label3
            // 
            label3.BorderStyle = BorderStyle.Fixed3D;
            label3.Location = new System.Drawing.Point(1, 87);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(305, 2);
            label3.TabIndex = 7;
            label3.Text = "label3";
            // 
            // panel3
            // 
            panel3.Controls.Add(button_cancel);
            panel3.Controls.Add(button_ok);
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new System.Drawing.Point(0, 89);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(313, 40);
            panel3.TabIndex = 10;
            // 
            // button_cancel
            // 
            button_cancel.Anchor = AnchorStyles.None;
            button_cancel.DialogResult = DialogResult.Cancel;
            button_cancel.Location = new System.Drawing.Point(169, 7);
            button_cancel.Name = "button_cancel";
            button_cancel.Size = new System.Drawing.Size(80, 27);
            button_cancel.TabIndex = 11;
            button_cancel.Text = "Cancel";
            button_cancel.UseVisualStyleBackColor = true;
            button_cancel.Click += button_cancel_Click;
            // 
            // button_ok
            // 
            button_ok.Anchor = AnchorStyles.None;
            button_ok.Location = new System.Drawing.Point(62, 7);
            button_ok.Name = "button_ok";
            button_ok.Size = new System.Drawing.Size(80, 27);
            button_ok.TabIndex = 10;
            button_ok.Text = "Apply";
            button_ok.UseVisualStyleBackColor = true;
            button_ok.Click += button_ok_Click;
            // 
            // GroupFrameLenSettingForm
            // 
            AcceptButton = button_ok;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = button_cancel;
            ClientSize = new System.Drawing.Size(313, 129);
            Controls.Add(panel3);
            Controls.Add(label3);
            Controls.Add(comboBox);
            Controls.Add(label2);
            Controls.Add(label1);
            Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GroupFrameLenSettingForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Group Length Control Configuration";
            Load += GroupFrameLenSettingForm_Load;
            panel3.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
