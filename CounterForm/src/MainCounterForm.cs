/*
 * Keeps a spreadsheet view of per-port traffic counters in step with the ports added to it,
 * removed from it and changed on it. Public calls such as AddPorts, AddPort, DelPort, SetTxState
 * and SetCapState first change the shared port collections and the form-wide and per-port update
 * flags, then call TransferDataToWindow. The port collections are all_ports_, keyed by encoded
 * uid, and sel_ports_, which holds the same Port objects in the order they were added. Init builds
 * the grid once: a tree of labelled rows, a frozen label column and frozen header rows.
 * MainCounterForm_Load then starts a 100 ms timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Language;
using CommonUse.Spread9;
using FarPoint.Win.Spread;
using System.Drawing;
using BrineTia;

namespace CounterForm
{
    public partial class MainCounterForm : Form
    {
        /// <summary>
        /// Public delegate slot the owner assigns. Nothing shown here reads or invokes it.
        /// </summary>
        public GetCounterDelegate GetCounterFun;
        /// <summary>
        /// Every known port, keyed by the uid that PortBase.encodeUid builds from card, board and
        /// port ids. Because it is a SortedList, its entries are ordered by ascending uid, not by
        /// when they were added. The add and remove helpers keep it holding the same Port objects
        /// as sel_ports_.
        /// </summary>
        private SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// The same Port objects as all_ports_, but in insertion order. Lookups by uid go through
        /// GetSelPortIndex, and the GroupIDCount setter and DelPort walk this list to apply or flag
        /// per-port updates.
        /// </summary>
        private List<Port> sel_ports_ = new List<Port>();
        /// <summary>
        /// Counter-view settings. SetConfig replaces this with a clone, so later edits to the
        /// caller's object do not reach the form. Init reads col_width from it for the default
        /// column width.
        /// </summary>
        private Configuration.MainCounterConfig config = new Configuration.MainCounterConfig();
        private int last_col_count = 2;
        public bool float_mode;
        /// <summary>
        /// Number of visible group panels. It starts at 5 to match the five group panels, and the
        /// GroupIDCount setter only accepts 0 to 5.
        /// </summary>
        private int group_id_count = 5;
        private bool is_main_counter = true;
        private bool enable_specific_counter = true;
        private List<string> spcific_counter_name = new List<string>();
        private HexGcNumberCellType.ShowNumberMode gc_number_cell_show_mode;
        private bool inited = false;
        private bool hide_zero_cnt_ = false;
        private string last_formula;
        /// <summary>
        /// Form-wide dirty flags. Each public mutator sets the flags for the parts it changed
        /// before calling TransferDataToWindow. The flags that start true ask for the toolbar, the
        /// buttons, the config and the group cell type to be applied on the first transfer.
        /// </summary>
        private bool update_port;
        private bool update_tx_button = true;
        private bool update_cap_button = true;
        private bool update_toolbar = true;
        private bool update_counter;
        private bool update_config = true;
        private bool update_gcnumber_celltype = true;
        private bool update_group_id_cell;
        private bool update_group_id_button;
        private bool update_speed;

        private System.ComponentModel.IContainer components;
        private FarPoint.Win.Spread.FormulaProvider formulaProvider1;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label label_titel;
        private System.Windows.Forms.Panel FormulaPanel;
        private FarPoint.Win.Spread.NameBox nameBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnFormulaEdit;
        private System.Windows.Forms.Button btnFormulaCancel;
        private System.Windows.Forms.Button btnFormulaSet;
        private FarPoint.Win.Spread.FormulaTextBox formulaTextBox1;
        private System.Windows.Forms.ToolStripButton toolStripButton_save;
        private System.Windows.Forms.ToolStripButton toolStripButton_clear;
        private System.Windows.Forms.ToolStripButton toolStripButton_port_map;
        private System.Windows.Forms.ToolStripButton toolStripButton_port_reset;
        private System.Windows.Forms.ToolStripButton toolStripButton_hide;
        private System.Windows.Forms.ToolStripButton toolStripButton_show;
        private System.Windows.Forms.ToolStripButton toolStripButton_setting;
        private System.Windows.Forms.ToolStripButton toolStripButton_view;
        private System.Windows.Forms.ToolStripButton toolStripButton_learning;
        private System.Windows.Forms.ToolStripButton toolStripButton_start;
        private System.Windows.Forms.ToolStripButton toolStripButton_stop;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.Panel panel_group5;
        private System.Windows.Forms.Button button_cap_start_5;
        private System.Windows.Forms.Button button_tx_pause_5;
        private System.Windows.Forms.Button button_cap_stop_5;
        private System.Windows.Forms.Button button_tx_start_5;
        private System.Windows.Forms.Button button_tx_stop_5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.PictureBox pictureBox_group5;
        private System.Windows.Forms.Panel panel_group4;
        private System.Windows.Forms.Button button_cap_start_4;
        private System.Windows.Forms.Button button_tx_pause_4;
        private System.Windows.Forms.Button button_cap_stop_4;
        private System.Windows.Forms.Button button_tx_start_4;
        private System.Windows.Forms.Button button_tx_stop_4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox pictureBox_group4;
        private System.Windows.Forms.Panel panel_group3;
        private System.Windows.Forms.Button button_cap_start_3;
        private System.Windows.Forms.Button button_tx_pause_3;
        private System.Windows.Forms.Button button_cap_stop_3;
        private System.Windows.Forms.Button button_tx_start_3;
        private System.Windows.Forms.Button button_tx_stop_3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pictureBox_group3;
        private System.Windows.Forms.Panel panel_group2;
        private System.Windows.Forms.Button button_cap_start_2;
        private System.Windows.Forms.Button button_tx_pause_2;
        private System.Windows.Forms.Button button_cap_stop_2;
        private System.Windows.Forms.Button button_tx_start_2;
        private System.Windows.Forms.Button button_tx_stop_2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pictureBox_group2;
        private System.Windows.Forms.Panel panel_group1;
        private System.Windows.Forms.Button button_cap_start_1;
        private System.Windows.Forms.Button button_tx_pause_1;
        private System.Windows.Forms.Button button_cap_stop_1;
        private System.Windows.Forms.Button button_tx_start_1;
        private System.Windows.Forms.Button button_tx_stop_1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox_group1;
        private System.Windows.Forms.Panel panel_all;
        private System.Windows.Forms.Button button_cap_start_g;
        private System.Windows.Forms.Button button_tx_pause_g;
        private System.Windows.Forms.Button button_cap_stop_g;
        private System.Windows.Forms.Button button_tx_start_g;
        private System.Windows.Forms.Button button_tx_stop_g;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CommonUse.Spread9.TreeViewFpSpread cFpSpread1;
        private FarPoint.Win.Spread.SheetView cFpSpread1_Sheet1;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_module_name;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_start_tx;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stop_tx;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_pause_or_resume_tx;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_learning;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_start_cap;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stop_cap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_clear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton_go_to_first_col;
        private System.Windows.Forms.ToolStripButton toolStripButton_go_to_last_col;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_clear_counter;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_new_specific_counter;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_join_in_counter;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_remove_from_counter;
        private System.Windows.Forms.ToolStripButton toolStripButton_pause;
        private System.Windows.Forms.ToolStripButton toolStripButton_edit_name;
        private System.Windows.Forms.ToolStripButton toolStripButton_float_window;
        private System.Windows.Forms.ToolStripButton toolStripButton_restore_float_window;
        private System.Windows.Forms.ToolStripButton toolStripButton_dec;
        private System.Windows.Forms.ToolStripButton toolStripButton_hex;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_reset_phy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_reset_phy;
        private System.Windows.Forms.ToolStripButton toolStripButton_sort_column;

        /// <summary>
        /// InitializeComponent must run first, because Init attaches the formula box and name box
        /// to the grid and reads sheet objects that the designer code creates.
        /// </summary>
        public MainCounterForm()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Builds the row-label tree that Init hands to BuildTreeGrid. Each node's key is the name
        /// of a RowIndex member and its text is the translated label. The first seven top-level
        /// nodes, Port through Group, come first; Init freezes seven rows. Grouped statistics
        /// (collision, error, size, layer 2, network layer, SDFR) become parent nodes with child
        /// rows. Time rows are appended last as plain top-level nodes.
        /// </summary>
        private System.Windows.Forms.TreeView InitRowLable()
        {
            var row_label = new System.Windows.Forms.TreeView()
            {
                Nodes =
                {
                    {RowIndex.Port.ToString(),LanguageManage.L("Port")},
                    {RowIndex.Module.ToString(),LanguageManage.L("Module")},
                    {RowIndex.TxCtrl.ToString(),LanguageManage.L("Transmit")},
                    {RowIndex.CapCtrl.ToString(),LanguageManage.L("Capture")},
                    {RowIndex.Link.ToString(),LanguageManage.L("Link")},
                    {RowIndex.Speed.ToString(),LanguageManage.L("Speed")},
                    {RowIndex.Group.ToString(),LanguageManage.L("Group")},
                    {RowIndex.TxPacket.ToString(),LanguageManage.L("Tx Packets")},
                    {RowIndex.TxByte.ToString(),LanguageManage.L("Tx Bytes")},
                    {RowIndex.TxPacketRate.ToString(),LanguageManage.L("Tx Packet Rate")},
                    {RowIndex.TxL2PayloadRate.ToString(),LanguageManage.L("Tx L2 Payload Rate(Mbps)")},
                    {RowIndex.TxDatagramRate.ToString(),LanguageManage.L("Tx Datagram Rate(Mbps)")},
                    {RowIndex.TxLineRate.ToString(),LanguageManage.L("Tx Line Rate(Mbps)")},
                    {RowIndex.TxUtilization.ToString(),LanguageManage.L("Tx Utilization(%)")},
                    {RowIndex.RxPacket.ToString(),LanguageManage.L("Rx Good Packets")},
                    {RowIndex.RxByte.ToString(),LanguageManage.L("Rx Bytes")},
                    {RowIndex.RxPacketRate.ToString(),LanguageManage.L("Rx Packet Rate")},
                    {RowIndex.RxL2PayloadRate.ToString(),LanguageManage.L("Rx L2 Payload Rate(Mbps)")},
                    {RowIndex.RxDatagramRate.ToString(),LanguageManage.L("Rx Datagram Rate(Mbps)")},
                    {RowIndex.RxLineRate.ToString(),LanguageManage.L("Rx Line Rate(Mbps)")},
                    {RowIndex.RxUtilization.ToString(),LanguageManage.L("Rx Utilization(%)")}
                }
            };

            // Nodes.Add returns the new parent node, so its children can be attached beneath it.
            // The same pattern repeats for each statistics group below.
            var item_collision = row_label.Nodes.Add(RowIndex.Collision.ToString(), LanguageManage.L("Collision Packets"));
            item_collision.Nodes.Add(RowIndex.TxCollision.ToString(), LanguageManage.L("Tx Collision"));
            item_collision.Nodes.Add(RowIndex.TxSingleCollision.ToString(), LanguageManage.L("Tx Single Collision"));
            item_collision.Nodes.Add(RowIndex.TxMultiCollision.ToString(), LanguageManage.L("Tx Multi Collision"));
            item_collision.Nodes.Add(RowIndex.TxLateCollision.ToString(), LanguageManage.L("Tx Late Collision"));

            var item_error = row_label.Nodes.Add(RowIndex.ErrorPacket.ToString(), LanguageManage.L("Error Packets"));
            item_error.Nodes.Add(RowIndex.DribbleBits.ToString(), LanguageManage.L("Dribble Bits"));
            item_error.Nodes.Add(RowIndex.AlignmentError.ToString(), LanguageManage.L("Alignment Error"));
            item_error.Nodes.Add(RowIndex.CRCError.ToString(), LanguageManage.L("CRC Error"));
            item_error.Nodes.Add(RowIndex.DIError.ToString(), LanguageManage.L("DI Error"));
            item_error.Nodes.Add(RowIndex.IPChecksumError.ToString(), LanguageManage.L("IP Checksum Error"));
            item_error.Nodes.Add(RowIndex.BertError.ToString(), LanguageManage.L("BERT Error"));
            item_error.Nodes.Add(RowIndex.OverSizeError.ToString(), LanguageManage.L("Over Size CRC Error"));

            var item_size = row_label.Nodes.Add(RowIndex.PacketSize.ToString(), LanguageManage.L("Packet Size Statistics(Sum)"));
            item_size.Nodes.Add(RowIndex.UnderSize.ToString(), LanguageManage.L("Size: Under Size"));
            item_size.Nodes.Add(RowIndex.Size64.ToString(), LanguageManage.L("Size: 64"));
            item_size.Nodes.Add(RowIndex.Size65_127.ToString(), LanguageManage.L("Size: 65 ~ 127"));
            item_size.Nodes.Add(RowIndex.Size128_255.ToString(), LanguageManage.L("Size: 128 ~ 255"));
            item_size.Nodes.Add(RowIndex.Size256_511.ToString(), LanguageManage.L("Size: 256 ~ 511"));
            item_size.Nodes.Add(RowIndex.Size512_1023.ToString(), LanguageManage.L("Size: 512 ~ 1023"));
            item_size.Nodes.Add(RowIndex.Size1024_1522.ToString(), LanguageManage.L("Size: 1024 ~ 1522 (with VLAN)"));
            item_size.Nodes.Add(RowIndex.OverSize.ToString(), LanguageManage.L("Size: Over Size"));

            var item_layer2 = row_label.Nodes.Add(RowIndex.Layer2Packet.ToString(), LanguageManage.L("Layer2 Packets"));
            item_layer2.Nodes.Add(RowIndex.Broadcast.ToString(), LanguageManage.L("Broadcast"));
            item_layer2.Nodes.Add(RowIndex.Multicast.ToString(), LanguageManage.L("Multicast"));
            item_layer2.Nodes.Add(RowIndex.Unicast.ToString(), LanguageManage.L("Unicast"));
            item_layer2.Nodes.Add(RowIndex.VLAN.ToString(), LanguageManage.L("VLAN"));
            item_layer2.Nodes.Add(RowIndex.Pause.ToString(), LanguageManage.L("Pause"));

            var item_layer3 = row_label.Nodes.Add(RowIndex.NetworkLayer.ToString(), LanguageManage.L("Network Layer Packets"));
            item_layer3.Nodes.Add(RowIndex.IPv4.ToString(), LanguageManage.L("IPv4"));
            item_layer3.Nodes.Add(RowIndex.IPv4Fragment.ToString(), LanguageManage.L("IPv4 Fragment"));
            item_layer3.Nodes.Add(RowIndex.IPv4Extension.ToString(), LanguageManage.L("IPv4 Extension"));
            item_layer3.Nodes.Add(RowIndex.TxICMPRequest.ToString(), LanguageManage.L("Tx ICMP Request"));
            item_layer3.Nodes.Add(RowIndex.TxICMPReply.ToString(), LanguageManage.L("Tx ICMP Reply"));
            item_layer3.Nodes.Add(RowIndex.RxICMPRequest.ToString(), LanguageManage.L("Rx ICMP Request"));
            item_layer3.Nodes.Add(RowIndex.RxICMPReply.ToString(), LanguageManage.L("Rx ICMP Reply"));
            item_layer3.Nodes.Add(RowIndex.TxARPRequest.ToString(), LanguageManage.L("Tx ARP Request"));
            item_layer3.Nodes.Add(RowIndex.TxARPReply.ToString(), LanguageManage.L("Tx ARP Reply"));
            item_layer3.Nodes.Add(RowIndex.RxARPRequest.ToString(), LanguageManage.L("Rx ARP Request"));
            item_layer3.Nodes.Add(RowIndex.RxARPReply.ToString(), LanguageManage.L("Rx ARP Reply"));

            var item_sdfr = row_label.Nodes.Add(RowIndex.SDFR.ToString(), LanguageManage.L("SDFR (Self Discover Filtering Rules)"));
            item_sdfr.Nodes.Add(RowIndex.SDFR_DA.ToString(), LanguageManage.L("DA Rule Hit"));
            item_sdfr.Nodes.Add(RowIndex.SDFR_SA.ToString(), LanguageManage.L("SA Rule Hit"));
            item_sdfr.Nodes.Add(RowIndex.SDFR_VID.ToString(), LanguageManage.L("VID Rule Hit"));
            item_sdfr.Nodes.Add(RowIndex.SDFR_SIP.ToString(), LanguageManage.L("SIP Address Rule Hit"));
            item_sdfr.Nodes.Add(RowIndex.SDFR_DIP.ToString(), LanguageManage.L("DIP Address Rule Hit"));
            item_sdfr.Nodes.Add(RowIndex.SDFR_DP.ToString(), LanguageManage.L("DPort Rule Hit"));
            item_sdfr.Nodes.Add(RowIndex.SDFR_SP.ToString(), LanguageManage.L("SPort Rule Hit"));

            row_label.Nodes.Add(RowIndex.XTAG.ToString(),LanguageManage.L("X-TAG"));
            row_label.Nodes.Add(RowIndex.TxStartTime.ToString(),LanguageManage.L("Tx Start Time"));
            row_label.Nodes.Add(RowIndex.TxEndTime.ToString(),LanguageManage.L("Tx End Time"));
            row_label.Nodes.Add(RowIndex.TxDuration.ToString(),LanguageManage.L("Tx Duration"));
            row_label.Nodes.Add(RowIndex.FirstErrorTime.ToString(),LanguageManage.L("First Error Time"));
            row_label.Nodes.Add(RowIndex.LastErrorTime.ToString(),LanguageManage.L("Last Error Time"));

            return row_label;
        }

        /// <summary>
        /// One-time grid setup, called from the constructor. It attaches the formula bar, builds
        /// the row tree, freezes the label column and the seven header rows, and sets fonts,
        /// cursors and column count. It then draws a rule under the header rows and finally applies
        /// the current language.
        /// </summary>
        private void Init()
        {
            // Attaching the formula text box and the name box ties them to the grid's active cell,
            // so editing formulas in them works on the spreadsheet.
            formulaTextBox1.Attach(cFpSpread1);
            nameBox1.Attach(cFpSpread1);
            // AutoGenerateColumns and DataAutoCellTypes are switched off right after the width is
            // set. Columns and cell types therefore stay under this form's control and are not
            // created from any bound data.
            cFpSpread1.ActiveSheet.Columns.Default.Width = config.col_width;
            cFpSpread1.ActiveSheet.AutoGenerateColumns = false;
            cFpSpread1.ActiveSheet.DataAutoCellTypes = false;
            var row_label = InitRowLable();
            cFpSpread1.BuildTreeGrid(row_label);
            //横行标题上，需要连线
            cFpSpread1.EnableShowLine = true;
            // Column 0 carries the tree labels, which is why it is widened to 260 and kept as the
            // single frozen column. Port data starts at FirstPortColIndex, 1.
            cFpSpread1.ActiveSheet.Columns[0].Width = 260;
            // Seven frozen rows keep the Port, Module, Transmit, Capture, Link, Speed and Group
            // rows visible while the counter rows scroll.
            cFpSpread1.ActiveSheet.FrozenRowCount = 7;
            cFpSpread1.ActiveSheet.FrozenColumnCount = 1;
            SpGridHelper.SetGridDefaultProperty(cFpSpread1);
            cFpSpread1.ActiveSheet.RowHeader.Columns.Default.Resizable = true;
            cFpSpread1.ActiveSheet.RowHeader.Rows.Default.Resizable = true;
            cFpSpread1.ActiveSheet.ColumnHeader.Columns.Default.Resizable = true;
            cFpSpread1.ActiveSheet.ColumnHeader.Rows.Default.Resizable = true;

            cFpSpread1.Font = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cFpSpread1_Sheet1.ColumnHeader.DefaultStyle.Font = new Font("Tahoma", 8, FontStyle.Bold);
            cFpSpread1_Sheet1.DefaultStyle.Font = new Font("Tahoma", 8, FontStyle.Regular);
            cFpSpread1_Sheet1.LockFont = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cFpSpread1_Sheet1.NullFont = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cFpSpread1_Sheet1.SelectionFont = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cFpSpread1.SetCursor(CursorType.Normal, Cursors.Default);
            cFpSpread1.SetCursor(CursorType.ColumnResize, Cursors.Default);
            cFpSpread1.AllowUserZoom = false;
            // Fixes the column count at SpGridHelper.MaxSaveExcelColumnCounter, up front, rather
            // than growing it per port.
            cFpSpread1_Sheet1.ColumnCount = SpGridHelper.MaxSaveExcelColumnCounter;
            cFpSpread1.AllowColumnMove = true;
            // Only the fourth border side gets a black one-pixel line; the other sides stay empty.
            // Applied to row index 6, the last of the seven frozen rows, it draws a divider
            // between the header rows and the counter rows.
            var border_side = new FarPoint.Win.ComplexBorderSide(Color.Black, 1);
            var border = new FarPoint.Win.ComplexBorder(FarPoint.Win.ComplexBorderSide.Empty, FarPoint.Win.ComplexBorderSide.Empty, FarPoint.Win.ComplexBorderSide.Empty, border_side);
            cFpSpread1.Sheets[0].Rows[6].Border = border;

            // Texts are converted from English to the current language, first for the designer
            // controls through LanguageManage and then through this form's own ChangeLanguage.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
            ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType);
        }
        #region EventDeleage

        /// <summary>
        /// Public event of the common event-handler type. Nothing shown here raises it.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;
        #endregion

        #region Member Function

        /// <summary>
        /// Position of a port in sel_ports_, matched by uid. List.FindIndex returns -1 when no port
        /// matches.
        /// </summary>
        private int GetSelPortIndex(uint uid)
        {
            return sel_ports_.FindIndex(n => n.uid == uid);
        }
        /// <summary>
        /// Column 0 holds the row labels, so the first port column is 1.
        /// </summary>
        private int FirstPortColIndex()
        {
            return 1;
        }
        /// <summary>
        /// Convenience overload that forwards the port's uid to the uid-based PortColIndex.
        /// </summary>
        private int PortColIndex(Port port)
        {
            return PortColIndex(port.uid);
        }
        #endregion

        /// <summary>
        /// Starts the form's timer ticking every 100 ms once the form has loaded, not in the
        /// constructor.
        /// </summary>
        private void MainCounterForm_Load(object sender, EventArgs e)
        {
            timer.Interval = 100;
            timer.Enabled = true;
        }

        /// <summary>
        /// Setting the title updates the window caption and label_titel together, so both always
        /// show the same text. Reading returns the window caption.
        /// </summary>
        public string Title
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
                label_titel.Text = value;
            }
        }

        /// <summary>
        /// Exactly one of the two float buttons is visible. In float mode only the restore button
        /// shows, otherwise only the float button. The field float_mode is public and can be
        /// written directly without this toggling.
        /// </summary>
        public bool FloatMode
        {
            get { return float_mode; }
            set
            {
                float_mode = value;
                toolStripButton_float_window.Visible = !float_mode;
                toolStripButton_restore_float_window.Visible = float_mode;
            }
        }

        /// <summary>
        /// Values above 5 or below 0 are ignored without any error, leaving the old count. A valid
        /// value is applied to every selected port's group cell. Each port's update_group_id_cell
        /// flag is then cleared, because the cell has just been set.
        /// </summary>
        public int GroupIDCount
        {
            get { return group_id_count; }
            set
            {
                if (value > 5 || value < 0)
                {
                    return;
                }
                group_id_count = value;
                foreach (var pt in sel_ports_)
                {
                    SetCellGroupIDCount(pt.cid, pt.bid, pt.pid, group_id_count);
                    pt.update_group_id_cell = false;
                }
                // Panel i stands for group i+1. For example, a value of 3 shows panels 1 to 3 and
                // hides panels 4 and 5. A value of 0 hides all five, and a value of 5 shows all of
                // them.
                Panel[] group_id_panels = new Panel[] { panel_group1, panel_group2, panel_group3, panel_group4, panel_group5 };
                for (int i = 0; i < value; i++)
                {
                    group_id_panels[i].Visible = true;
                }
                for (int i = value; i < 5; i++)
                {
                    group_id_panels[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Stores a clone of the settings and marks them dirty so the next transfer applies them,
        /// then transfers at once.
        /// </summary>
        public void SetConfig(Configuration.MainCounterConfig cfg)
        {
            config = cfg.Clone();
            update_config = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Batch add. The extra arrays run parallel to ports: element i of speed, link_string,
        /// speed_string, tx_state, cap_state and properties belongs to ports[i]. Each must be
        /// non-null and at least as long as ports, or indexing throws. A null or empty ports array
        /// returns before any state changes.
        /// </summary>
        public void AddPorts(PortBase[] ports, uint[] speed, string[] link_string, string[] speed_string, NuDevice.Port.TxState[] tx_state, NuDevice.Port.CapState[] cap_state, Property_Counter[] properties)
        {
            if (ports == null || ports.Length == 0)
            {
                return;
            }
            for (int i = 0; i < ports.Length; i++)
            {
                var pt = ports[i];
                // The uid is encoded here from cid, bid and pid, while AddPortToPortList keys the
                // dictionary by pt.uid. A port whose encoded uid is already known is skipped, so
                // adding a port again keeps its first values.
                uint uid = PortBase.encodeUid(pt.cid, pt.bid, pt.pid);
                if (all_ports_.ContainsKey(uid))
                {
                    continue;
                }
                // AddPortToPortList creates the Port and puts it in both collections. That is why
                // all_ports_[uid] exists on the next lines.
                AddPortToPortList(pt);
                all_ports_[uid].property = properties[i];
                all_ports_[uid].speed = speed[i];
                all_ports_[uid].link_string = link_string[i];
                all_ports_[uid].speed_string = speed_string[i];
                all_ports_[uid].tx_state = tx_state[i];
                // Each state value is paired with its per-port update flag. That way the transfer
                // refreshes only the ports whose tx, capture or speed data changed.
                all_ports_[uid].update_tx_state = true;
                all_ports_[uid].cap_state = cap_state[i];
                all_ports_[uid].update_cap_state = true;
                all_ports_[uid].update_speed = true;
            }
            // The form-wide flags are set once after the loop, not per port. All ports in the
            // batch then go out in one TransferDataToWindow call.
            update_toolbar = true;
            update_tx_button = true;
            update_cap_button = true;
            update_port = true;
            update_speed = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Single-port version of AddPorts, keyed by pt.uid. An already known uid returns before
        /// any flag is set, so a repeat add triggers no transfer.
        /// </summary>
        public void AddPort(PortBase pt, uint speed, string link_string, string speed_string, NuDevice.Port.TxState tx_state, NuDevice.Port.CapState cap_state, Property_Counter property)
        {
            uint uid = pt.uid;
            if (all_ports_.ContainsKey(uid))
            {
                return;
            }
            AddPortToPortList(pt);
            all_ports_[uid].property = property;
            all_ports_[uid].speed = speed;
            all_ports_[uid].link_string = link_string;
            all_ports_[uid].speed_string = speed_string;
            all_ports_[uid].tx_state = tx_state;
            all_ports_[uid].update_tx_state = true;
            all_ports_[uid].cap_state = cap_state;
            all_ports_[uid].update_cap_state = true;
            all_ports_[uid].update_speed = true;
            update_toolbar = true;
            update_tx_button = true;
            update_cap_button = true;
            update_port = true;
            update_speed = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Looks up the port by uid and ignores unknown ports. It removes the port from both
        /// collections and flags speed and counters again on every remaining selected port. It then
        /// sets the form-wide port, toolbar, speed and counter flags and transfers.
        /// </summary>
        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            var index = GetSelPortIndex(uid);
            DelPortFromPortList(cid, bid, pid);
            // All remaining ports are re-flagged, not only those next to the removed one, so every
            // port's speed and counter data is refreshed on the next transfer.
            foreach (var pt in sel_ports_)
            {
                pt.update_speed = true;
                pt.update_cnt = true;
            }
            update_port = true;

            update_toolbar = true;
            update_speed = true;
            update_counter = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Records a new transmit state for a known port; unknown ports are ignored. Besides the tx
        /// buttons it also flags the toolbar. SetCapState does not flag the toolbar.
        /// </summary>
        public void SetTxState(ushort cid, byte bid, byte pid, NuDevice.Port.TxState tx_state)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            all_ports_[uid].tx_state = tx_state;
            all_ports_[uid].update_tx_state = true;
            update_tx_button = true;
            update_toolbar = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Records a new capture state for a known port; unknown ports are ignored. Only the port's
        /// capture flag and the form-wide capture-button flag are set.
        /// </summary>
        public void SetCapState(ushort cid, byte bid, byte pid, NuDevice.Port.CapState cap_state)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }
            all_ports_[uid].cap_state = cap_state;
            all_ports_[uid].update_cap_state = true;
            update_cap_button = true;
            TransferDataToWindow();
        }

        #region Counter Port

        /// <summary>
        /// Creates a Port from the PortBase identifiers and names. The same instance goes into both
        /// all_ports_ and sel_ports_, so a change made through either collection is seen through
        /// the other. A uid that is already present is ignored, which keeps duplicates out of both
        /// collections.
        /// </summary>
        private void AddPortToPortList(PortBase pt)
        {
            uint uid = pt.uid;
            if (all_ports_.ContainsKey(uid))
            {
                return;
            }
            Port port = new Port();
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            all_ports_.Add(uid, port);
            sel_ports_.Add(port);
        }

        /// <summary>
        /// Removes the port from both collections by uid. RemoveAll drops every sel_ports_ entry
        /// with that uid. An unknown uid leaves both collections unchanged.
        /// </summary>
        private void DelPortFromPortList(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            all_ports_.Remove(uid);
            sel_ports_.RemoveAll(n => n.uid == uid);

        }

        #endregion
    }
}
