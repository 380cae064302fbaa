/*
 * Edits an IGMP header in a Windows Forms panel. SetConfig copies an Igmp object's fields into
 * combo boxes, numeric spinners, hex boxes and an IP box, and GetConfig copies them back into that
 * same object. The version combo drives ChangeUI, which shows only the rows that version 0, 1 or 2
 * uses. Every field stays in its control and is written back whether its row is visible or not.
 * The constructor builds the controls before binding the four combos to dictionaries whose keys
 * are the stored values. Until SetConfig runs, the controls hold zeros and the first entry of each
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using config.headers;

namespace FrameEditForm
{
    /// <summary>
    /// Igmp配置面板
    /// </summary>
    public class IgmpForm : ProtocolPageFormBase
    {
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_igmp;
        /// <summary>
        /// Each panel_igmp_* holds a two-column TableLayoutPanel with a label on the left and one
        /// editor on the right. ChangeUI toggles these panels rather than the editors, so a whole
        /// row hides at once.
        /// </summary>
        private System.Windows.Forms.Panel panel_igmp_version;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.ComboBox comboBox_igmp_version;
        private System.Windows.Forms.Panel panel_igmp_type_v0;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.ComboBox comboBox_igmp_type_v0;
        private System.Windows.Forms.Panel panel_igmp_type_v1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.ComboBox comboBox_igmp_type_v1;
        private System.Windows.Forms.Panel panel_igmp_type_v2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel24;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.ComboBox comboBox_igmp_type_v2;
        private System.Windows.Forms.Panel panel_igmp_code;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel30;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.NumericUpDown numericUpDown_igmp_code;
        private System.Windows.Forms.Panel panel_igmp_indentifier;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel31;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Panel panel_igmp_group_add;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel32;
        private System.Windows.Forms.Label label103;
        /// <summary>
        /// The group address is exchanged as a byte array through IP, with four zero bytes as its
        /// starting value.
        /// </summary>
        private CommonUse.Controls.IPTextBox ipTextBox_igmp_group_add;
        private System.Windows.Forms.Panel panel_igmp_access_key;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel33;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Panel panel_igmp_max_response_time;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel34;
        private System.Windows.Forms.Label label60;
        /// <summary>
        /// The range is 0–255, from NumericUpDown's default minimum and the Maximum set in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_igmp_max_response_time;
        /// <summary>
        /// The identifier is 4 bytes and the access key is 8 bytes, as their Length settings in
        /// InitializeComponent fix.
        /// </summary>
        private CommonUse.Controls.HexTextBox hexTextBox_igmp_identifier;
        private CommonUse.Controls.HexTextBox hexTextBox_igmp_access_key;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must come first because the Init methods bind controls it creates.
        /// </summary>
        public IgmpForm()
        {
            InitializeComponent();
            InitVersionCombox();
            InitTypev0Combox();
            InitTypev1Combox();
            InitTypev2Combox();
        }

        /// <summary>
        /// Loads an Igmp header into the controls. The version combo is set along with the other
        /// fields while ChangeUI is detached, so the panel layout changes only once, at the end.
        /// </summary>
        public override void SetConfig(ProtocolHeads heads, protocol_head_base head)
        {
            // With a null heads, nothing is stored. If head is not an Igmp, heads_ and head_ are
            // still stored, but no fields load.
            if (null == heads) return;
            heads_ = heads;
            head_ = head;
            Igmp config = head_ as Igmp;
            if (null == config) return;
            // Detach ChangeUI while the fields load so the panels are not toggled once per
            // assignment. The designer has already attached it, so this -= and the += below leave
            // exactly one subscription, even when SetConfig runs more than once.
            comboBox_igmp_version.SelectedIndexChanged -= ChangeUI;
            comboBox_igmp_version.SelectedValue = config.versionNo_;
            comboBox_igmp_type_v0.SelectedValue = config.v0_type;
            comboBox_igmp_type_v1.SelectedValue = config.v1_type;
            comboBox_igmp_type_v2.SelectedValue = config.v2_type;
            // The two numeric fields go through ControlHelper.SetValue. Assigning
            // NumericUpDown.Value directly throws ArgumentOutOfRangeException for any value
            // outside 0–255.
            CommonUse.ControlHelper.SetValue(numericUpDown_igmp_code, config.v0_code_);
            hexTextBox_igmp_identifier.Value = config.v0_ident_;
            // The group address loads for every version, matching ChangeUI, which keeps its row
            // visible in all three cases.
            ipTextBox_igmp_group_add.IP = config.grp_addr_;
            hexTextBox_igmp_access_key.Value = config.v0_key_;
            CommonUse.ControlHelper.SetValue(numericUpDown_igmp_max_response_time, config.maxRT_);
            comboBox_igmp_version.SelectedIndexChanged += ChangeUI;
            // Apply the visibility for the loaded version once, after all fields are set.
            ChangeUI(null, null);
        }

        /// <summary>
        /// Writes the controls back into the Igmp object passed as head, changing it in place.
        /// Neither ref parameter is reassigned, and a head that is not an Igmp is left untouched.
        /// </summary>
        public override void GetConfig(ref ProtocolHeads heads, ref protocol_head_base head)
        {
            if (null == heads) return;
            if (null == head) return;
            Igmp config = head as Igmp;
            if (null == config) return;
            // All fields are written back whatever the version, so fields on hidden panels keep
            // the values held in their controls. With nothing selected, SelectedValue is null and
            // Convert.ToInt32 turns it into 0.
            config.versionNo_ = Convert.ToInt32(comboBox_igmp_version.SelectedValue);
            config.v0_type = Convert.ToByte(comboBox_igmp_type_v0.SelectedValue);
            config.v1_type = Convert.ToByte(comboBox_igmp_type_v1.SelectedValue);
            config.v2_type = Convert.ToByte(comboBox_igmp_type_v2.SelectedValue);
            // The control's maximum is 255, so this byte cast cannot overflow.
            config.v0_code_ = (byte)numericUpDown_igmp_code.Value;
            // The byte arrays come straight from the hex and IP controls. Their lengths follow
            // those controls, with 4 bytes for the identifier and the address and 8 for the key.
            config.v0_ident_ = hexTextBox_igmp_identifier.Value;
            config.grp_addr_ = ipTextBox_igmp_group_add.IP;
            config.v0_key_ = hexTextBox_igmp_access_key.Value;
            // The value is in tenths of a second, per its label. For example, 100 means 10 s, and
            // the maximum of 255 means 25.5 s.
            config.maxRT_ = Convert.ToInt32(numericUpDown_igmp_max_response_time.Value);
        }

        /// <summary>
        /// The bound dictionary, not the item list set in InitializeComponent, supplies the
        /// entries. ValueMember "Key" makes SelectedValue the int key that SetConfig and GetConfig
        /// exchange with versionNo_.
        /// </summary>
        private void InitVersionCombox()
        {
            Dictionary<int, string> version = new Dictionary<int, string>();
            version.Add(0, "0");
            version.Add(1, "1");
            version.Add(2, "2");
            // A BindingSource over a Dictionary lists KeyValuePair items, and ValueMember and
            // DisplayMember name their Key and Value properties.
            BindingSource bs = new BindingSource();
            bs.DataSource = version;
            // The members come first: binding raises SelectedIndexChanged (ChangeUI), which reads
            // SelectedValue as the key.
            comboBox_igmp_version.ValueMember = "Key";
            comboBox_igmp_version.DisplayMember = "Value";
            comboBox_igmp_version.DataSource = bs;
        }

        /// <summary>
        /// Keys are the byte type values stored in v0_type. Dictionary.Add throws on a duplicate
        /// key, so every code must appear only once.
        /// </summary>
        private void InitTypev0Combox()
        {
            Dictionary<byte, string> type = new Dictionary<byte, string>();
            type.Add(0x01, "0x01 - Create Group Request");
            type.Add(0x02, "0x02 - Create Group Reply");
            type.Add(0x03, "0x03 - Join Group Request");
            type.Add(0x04, "0x04 - Join Group Reply");
            type.Add(0x05, "0x05 - Leave Group Request");
            type.Add(0x06, "0x06 - Leave Group Reply");
            type.Add(0x07, "0x07 - Confirm Group Request");
            type.Add(0x08, "0x08 - Confirm Group Reply");
            BindingSource bs = new BindingSource();
            bs.DataSource = type;
            // This combo has no SelectedIndexChanged handler in this class, so setting DataSource
            // before the member names triggers nothing here.
            comboBox_igmp_type_v0.DataSource = bs;
            comboBox_igmp_type_v0.ValueMember = "Key";
            comboBox_igmp_type_v0.DisplayMember = "Value";
        }

        /// <summary>
        /// Keys are the byte values stored in v1_type. After binding, the first entry, 0x11, is
        /// selected. A GetConfig call before any SetConfig therefore writes 0x11 here, 0x01 for
        /// v0_type, 0x11 for v2_type and 0 for versionNo_.
        /// </summary>
        private void InitTypev1Combox()
        {
            Dictionary<byte, string> type = new Dictionary<byte, string>();
            type.Add(0x11, "0x11 - Group Membership Query");
            type.Add(0x12, "0x12 - IGMPv1 Membership Report");
            type.Add(0x13, "0x13 - DVMRP");
            BindingSource bs = new BindingSource();
            bs.DataSource = type;
            comboBox_igmp_type_v1.DataSource = bs;
            comboBox_igmp_type_v1.ValueMember = "Key";
            comboBox_igmp_type_v1.DisplayMember = "Value";
        }

        /// <summary>
        /// 0x11 is also a key in the v1 list. The two combos are bound separately, so they do not
        /// conflict.
        /// </summary>
        private void InitTypev2Combox()
        {
            Dictionary<byte, string> type = new Dictionary<byte, string>();
            type.Add(0x11, "0x11 - Group Membership Query");
            type.Add(0x14, "0x14 - PIMv1");
            type.Add(0x15, "0x15 - Cisco Trace Messages");
            type.Add(0x16, "0x16 - IGMPv2 Membership Report");
            type.Add(0x17, "0x17 - IGMPv2 Leave Group");
            type.Add(0x1e, "0x1E - Multicast Traceroute Response");
            type.Add(0x1f, "0x1F - Multicast Traceroute Request");
            type.Add(0x30, "0x30 - Multicast Router Advertisement");
            type.Add(0x31, "0x31 - Multicast Router Solicitation");
            type.Add(0x32, "0x32 - Multicast Router Termination");
            BindingSource bs = new BindingSource();
            bs.DataSource = type;
            comboBox_igmp_type_v2.DataSource = bs;
            comboBox_igmp_type_v2.ValueMember = "Key";
            comboBox_igmp_type_v2.DisplayMember = "Value";
        }

        /// <summary>
        /// Shows only the rows the selected version uses. Group address stays visible in every
        /// version. A value outside 0–2 matches no case, so visibility stays as it was. The panels
        /// sit in a top-down FlowLayoutPanel, so hidden rows leave no gaps.
        /// </summary>
        private void ChangeUI(object sender, EventArgs e)
        {
            // When nothing is selected, SelectedValue is null and converts to 0, so the version 0
            // rows appear. Example: selecting key 2 hides five rows and leaves type v2, group
            // address and max response time visible below the version row.
            switch (Convert.ToInt32(comboBox_igmp_version.SelectedValue))
            {
                // Version 0 shows five rows below the version row: type, code, identifier, group
                // address and access key.
                case 0:
                    panel_igmp_type_v1.Visible = false;
                    panel_igmp_type_v2.Visible = false;
                    panel_igmp_max_response_time.Visible = false;
                    panel_igmp_type_v0.Visible = true;
                    panel_igmp_code.Visible = true;
                    panel_igmp_indentifier.Visible = true;
                    panel_igmp_group_add.Visible = true;
                    panel_igmp_access_key.Visible = true;
                    break;
                // Version 1 uses only a type and the group address. Code, identifier, key and
                // response time stay in their hidden controls and are still written back by
                // GetConfig.
                case 1:
                    panel_igmp_type_v0.Visible = false;
                    panel_igmp_type_v2.Visible = false;
                    panel_igmp_code.Visible = false;
                    panel_igmp_indentifier.Visible = false;
                    panel_igmp_access_key.Visible = false;
                    panel_igmp_max_response_time.Visible = false;
                    panel_igmp_type_v1.Visible = true;
                    panel_igmp_group_add.Visible = true;
                    break;
                case 2:
                    panel_igmp_type_v0.Visible = false;
                    panel_igmp_type_v1.Visible = false;
                    panel_igmp_code.Visible = false;
                    panel_igmp_indentifier.Visible = false;
                    panel_igmp_access_key.Visible = false;
                    panel_igmp_type_v2.Visible = true;
                    panel_igmp_max_response_time.Visible = true;
                    panel_igmp_group_add.Visible = true;
                    break;
            }
        }

		/// <summary>
		/// Disposes the components container when disposing managed resources, and then always lets
		/// the base form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the control tree: group box, then the top-down flow panel, then the nine row
		/// panels in display order. The string Items lists added to the combos here are replaced by
		/// the dictionaries once the Init methods assign a DataSource. The ChangeUI subscription
		/// made here is the one SetConfig detaches and reattaches. Layout is suspended throughout
		/// and resumed at the end, so the fixed panel Locations are overridden by the flow panel's
		/// stacking.
		/// </summary>
		private void InitializeComponent() {
			this.groupBox23 = new System.Windows.Forms.GroupBox();
			this.flowLayoutPanel_igmp = new System.Windows.Forms.FlowLayoutPanel();
			this.panel_igmp_version = new System.Windows.Forms.Panel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.label97 = new System.Windows.Forms.Label();
			this.comboBox_igmp_version = new System.Windows.Forms.ComboBox();
			this.panel_igmp_type_v0 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.label98 = new System.Windows.Forms.Label();
			this.comboBox_igmp_type_v0 = new System.Windows.Forms.ComboBox();
			this.panel_igmp_type_v1 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.label99 = new System.Windows.Forms.Label();
			this.comboBox_igmp_type_v1 = new System.Windows.Forms.ComboBox();
			this.panel_igmp_type_v2 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel24 = new System.Windows.Forms.TableLayoutPanel();
			this.label100 = new System.Windows.Forms.Label();
			this.comboBox_igmp_type_v2 = new System.Windows.Forms.ComboBox();
			this.panel_igmp_code = new System.Windows.Forms.Panel();
			this.tableLayoutPanel30 = new System.Windows.Forms.TableLayoutPanel();
			this.label101 = new System.Windows.Forms.Label();
			this.numericUpDown_igmp_code = new System.Windows.Forms.NumericUpDown();
			this.panel_igmp_indentifier = new System.Windows.Forms.Panel();
			this.tableLayoutPanel31 = new System.Windows.Forms.TableLayoutPanel();
			this.hexTextBox_igmp_identifier = new CommonUse.Controls.HexTextBox();
			this.label102 = new System.Windows.Forms.Label();
			this.panel_igmp_group_add = new System.Windows.Forms.Panel();
			this.tableLayoutPanel32 = new System.Windows.Forms.TableLayoutPanel();
			this.label103 = new System.Windows.Forms.Label();
			this.ipTextBox_igmp_group_add = new CommonUse.Controls.IPTextBox();
			this.panel_igmp_access_key = new System.Windows.Forms.Panel();
			this.tableLayoutPanel33 = new System.Windows.Forms.TableLayoutPanel();
			this.hexTextBox_igmp_access_key = new CommonUse.Controls.HexTextBox();
			this.label104 = new System.Windows.Forms.Label();
			this.panel_igmp_max_response_time = new System.Windows.Forms.Panel();
			this.tableLayoutPanel34 = new System.Windows.Forms.TableLayoutPanel();
			this.label60 = new System.Windows.Forms.Label();
			this.numericUpDown_igmp_max_response_time = new System.Windows.Forms.NumericUpDown();
			this.groupBox23.SuspendLayout();
			this.flowLayoutPanel_igmp.SuspendLayout();
			this.panel_igmp_version.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel_igmp_type_v0.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.panel_igmp_type_v1.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.panel_igmp_type_v2.SuspendLayout();
			this.tableLayoutPanel24.SuspendLayout();
			this.panel_igmp_code.SuspendLayout();
			this.tableLayoutPanel30.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_igmp_code)).BeginInit();
			this.panel_igmp_indentifier.SuspendLayout();
			this.tableLayoutPanel31.SuspendLayout();
			this.panel_igmp_group_add.SuspendLayout();
			this.tableLayoutPanel32.SuspendLayout();
			this.panel_igmp_access_key.SuspendLayout();
			this.tableLayoutPanel33.SuspendLayout();
			this.panel_igmp_max_response_time.SuspendLayout();
			this.tableLayoutPanel34.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_igmp_max_response_time)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox23
			// 
			this.groupBox23.AutoSize = true;
			this.groupBox23.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupBox23.Controls.Add(this.flowLayoutPanel_igmp);
			this.groupBox23.Location = new System.Drawing.Point(12, 12);
			this.groupBox23.Name = "groupBox23";
			this.groupBox23.Size = new System.Drawing.Size(438, 357);
			this.groupBox23.TabIndex = 4;
			this.groupBox23.TabStop = false;
			this.groupBox23.Text = "IGMP Parameters";
			// 
			// flowLayoutPanel_igmp
			// 
			this.flowLayoutPanel_igmp.AutoSize = true;
			this.flowLayoutPanel_igmp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_version);
			this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_type_v0);
			this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_type_v1);
			this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_type_v2);
			this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_code);
			this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_indentifier);
			this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_group_add);
			this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_access_key);
			this.flowLayoutPanel_igmp.Controls.Add(this.panel_igmp_max_response_time);
			this.flowLayoutPanel_igmp.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel_igmp.Location = new System.Drawing.Point(6, 21);
			this.flowLayoutPanel_igmp.Name = "flowLayoutPanel_igmp";
			this.flowLayoutPanel_igmp.Size = new System.Drawing.Size(426, 315);
			this.flowLayoutPanel_igmp.TabIndex = 0;
			// 
			// panel_igmp_version
			// 
			this.panel_igmp_version.Controls.Add(this.tableLayoutPanel2);
			this.panel_igmp_version.Location = new System.Drawing.Point(0, 0);
			this.panel_igmp_version.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.panel_igmp_version.Name = "panel_igmp_version";
			this.panel_igmp_version.Size = new System.Drawing.Size(426, 35);
			this.panel_igmp_version.TabIndex = 0;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.1247F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.8753F));
			this.tableLayoutPanel2.Controls.Add(this.label97, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.comboBox_igmp_version, 1, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(417, 30);
			this.tableLayoutPanel2.TabIndex = 1;
			// 
			// label97
			// 
			this.label97.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label97.AutoSize = true;
			this.label97.Location = new System.Drawing.Point(3, 8);
			this.label97.Name = "label97";
			this.label97.Size = new System.Drawing.Size(47, 14);
			this.label97.TabIndex = 0;
			this.label97.Text = "Version";
			// 
			// comboBox_igmp_version
			// 
			this.comboBox_igmp_version.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_igmp_version.FormattingEnabled = true;
			this.comboBox_igmp_version.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
			this.comboBox_igmp_version.Location = new System.Drawing.Point(186, 3);
			this.comboBox_igmp_version.Name = "comboBox_igmp_version";
			this.comboBox_igmp_version.Size = new System.Drawing.Size(228, 22);
			this.comboBox_igmp_version.TabIndex = 15;
			this.comboBox_igmp_version.SelectedIndexChanged += new System.EventHandler(this.ChangeUI);
			// 
			// panel_igmp_type_v0
			// 
			this.panel_igmp_type_v0.Controls.Add(this.tableLayoutPanel3);
			this.panel_igmp_type_v0.Location = new System.Drawing.Point(0, 35);
			this.panel_igmp_type_v0.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.panel_igmp_type_v0.Name = "panel_igmp_type_v0";
			this.panel_igmp_type_v0.Size = new System.Drawing.Size(426, 35);
			this.panel_igmp_type_v0.TabIndex = 1;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.1247F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.8753F));
			this.tableLayoutPanel3.Controls.Add(this.label98, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.comboBox_igmp_type_v0, 1, 0);
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(417, 30);
			this.tableLayoutPanel3.TabIndex = 1;
			// 
			// label98
			// 
			this.label98.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label98.AutoSize = true;
			this.label98.Location = new System.Drawing.Point(3, 8);
			this.label98.Name = "label98";
			this.label98.Size = new System.Drawing.Size(39, 14);
			this.label98.TabIndex = 0;
			this.label98.Text = "Type ";
			// 
			// comboBox_igmp_type_v0
			// 
			this.comboBox_igmp_type_v0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_igmp_type_v0.FormattingEnabled = true;
			this.comboBox_igmp_type_v0.Items.AddRange(new object[] {
            "0x1 - Create Group Request",
            "0x2 - Create Group Reply",
            "0x3 - Join Group Request",
            "0x4 - Join Group Reply",
            "0x5 - Leave Group Request",
            "0x6 - Leave Group Reply",
            "0x7 - Confirm Group Request",
            "0x8 - Confirm Group Reply"});
			this.comboBox_igmp_type_v0.Location = new System.Drawing.Point(186, 3);
			this.comboBox_igmp_type_v0.Name = "comboBox_igmp_type_v0";
			this.comboBox_igmp_type_v0.Size = new System.Drawing.Size(228, 22);
			this.comboBox_igmp_type_v0.TabIndex = 15;
			// 
			// panel_igmp_type_v1
			// 
			this.panel_igmp_type_v1.Controls.Add(this.tableLayoutPanel4);
			this.panel_igmp_type_v1.Location = new System.Drawing.Point(0, 70);
			this.panel_igmp_type_v1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.panel_igmp_type_v1.Name = "panel_igmp_type_v1";
			this.panel_igmp_type_v1.Size = new System.Drawing.Size(426, 35);
			this.panel_igmp_type_v1.TabIndex = 2;
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.57143F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.42857F));
			this.tableLayoutPanel4.Controls.Add(this.label99, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.comboBox_igmp_type_v1, 1, 0);
			this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 1;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(420, 30);
			this.tableLayoutPanel4.TabIndex = 1;
			// 
			// label99
			// 
			this.label99.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label99.AutoSize = true;
			this.label99.Location = new System.Drawing.Point(3, 8);
			this.label99.Name = "label99";
			this.label99.Size = new System.Drawing.Size(39, 14);
			this.label99.TabIndex = 0;
			this.label99.Text = "Type ";
			// 
			// comboBox_igmp_type_v1
			// 
			this.comboBox_igmp_type_v1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_igmp_type_v1.FormattingEnabled = true;
			this.comboBox_igmp_type_v1.Items.AddRange(new object[] {
            "0x11 - Group Membership Query",
            "0x12 - IGMPv1 Membership Report",
            "0x13 - DVMRP"});
			this.comboBox_igmp_type_v1.Location = new System.Drawing.Point(186, 3);
			this.comboBox_igmp_type_v1.Name = "comboBox_igmp_type_v1";
			this.comboBox_igmp_type_v1.Size = new System.Drawing.Size(231, 22);
			this.comboBox_igmp_type_v1.TabIndex = 15;
			// 
			// panel_igmp_type_v2
			// 
			this.panel_igmp_type_v2.Controls.Add(this.tableLayoutPanel24);
			this.panel_igmp_type_v2.Location = new System.Drawing.Point(0, 105);
			this.panel_igmp_type_v2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.panel_igmp_type_v2.Name = "panel_igmp_type_v2";
			this.panel_igmp_type_v2.Size = new System.Drawing.Size(426, 35);
			this.panel_igmp_type_v2.TabIndex = 3;
			// 
			// tableLayoutPanel24
			// 
			this.tableLayoutPanel24.ColumnCount = 2;
			this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.49882F));
			this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.50118F));
			this.tableLayoutPanel24.Controls.Add(this.label100, 0, 0);
			this.tableLayoutPanel24.Controls.Add(this.comboBox_igmp_type_v2, 1, 0);
			this.tableLayoutPanel24.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel24.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.tableLayoutPanel24.Name = "tableLayoutPanel24";
			this.tableLayoutPanel24.RowCount = 1;
			this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel24.Size = new System.Drawing.Size(423, 30);
			this.tableLayoutPanel24.TabIndex = 1;
			// 
			// label100
			// 
			this.label100.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label100.AutoSize = true;
			this.label100.Location = new System.Drawing.Point(3, 8);
			this.label100.Name = "label100";
			this.label100.Size = new System.Drawing.Size(39, 14);
			this.label100.TabIndex = 0;
			this.label100.Text = "Type ";
			// 
			// comboBox_igmp_type_v2
			// 
			this.comboBox_igmp_type_v2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_igmp_type_v2.FormattingEnabled = true;
			this.comboBox_igmp_type_v2.Items.AddRange(new object[] {
            "0x11 - Group Membership Query",
            "0x14 - PIMv1",
            "0x16 - IGMPv2 Membership Report",
            "0x17 - IGMPv2 Leave Group",
            "0x1E - Multicast Traceroute Response",
            "0x1F - Multicast Traceroute"});
			this.comboBox_igmp_type_v2.Location = new System.Drawing.Point(187, 3);
			this.comboBox_igmp_type_v2.Name = "comboBox_igmp_type_v2";
			this.comboBox_igmp_type_v2.Size = new System.Drawing.Size(233, 22);
			this.comboBox_igmp_type_v2.TabIndex = 15;
			// 
			// panel_igmp_code
			// 
			this.panel_igmp_code.Controls.Add(this.tableLayoutPanel30);
			this.panel_igmp_code.Location = new System.Drawing.Point(0, 140);
			this.panel_igmp_code.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.panel_igmp_code.Name = "panel_igmp_code";
			this.panel_igmp_code.Size = new System.Drawing.Size(426, 35);
			this.panel_igmp_code.TabIndex = 4;
			// 
			// tableLayoutPanel30
			// 
			this.tableLayoutPanel30.ColumnCount = 2;
			this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.26241F));
			this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.73759F));
			this.tableLayoutPanel30.Controls.Add(this.label101, 0, 0);
			this.tableLayoutPanel30.Controls.Add(this.numericUpDown_igmp_code, 1, 0);
			this.tableLayoutPanel30.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel30.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.tableLayoutPanel30.Name = "tableLayoutPanel30";
			this.tableLayoutPanel30.RowCount = 1;
			this.tableLayoutPanel30.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel30.Size = new System.Drawing.Size(423, 30);
			this.tableLayoutPanel30.TabIndex = 1;
			// 
			// label101
			// 
			this.label101.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label101.AutoSize = true;
			this.label101.Location = new System.Drawing.Point(3, 8);
			this.label101.Name = "label101";
			this.label101.Size = new System.Drawing.Size(39, 14);
			this.label101.TabIndex = 0;
			this.label101.Text = "Code ";
			// 
			// numericUpDown_igmp_code
			// 
			this.numericUpDown_igmp_code.Location = new System.Drawing.Point(185, 3);
			this.numericUpDown_igmp_code.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numericUpDown_igmp_code.Name = "numericUpDown_igmp_code";
			this.numericUpDown_igmp_code.Size = new System.Drawing.Size(140, 22);
			this.numericUpDown_igmp_code.TabIndex = 1;
			// 
			// panel_igmp_indentifier
			// 
			this.panel_igmp_indentifier.Controls.Add(this.tableLayoutPanel31);
			this.panel_igmp_indentifier.Location = new System.Drawing.Point(0, 175);
			this.panel_igmp_indentifier.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.panel_igmp_indentifier.Name = "panel_igmp_indentifier";
			this.panel_igmp_indentifier.Size = new System.Drawing.Size(426, 35);
			this.panel_igmp_indentifier.TabIndex = 5;
			// 
			// tableLayoutPanel31
			// 
			this.tableLayoutPanel31.ColumnCount = 2;
			this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.26241F));
			this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.73759F));
			this.tableLayoutPanel31.Controls.Add(this.hexTextBox_igmp_identifier, 1, 0);
			this.tableLayoutPanel31.Controls.Add(this.label102, 0, 0);
			this.tableLayoutPanel31.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel31.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.tableLayoutPanel31.Name = "tableLayoutPanel31";
			this.tableLayoutPanel31.RowCount = 1;
			this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel31.Size = new System.Drawing.Size(423, 30);
			this.tableLayoutPanel31.TabIndex = 1;
			// 
			// hexTextBox_igmp_identifier
			// 
			this.hexTextBox_igmp_identifier.BackColor = System.Drawing.Color.White;
			this.hexTextBox_igmp_identifier.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.hexTextBox_igmp_identifier.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.hexTextBox_igmp_identifier.Length = 4;
			this.hexTextBox_igmp_identifier.Location = new System.Drawing.Point(185, 3);
			this.hexTextBox_igmp_identifier.Name = "hexTextBox_igmp_identifier";
			this.hexTextBox_igmp_identifier.Separator = ':';
			this.hexTextBox_igmp_identifier.Size = new System.Drawing.Size(140, 22);
			this.hexTextBox_igmp_identifier.TabIndex = 5;
			this.hexTextBox_igmp_identifier.Value = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
			this.hexTextBox_igmp_identifier.ValueString = "00:00:00:00";
			// 
			// label102
			// 
			this.label102.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label102.AutoSize = true;
			this.label102.Location = new System.Drawing.Point(3, 8);
			this.label102.Name = "label102";
			this.label102.Size = new System.Drawing.Size(91, 14);
			this.label102.TabIndex = 0;
			this.label102.Text = "Identifier (Hex)";
			// 
			// panel_igmp_group_add
			// 
			this.panel_igmp_group_add.Controls.Add(this.tableLayoutPanel32);
			this.panel_igmp_group_add.Location = new System.Drawing.Point(0, 210);
			this.panel_igmp_group_add.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.panel_igmp_group_add.Name = "panel_igmp_group_add";
			this.panel_igmp_group_add.Size = new System.Drawing.Size(426, 35);
			this.panel_igmp_group_add.TabIndex = 6;
			// 
			// tableLayoutPanel32
			// 
			this.tableLayoutPanel32.ColumnCount = 2;
			this.tableLayoutPanel32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.26241F));
			this.tableLayoutPanel32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.73759F));
			this.tableLayoutPanel32.Controls.Add(this.label103, 0, 0);
			this.tableLayoutPanel32.Controls.Add(this.ipTextBox_igmp_group_add, 1, 0);
			this.tableLayoutPanel32.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel32.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.tableLayoutPanel32.Name = "tableLayoutPanel32";
			this.tableLayoutPanel32.RowCount = 1;
			this.tableLayoutPanel32.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel32.Size = new System.Drawing.Size(423, 30);
			this.tableLayoutPanel32.TabIndex = 1;
			// 
			// label103
			// 
			this.label103.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label103.AutoSize = true;
			this.label103.Location = new System.Drawing.Point(3, 8);
			this.label103.Name = "label103";
			this.label103.Size = new System.Drawing.Size(87, 14);
			this.label103.TabIndex = 3;
			this.label103.Text = "Group Address";
			// 
			// ipTextBox_igmp_group_add
			// 
			this.ipTextBox_igmp_group_add.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ipTextBox_igmp_group_add.EnableContextMenu = true;
			this.ipTextBox_igmp_group_add.IP = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
			this.ipTextBox_igmp_group_add.IPString = "...";
			this.ipTextBox_igmp_group_add.Location = new System.Drawing.Point(185, 3);
			this.ipTextBox_igmp_group_add.Name = "ipTextBox_igmp_group_add";
			this.ipTextBox_igmp_group_add.Size = new System.Drawing.Size(124, 22);
			this.ipTextBox_igmp_group_add.TabIndex = 16;
			this.ipTextBox_igmp_group_add.ToolTipText = "";
			// 
			// panel_igmp_access_key
			// 
			this.panel_igmp_access_key.Controls.Add(this.tableLayoutPanel33);
			this.panel_igmp_access_key.Location = new System.Drawing.Point(0, 245);
			this.panel_igmp_access_key.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.panel_igmp_access_key.Name = "panel_igmp_access_key";
			this.panel_igmp_access_key.Size = new System.Drawing.Size(426, 35);
			this.panel_igmp_access_key.TabIndex = 7;
			// 
			// tableLayoutPanel33
			// 
			this.tableLayoutPanel33.ColumnCount = 2;
			this.tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.026F));
			this.tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.974F));
			this.tableLayoutPanel33.Controls.Add(this.hexTextBox_igmp_access_key, 1, 0);
			this.tableLayoutPanel33.Controls.Add(this.label104, 0, 0);
			this.tableLayoutPanel33.Location = new System.Drawing.Point(3, 4);
			this.tableLayoutPanel33.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.tableLayoutPanel33.Name = "tableLayoutPanel33";
			this.tableLayoutPanel33.RowCount = 1;
			this.tableLayoutPanel33.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel33.Size = new System.Drawing.Size(423, 30);
			this.tableLayoutPanel33.TabIndex = 1;
			// 
			// hexTextBox_igmp_access_key
			// 
			this.hexTextBox_igmp_access_key.BackColor = System.Drawing.Color.White;
			this.hexTextBox_igmp_access_key.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.hexTextBox_igmp_access_key.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.hexTextBox_igmp_access_key.Length = 8;
			this.hexTextBox_igmp_access_key.Location = new System.Drawing.Point(184, 3);
			this.hexTextBox_igmp_access_key.Name = "hexTextBox_igmp_access_key";
			this.hexTextBox_igmp_access_key.Separator = ':';
			this.hexTextBox_igmp_access_key.Size = new System.Drawing.Size(178, 22);
			this.hexTextBox_igmp_access_key.TabIndex = 5;
			this.hexTextBox_igmp_access_key.Value = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
			this.hexTextBox_igmp_access_key.ValueString = "00:00:00:00:00:00:00:00";
			// 
			// label104
			// 
			this.label104.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label104.AutoSize = true;
			this.label104.Location = new System.Drawing.Point(3, 8);
			this.label104.Name = "label104";
			this.label104.Size = new System.Drawing.Size(103, 14);
			this.label104.TabIndex = 3;
			this.label104.Text = "Access Key (Hex)";
			// 
			// panel_igmp_max_response_time
			// 
			this.panel_igmp_max_response_time.Controls.Add(this.tableLayoutPanel34);
			this.panel_igmp_max_response_time.Location = new System.Drawing.Point(0, 280);
			this.panel_igmp_max_response_time.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.panel_igmp_max_response_time.Name = "panel_igmp_max_response_time";
			this.panel_igmp_max_response_time.Size = new System.Drawing.Size(426, 35);
			this.panel_igmp_max_response_time.TabIndex = 8;
			// 
			// tableLayoutPanel34
			// 
			this.tableLayoutPanel34.ColumnCount = 2;
			this.tableLayoutPanel34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.7896F));
			this.tableLayoutPanel34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.2104F));
			this.tableLayoutPanel34.Controls.Add(this.label60, 0, 0);
			this.tableLayoutPanel34.Controls.Add(this.numericUpDown_igmp_max_response_time, 1, 0);
			this.tableLayoutPanel34.Location = new System.Drawing.Point(3, 5);
			this.tableLayoutPanel34.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.tableLayoutPanel34.Name = "tableLayoutPanel34";
			this.tableLayoutPanel34.RowCount = 1;
			this.tableLayoutPanel34.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel34.Size = new System.Drawing.Size(423, 30);
			this.tableLayoutPanel34.TabIndex = 1;
			// 
			// label60
			// 
			this.label60.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label60.AutoSize = true;
			this.label60.Location = new System.Drawing.Point(3, 8);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(154, 14);
			this.label60.TabIndex = 2;
			this.label60.Text = "Max Response Time(x0.1s)";
			// 
			// numericUpDown_igmp_max_response_time
			// 
			this.numericUpDown_igmp_max_response_time.Location = new System.Drawing.Point(183, 3);
			this.numericUpDown_igmp_max_response_time.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numericUpDown_igmp_max_response_time.Name = "numericUpDown_igmp_max_response_time";
			this.numericUpDown_igmp_max_response_time.Size = new System.Drawing.Size(140, 22);
			this.numericUpDown_igmp_max_response_time.TabIndex = 10;
			// 
			// IgmpForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(587, 540);
			this.Controls.Add(this.groupBox23);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Name = "IgmpForm";
			this.Text = "IGMP";
			this.groupBox23.ResumeLayout(false);
			this.groupBox23.PerformLayout();
			this.flowLayoutPanel_igmp.ResumeLayout(false);
			this.panel_igmp_version.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.panel_igmp_type_v0.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.panel_igmp_type_v1.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.panel_igmp_type_v2.ResumeLayout(false);
			this.tableLayoutPanel24.ResumeLayout(false);
			this.tableLayoutPanel24.PerformLayout();
			this.panel_igmp_code.ResumeLayout(false);
			this.tableLayoutPanel30.ResumeLayout(false);
			this.tableLayoutPanel30.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_igmp_code)).EndInit();
			this.panel_igmp_indentifier.ResumeLayout(false);
			this.tableLayoutPanel31.ResumeLayout(false);
			this.tableLayoutPanel31.PerformLayout();
			this.panel_igmp_group_add.ResumeLayout(false);
			this.tableLayoutPanel32.ResumeLayout(false);
			this.tableLayoutPanel32.PerformLayout();
			this.panel_igmp_access_key.ResumeLayout(false);
			this.tableLayoutPanel33.ResumeLayout(false);
			this.tableLayoutPanel33.PerformLayout();
			this.panel_igmp_max_response_time.ResumeLayout(false);
			this.tableLayoutPanel34.ResumeLayout(false);
			this.tableLayoutPanel34.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_igmp_max_response_time)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
