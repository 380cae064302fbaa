/*
 * Edits one VRRP header on a Windows Forms page. SetConfig copies the header's fields into combo
 * boxes, numeric spinners, a text box and two one-column spreadsheets of addresses. GetConfig
 * copies them back, resizing the header's address lists to the sheet row counts. ChangeUI keeps
 * the auth-type and auth-data controls in step with the chosen version. The plus and minus buttons
 * add or drop sheet rows between SetConfig and GetConfig. SetConfig stores heads_ and head_ in the
 * base class, but GetConfig works only on the header passed to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FrameEditForm
{
    /// <summary>
    /// Editor page for a Vrrp header. Up to 20 IPv4 and 20 IPv6 addresses are shown in two
    /// one-column sheets, and the tab page matching the previous header is picked by code.
    /// </summary>
    public class VrrpForm : ProtocolPageFormBase
    {
        Label label1;
        Label label2;
        Label label3;
        Label label4;
        Label label5;
        Label label6;
        /// <summary>
        /// Bound by InitCombox_Version to byte keys 2 and 3. Its SelectedValue decides in ChangeUI
        /// whether the auth controls are usable, and GetConfig stores it as the version.
        /// </summary>
        ComboBox comboBox_version;
        NumericUpDown numericUpDown_virtual_rtr_id;
        NumericUpDown numericUpDown_priority;
        /// <summary>
        /// Bound to byte keys 0 and 1. Only key 1 enables textBox_auth_data, and version 3 forces
        /// key 0.
        /// </summary>
        ComboBox comboBox_auth_type;
        /// <summary>
        /// InitializeComponent limits this text to 8 characters.
        /// </summary>
        TextBox textBox_auth_data;
        TableLayoutPanel tableLayoutPanel1;
        NumericUpDown numericUpDown_adver_int;
        /// <summary>
        /// Page 0 holds the IPv4 sheet and page 1 the IPv6 sheet.
        /// </summary>
        TabControl tabControl1;
        TabPage tabPage_ipv4;
        TabPage tabPage_ipv6;
        Label label7;
        FarPoint.Win.Spread.FpSpread fpSpread_ipv4;
        /// <summary>
        /// Single-column sheet with a regular-expression cell type. Its row count is the IPv4
        /// address count, capped at 20.
        /// </summary>
        FarPoint.Win.Spread.SheetView fpSpread_ipv4_Sheet1;
        FarPoint.Win.Spread.FpSpread fpSpread_ipv6;
        /// <summary>
        /// Single-column sheet with a mask of eight groups of four hex digits. Its row count is the
        /// IPv6 address count, capped at 20.
        /// </summary>
        FarPoint.Win.Spread.SheetView fpSpread_ipv6_Sheet1;
        Button button_remove_ipv4;
        Button button_append_ipv4;
        Button button_remove_ipv6;
        Button button_append_ipv6;
        private System.ComponentModel.IContainer components = null;

        public VrrpForm()
        {
            // This must run first, because every later line touches controls it creates. It also
            // attaches ChangeUI to both combos' SelectedIndexChanged.
            InitializeComponent();
            // A one-pixel item size with flat, fixed-size tabs keeps the tab strip from being
            // usable, so only SetConfig switches between the IPv4 and IPv6 pages.
            tabControl1.ItemSize = new Size(0, 1);
            tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            tabControl1.SizeMode = TabSizeMode.Fixed;
            // The IPv4 page is shown by default until SetConfig picks a page.
            tabControl1.SelectedIndex = 0;

            // Both combos are bound after InitializeComponent has attached ChangeUI, so binding a
            // data source can already run ChangeUI.
            InitCombox_Version();
            InitCombox_AuthType();
        }

        public override void SetConfig(config.headers.ProtocolHeads heads, config.headers.protocol_head_base head)
        {
            // heads_ and head_ are stored even when head is not a Vrrp, but the controls are then
            // left untouched.
            if (heads == null) return;
            heads_ = heads;
            head_ = head;
            var head_casted = head_ as config.headers.Vrrp;
            if (head_casted == null) return;

            // event
            comboBox_version.SelectedIndexChanged -= new EventHandler(ChangeUI);
            // Both handlers stay detached while the values load, so ChangeUI runs exactly once at
            // the end, after every control holds its loaded value.
            comboBox_auth_type.SelectedIndexChanged -= new EventHandler(ChangeUI);

            // GetPreHead(head, true) supplies the header before this one. Only an Ipv42 there
            // leaves the version selectable and shows the IPv4 sheet.
            if (heads.GetPreHead(head, true) is config.headers.Ipv42)
            {
                comboBox_version.Enabled = true;
                tabControl1.SelectedIndex = 0;
            }
            else
            {
                // Unless the previous header is an Ipv42, the version is fixed at 3 and written
                // back into the header itself, and the IPv6 page is shown.
                comboBox_version.Enabled = false;
                head_casted.version = 3;
                tabControl1.SelectedIndex = 1;
            }
            // These assignments run with both handlers detached, so each combo changes without
            // running ChangeUI.
            comboBox_version.SelectedValue = head_casted.version;
            comboBox_auth_type.SelectedValue = head_casted.auth_type;

            CommonUse.ControlHelper.SetValue(numericUpDown_virtual_rtr_id, head_casted.virtual_rtr_id);
            CommonUse.ControlHelper.SetValue(numericUpDown_priority, head_casted.priority);
            CommonUse.ControlHelper.SetValue(numericUpDown_adver_int, head_casted.adver_int);

            textBox_auth_data.Text = head_casted.auth_data;

            #region IPv4
            // Only the first 20 addresses are shown. Because GetConfig trims the list to the row
            // count, any addresses past 20 are dropped on save.
            if (head_casted.address_ipv4.Count > 20)
                fpSpread_ipv4_Sheet1.RowCount = 20;
            else
                fpSpread_ipv4_Sheet1.RowCount = head_casted.address_ipv4.Count;
            // z is the sheet row being filled. It always equals i here, because each pass writes
            // exactly one row.
            int z = 0;
            for (int i = 0; i < head_casted.address_ipv4.Count && i < 20; i++)
            {
                fpSpread_ipv4_Sheet1.Cells[z, 0].Value = head_casted.address_ipv4[i].getIPv4ValueString();
                z++;
            }
            #endregion

            #region IPv6
            if (head_casted.address_ipv6.Count > 20)
                fpSpread_ipv6_Sheet1.RowCount = 20;
            else
                fpSpread_ipv6_Sheet1.RowCount = head_casted.address_ipv6.Count;
            // The same counter is reset so the IPv6 sheet fills from row 0.
            z = 0;
            for (int i = 0; i < head_casted.address_ipv6.Count && i < 20; i++)
            {
                fpSpread_ipv6_Sheet1.Cells[z, 0].Value = head_casted.address_ipv6[i].getIPv6ValueString();
                z++;
            }
            #endregion

            // This runs ChangeUI by hand so the auth controls match the loaded version before the
            // handlers are attached again.
            ChangeUI(null,null);

            // event
            comboBox_version.SelectedIndexChanged += new EventHandler(ChangeUI);
            comboBox_auth_type.SelectedIndexChanged += new EventHandler(ChangeUI);
        }

        /// <summary>
        /// The header object passed in is changed in place, and neither ref argument is reassigned.
        /// Any null argument, or a header that is not a Vrrp, leaves everything unchanged.
        /// </summary>
        public override void GetConfig(ref config.headers.ProtocolHeads heads, ref config.headers.protocol_head_base head)
        {
            if (heads == null) return;
            if (head == null) return;
            var head_casted = head as config.headers.Vrrp;
            if (head_casted == null) return;

            // The version and auth-type keys are bytes. The numeric controls stop at 255, so each
            // Convert.ToByte here stays within range.
            head_casted.version = Convert.ToByte(comboBox_version.SelectedValue);
            // The designer gives this spinner a range of 1 to 255, and the other two spinners a
            // maximum of 255.
            head_casted.virtual_rtr_id = Convert.ToByte(numericUpDown_virtual_rtr_id.Value);
            head_casted.priority = Convert.ToByte(numericUpDown_priority.Value);
            head_casted.auth_type = Convert.ToByte(comboBox_auth_type.SelectedValue);
            head_casted.adver_int = Convert.ToByte(numericUpDown_adver_int.Value);
            // The text is copied even when the box is disabled. Under version 3 it therefore keeps
            // whatever SetConfig loaded or the user left there.
            head_casted.auth_data = textBox_auth_data.Text;

            #region IPv4
            // The header's list is grown or shrunk to the row count, then overwritten row by row.
            // For example, 5 stored addresses and 3 rows call RemoveIPv4(2).
            if (head_casted.address_ipv4.Count > fpSpread_ipv4_Sheet1.RowCount)
            {
                head_casted.RemoveIPv4(head_casted.address_ipv4.Count - fpSpread_ipv4_Sheet1.RowCount);
            }
            else if (head_casted.address_ipv4.Count < fpSpread_ipv4_Sheet1.RowCount)
            {
                head_casted.AppendIPv4(fpSpread_ipv4_Sheet1.RowCount - head_casted.address_ipv4.Count);
            }

            // This loop relies on the resize above so that each row index is a valid list index.
            // Each address is rebuilt from the cell's displayed Text.
            for (int i = 0; i < fpSpread_ipv4_Sheet1.RowCount; i++)
            {
                head_casted.address_ipv4[i].setIPv4ValueString(fpSpread_ipv4_Sheet1.Cells[i, 0].Text);
            }
            #endregion

            #region IPv6
            // This follows the same rule as IPv4. For example, 1 stored address and 4 rows call
            // AppendIPv6(3).
            if (head_casted.address_ipv6.Count > fpSpread_ipv6_Sheet1.RowCount)
            {
                head_casted.RemoveIPv6(head_casted.address_ipv6.Count - fpSpread_ipv6_Sheet1.RowCount);
            }
            else if (head_casted.address_ipv6.Count < fpSpread_ipv6_Sheet1.RowCount)
            {
                head_casted.AppendIPv6(fpSpread_ipv6_Sheet1.RowCount - head_casted.address_ipv6.Count);
            }

            for (int i = 0; i < fpSpread_ipv6_Sheet1.RowCount; i++)
            {
                head_casted.address_ipv6[i].setIPv6ValueString(fpSpread_ipv6_Sheet1.Cells[i, 0].Text);
            }
            #endregion
        }

        /// <summary>
        /// Builds two items, 2 and 3, whose display text is the same number.
        /// </summary>
        void InitCombox_Version()
        {
            Dictionary<byte, string> items = new Dictionary<byte, string>();
            items.Add(2, 2.ToString());
            items.Add(3, 3.ToString());
            var source = new BindingSource();
            source.DataSource = items;
            // ValueMember "Key" makes SelectedValue the byte key and not the display text.
            // The members come first: binding raises SelectedIndexChanged (ChangeUI), which reads
            // SelectedValue as the key.
            comboBox_version.ValueMember = "Key";
            comboBox_version.DisplayMember = "Value";
            comboBox_version.DataSource = source;
        }

        /// <summary>
        /// Builds keys 0 and 1, each displayed with its number and a name.
        /// </summary>
        void InitCombox_AuthType()
        {
            Dictionary<byte, string> items = new Dictionary<byte, string>();
            items.Add(0, 0.ToString() + " - None");
            items.Add(1, 1.ToString() + " - Simple Text Authentication");
            var source = new BindingSource();
            source.DataSource = items;
            comboBox_auth_type.DataSource = source;
            comboBox_auth_type.ValueMember = "Key";
            comboBox_auth_type.DisplayMember = "Value";
        }

        /// <summary>
        /// Runs on a selection change in either combo, and once by hand at the end of SetConfig.
        /// </summary>
        void ChangeUI(object sender, EventArgs e)
        {
            // A null selection converts to 0, which matches neither case, so the auth-type state
            // is left as it was.
            switch (Convert.ToByte(comboBox_version.SelectedValue))
            {
                // Version 2 unlocks the auth type but keeps whatever type is selected.
                case 2:
                    comboBox_auth_type.Enabled = true;
                    break;
                case 3:
                    // The handler is detached so that forcing the value does not call ChangeUI
                    // again from inside itself.
                    comboBox_auth_type.SelectedIndexChanged -= new EventHandler(ChangeUI);
                    comboBox_auth_type.Enabled = false;
                    // The cast is needed because the keys are bytes. An int 0 would not equal any
                    // key, so nothing would be selected.
                    comboBox_auth_type.SelectedValue = (byte)0;
                    comboBox_auth_type.SelectedIndexChanged += new EventHandler(ChangeUI);
                    break;
            }

            // For example, version 2 with type 1 enables the text box, and type 0 disables it.
            byte auth_type = Convert.ToByte(comboBox_auth_type.SelectedValue);
            // Auth data can be edited only with type 1, and under version 3 that never happens.
            textBox_auth_data.Enabled = (auth_type == 1);
        }

        /// <summary>
        /// Adds one row at the end. For example, with 3 rows index is 3, and Rows.Add(3, 1) creates
        /// the fourth row.
        /// </summary>
        private void button_append_ipv4_Click(object sender, EventArgs e)
        {
            int index = fpSpread_ipv4_Sheet1.RowCount;
            // The limit of 20 matches the cap in SetConfig.
            if (index >= 20) return;
            fpSpread_ipv4_Sheet1.Rows.Add(index, 1);
            // The default address is written as the cell value, so GetConfig reads a full address
            // even if the row is never edited.
            fpSpread_ipv4_Sheet1.Cells[index, 0].Value = "0.0.0.0";
        }

        private void button_remove_ipv4_Click(object sender, EventArgs e)
        {
            // Removing always drops the last row, and does nothing when the sheet is already
            // empty.
            if (fpSpread_ipv4_Sheet1.RowCount == 0) return;
            // Lowering RowCount discards the last row's value. GetConfig then shortens the
            // header's list to match.
            fpSpread_ipv4_Sheet1.RowCount--;
        }

        private void button_append_ipv6_Click(object sender, EventArgs e)
        {
            // The same 20-row cap as the IPv4 sheet applies here.
            int index = fpSpread_ipv6_Sheet1.RowCount;
            if (index >= 20) return;
            fpSpread_ipv6_Sheet1.Rows.Add(index, 1);
            // The default is eight groups of four zeros, the shape the column's mask expects.
            fpSpread_ipv6_Sheet1.Cells[index, 0].Value = "0000:0000:0000:0000:0000:0000:0000:0000";
        }

        private void button_remove_ipv6_Click(object sender, EventArgs e)
        {
            // As with IPv4, this drops the last row and does nothing on an empty sheet.
            if (fpSpread_ipv6_Sheet1.RowCount == 0) return;
            fpSpread_ipv6_Sheet1.RowCount--;
        }


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on an explicit dispose and only when a container
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is always told to dispose, whichever branch ran above.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_version = new System.Windows.Forms.ComboBox();
            this.numericUpDown_virtual_rtr_id = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_priority = new System.Windows.Forms.NumericUpDown();
            this.comboBox_auth_type = new System.Windows.Forms.ComboBox();
            this.textBox_auth_data = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.numericUpDown_adver_int = new System.Windows.Forms.NumericUpDown();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_ipv4 = new System.Windows.Forms.TabPage();
            this.button_remove_ipv4 = new System.Windows.Forms.Button();
            this.button_append_ipv4 = new System.Windows.Forms.Button();
            this.fpSpread_ipv4 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_ipv4_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabPage_ipv6 = new System.Windows.Forms.TabPage();
            this.button_remove_ipv6 = new System.Windows.Forms.Button();
            this.button_append_ipv6 = new System.Windows.Forms.Button();
            this.fpSpread_ipv6 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread_ipv6_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_virtual_rtr_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_priority)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_adver_int)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage_ipv4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_ipv4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_ipv4_Sheet1)).BeginInit();
            this.tabPage_ipv6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_ipv6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_ipv6_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Version";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "Virtual Rtr ID";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "Priority";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(332, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "Auth Type";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(332, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 14);
            this.label5.TabIndex = 4;
            this.label5.Text = "Adver Int";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(332, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 14);
            this.label6.TabIndex = 5;
            this.label6.Text = "Authentication Data";
            // 
            // comboBox_version
            // 
            this.comboBox_version.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_version.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_version.FormattingEnabled = true;
            this.comboBox_version.Location = new System.Drawing.Point(106, 6);
            this.comboBox_version.Name = "comboBox_version";
            this.comboBox_version.Size = new System.Drawing.Size(139, 22);
            this.comboBox_version.TabIndex = 15;
            this.comboBox_version.SelectedIndexChanged += new System.EventHandler(this.ChangeUI);
            // 
            // numericUpDown_virtual_rtr_id
            // 
            this.numericUpDown_virtual_rtr_id.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_virtual_rtr_id.Location = new System.Drawing.Point(106, 37);
            this.numericUpDown_virtual_rtr_id.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_virtual_rtr_id.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_virtual_rtr_id.Name = "numericUpDown_virtual_rtr_id";
            this.numericUpDown_virtual_rtr_id.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_virtual_rtr_id.TabIndex = 16;
            this.numericUpDown_virtual_rtr_id.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // numericUpDown_priority
            // 
            this.numericUpDown_priority.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_priority.Location = new System.Drawing.Point(106, 70);
            this.numericUpDown_priority.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_priority.Name = "numericUpDown_priority";
            this.numericUpDown_priority.Size = new System.Drawing.Size(140, 22);
            this.numericUpDown_priority.TabIndex = 16;
            this.numericUpDown_priority.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // comboBox_auth_type
            // 
            this.comboBox_auth_type.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox_auth_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_auth_type.FormattingEnabled = true;
            this.comboBox_auth_type.Location = new System.Drawing.Point(470, 6);
            this.comboBox_auth_type.Name = "comboBox_auth_type";
            this.comboBox_auth_type.Size = new System.Drawing.Size(194, 22);
            this.comboBox_auth_type.TabIndex = 15;
            this.comboBox_auth_type.SelectedIndexChanged += new System.EventHandler(this.ChangeUI);
            // 
            // textBox_auth_data
            // 
            this.textBox_auth_data.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBox_auth_data.Location = new System.Drawing.Point(470, 70);
            this.textBox_auth_data.MaxLength = 8;
            this.textBox_auth_data.Name = "textBox_auth_data";
            this.textBox_auth_data.Size = new System.Drawing.Size(194, 22);
            this.textBox_auth_data.TabIndex = 17;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.33803F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68.66197F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 213F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox_auth_data, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_auth_type, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_priority, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_virtual_rtr_id, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_version, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_adver_int, 3, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(14, 14);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(681, 98);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // numericUpDown_adver_int
            // 
            this.numericUpDown_adver_int.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDown_adver_int.Location = new System.Drawing.Point(470, 37);
            this.numericUpDown_adver_int.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_adver_int.Name = "numericUpDown_adver_int";
            this.numericUpDown_adver_int.Size = new System.Drawing.Size(195, 22);
            this.numericUpDown_adver_int.TabIndex = 16;
            this.numericUpDown_adver_int.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_ipv4);
            this.tabControl1.Controls.Add(this.tabPage_ipv6);
            this.tabControl1.Location = new System.Drawing.Point(14, 137);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(674, 280);
            this.tabControl1.TabIndex = 19;
            // 
            // tabPage_ipv4
            // 
            this.tabPage_ipv4.Controls.Add(this.button_remove_ipv4);
            this.tabPage_ipv4.Controls.Add(this.button_append_ipv4);
            this.tabPage_ipv4.Controls.Add(this.fpSpread_ipv4);
            this.tabPage_ipv4.Location = new System.Drawing.Point(4, 23);
            this.tabPage_ipv4.Name = "tabPage_ipv4";
            this.tabPage_ipv4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ipv4.Size = new System.Drawing.Size(666, 253);
            this.tabPage_ipv4.TabIndex = 0;
            this.tabPage_ipv4.Text = "IPv4";
            this.tabPage_ipv4.UseVisualStyleBackColor = true;
            // 
            // button_remove_ipv4
            // 
            this.button_remove_ipv4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_remove_ipv4.Location = new System.Drawing.Point(622, 45);
            this.button_remove_ipv4.Name = "button_remove_ipv4";
            this.button_remove_ipv4.Size = new System.Drawing.Size(36, 31);
            this.button_remove_ipv4.TabIndex = 20;
            this.button_remove_ipv4.Text = "-";
            this.button_remove_ipv4.UseVisualStyleBackColor = true;
            this.button_remove_ipv4.Click += new System.EventHandler(this.button_remove_ipv4_Click);
            // 
            // button_append_ipv4
            // 
            this.button_append_ipv4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_append_ipv4.Location = new System.Drawing.Point(622, 8);
            this.button_append_ipv4.Name = "button_append_ipv4";
            this.button_append_ipv4.Size = new System.Drawing.Size(36, 31);
            this.button_append_ipv4.TabIndex = 19;
            this.button_append_ipv4.Text = "+";
            this.button_append_ipv4.UseVisualStyleBackColor = true;
            this.button_append_ipv4.Click += new System.EventHandler(this.button_append_ipv4_Click);
            // 
            // fpSpread_ipv4
            // 
            this.fpSpread_ipv4.AccessibleDescription = "fpSpread_ipv4, Sheet1";
            this.fpSpread_ipv4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpSpread_ipv4.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_ipv4.Location = new System.Drawing.Point(0, 0);
            this.fpSpread_ipv4.Name = "fpSpread_ipv4";
            this.fpSpread_ipv4.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_ipv4_Sheet1});
            this.fpSpread_ipv4.Size = new System.Drawing.Size(615, 243);
            this.fpSpread_ipv4.TabIndex = 0;
            this.fpSpread_ipv4.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // fpSpread_ipv4_Sheet1
            // 
            this.fpSpread_ipv4_Sheet1.Reset();
            this.fpSpread_ipv4_Sheet1.SheetName = "Sheet1";
            this.fpSpread_ipv4_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_ipv4_Sheet1.ColumnCount = 1;
            this.fpSpread_ipv4_Sheet1.RowCount = 1;
            this.fpSpread_ipv4_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address ";
            FarPoint.Win.Spread.CellType.RegularExpressionCellType regularExpressionCellType1 = new FarPoint.Win.Spread.CellType.RegularExpressionCellType();
            regularExpressionCellType1.AllowEditorVerticalAlign = true;
            regularExpressionCellType1.NullDisplay = "0.0.0.0";
            regularExpressionCellType1.RegularExpression = "^((25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.){3}(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$";
            this.fpSpread_ipv4_Sheet1.Columns.Get(0).CellType = regularExpressionCellType1;
            this.fpSpread_ipv4_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_ipv4_Sheet1.Columns.Get(0).Label = "Address ";
            this.fpSpread_ipv4_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_ipv4_Sheet1.Columns.Get(0).Width = 99F;
            this.fpSpread_ipv4_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_ipv4_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tabPage_ipv6
            // 
            this.tabPage_ipv6.Controls.Add(this.button_remove_ipv6);
            this.tabPage_ipv6.Controls.Add(this.button_append_ipv6);
            this.tabPage_ipv6.Controls.Add(this.fpSpread_ipv6);
            this.tabPage_ipv6.Location = new System.Drawing.Point(4, 23);
            this.tabPage_ipv6.Name = "tabPage_ipv6";
            this.tabPage_ipv6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ipv6.Size = new System.Drawing.Size(666, 253);
            this.tabPage_ipv6.TabIndex = 1;
            this.tabPage_ipv6.Text = "IPv6";
            this.tabPage_ipv6.UseVisualStyleBackColor = true;
            // 
            // button_remove_ipv6
            // 
            this.button_remove_ipv6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_remove_ipv6.Location = new System.Drawing.Point(629, 45);
            this.button_remove_ipv6.Name = "button_remove_ipv6";
            this.button_remove_ipv6.Size = new System.Drawing.Size(36, 31);
            this.button_remove_ipv6.TabIndex = 20;
            this.button_remove_ipv6.Text = "-";
            this.button_remove_ipv6.UseVisualStyleBackColor = true;
            this.button_remove_ipv6.Click += new System.EventHandler(this.button_remove_ipv6_Click);
            // 
            // button_append_ipv6
            // 
            this.button_append_ipv6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_append_ipv6.Location = new System.Drawing.Point(629, 8);
            this.button_append_ipv6.Name = "button_append_ipv6";
            this.button_append_ipv6.Size = new System.Drawing.Size(36, 31);
            this.button_append_ipv6.TabIndex = 19;
            this.button_append_ipv6.Text = "+";
            this.button_append_ipv6.UseVisualStyleBackColor = true;
            this.button_append_ipv6.Click += new System.EventHandler(this.button_append_ipv6_Click);
            // 
            // fpSpread_ipv6
            // 
            this.fpSpread_ipv6.AccessibleDescription = "fpSpread_ipv6, Sheet1";
            this.fpSpread_ipv6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpSpread_ipv6.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread_ipv6.Location = new System.Drawing.Point(0, 0);
            this.fpSpread_ipv6.Name = "fpSpread_ipv6";
            this.fpSpread_ipv6.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_ipv6_Sheet1});
            this.fpSpread_ipv6.Size = new System.Drawing.Size(622, 244);
            this.fpSpread_ipv6.TabIndex = 1;
            this.fpSpread_ipv6.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // fpSpread_ipv6_Sheet1
            // 
            this.fpSpread_ipv6_Sheet1.Reset();
            this.fpSpread_ipv6_Sheet1.SheetName = "Sheet1";
            this.fpSpread_ipv6_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_ipv6_Sheet1.ColumnCount = 1;
            this.fpSpread_ipv6_Sheet1.RowCount = 1;
            this.fpSpread_ipv6_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_ipv6_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_ipv6_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.fpSpread_ipv6_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_ipv6_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Address ";
            FarPoint.Win.Spread.CellType.MaskCellType maskCellType1 = new FarPoint.Win.Spread.CellType.MaskCellType();
            maskCellType1.AllowEditorVerticalAlign = true;
            maskCellType1.Mask = "HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH:HHHH";
            maskCellType1.NullDisplay = "0000:0000:0000:0000:0000:0000:0000:0000";
            this.fpSpread_ipv6_Sheet1.Columns.Get(0).CellType = maskCellType1;
            this.fpSpread_ipv6_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread_ipv6_Sheet1.Columns.Get(0).Label = "Address ";
            this.fpSpread_ipv6_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_ipv6_Sheet1.Columns.Get(0).Width = 259F;
            this.fpSpread_ipv6_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpread_ipv6_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread_ipv6_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSpread_ipv6_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpSpread_ipv6_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_ipv6_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 121);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 14);
            this.label7.TabIndex = 20;
            this.label7.Text = "Address ";
            // 
            // VrrpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 417);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "VrrpForm";
            this.Text = "VRRP";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_virtual_rtr_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_priority)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_adver_int)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_ipv4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_ipv4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_ipv4_Sheet1)).EndInit();
            this.tabPage_ipv6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_ipv6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_ipv6_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
