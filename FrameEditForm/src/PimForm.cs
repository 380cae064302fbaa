/*
 * Loads a Pim protocol header into a form of tab pages, grids and numeric fields so that each
 * message section of the header can be viewed and edited. The constructor builds the controls and
 * shrinks the tab strip so that pages can only be switched from code. It then fills the type list,
 * the hello grid's type list and the address-family column of every address grid. SetConfig later
 * copies one header into the controls: scalar fields go to check boxes and numeric boxes,
 * addresses go to grids, and lists go to grids capped at 20 rows. Nested source and RP lists ride
 * along in cell Tags. While the controls are being filled, the type combo's ChangeUI handler is
 * detached; it is called once by hand and then attached again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUse;
using FarPoint.Win.Spread.CellType;
using System.Linq.Expressions;

namespace FrameEditForm
{
    public partial class PimForm : ProtocolPageFormBase
    {
        /// <summary>
        /// Type selector; SetConfig sets its SelectedValue from the header's type while its
        /// SelectedIndexChanged handler is detached.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_type;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Page host whose tab headers the constructor shrinks, so the visible page changes only
        /// when code sets SelectedIndex.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button_hello_tlv_remove;
        private System.Windows.Forms.Button button_hello_tlv_append;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button_join_prune_groups_remove;
        private System.Windows.Forms.Button button_join_prune_groups_append;
        /// <summary>
        /// Join/prune group grid; besides the address columns, its columns 8 and 9 carry the joined
        /// and pruned source lists of each group in their Tag.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread_join_prune_group;
        private FarPoint.Win.Spread.SheetView fpSpread_join_prune_group_Sheet1;
        /// <summary>
        /// Hello TLV grid: column 0 holds the type, column 1 the length and column 2 the value
        /// text, with at most 20 rows filled from the header.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread cFpSpread_hello_tlvs;
        private FarPoint.Win.Spread.SheetView cFpSpread_hello_tlvs_Sheet1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.CheckBox checkBox_border;
        private System.Windows.Forms.CheckBox checkBox_null_register;
        private System.Windows.Forms.Button button_register_data_len_set;
        /// <summary>
        /// Shows the register payload length; SetConfig sets it to the byte count of the loaded
        /// multicast data.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_register_data_len;
        /// <summary>
        /// Hex view of the register message payload; its byte provider is rebuilt from the header's
        /// multicast data on each SetConfig.
        /// </summary>
        private Be.Windows.Forms.HexBox hexBox_register_data;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDown_join_prune_holdtime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private FarPoint.Win.Spread.FpSpread fpSpread_register_stop_source_addr;
        private FarPoint.Win.Spread.SheetView fpSpread_register_stop_source_addr_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpread_register_stop_group_addr;
        private FarPoint.Win.Spread.SheetView fpSpread_register_stop_group_addr_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpread_join_prune_neighbor_addr;
        private FarPoint.Win.Spread.SheetView fpSpread_join_prune_neighbor_addr_Sheet1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox5;
        private FarPoint.Win.Spread.FpSpread fpSpread_bootstrap_bsr_addr;
        private FarPoint.Win.Spread.SheetView fpSpread_bootstrap_bsr_addr_Sheet1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button_bootstrap_group_remove;
        private System.Windows.Forms.NumericUpDown numericUpDown_bsr_priority;
        private System.Windows.Forms.NumericUpDown numericUpDown_fragment_tag;
        private System.Windows.Forms.NumericUpDown numericUpDown_hash_mask_length;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button_bootstrap_group_append;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Bootstrap group grid; column 8 shows the RP count and also keeps it in Tag, and column
        /// 9's Tag holds the group's RP address list.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread_bootstrap_groups;
        private FarPoint.Win.Spread.SheetView fpSpread_bootstrap_groups_Sheet1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.NumericUpDown numericUpDown_metric;
        private System.Windows.Forms.NumericUpDown numericUpDown_metric_preference;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkBox_rp_tree;
        private FarPoint.Win.Spread.FpSpread fpSpread_assert_source_addr;
        private FarPoint.Win.Spread.SheetView fpSpread_assert_source_addr_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpread_assert_group_addr;
        private FarPoint.Win.Spread.SheetView fpSpread_assert_group_addr_Sheet1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox7;
        private FarPoint.Win.Spread.FpSpread fpSpread_graft_neighbor_addr;
        private FarPoint.Win.Spread.SheetView fpSpread_graft_neighbor_addr_Sheet1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button button_graft_groups_remove;
        private System.Windows.Forms.NumericUpDown numericUpDown_graft_holdtime;
        private System.Windows.Forms.Button button_graft_groups_append;
        private System.Windows.Forms.Label label19;
        private FarPoint.Win.Spread.FpSpread fpSpread_graft_group;
        private FarPoint.Win.Spread.SheetView fpSpread_graft_group_Sheet1;
        private System.Windows.Forms.GroupBox groupBox8;
        private FarPoint.Win.Spread.FpSpread fpSpread_graft_ack_neighbor_addr;
        private FarPoint.Win.Spread.SheetView fpSpread_graft_ack_neighbor_addr_Sheet1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button button_graft_ack_group_remove;
        private System.Windows.Forms.NumericUpDown numericUpDown_graft_ack_holdtime;
        private System.Windows.Forms.Button button_graft_ack_group_append;
        private System.Windows.Forms.Label label22;
        private FarPoint.Win.Spread.FpSpread fpSpread_graft_ack_group;
        private FarPoint.Win.Spread.SheetView fpSpread_graft_ack_group_Sheet1;
        private System.Windows.Forms.GroupBox groupBox9;
        private FarPoint.Win.Spread.FpSpread fpSpread_rp_advertise_neighbor_addr;
        private FarPoint.Win.Spread.SheetView fpSpread_rp_advertise_neighbor_addr_Sheet1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button button_rp_advertise_remove;
        private System.Windows.Forms.NumericUpDown numericUpDown_rp_advertise_prefix_count;
        private System.Windows.Forms.NumericUpDown numericUpDown_rp_advertise_priority;
        private System.Windows.Forms.NumericUpDown numericUpDown_rp_advertise_holdtime;
        private System.Windows.Forms.Button button_rp_advertise_append;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        /// <summary>
        /// Grid of advertised group addresses; each row is a bare address, so unlike the other
        /// group grids it has no Tag columns.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread_rp_advertise_group_addr;
        private FarPoint.Win.Spread.SheetView fpSpread_rp_advertise_group_addr_Sheet1;
        /// <summary>
        /// Designer container for components that are disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here: InitializeComponent must create the controls first, and the combo
        /// and grid setup must run before any SetConfig call writes values into them.
        /// </summary>
        public PimForm()
        {
            InitializeComponent();

            // A one-pixel item height with flat buttons and fixed sizing leaves the tab strip
            // practically invisible, so the user cannot pick a page by clicking; the visible page
            // has to be chosen in code.
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl1.Appearance = TabAppearance.FlatButtons;
            this.tabControl1.SizeMode = TabSizeMode.Fixed;
            // Starts on the first page until a type is applied.
            this.tabControl1.SelectedIndex = 0;

            // Populates the type list that SetConfig later selects from via SelectedValue, so it
            // has to be filled before any header is loaded.
            InitTypeCombox();
            InitHelloGridTypeCombox();

            // Column 0 of every address grid is the address-family column; SetConfig writes
            // address_family.ToString() into it, so each of these grids gets the same set-up with
            // column index 0.
            InitGridAddressFamilyCombox(this.fpSpread_register_stop_group_addr_Sheet1, 0);
            InitGridAddressFamilyCombox(this.fpSpread_register_stop_source_addr_Sheet1, 0);

            InitGridAddressFamilyCombox(this.fpSpread_join_prune_neighbor_addr_Sheet1, 0);
            InitGridAddressFamilyCombox(this.fpSpread_join_prune_group_Sheet1, 0);

            InitGridAddressFamilyCombox(this.fpSpread_bootstrap_bsr_addr_Sheet1, 0);
            InitGridAddressFamilyCombox(this.fpSpread_bootstrap_groups_Sheet1, 0);

            InitGridAddressFamilyCombox(this.fpSpread_assert_group_addr_Sheet1, 0);
            InitGridAddressFamilyCombox(this.fpSpread_assert_source_addr_Sheet1, 0);

            InitGridAddressFamilyCombox(this.fpSpread_graft_neighbor_addr_Sheet1, 0);
            InitGridAddressFamilyCombox(this.fpSpread_graft_group_Sheet1, 0);

            InitGridAddressFamilyCombox(this.fpSpread_graft_ack_neighbor_addr_Sheet1, 0);
            InitGridAddressFamilyCombox(this.fpSpread_graft_ack_group_Sheet1, 0);

            InitGridAddressFamilyCombox(this.fpSpread_rp_advertise_neighbor_addr_Sheet1, 0);
            InitGridAddressFamilyCombox(this.fpSpread_rp_advertise_group_addr_Sheet1, 0);
        }

        /// <summary>
        /// Copies a header into the controls. A null heads returns before anything is stored. A
        /// head that is not a Pim is stored but leaves every control as it was. Otherwise every
        /// section of the header is written out, whatever type is currently selected.
        /// </summary>
        public override void SetConfig(config.headers.ProtocolHeads heads, config.headers.protocol_head_base head)
        {
            if (heads == null)
                return;

            // Both references are kept before the type check, so even a non-Pim head replaces the
            // previously stored one.
            heads_ = heads;
            head_ = head;

            if (!(head_ is config.headers.Pim))
                return;

            config.headers.Pim head__ = (head_ as config.headers.Pim);

            // Detached so that setting SelectedValue and filling the grids cannot run ChangeUI
            // against half-loaded controls. Removing a handler that is not attached does nothing,
            // and the matching += at the end keeps the subscription count unchanged across
            // repeated calls.
            comboBox_type.SelectedIndexChanged -= new EventHandler(ChangeUI);

            comboBox_type.SelectedValue = head__.type;

            // The grid shows at most 20 TLVs. For example, 25 TLVs give RowCount 20 and only
            // indices 0 to 19 are shown, while 3 TLVs give RowCount 3. An empty list leaves the
            // grid with no rows.
            if (head__.hello.tlvs.Count() > 20)
                this.cFpSpread_hello_tlvs_Sheet1.RowCount = 20;
            else
                this.cFpSpread_hello_tlvs_Sheet1.RowCount = head__.hello.tlvs.Count;
            // The row number always equals i here; the loop stops at 20 so it never writes past
            // the RowCount set just above.
            int row_no = 0;
            for (int i = 0; i < head__.hello.tlvs.Count && i < 20; i++)
            {
                // Type and length go in as raw values, while the value column gets the text form
                // built by getValueString.
                this.cFpSpread_hello_tlvs_Sheet1.Cells[row_no, 0].Value = head__.hello.tlvs[i].type;
                this.cFpSpread_hello_tlvs_Sheet1.Cells[row_no, 1].Value = head__.hello.tlvs[i].length;
                this.cFpSpread_hello_tlvs_Sheet1.Cells[row_no, 2].Value = head__.hello.tlvs[i].getValueString();

                row_no++;
            }

            this.checkBox_border.Checked = head__.register.flag_border;
            this.checkBox_null_register.Checked = head__.register.flag_null_register;
            // The old provider is cleared before the hex box is given a new one that wraps the
            // header's multicast_data list.
            this.hexBox_register_data.ByteProvider = null;
            this.hexBox_register_data.ByteProvider =
                new Be.Windows.Forms.DynamicByteProvider(head__.register.multicast_data);
            // The length box mirrors the current byte count of the payload, e.g. 12 bytes of data
            // set it to 12.
            ControlHelper.SetValue(this.numericUpDown_register_data_len, head__.register.multicast_data.Count);

            // Single-address grids use one fixed row and rely on the sheet already having row 0,
            // since RowCount is not set for them. The layout is: column 0 family, column 1
            // encoding type, column 5 mask length (group addresses only), column 6 IPv4 text and
            // column 7 IPv6 text. Both IP strings are written and the grid helper is called
            // afterwards.
            row_no = 0;
            fpSpread_register_stop_group_addr_Sheet1.Cells[row_no, 0].Value = head__.register_stop.group_addr.address_family.ToString();
            fpSpread_register_stop_group_addr_Sheet1.Cells[row_no, 1].Value = head__.register_stop.group_addr.encoding_type;
            fpSpread_register_stop_group_addr_Sheet1.Cells[row_no, 5].Value = head__.register_stop.group_addr.mask_len;
            fpSpread_register_stop_group_addr_Sheet1.Cells[row_no, 6].Value = head__.register_stop.group_addr.getIPv4ValueString();
            fpSpread_register_stop_group_addr_Sheet1.Cells[row_no, 7].Value = head__.register_stop.group_addr.getIPv6ValueString();
            // Called only after all cells of the sheet are filled, so it sees the final family and
            // encoding values.
            ChangeUI_Address_Grid(fpSpread_register_stop_group_addr_Sheet1);

            row_no = 0;
            // Unicast addresses carry no mask length, so column 5 is left unchanged in this grid.
            fpSpread_register_stop_source_addr_Sheet1.Cells[row_no, 0].Value = head__.register_stop.unicast_addr.address_family.ToString();
            fpSpread_register_stop_source_addr_Sheet1.Cells[row_no, 1].Value = head__.register_stop.unicast_addr.encoding_type;
            fpSpread_register_stop_source_addr_Sheet1.Cells[row_no, 6].Value = head__.register_stop.unicast_addr.getIPv4ValueString();
            fpSpread_register_stop_source_addr_Sheet1.Cells[row_no, 7].Value = head__.register_stop.unicast_addr.getIPv6ValueString();
            ChangeUI_Address_Grid(fpSpread_register_stop_source_addr_Sheet1);

            row_no = 0;
            fpSpread_join_prune_neighbor_addr_Sheet1.Cells[row_no, 0].Value = head__.join_prune.upstream_neighbor_addr.address_family.ToString();
            fpSpread_join_prune_neighbor_addr_Sheet1.Cells[row_no, 1].Value = head__.join_prune.upstream_neighbor_addr.encoding_type;
            fpSpread_join_prune_neighbor_addr_Sheet1.Cells[row_no, 6].Value = head__.join_prune.upstream_neighbor_addr.getIPv4ValueString();
            fpSpread_join_prune_neighbor_addr_Sheet1.Cells[row_no, 7].Value = head__.join_prune.upstream_neighbor_addr.getIPv6ValueString();
            ChangeUI_Address_Grid(fpSpread_join_prune_neighbor_addr_Sheet1);

            // Hold time for the join/prune section, placed beside its neighbor-address grid.
            ControlHelper.SetValue(numericUpDown_join_prune_holdtime, head__.join_prune.holdtime);

            // Same 20-row cap as the hello grid; groups past index 19 are not shown.
            if (head__.join_prune.groups.Count > 20)
                fpSpread_join_prune_group_Sheet1.RowCount = 20;
            else
                fpSpread_join_prune_group_Sheet1.RowCount = head__.join_prune.groups.Count;
            row_no = 0;
            for (int i = 0; i < head__.join_prune.groups.Count && i < 20; i++)
            {
                fpSpread_join_prune_group_Sheet1.Cells[row_no, 0].Value = head__.join_prune.groups[i].group_addr.address_family.ToString();
                fpSpread_join_prune_group_Sheet1.Cells[row_no, 1].Value = head__.join_prune.groups[i].group_addr.encoding_type;
                fpSpread_join_prune_group_Sheet1.Cells[row_no, 5].Value = head__.join_prune.groups[i].group_addr.mask_len;
                fpSpread_join_prune_group_Sheet1.Cells[row_no, 6].Value = head__.join_prune.groups[i].group_addr.getIPv4ValueString();
                fpSpread_join_prune_group_Sheet1.Cells[row_no, 7].Value = head__.join_prune.groups[i].group_addr.getIPv6ValueString();
                // The joined and pruned source lists are kept as object references in the Tags of
                // columns 8 and 9, not as cell text, so they stay tied to the row. For example,
                // row 3's Tag points to groups[3].joined_source_addr.
                fpSpread_join_prune_group_Sheet1.Cells[row_no, 8].Tag = head__.join_prune.groups[i].joined_source_addr;
                fpSpread_join_prune_group_Sheet1.Cells[row_no, 9].Tag = head__.join_prune.groups[i].pruned_source_addr;

                row_no++;
            }
            // The helper runs even when the group list is empty and the sheet has zero rows.
            ChangeUI_Address_Grid(fpSpread_join_prune_group_Sheet1);

            // Bootstrap scalar fields; each value goes through ControlHelper.SetValue rather than
            // a direct assignment to Value.
            ControlHelper.SetValue(numericUpDown_fragment_tag, head__.bootstrap.fragment_tag);
            ControlHelper.SetValue(numericUpDown_hash_mask_length, head__.bootstrap.hash_mask_length);
            ControlHelper.SetValue(numericUpDown_bsr_priority, head__.bootstrap.bsr_priority);

            row_no = 0;
            fpSpread_bootstrap_bsr_addr_Sheet1.Cells[row_no, 0].Value = head__.bootstrap.unicast_bsr_addr.address_family.ToString();
            fpSpread_bootstrap_bsr_addr_Sheet1.Cells[row_no, 1].Value = head__.bootstrap.unicast_bsr_addr.encoding_type;
            fpSpread_bootstrap_bsr_addr_Sheet1.Cells[row_no, 6].Value = head__.bootstrap.unicast_bsr_addr.getIPv4ValueString();
            fpSpread_bootstrap_bsr_addr_Sheet1.Cells[row_no, 7].Value = head__.bootstrap.unicast_bsr_addr.getIPv6ValueString();
            ChangeUI_Address_Grid(fpSpread_bootstrap_bsr_addr_Sheet1);

            // Bootstrap group rows follow the same cap-at-20 rule as the other list grids.
            if (head__.bootstrap.groups.Count > 20)
                fpSpread_bootstrap_groups_Sheet1.RowCount = 20;
            else
                fpSpread_bootstrap_groups_Sheet1.RowCount = head__.bootstrap.groups.Count;
            row_no = 0;
            for (int i = 0; i < head__.bootstrap.groups.Count && i < 20; i++)
            {
                fpSpread_bootstrap_groups_Sheet1.Cells[row_no, 0].Value = head__.bootstrap.groups[i].group_addr.address_family.ToString();
                fpSpread_bootstrap_groups_Sheet1.Cells[row_no, 1].Value = head__.bootstrap.groups[i].group_addr.encoding_type;
                fpSpread_bootstrap_groups_Sheet1.Cells[row_no, 5].Value = head__.bootstrap.groups[i].group_addr.mask_len;
                fpSpread_bootstrap_groups_Sheet1.Cells[row_no, 6].Value = head__.bootstrap.groups[i].group_addr.getIPv4ValueString();
                fpSpread_bootstrap_groups_Sheet1.Cells[row_no, 7].Value = head__.bootstrap.groups[i].group_addr.getIPv6ValueString();
                // The RP count is both displayed as the cell Value and kept in Tag, so the cell
                // carries the loaded count alongside whatever the displayed value becomes.
                fpSpread_bootstrap_groups_Sheet1.Cells[row_no, 8].Value = head__.bootstrap.groups[i].rp_count;
                fpSpread_bootstrap_groups_Sheet1.Cells[row_no, 8].Tag = head__.bootstrap.groups[i].rp_count;
                // The group's RP address list goes in column 9's Tag, giving column 8's count and
                // column 9's list the same row as their group address.
                fpSpread_bootstrap_groups_Sheet1.Cells[row_no, 9].Tag = head__.bootstrap.groups[i].rp_addrs;

                row_no++;
            }
            ChangeUI_Address_Grid(fpSpread_bootstrap_groups_Sheet1);

            row_no = 0;
            // The assert section has one group address, with its mask length in column 5, and one
            // source address below it.
            fpSpread_assert_group_addr_Sheet1.Cells[row_no, 0].Value = head__.assert.group_addr.address_family.ToString();
            fpSpread_assert_group_addr_Sheet1.Cells[row_no, 1].Value = head__.assert.group_addr.encoding_type;
            fpSpread_assert_group_addr_Sheet1.Cells[row_no, 5].Value = head__.assert.group_addr.mask_len;
            fpSpread_assert_group_addr_Sheet1.Cells[row_no, 6].Value = head__.assert.group_addr.getIPv4ValueString();
            fpSpread_assert_group_addr_Sheet1.Cells[row_no, 7].Value = head__.assert.group_addr.getIPv6ValueString();
            ChangeUI_Address_Grid(fpSpread_assert_group_addr_Sheet1);

            row_no = 0;
            fpSpread_assert_source_addr_Sheet1.Cells[row_no, 0].Value = head__.assert.unicast_addr.address_family.ToString();
            fpSpread_assert_source_addr_Sheet1.Cells[row_no, 1].Value = head__.assert.unicast_addr.encoding_type;
            fpSpread_assert_source_addr_Sheet1.Cells[row_no, 6].Value = head__.assert.unicast_addr.getIPv4ValueString();
            fpSpread_assert_source_addr_Sheet1.Cells[row_no, 7].Value = head__.assert.unicast_addr.getIPv6ValueString();
            ChangeUI_Address_Grid(fpSpread_assert_source_addr_Sheet1);

            // Assert flags and metrics are plain controls, not grid cells.
            this.checkBox_rp_tree.Checked = head__.assert.rp_tree;
            ControlHelper.SetValue(numericUpDown_metric_preference, head__.assert.metric_preference);
            ControlHelper.SetValue(numericUpDown_metric, head__.assert.metric);

            row_no = 0;
            // The graft section uses the same neighbor-address, hold-time and group-grid layout as
            // join/prune.
            fpSpread_graft_neighbor_addr_Sheet1.Cells[row_no, 0].Value = head__.graft.upstream_neighbor_addr.address_family.ToString();
            fpSpread_graft_neighbor_addr_Sheet1.Cells[row_no, 1].Value = head__.graft.upstream_neighbor_addr.encoding_type;
            fpSpread_graft_neighbor_addr_Sheet1.Cells[row_no, 6].Value = head__.graft.upstream_neighbor_addr.getIPv4ValueString();
            fpSpread_graft_neighbor_addr_Sheet1.Cells[row_no, 7].Value = head__.graft.upstream_neighbor_addr.getIPv6ValueString();
            ChangeUI_Address_Grid(fpSpread_graft_neighbor_addr_Sheet1);

            ControlHelper.SetValue(numericUpDown_graft_holdtime, head__.graft.holdtime);

            // The graft group list is capped at 20 rows like the other list grids.
            if (head__.graft.groups.Count > 20)
                fpSpread_graft_group_Sheet1.RowCount = 20;
            else
                fpSpread_graft_group_Sheet1.RowCount = head__.graft.groups.Count;
            row_no = 0;
            for (int i = 0; i < head__.graft.groups.Count && i < 20; i++)
            {
                fpSpread_graft_group_Sheet1.Cells[row_no, 0].Value = head__.graft.groups[i].group_addr.address_family.ToString();
                fpSpread_graft_group_Sheet1.Cells[row_no, 1].Value = head__.graft.groups[i].group_addr.encoding_type;
                fpSpread_graft_group_Sheet1.Cells[row_no, 5].Value = head__.graft.groups[i].group_addr.mask_len;
                fpSpread_graft_group_Sheet1.Cells[row_no, 6].Value = head__.graft.groups[i].group_addr.getIPv4ValueString();
                fpSpread_graft_group_Sheet1.Cells[row_no, 7].Value = head__.graft.groups[i].group_addr.getIPv6ValueString();
                // As in join/prune, each graft group's joined and pruned source lists travel in
                // the Tags of columns 8 and 9.
                fpSpread_graft_group_Sheet1.Cells[row_no, 8].Tag = head__.graft.groups[i].joined_source_addr;
                fpSpread_graft_group_Sheet1.Cells[row_no, 9].Tag = head__.graft.groups[i].pruned_source_addr;

                row_no++;
            }
            ChangeUI_Address_Grid(fpSpread_graft_group_Sheet1);

            row_no = 0;
            // Graft-ack repeats the graft layout with its own neighbor address, hold time and
            // groups.
            fpSpread_graft_ack_neighbor_addr_Sheet1.Cells[row_no, 0].Value = head__.graft_ack.upstream_neighbor_addr.address_family.ToString();
            fpSpread_graft_ack_neighbor_addr_Sheet1.Cells[row_no, 1].Value = head__.graft_ack.upstream_neighbor_addr.encoding_type;
            fpSpread_graft_ack_neighbor_addr_Sheet1.Cells[row_no, 6].Value = head__.graft_ack.upstream_neighbor_addr.getIPv4ValueString();
            fpSpread_graft_ack_neighbor_addr_Sheet1.Cells[row_no, 7].Value = head__.graft_ack.upstream_neighbor_addr.getIPv6ValueString();
            ChangeUI_Address_Grid(fpSpread_graft_ack_neighbor_addr_Sheet1);

            ControlHelper.SetValue(numericUpDown_graft_ack_holdtime, head__.graft_ack.holdtime);

            // Graft-ack groups are also limited to 20 visible rows.
            if (head__.graft_ack.groups.Count > 20)
                fpSpread_graft_ack_group_Sheet1.RowCount = 20;
            else
                fpSpread_graft_ack_group_Sheet1.RowCount = head__.graft_ack.groups.Count;
            row_no = 0;
            for (int i = 0; i < head__.graft_ack.groups.Count && i < 20; i++)
            {
                fpSpread_graft_ack_group_Sheet1.Cells[row_no, 0].Value = head__.graft_ack.groups[i].group_addr.address_family.ToString();
                fpSpread_graft_ack_group_Sheet1.Cells[row_no, 1].Value = head__.graft_ack.groups[i].group_addr.encoding_type;
                fpSpread_graft_ack_group_Sheet1.Cells[row_no, 5].Value = head__.graft_ack.groups[i].group_addr.mask_len;
                fpSpread_graft_ack_group_Sheet1.Cells[row_no, 6].Value = head__.graft_ack.groups[i].group_addr.getIPv4ValueString();
                fpSpread_graft_ack_group_Sheet1.Cells[row_no, 7].Value = head__.graft_ack.groups[i].group_addr.getIPv6ValueString();
                // Per-group source lists are kept in Tags of columns 8 and 9, matching the
                // join/prune and graft grids.
                fpSpread_graft_ack_group_Sheet1.Cells[row_no, 8].Tag = head__.graft_ack.groups[i].joined_source_addr;
                fpSpread_graft_ack_group_Sheet1.Cells[row_no, 9].Tag = head__.graft_ack.groups[i].pruned_source_addr;

                row_no++;
            }
            ChangeUI_Address_Grid(fpSpread_graft_ack_group_Sheet1);

            // Advertisement scalar fields: prefix count, priority and hold time.
            ControlHelper.SetValue(numericUpDown_rp_advertise_prefix_count, head__.advertisement.prefix_count);
            ControlHelper.SetValue(numericUpDown_rp_advertise_priority, head__.advertisement.priority);
            ControlHelper.SetValue(numericUpDown_rp_advertise_holdtime, head__.advertisement.holdtime);

            row_no = 0;
            // The RP address goes into the grid named for the neighbor address, without a mask
            // length.
            fpSpread_rp_advertise_neighbor_addr_Sheet1.Cells[row_no, 0].Value = head__.advertisement.rp_addr.address_family.ToString();
            fpSpread_rp_advertise_neighbor_addr_Sheet1.Cells[row_no, 1].Value = head__.advertisement.rp_addr.encoding_type;
            fpSpread_rp_advertise_neighbor_addr_Sheet1.Cells[row_no, 6].Value = head__.advertisement.rp_addr.getIPv4ValueString();
            fpSpread_rp_advertise_neighbor_addr_Sheet1.Cells[row_no, 7].Value = head__.advertisement.rp_addr.getIPv6ValueString();
            ChangeUI_Address_Grid(fpSpread_rp_advertise_neighbor_addr_Sheet1);

            // Advertised groups are capped at 20 rows like every other list grid.
            if (head__.advertisement.groups.Count > 20)
                fpSpread_rp_advertise_group_addr_Sheet1.RowCount = 20;
            else
                fpSpread_rp_advertise_group_addr_Sheet1.RowCount = head__.advertisement.groups.Count;
            row_no = 0;
            for (int i = 0; i < head__.advertisement.groups.Count && i < 20; i++)
            {
                // Each element of advertisement.groups is itself an address, so the fields are
                // read directly instead of through group_addr.
                fpSpread_rp_advertise_group_addr_Sheet1.Cells[row_no, 0].Value = head__.advertisement.groups[i].address_family.ToString();
                fpSpread_rp_advertise_group_addr_Sheet1.Cells[row_no, 1].Value = head__.advertisement.groups[i].encoding_type;
                fpSpread_rp_advertise_group_addr_Sheet1.Cells[row_no, 5].Value = head__.advertisement.groups[i].mask_len;
                fpSpread_rp_advertise_group_addr_Sheet1.Cells[row_no, 6].Value = head__.advertisement.groups[i].getIPv4ValueString();
                fpSpread_rp_advertise_group_addr_Sheet1.Cells[row_no, 7].Value = head__.advertisement.groups[i].getIPv6ValueString();

                row_no++;
            }
            ChangeUI_Address_Grid(fpSpread_rp_advertise_group_addr_Sheet1);
            // Because the handler is detached, the UI update for the newly selected type is run by
            // hand, once, after every control has its value, with null sender and event args.
            ChangeUI(null, null);

            // Attached again only now, so user changes to the type after loading go through
            // ChangeUI as usual.
            comboBox_type.SelectedIndexChanged += new EventHandler(ChangeUI);
        }
    }
}
