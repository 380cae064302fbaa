/*
 * Builds a list of IPv6 addresses, one per row of a caller-supplied list. Each row gets one chosen
 * byte changed by a growing step, and the result shows in a preview grid. The caller sets IPs and,
 * when needed, CursorPos, Title, GroupName and EnableFix before showing the form. Each option
 * control and the base-address box raise ChangeUI, which updates the step box's enabled state and
 * redraws the preview through GenIP. Reading IPs after the dialog closes runs GenIP again against
 * the current control state. The loaded flag blocks any preview until Load has run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUse.Language;

namespace CommonUse.Forms
{
    public class GroupIPv6SetupForm : Form
    {
        private Panel panel3;
        private Button button_cancel;
        private Button button_ok;
        private Panel panel1;
        private GroupBox groupBox2;
        private Label label7;
        private RadioButton radioButton_from_cursor;
        private RadioButton radioButton_from_head;
        private Label label6;
        private RadioButton radioButton_full_pat;
        private RadioButton radioButton_mask_byte;
        private GroupBox groupBox_mac;
        private CommonUse.Controls.IPv6TextBox iPv6TextBox_basic_ip;
        private FlowLayoutPanel flowLayoutPanel_step;
        private Label label_step;
        private RadioButton radioButton_fix;
        private Label label_separator;
        private Label label5;
        private RadioButton radioButton_up;
        private RadioButton radioButton_down;
        private NumericUpDown numericUpDown_step;
        private ComboBox comboBox_exchange_byte;
        private Label label2;
        private Label label1;
        private GroupBox groupBox3;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// The caller's rows, kept as the assigned list object itself. GenIP produces one output
        /// row per entry, so with the default empty list it returns an empty list and the preview
        /// stays blank.
        /// </summary>
        List<byte[]> ips_ = new List<byte[]>();
        /// <summary>
        /// Must be a valid row index of IPs when From Cursor Position is chosen, since rows are
        /// replaced starting at this index.
        /// </summary>
        public int CursorPos = 0;
        /// <summary>
        /// Stays false until Load, so control events raised during construction or by the property
        /// setters draw nothing.
        /// </summary>
        bool loaded = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitGrid must follow InitializeComponent, because it configures the spread and sheet
        /// created there.
        /// </summary>
        public GroupIPv6SetupForm()
        {
            InitializeComponent();
            InitGrid();
            UIStyle.SetToDialogStyle(this);
        }
        /// <summary>
        /// Sets up the single preview column with a width of 260 and locks it, so the generated
        /// addresses cannot be edited in the grid.
        /// </summary>
        void InitGrid()
        {
            object[ ,] columns = new object[ ,]
            {
                //index, name  , type, width
                {2   , "Value" , string.Empty, 260},
            };
            CommonUse.Spread9.SpGridHelper.SetGridDefaultProperty(this.fpSpread1);
            CommonUse.Spread9.SpGridHelper.SetGridSheetDefaultProperty(this.fpSpread1_Sheet1);
            CommonUse.Spread9.SpGridHelper.GenColumns(this.fpSpread1_Sheet1, columns);
            this.fpSpread1.Sheets[0].Columns[0].Locked = true;
        }

        private void GroupMACSetupForm_Load(object sender, EventArgs e)
        {
            // Set before loaded so the SelectedIndexChanged it raises does not draw the preview;
            // the call below draws it once.
            this.comboBox_exchange_byte.SelectedIndex = 0;
            loaded = true;
            ChangeUI(null, null);
            // Translation runs after the first preview is drawn. It changes control texts from
            // English to the current language.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English,
                                          LanguageManage.CurrentLanguageType,
                                          this);
        }
        /// <summary>
        /// Write-only; sets the window caption.
        /// </summary>
        public string Title
        {
            set
            {
                this.Text = value;
            }
        }
        /// <summary>
        /// Write-only; sets the caption of the group box that holds the base address.
        /// </summary>
        public string GroupName
        {
            set
            {
                this.groupBox_mac.Text = value;
            }
        }
        /// <summary>
        /// Rebuilt from the current controls on every read.
        /// </summary>
        public List<byte[]> IPs
        {
            get
            {
                return GenIP();
            }
            set
            {
                // An empty list is ignored. The base address is taken from the first entry, with
                // ChangeUI detached so the assignment raises no preview.
                if(value.Count != 0)
                {
                    ips_ = value;
                    iPv6TextBox_basic_ip.ValueChanged -= ChangeUI;
                    iPv6TextBox_basic_ip.IPv6 = ips_[0];
                    iPv6TextBox_basic_ip.ValueChanged += ChangeUI;
                }
            }
        }
        public bool EnableFix
        {
            set
            {
                // Only false has an effect. It switches to "+" stepping and removes the Fixed
                // option, its label and the separator from the step panel.
                if (value == false)
                {
                    // ChangeUI is detached from Fixed while it is unchecked. The + button's
                    // CheckedChanged is not detached, so it still runs ChangeUI, which re-enables
                    // the step box.
                    radioButton_fix.CheckedChanged -= ChangeUI;
                    this.radioButton_fix.CheckedChanged -= this.ChangeUI;
                    radioButton_fix.Checked = false;
                    radioButton_up.Checked = true;
                    radioButton_fix.CheckedChanged += ChangeUI;
                    this.radioButton_fix.CheckedChanged += new System.EventHandler(this.ChangeUI);
                    flowLayoutPanel_step.Controls.Remove(label_step);
                    flowLayoutPanel_step.Controls.Remove(radioButton_fix);
                    flowLayoutPanel_step.Controls.Remove(label_separator);
                }
            }
        }

        /// <summary>
        /// Row i receives an offset of i steps on byte bytePos, applied by the Utility helpers. For
        /// example, with step 2, "+" and 3 rows, the offsets passed are 0, 2 and 4. The result is a
        /// new list; ips_ is not modified.
        /// </summary>
        public List<byte[]>GenIP()
        {
            List<byte[]> result = new List<byte[]>();
            // The base address typed by the user. Full Pattern copies it whole, and Masked Byte
            // takes only the byte at bytePos.
            byte[] mask = this.iPv6TextBox_basic_ip.IPv6;
            // Combo entries run from the last byte to the first, so the index is reversed: with 16
            // entries, index 0 selects byte 15 and index 15 selects byte 0.
            int bytePos = this.comboBox_exchange_byte.Items.Count - 1 - this.comboBox_exchange_byte.SelectedIndex;
            // Rounds to the nearest whole step, with halves going upward: 2.5 becomes 3.
            decimal calStep = decimal.Truncate(this.numericUpDown_step.Value + 0.5M);
            // From Head builds row i from ips_[i] with i steps, so the output order matches the
            // input and row 0 is unshifted.
            if(radioButton_from_head.Checked == true)
            {
                for (int i = 0; i < this.ips_.Count; ++i)
                {
                    byte[] newip = null;
                    // Full Pattern starts each row from the base address. Masked Byte keeps the
                    // row's own address and copies in only the chosen byte from the base.
                    if (radioButton_full_pat.Checked == true)
                    {
                        // Cloned so each result row is its own array rather than the text box's.
                        newip = (byte[])mask.Clone();
                    }
                    else if (radioButton_mask_byte.Checked == true)
                    {
                        newip = (byte[])ips_[i].Clone();
                        newip[bytePos] = mask[bytePos];
                    }
                    // The modulo keeps the offset within a byte so Convert.ToByte does not
                    // overflow; step 3 on row 100 gives 300 % 256 = 44.
                    byte calculatedStep = Convert.ToByte((calStep * i) % 256);
                    // With Fixed checked, neither direction applies, so every row gets the same
                    // byte.
                    if (this.radioButton_up.Checked == true)
                        newip = Utility.Plus1ByteToSpecifyPos(newip, bytePos, calculatedStep);
                    if (this.radioButton_down.Checked == true)
                        newip = Utility.Sub1ByteToSpecifyPos(newip, bytePos, calculatedStep);
                    result.Add(newip);
                }
            }
            else
            {
                // Starts from a copy of the incoming rows so that each one can be replaced at its
                // own index.
                result.AddRange((byte[][])ips_.ToArray().Clone());
                // Rewriting begins at the cursor row, which receives 0 steps.
                int thisPos = CursorPos;
                for (int i = 0; i < ips_.Count; ++i)
                {
                    byte[] newip = null;
                    if (radioButton_full_pat.Checked == true)
                    {
                        newip = (byte[])mask.Clone();
                    }
                    else if (radioButton_mask_byte.Checked == true)
                    {
                        // In Masked Byte mode, the row at thisPos, not row i, supplies the bytes
                        // that stay unchanged, so each address keeps its own row's other bytes.
                        newip = (byte[])ips_[thisPos].Clone();
                        newip[bytePos] = mask[bytePos];
                    }
                    // The offset grows with the loop count i, not with thisPos. The step box
                    // accepts whole values from 1 to 255, so this matches the rounded calStep used
                    // in the other branch.
                    byte calculatedStep = Convert.ToByte((numericUpDown_step.Value * i) % 256);
                    if (this.radioButton_up.Checked == true)
                        newip = Utility.Plus1ByteToSpecifyPos(newip, bytePos, calculatedStep);
                    if (this.radioButton_down.Checked == true)
                        newip = Utility.Sub1ByteToSpecifyPos(newip, bytePos, calculatedStep);
                    // Replacing in place keeps the list length and the row order.
                    result.RemoveAt(thisPos);
                    result.Insert(thisPos, newip);
                    // Wraps to row 0 after the last row, so every row is rewritten once. With 4
                    // rows and CursorPos 2, rows 2, 3, 0, 1 get offsets of 0, 1, 2 and 3 steps.
                    thisPos = thisPos + 1 == ips_.Count ? 0 : thisPos + 1;
                }
            }
            return result;
        }
        /// <summary>
        /// Shared handler for every option control and the base-address box. It ignores sender and
        /// e, so Load can call it with nulls.
        /// </summary>
        void ChangeUI(object sender, EventArgs e)
        {
            // The step size is used only for + and -.
            numericUpDown_step.Enabled = !radioButton_fix.Checked;
            // The enabled state is set before the preview, so it updates even while
            // process_preview returns early before Load.
            process_preview(null,null);
        }
        void process_preview(object sender, EventArgs e)
        {
            if (!this.loaded)
                return;
            // The preview uses the same GenIP that the IPs getter returns, so the grid shows
            // exactly what the caller will receive.
            List<byte[]> result = GenIP();
            // An empty result leaves the previous grid contents as they are.
            if (result == null || result.Count == 0)
                return;
            int i = 0;
            // Resizing to the result drops rows left over from a longer earlier preview.
            fpSpread1_Sheet1.RowCount = result.Count;
            foreach(byte[] r in result)
            {
                // Rows are written in GenIP order, with column 0 holding the text form of each
                // address.
                fpSpread1_Sheet1.Cells[i++, 0].Value = Helper_IP.IPv6ByteArrayToString(r);
            }
            fpSpread1.ResumeLayout();
        }
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown form. The caller then reads IPs, which
            // regenerates the list from the controls.
            this.DialogResult = DialogResult.OK;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // The cancel button also carries DialogResult.Cancel from the designer, so the dialog
            // closes with Cancel either way.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if one was created, before the base
            // form releases its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.radioButton_from_head = new System.Windows.Forms.RadioButton();
            this.radioButton_from_cursor = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.radioButton_full_pat = new System.Windows.Forms.RadioButton();
            this.radioButton_mask_byte = new System.Windows.Forms.RadioButton();
            this.groupBox_mac = new System.Windows.Forms.GroupBox();
            this.iPv6TextBox_basic_ip = new CommonUse.Controls.IPv6TextBox();
            this.flowLayoutPanel_step = new System.Windows.Forms.FlowLayoutPanel();
            this.label_step = new System.Windows.Forms.Label();
            this.radioButton_fix = new System.Windows.Forms.RadioButton();
            this.label_separator = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButton_up = new System.Windows.Forms.RadioButton();
            this.radioButton_down = new System.Windows.Forms.RadioButton();
            this.numericUpDown_step = new System.Windows.Forms.NumericUpDown();
            this.comboBox_exchange_byte = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBox_mac.SuspendLayout();
            this.flowLayoutPanel_step.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_step)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button_cancel);
            this.panel3.Controls.Add(this.button_ok);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 210);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(789, 40);
            this.panel3.TabIndex = 9;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(407, 7);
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
            this.button_ok.Location = new System.Drawing.Point(300, 7);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(80, 27);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox_mac);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(426, 210);
            this.panel1.TabIndex = 12;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.flowLayoutPanel2);
            this.groupBox2.Controls.Add(this.flowLayoutPanel1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 125);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(426, 82);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Manipulate Options";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.label7);
            this.flowLayoutPanel2.Controls.Add(this.radioButton_from_head);
            this.flowLayoutPanel2.Controls.Add(this.radioButton_from_cursor);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(6, 54);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(417, 25);
            this.flowLayoutPanel2.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "Initial Position";
            // 
            // radioButton_from_head
            // 
            this.radioButton_from_head.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_from_head.AutoSize = true;
            this.radioButton_from_head.Checked = true;
            this.radioButton_from_head.Location = new System.Drawing.Point(90, 3);
            this.radioButton_from_head.Name = "radioButton_from_head";
            this.radioButton_from_head.Size = new System.Drawing.Size(84, 18);
            this.radioButton_from_head.TabIndex = 1;
            this.radioButton_from_head.TabStop = true;
            this.radioButton_from_head.Text = "From Head";
            this.radioButton_from_head.UseVisualStyleBackColor = true;
            this.radioButton_from_head.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // radioButton_from_cursor
            // 
            this.radioButton_from_cursor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_from_cursor.AutoSize = true;
            this.radioButton_from_cursor.Location = new System.Drawing.Point(180, 3);
            this.radioButton_from_cursor.Name = "radioButton_from_cursor";
            this.radioButton_from_cursor.Size = new System.Drawing.Size(136, 18);
            this.radioButton_from_cursor.TabIndex = 2;
            this.radioButton_from_cursor.TabStop = true;
            this.radioButton_from_cursor.Text = "From Cursor Position";
            this.radioButton_from_cursor.UseVisualStyleBackColor = true;
            this.radioButton_from_cursor.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label6);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_full_pat);
            this.flowLayoutPanel1.Controls.Add(this.radioButton_mask_byte);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 19);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(417, 28);
            this.flowLayoutPanel1.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = "Change Pattern";
            // 
            // radioButton_full_pat
            // 
            this.radioButton_full_pat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_full_pat.AutoSize = true;
            this.radioButton_full_pat.Checked = true;
            this.radioButton_full_pat.Location = new System.Drawing.Point(102, 3);
            this.radioButton_full_pat.Name = "radioButton_full_pat";
            this.radioButton_full_pat.Size = new System.Drawing.Size(87, 18);
            this.radioButton_full_pat.TabIndex = 1;
            this.radioButton_full_pat.TabStop = true;
            this.radioButton_full_pat.Text = "Full Pattern";
            this.radioButton_full_pat.UseVisualStyleBackColor = true;
            this.radioButton_full_pat.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // radioButton_mask_byte
            // 
            this.radioButton_mask_byte.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_mask_byte.AutoSize = true;
            this.radioButton_mask_byte.Location = new System.Drawing.Point(195, 3);
            this.radioButton_mask_byte.Name = "radioButton_mask_byte";
            this.radioButton_mask_byte.Size = new System.Drawing.Size(94, 18);
            this.radioButton_mask_byte.TabIndex = 2;
            this.radioButton_mask_byte.TabStop = true;
            this.radioButton_mask_byte.Text = "Masked Byte";
            this.radioButton_mask_byte.UseVisualStyleBackColor = true;
            this.radioButton_mask_byte.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // groupBox_mac
            // 
            this.groupBox_mac.Controls.Add(this.iPv6TextBox_basic_ip);
            this.groupBox_mac.Controls.Add(this.flowLayoutPanel_step);
            this.groupBox_mac.Controls.Add(this.comboBox_exchange_byte);
            this.groupBox_mac.Controls.Add(this.label2);
            this.groupBox_mac.Controls.Add(this.label1);
            this.groupBox_mac.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_mac.Location = new System.Drawing.Point(0, 0);
            this.groupBox_mac.Name = "groupBox_mac";
            this.groupBox_mac.Size = new System.Drawing.Size(426, 125);
            this.groupBox_mac.TabIndex = 0;
            this.groupBox_mac.TabStop = false;
            this.groupBox_mac.Text = "IP";
            // 
            // iPv6TextBox_basic_ip
            // 
            this.iPv6TextBox_basic_ip.BackColor = System.Drawing.SystemColors.Window;
            this.iPv6TextBox_basic_ip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iPv6TextBox_basic_ip.EnableContextMenu = false;
            this.iPv6TextBox_basic_ip.Font = new System.Drawing.Font("Tahoma", 8F);
            this.iPv6TextBox_basic_ip.IPv6 = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.iPv6TextBox_basic_ip.IPv6String = "0000:0000:0000:0000:0000:0000:0000:0000";
            this.iPv6TextBox_basic_ip.Location = new System.Drawing.Point(60, 27);
            this.iPv6TextBox_basic_ip.Name = "iPv6TextBox_basic_ip";
            this.iPv6TextBox_basic_ip.Size = new System.Drawing.Size(347, 22);
            this.iPv6TextBox_basic_ip.TabIndex = 5;
            this.iPv6TextBox_basic_ip.ValueChanged += new System.EventHandler(this.ChangeUI);
            // 
            // flowLayoutPanel_step
            // 
            this.flowLayoutPanel_step.Controls.Add(this.label_step);
            this.flowLayoutPanel_step.Controls.Add(this.radioButton_fix);
            this.flowLayoutPanel_step.Controls.Add(this.label_separator);
            this.flowLayoutPanel_step.Controls.Add(this.label5);
            this.flowLayoutPanel_step.Controls.Add(this.radioButton_up);
            this.flowLayoutPanel_step.Controls.Add(this.radioButton_down);
            this.flowLayoutPanel_step.Controls.Add(this.numericUpDown_step);
            this.flowLayoutPanel_step.Location = new System.Drawing.Point(6, 87);
            this.flowLayoutPanel_step.Name = "flowLayoutPanel_step";
            this.flowLayoutPanel_step.Size = new System.Drawing.Size(417, 30);
            this.flowLayoutPanel_step.TabIndex = 4;
            // 
            // label_step
            // 
            this.label_step.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_step.AutoSize = true;
            this.label_step.Location = new System.Drawing.Point(3, 7);
            this.label_step.Name = "label_step";
            this.label_step.Size = new System.Drawing.Size(33, 14);
            this.label_step.TabIndex = 0;
            this.label_step.Text = "Step";
            this.label_step.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radioButton_fix
            // 
            this.radioButton_fix.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_fix.AutoSize = true;
            this.radioButton_fix.Checked = true;
            this.radioButton_fix.Location = new System.Drawing.Point(42, 5);
            this.radioButton_fix.Name = "radioButton_fix";
            this.radioButton_fix.Size = new System.Drawing.Size(53, 18);
            this.radioButton_fix.TabIndex = 1;
            this.radioButton_fix.TabStop = true;
            this.radioButton_fix.Text = "Fixed";
            this.radioButton_fix.UseVisualStyleBackColor = true;
            this.radioButton_fix.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // label_separator
            // 
            this.label_separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_separator.Location = new System.Drawing.Point(101, 0);
            this.label_separator.Name = "label_separator";
            this.label_separator.Size = new System.Drawing.Size(2, 25);
            this.label_separator.TabIndex = 4;
            this.label_separator.Text = "label4";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(109, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "Step";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radioButton_up
            // 
            this.radioButton_up.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_up.AutoSize = true;
            this.radioButton_up.Location = new System.Drawing.Point(148, 5);
            this.radioButton_up.Name = "radioButton_up";
            this.radioButton_up.Size = new System.Drawing.Size(33, 18);
            this.radioButton_up.TabIndex = 1;
            this.radioButton_up.TabStop = true;
            this.radioButton_up.Text = "+";
            this.radioButton_up.UseVisualStyleBackColor = true;
            this.radioButton_up.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // radioButton_down
            // 
            this.radioButton_down.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButton_down.AutoSize = true;
            this.radioButton_down.Location = new System.Drawing.Point(187, 5);
            this.radioButton_down.Name = "radioButton_down";
            this.radioButton_down.Size = new System.Drawing.Size(29, 18);
            this.radioButton_down.TabIndex = 2;
            this.radioButton_down.TabStop = true;
            this.radioButton_down.Text = "-";
            this.radioButton_down.UseVisualStyleBackColor = true;
            this.radioButton_down.CheckedChanged += new System.EventHandler(this.ChangeUI);
            // 
            // numericUpDown_step
            // 
            this.numericUpDown_step.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_step.Location = new System.Drawing.Point(222, 3);
            this.numericUpDown_step.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_step.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_step.Name = "numericUpDown_step";
            this.numericUpDown_step.Size = new System.Drawing.Size(85, 22);
            this.numericUpDown_step.TabIndex = 3;
            this.numericUpDown_step.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_step.ValueChanged += new System.EventHandler(this.ChangeUI);
            // 
            // comboBox_exchange_byte
            // 
            this.comboBox_exchange_byte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_exchange_byte.FormattingEnabled = true;
            this.comboBox_exchange_byte.Items.AddRange(new object[] {
            "----:----:----:----:----:----:----:--XX",
            "----:----:----:----:----:----:----:XX--",
            "----:----:----:----:----:----:--XX:----",
            "----:----:----:----:----:----:XX--:----",
            "----:----:----:----:----:--XX:----:----",
            "----:----:----:----:----:XX--:----:----",
            "----:----:----:----:--XX:----:----:----",
            "----:----:----:----:XX--:----:----:----",
            "----:----:----:--XX:----:----:----:----",
            "----:----:----:XX--:----:----:----:----",
            "----:----:--XX:----:----:----:----:----",
            "----:----:XX--:----:----:----:----:----",
            "----:--XX:----:----:----:----:----:----",
            "----:XX--:----:----:----:----:----:----",
            "--XX:----:----:----:----:----:----:----",
            "XX--:----:----:----:----:----:----:----"});
            this.comboBox_exchange_byte.Location = new System.Drawing.Point(139, 53);
            this.comboBox_exchange_byte.Name = "comboBox_exchange_byte";
            this.comboBox_exchange_byte.Size = new System.Drawing.Size(268, 22);
            this.comboBox_exchange_byte.TabIndex = 3;
            this.comboBox_exchange_byte.SelectedIndexChanged += new System.EventHandler(this.ChangeUI);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Select Exchange Byte";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Basic IP";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.fpSpread1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox3.Location = new System.Drawing.Point(431, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(358, 210);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Preview";
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(3, 18);
            this.fpSpread1.Margin = new System.Windows.Forms.Padding(13, 3, 3, 3);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(352, 189);
            this.fpSpread1.TabIndex = 0;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnHeader.Visible = false;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // GroupIPv6SetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 250);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "GroupIPv6SetupForm";
            this.Text = "GroupIPv6SetupForm";
            this.Load += new System.EventHandler(this.GroupMACSetupForm_Load);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.groupBox_mac.ResumeLayout(false);
            this.groupBox_mac.PerformLayout();
            this.flowLayoutPanel_step.ResumeLayout(false);
            this.flowLayoutPanel_step.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_step)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
