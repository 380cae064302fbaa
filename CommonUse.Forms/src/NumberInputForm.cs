/*
 * Provides a modal dialog that asks for one decimal number in a NumericUpDown. The caller sets
 * Title, ConfigName, Note, the limits, DecimalPlaces and Value through properties. It then shows
 * the form and reads Value once the dialog returns OK. Apply or Enter gives OK, and Cancel or Esc
 * gives Cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUse.Language;

namespace CommonUse.Forms
{
    public class NumberInputForm : Form
    {
        private Label label3;
        private Label label_name;
        private Label label_note;
        private NumericUpDown numericUpDown_num;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button button_cancel;
        private Button button_ok;
        private System.ComponentModel.IContainer components = null;

        public NumberInputForm()
        {
            InitializeComponent();

            UIStyle.SetToDialogStyle(this);
        }

        private void NumberInputForm_Load(object sender, EventArgs e)
        {
			// The designer texts are English, so translation starts from English.
			LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        /// <summary>
        /// Title, ConfigName and Note only write through to the caption and labels and cannot be
        /// read back.
        /// </summary>
        public string Title
        {
            set
            {
                this.Text = value;
            }
        }

        public string ConfigName
        {
            set
            {
                label_name.Text = value;
            }
        }

        public string Note
        {
            set
            {
                label_note.Text = value;
            }
        }

        /// <summary>
        /// Setting Maximum below the current Value lowers Value to match, and Minimum above Maximum
        /// raises Maximum. Set the limits before Value.
        /// </summary>
        public decimal Max
        {
            set
            {
                numericUpDown_num.Maximum = value;
            }
        }

        public decimal Min
        {
            set
            {
                numericUpDown_num.Minimum = value;
            }
        }

        /// <summary>
        /// Setting a value outside Minimum..Maximum throws ArgumentOutOfRangeException.
        /// </summary>
        public decimal Value
        {
            set
            {
                numericUpDown_num.Value = value;
            }
            get
            {
                return numericUpDown_num.Value;
            }
        }

        public int DecimalPlaces
        {
            set
            {
                numericUpDown_num.DecimalPlaces = value;
            }
        }

        /// <summary>
        /// Runs after the form first appears, so the number box has focus when the user starts
        /// typing.
        /// </summary>
        private void NumberInputForm_Shown(object sender, EventArgs e)
        {
            numericUpDown_num.Focus();
            // Selects the current text so typing replaces it instead of appending.
            numericUpDown_num.Select(0, 20);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog. Enter also triggers this through
            // AcceptButton.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Esc triggers this through CancelButton. The button's own DialogResult also returns
            // Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// button_ok sets no DialogResult in the designer, so a click or Enter reaches OK only
        /// through button_ok_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.label_note = new System.Windows.Forms.Label();
            this.numericUpDown_num = new System.Windows.Forms.NumericUpDown();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_num)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(5, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(275, 2);
            this.label3.TabIndex = 13;
            this.label3.Text = "label3";
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_name.Location = new System.Drawing.Point(6, 3);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(58, 28);
            this.label_name.TabIndex = 11;
            this.label_name.Text = "Line Rate";
            this.label_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_note
            // 
            this.label_note.AutoSize = true;
            this.label_note.Location = new System.Drawing.Point(8, 10);
            this.label_note.Name = "label_note";
            this.label_note.Size = new System.Drawing.Size(92, 14);
            this.label_note.TabIndex = 10;
            this.label_note.Text = "Input Line Rate";
            // 
            // numericUpDown_num
            // 
            this.numericUpDown_num.Location = new System.Drawing.Point(70, 6);
            this.numericUpDown_num.Name = "numericUpDown_num";
            this.numericUpDown_num.Size = new System.Drawing.Size(163, 22);
            this.numericUpDown_num.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.label_name);
            this.flowLayoutPanel1.Controls.Add(this.numericUpDown_num);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 31);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(239, 34);
            this.flowLayoutPanel1.TabIndex = 17;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(143, 83);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(80, 27);
            this.button_cancel.TabIndex = 15;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ok.Location = new System.Drawing.Point(52, 83);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(80, 27);
            this.button_ok.TabIndex = 14;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // NumberInputForm
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(289, 113);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_note);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NumberInputForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "NumberInputForm";
            this.Load += new System.EventHandler(this.NumberInputForm_Load);
            this.Shown += new System.EventHandler(this.NumberInputForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_num)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
