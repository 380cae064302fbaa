using System.ComponentModel;

namespace WelroRio
{
    partial class LogoForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private global::System.Windows.Forms.Panel panel1;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.PictureBox pictureBox_ap_name;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox_ap_name = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ap_name)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox_ap_name);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(572, 448);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.label1.Location = new System.Drawing.Point(153, 243);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Generic Control Panel for NuStreams System";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox_ap_name
            // 
            this.pictureBox_ap_name.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox_ap_name.Image = global::WelroRio.Properties.Resources.welrorio_grey;
            this.pictureBox_ap_name.Location = new System.Drawing.Point(86, 190);
            this.pictureBox_ap_name.Name = "pictureBox_ap_name";
            this.pictureBox_ap_name.Size = new System.Drawing.Size(450, 50);
            this.pictureBox_ap_name.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_ap_name.TabIndex = 0;
            this.pictureBox_ap_name.TabStop = false;
            // 
            // LogoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 448);
            this.Controls.Add(this.panel1);
            this.Name = "LogoForm";
            this.Text = "LogoForm";
            this.Load += new System.EventHandler(this.LogoForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ap_name)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
