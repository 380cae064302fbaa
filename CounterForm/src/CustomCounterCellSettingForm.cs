/*
 * Runs a dialog where the user picks the data source for one custom counter cell: a port, a
 * counter type, a stream index for the two per-stream types, and a counter item. The caller first
 * registers ports with AddPort and their stream setups with SetTxStreamConfig and SetRxScConfig,
 * then may pass a cell to SetCounterCell, shows the dialog, and reads the result with
 * GetCounterCell. Every tracked selection change updates one field of the working cell, then
 * CorrectSetting repairs fields that no longer fit and ShowConfig rebinds the dependent lists.
 * While ShowConfig and Init rebind, they detach the selection handler so their own changes do not
 * re-enter it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using BrineTia;
using Configuration;
using System.Linq;

using CommonUse;
using CommonUse.Language;
using CommonUse.Controls;
using CounterForm;

namespace CounterForm
{
    public partial class CustomCounterCellSettingForm : Form
    {
        /// <summary>
        /// Working copy edited by the dialog; SetCounterCell stores a clone, so the caller's object
        /// changes only through what GetCounterCell returns.
        /// </summary>
        CustomCounterConfig.CounterCell counter_cell = null;
        /// <summary>
        /// Known ports keyed by uid; being sorted, First() gives the port with the lowest uid,
        /// which is the fallback port when a cell has none or names an unknown one.
        /// </summary>
        SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();

        /// <summary>
        /// Rebuilt from all_ports_ by ShowConfig each time, so ports added after Init appear on the
        /// next ShowConfig.
        /// </summary>
        private List<CommonUse.ItemInfo> port_items = new List<ItemInfo>();
        private List<CommonUse.ItemInfo> counter_type_items = new List<ItemInfo>();
        /// <summary>
        /// For TX and RX this list is emptied; for the per-stream types ShowConfig replaces it with
        /// a copy of the port's own stream list.
        /// </summary>
        private List<CommonUse.ItemInfo> stream_index_items = new List<ItemInfo>();
        /// <summary>
        /// Points at one of the five counter item lists below, chosen by counter type in
        /// ShowConfig; it holds no items of its own.
        /// </summary>
        private List<CommonUse.ItemInfo> counter_items;
        private List<CommonUse.ItemInfo> counter_items_tx_maincount = new List<ItemInfo>();
        private List<CommonUse.ItemInfo> counter_items_rx_maincount = new List<ItemInfo>();
        private List<CommonUse.ItemInfo> counter_items_txscnt = new List<ItemInfo>();
        private List<CommonUse.ItemInfo> counter_items_rxscnt_xtag = new List<ItemInfo>();
        private List<CommonUse.ItemInfo> counter_items_rxscnt_general = new List<ItemInfo>();
        /// <summary>
        /// Extends the shared port data with the per-stream lists and the receive stream counter
        /// setup that the per-stream counter types need.
        /// </summary>
        class Port : CommonUse.PortBase
        {
            /// <summary>
            /// Set only by SetRxScConfig; its rx_type picks which receive item list is used for
            /// RX_SCNT.
            /// </summary>
            public SCntConfig scnt_cfg;
            /// <summary>
            /// Item BindData is the zero-based stream index; the label shows it plus one.
            /// </summary>
            public List<CommonUse.ItemInfo> tx_stream_index_items = new List<ItemInfo>();
            public List<CommonUse.ItemInfo> rx_stream_index_items = new List<ItemInfo>();
        }

        /// <summary>
        /// Each list box binds through one of these, so assigning a new list to DataSource and
        /// calling ResetBindings swaps the box's contents without touching the box itself.
        /// </summary>
        private BindingSource bs_port = new BindingSource();
        private BindingSource bs_counter_type = new BindingSource();
        private BindingSource bs_stream_index = new BindingSource();
        private BindingSource bs_counter_item = new BindingSource();



        public CustomCounterCellSettingForm()
        {
            InitializeComponent();
            // Init needs the designer controls, so it must follow InitializeComponent.
            Init();
            UIStyle.SetToDialogStyle(this);
            // Set after SetToDialogStyle so this border style is the one that stays and the dialog
            // can be resized.
            FormBorderStyle = FormBorderStyle.Sizable;
        }


        private void CustomCounterCellSettingForm_Load(object sender, EventArgs e)
        {
            // Only true when SetCounterCell was not called before showing; SetCounterCell already
            // ran ShowConfig, so nothing else is needed here.
            if (counter_cell == null)
            {
                counter_cell = new CustomCounterConfig.CounterCell();
                // Uses the lowest uid, so at least one port must have been added before the form
                // loads.
                counter_cell.uid = all_ports_.First().Key;
                counter_cell.counter_type = CustomCounterConfig.CounterType.TX;
                counter_cell.counter_item = default(CustomCounterConfig.CounterItem);

                ShowConfig();
            }

            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.E, LanguageManage.CurrentLanguageType, this);
        }


        #region Init related
        /// <summary>
        /// Builds the fixed lists once and binds every list box to its BindingSource; ports and
        /// stream indexes are filled later by ShowConfig.
        /// </summary>
        private void Init()
        {
            counter_type_items = CreateCounterTypeListDataSource();

            stream_index_items.Clear();

            counter_items_tx_maincount = CreateCounterItemListDataSource_TxMainCounter();
            counter_items_rx_maincount = CreateCounterItemListDataSource_RxMainCounter();
            counter_items_txscnt = CreateCounterItemListDataSource_TxScnt();
            counter_items_rxscnt_xtag = CreateCounterItemListDataSource_RxScntXtag();
            counter_items_rxscnt_general = CreateCounterItemListDataSource_RxScntGeneral();

            // Starts on the TX list to match the TX type that a new cell gets by default.
            counter_items = counter_items_tx_maincount;

            //Disable the selection event handler temporarily
            this.listBox_port.SelectedIndexChanged -= new System.EventHandler(listBox_SelectedIndexChanged);
            // Binding a data source changes the selected index, and the handler writes into
            // counter_cell, which may still be null here; detaching keeps these binding steps
            // quiet.
            this.listBox_counter_type.SelectedIndexChanged -= new System.EventHandler(this.listBox_SelectedIndexChanged);
            this.listBox_stream_index.SelectedIndexChanged -= new System.EventHandler(this.listBox_SelectedIndexChanged);

            //Connect to bs
            bs_port.DataSource = port_items;
            // Each box shows ItemText and reports BindData as SelectedValue, which
            // SelectItemByBindData and GetSelectItemBindData rely on.
            listBox_port.DataSource = bs_port;
            listBox_port.DisplayMember = "ItemText";
            listBox_port.ValueMember = "BindData";

            bs_counter_type.DataSource = counter_type_items;
            listBox_counter_type.DataSource = bs_counter_type;
            listBox_counter_type.DisplayMember = "ItemText";
            listBox_counter_type.ValueMember = "BindData";

            bs_stream_index.DataSource = stream_index_items;
            listBox_stream_index.DataSource = bs_stream_index;
            listBox_stream_index.DisplayMember = "ItemText";
            listBox_stream_index.ValueMember = "BindData";

            bs_counter_item.DataSource = counter_items;
            listBox_counter_item.DataSource = bs_counter_item;
            listBox_counter_item.DisplayMember = "ItemText";
            listBox_counter_item.ValueMember = "BindData";

            //Enable the selection event handler
            this.listBox_port.SelectedIndexChanged += new System.EventHandler(listBox_SelectedIndexChanged);
            // The counter item box has no handler attached here; its choice is read by SaveConfig
            // when the cell is fetched.
            this.listBox_counter_type.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            this.listBox_stream_index.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
        }


        /// <summary>
        /// A uid already present is ignored, so the first registration of a port wins; the stored
        /// Port is a new object holding copies of the given identity fields.
        /// </summary>
        public void AddPort(PortBase pt)
        {
            uint uid = pt.uid;

            if (all_ports_.ContainsKey(uid))
            {
                return;
            }

            Port port = new Port();
            port.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);

            all_ports_.Add(uid, port);
        }

        public void DelPort(UInt16 cid, byte bid, byte pid, string card_name)
        {
            // The key is built from the card, board and port numbers the same way the other uid
            // lookups in this form build theirs.
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            all_ports_.Remove(uid);
        }

        /// <summary>
        /// Rebuilds the port's transmit stream list with one entry per stream; for example
        /// config.Count of 3 gives labels 1 to 3 with BindData 0 to 2. An unknown port is ignored.
        /// </summary>
        public void SetTxStreamConfig(UInt16 cid, byte bid, byte pid, CustomCounterForm.Port.TxStreamConfig config)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            Port port = all_ports_[uid];
            port.tx_stream_index_items.Clear();
            for (int i = 0; i < config.Count; i++)
            {
                port.tx_stream_index_items.Add(new CommonUse.ItemInfo(LanguageManage.L("Tx Stream") + " # : " + (i + 1), (uint)i));
            }
        }


        public void SetRxScConfig(UInt16 cid, byte bid, byte pid, SCntConfig config)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            Port port = all_ports_[uid];
            // Keeps a clone so later changes to the caller's config do not alter which receive
            // item list this form picks.
            port.scnt_cfg = config.Clone();
            port.rx_stream_index_items.Clear();
            // One entry per receive block; rx_block_size of 4 gives BindData 0 to 3.
            for (int i = 0; i < config.rx_block_size; i++)
            {
                port.rx_stream_index_items.Add(new CommonUse.ItemInfo(LanguageManage.L("Rx Stream") + " # : " + (i + 1), (uint)i));
            }
        }

        #endregion

        #region Utilities
        /// <summary>
        /// Null is ignored and leaves the current cell. Otherwise the clone is repaired against the
        /// known ports and lists before it is shown.
        /// </summary>
        public void SetCounterCell(CustomCounterConfig.CounterCell counter_cell)
        {
            if (counter_cell == null)
            {
                return;
            }
            this.counter_cell = counter_cell.Clone();
            CorrectSetting();
            ShowConfig();
        }

        /// <summary>
        /// Reads the current list box selections back into the cell, so the result reflects the
        /// boxes even for choices no handler recorded.
        /// </summary>
        public CustomCounterConfig.CounterCell GetCounterCell()
        {
            SaveConfig();
            return counter_cell;
        }

        public List<CommonUse.ItemInfo> CreatePortListDataSource()
        {
            List<CommonUse.ItemInfo> items = new List<CommonUse.ItemInfo>();

            foreach (Port port in all_ports_.Values)
            {
                items.Add(new CommonUse.ItemInfo(port.PortName, port.uid));
            }

            return items;
        }

        public List<CommonUse.ItemInfo> CreateCounterTypeListDataSource()
        {
            List<CommonUse.ItemInfo> items = new List<ItemInfo>();

            items.Add(new ItemInfo(CustomCounterConfig.GetCounterTypeText(CustomCounterConfig.CounterType.TX), (uint)CustomCounterConfig.CounterType.TX));
            items.Add(new ItemInfo(CustomCounterConfig.GetCounterTypeText(CustomCounterConfig.CounterType.RX), (uint)CustomCounterConfig.CounterType.RX));
            items.Add(new ItemInfo(CustomCounterConfig.GetCounterTypeText(CustomCounterConfig.CounterType.TX_SCNT), (uint)CustomCounterConfig.CounterType.TX_SCNT));
            items.Add(new ItemInfo(CustomCounterConfig.GetCounterTypeText(CustomCounterConfig.CounterType.RX_SCNT), (uint)CustomCounterConfig.CounterType.RX_SCNT));

            return items;
        }

        /// <summary>
        /// Returns a new list holding the port's items, so clearing or replacing the result leaves
        /// the port's own list intact; null means the port is unknown.
        /// </summary>
        public List<CommonUse.ItemInfo> CreateStreamIndexDataSource_TxScnt(ushort cid, byte bid, byte pid)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
            {
                return null;
            }

            List<CommonUse.ItemInfo> items = new List<ItemInfo>();
            items.AddRange(all_ports_[uid].tx_stream_index_items);

            return items;
        }

        public List<CommonUse.ItemInfo> CreateStreamIndexDataSource_RxScnt(ushort cid, byte bid, byte pid)
        {
            uint uid = CommonUse.PortBase.encodeUid(cid, bid, pid);

            if (!all_ports_.ContainsKey(uid))
            {
                return null;
            }

            List<CommonUse.ItemInfo> items = new List<ItemInfo>();
            items.AddRange(all_ports_[uid].rx_stream_index_items);

            return items;
        }


        /// <summary>
        /// Each item shows the text from the config table and carries the counter item enum value
        /// as BindData.
        /// </summary>
        public List<CommonUse.ItemInfo> CreateCounterItemListDataSource_TxMainCounter()
        {
            List<CommonUse.ItemInfo> items = new List<ItemInfo>();
            foreach (KeyValuePair<CustomCounterConfig.CounterItem, string> item in CustomCounterConfig.GetTxMainCounterItems())
            {
                items.Add(new ItemInfo(item.Value, (uint)item.Key));
            }

            return items;
        }

        public List<CommonUse.ItemInfo> CreateCounterItemListDataSource_RxMainCounter()
        {
            List<CommonUse.ItemInfo> items = new List<ItemInfo>();
            foreach (KeyValuePair<CustomCounterConfig.CounterItem, string> item in CustomCounterConfig.GetRxMainCounterItems())
            {
                items.Add(new ItemInfo(item.Value, (uint)item.Key));
            }

            return items;
        }

        public List<CommonUse.ItemInfo> CreateCounterItemListDataSource_TxScnt()
        {
            List<CommonUse.ItemInfo> items = new List<ItemInfo>();
            foreach (KeyValuePair<CustomCounterConfig.CounterItem, string> item in CustomCounterConfig.GetAllTxScntItems())
            {
                items.Add(new ItemInfo(item.Value, (uint)item.Key));
            }

            return items;
        }

        public List<CommonUse.ItemInfo> CreateCounterItemListDataSource_RxScntXtag()
        {
            List<CommonUse.ItemInfo> items = new List<ItemInfo>();
            foreach (KeyValuePair<CustomCounterConfig.CounterItem, string> item in CustomCounterConfig.GetAllRxScntXtagItems())
            {
                items.Add(new ItemInfo(item.Value, (uint)item.Key));
            }

            return items;
        }

        public List<CommonUse.ItemInfo> CreateCounterItemListDataSource_RxScntGeneral()
        {
            List<CommonUse.ItemInfo> items = new List<ItemInfo>();
            foreach (KeyValuePair<CustomCounterConfig.CounterItem, string> item in CustomCounterConfig.GetAllRxScntGeneralItems())
            {
                items.Add(new ItemInfo(item.Value, (uint)item.Key));
            }

            return items;
        }



        /// <summary>
        /// Selects the entry whose BindData equals the value; on an empty box, such as the stream
        /// index box for TX or RX, it does nothing.
        /// </summary>
        public void SelectItemByBindData(ListBox list_box, uint bind_data)
        {
            if (list_box.Items.Count == 0)
            {
                return;
            }

            list_box.SelectedValue = bind_data;
        }

        private void ChangeUI()
        {
            // The stream index column and its spacer are shown only for the two per-stream counter
            // types.
            bool if_visable = counter_cell.counter_type == CustomCounterConfig.CounterType.TX_SCNT || counter_cell.counter_type == CustomCounterConfig.CounterType.RX_SCNT;
            panel_space_stream_index.Visible = if_visable;
            panel_stream_index.Visible = if_visable;
        }

        /// <summary>
        /// Refreshes every list from counter_cell and selects the matching entries, with the
        /// selection handler detached so the refresh does not re-enter it.
        /// </summary>
        private void ShowConfig()
        {
            if (counter_cell == null)
            {
                return;
            }

            //Disable the selection event handler temporarily
            this.listBox_port.SelectedIndexChanged -= new System.EventHandler(listBox_SelectedIndexChanged);
            this.listBox_counter_type.SelectedIndexChanged -= new System.EventHandler(this.listBox_SelectedIndexChanged);
            this.listBox_stream_index.SelectedIndexChanged -= new System.EventHandler(this.listBox_SelectedIndexChanged);


            port_items = CreatePortListDataSource();


            bs_port.DataSource = port_items;
            // True tells the binding that the list itself was replaced, not only its values.
            bs_port.ResetBindings(true);

            //Select the specified port
            if (!all_ports_.ContainsKey(counter_cell.uid))
            {
                //Port not existed
                return;
            }
            // A missing port ends ShowConfig here, leaving the stream and counter item lists as
            // they were.
            Port port = all_ports_[counter_cell.uid];


            switch (counter_cell.counter_type)
            {
                case CustomCounterConfig.CounterType.TX:
                    // Clearing is harmless to ports because the per-stream case stores a copy of
                    // the port's list, never the list itself.
                    stream_index_items.Clear();
                    counter_items = counter_items_tx_maincount;
                    break;
                case CustomCounterConfig.CounterType.RX:
                    stream_index_items.Clear();
                    counter_items = counter_items_rx_maincount;
                    break;
                case CustomCounterConfig.CounterType.TX_SCNT:
                    stream_index_items = CreateStreamIndexDataSource_TxScnt(counter_cell.cid, counter_cell.bid, counter_cell.pid);
                    counter_items = counter_items_txscnt;
                    break;
                case CustomCounterConfig.CounterType.RX_SCNT:
                    stream_index_items = CreateStreamIndexDataSource_RxScnt(counter_cell.cid, counter_cell.bid, counter_cell.pid);
                    // Picks between the two receive item lists by the port's rx_type; scnt_cfg
                    // must have been set by SetRxScConfig for this port.
                    if (port.scnt_cfg.rx_type == 9)
                    {
                        counter_items = counter_items_rxscnt_xtag;
                    }
                    else
                    {
                        counter_items = counter_items_rxscnt_general;
                    }
                    break;
            }

            

            bs_stream_index.DataSource = stream_index_items;
            bs_stream_index.ResetBindings(true);

            bs_counter_item.DataSource = counter_items;
            bs_counter_item.ResetBindings(true);

            uint port_id = counter_cell.uid;
            uint counter_type_id = (uint)counter_cell.counter_type;
            uint stream_index = counter_cell.index;
            uint counter_item_id = (uint)counter_cell.counter_item;
            SelectItemByBindData(listBox_port, port_id);
            SelectItemByBindData(listBox_counter_type, counter_type_id);
            // Index is a zero-based stream number matched against BindData; for TX and RX the box
            // is empty and nothing is selected.
            SelectItemByBindData(listBox_stream_index, stream_index);
            SelectItemByBindData(listBox_counter_item, counter_item_id);

            //Enable the selection event handler
            this.listBox_port.SelectedIndexChanged += new System.EventHandler(listBox_SelectedIndexChanged);
            this.listBox_counter_type.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            this.listBox_stream_index.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);

            // Done last so the panels follow the counter type just shown.
            ChangeUI();
        }

        /// <summary>
        /// Returns 0 when nothing is selected, so 0 is both a real value and the no-selection
        /// value.
        /// </summary>
        public uint GetSelectItemBindData(ListBox list_box)
        {
            if (list_box.SelectedValue != null)
            {
                return Convert.ToUInt32(list_box.SelectedValue);
            }
            return 0;
        }

        /// <summary>
        /// Brings counter_cell back to a combination the lists can show: a known port, a stream
        /// index the port has, and a counter item valid for the type.
        /// </summary>
        private void CorrectSetting()
        {
            if (counter_cell == null)
            {
                counter_cell = new CustomCounterConfig.CounterCell();
                counter_cell.uid = all_ports_.First().Key;
                counter_cell.counter_type = CustomCounterConfig.CounterType.TX;
                // A null cell gets a full default, unlike the Load path, which uses the enum's
                // default counter item.
                counter_cell.counter_item = CustomCounterConfig.CounterItem.FRAMES_OBYTES;
                return;
            }
            if (!all_ports_.ContainsKey(counter_cell.uid))
            {
                // An unknown uid falls back to the lowest one; with ports 5 and 9 known and a cell
                // on port 7, the cell moves to port 5.
                counter_cell.uid = all_ports_.First().Key;
            }

            Port port = all_ports_[counter_cell.uid];
            switch (counter_cell.counter_type)
            {
                case CustomCounterConfig.CounterType.TX:
                    // A counter item not offered for the type is replaced by the first item of
                    // that type's list, so each list must hold at least one item.
                    if (!counter_items_tx_maincount.Exists(n => (n.BindData == (uint)counter_cell.counter_item)))
                    {
                        counter_cell.counter_item = (CustomCounterConfig.CounterItem)(int)counter_items_tx_maincount[0].BindData;
                    }
                    break;
                case CustomCounterConfig.CounterType.RX:
                    if (!counter_items_rx_maincount.Exists(n => (n.BindData == (uint)counter_cell.counter_item)))
                    {
                        counter_cell.counter_item = (CustomCounterConfig.CounterItem)(int)counter_items_rx_maincount[0].BindData;
                    }
                    break;
                case CustomCounterConfig.CounterType.TX_SCNT:
                    // With three transmit streams (BindData 0 to 2), an index of 5 is reset to 0;
                    // the reset also happens when the port has no streams, since 0 is not in an
                    // empty list.
                    if (!port.tx_stream_index_items.Exists(n => (n.BindData == counter_cell.index)))
                    {
                        counter_cell.index = 0;
                    }
                    if (!counter_items_txscnt.Exists(n => (n.BindData == (uint)counter_cell.counter_item)))
                    {
                        counter_cell.counter_item = (CustomCounterConfig.CounterItem)(int)counter_items_txscnt[0].BindData;
                    }
                    break;
                case CustomCounterConfig.CounterType.RX_SCNT:
                    if (!port.rx_stream_index_items.Exists(n => (n.BindData == counter_cell.index)))
                    {
                        counter_cell.index = 0;
                    }
                    // Uses the same rx_type test as ShowConfig, so the item checked here comes
                    // from the list ShowConfig will bind.
                    if (port.scnt_cfg.rx_type == 9)
                    {
                        if (!counter_items_rxscnt_xtag.Exists(n => (n.BindData == (uint)counter_cell.counter_item)))
                        {
                            counter_cell.counter_item = (CustomCounterConfig.CounterItem)(int)counter_items_rxscnt_xtag[0].BindData;
                        }
                    }
                    else
                    {
                        if (!counter_items_rxscnt_general.Exists(n => (n.BindData == (uint)counter_cell.counter_item)))
                        {
                            counter_cell.counter_item = (CustomCounterConfig.CounterItem)(int)counter_items_rxscnt_general[0].BindData;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Overwrites every field of the cell from the four list boxes; the port and counter type
        /// boxes are expected to have a selection.
        /// </summary>
        private void SaveConfig()
        {
            if (counter_cell == null)
            {
                counter_cell = new CustomCounterConfig.CounterCell();
            }

            CommonUse.ItemInfo port = listBox_port.SelectedItem as CommonUse.ItemInfo;
            CommonUse.ItemInfo counter_type = listBox_counter_type.SelectedItem as CommonUse.ItemInfo;
            CommonUse.ItemInfo stream_index  = listBox_stream_index.SelectedItem as CommonUse.ItemInfo;
            CommonUse.ItemInfo counter_item = listBox_counter_item.SelectedItem as CommonUse.ItemInfo;

            uint port_id = port.BindData;
            uint counter_type_id = counter_type.BindData;
            // The stream and counter item boxes may have no selection, as the stream box does for
            // TX and RX; those fields then become 0.
            uint stream_index_value = stream_index == null ? 0 : stream_index.BindData;
            uint counter_item_id = counter_item == null ? 0 : counter_item.BindData;

            // The port's display text is kept in the cell along with its uid.
            counter_cell.port_name = port.ItemText;
            counter_cell.uid = port_id;
            counter_cell.counter_type = (CustomCounterConfig.CounterType)(int)counter_type_id;
            // Stream indexes are stored as a byte, so BindData above 255 would wrap.
            counter_cell.index = (byte)stream_index_value;
            counter_cell.counter_item = (CustomCounterConfig.CounterItem)(int)counter_item_id;
        }
        #endregion

        #region Event Hanlder
        /// <summary>
        /// Shared by the list boxes; the control's Name picks which single field of counter_cell
        /// changes.
        /// </summary>
        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var select_box = sender as ListBox;
            if (select_box == null)
            {
                return;
            }

            switch (select_box.Name)
            {
                case "listBox_port":
                    {
                        CommonUse.ItemInfo port = listBox_port.SelectedItem as CommonUse.ItemInfo;
                        // Only the uid changes here; the stream index and item are checked against
                        // the new port by CorrectSetting below.
                        counter_cell.uid = port.BindData;
                        break;
                    }
                case "listBox_counter_type":
                    {
                        CommonUse.ItemInfo type = listBox_counter_type.SelectedItem as CommonUse.ItemInfo;
                        // Changing type, for example TX to RX_SCNT, can leave the old item
                        // invalid; CorrectSetting then picks the first item of the new list and
                        // ShowConfig shows the stream column.
                        counter_cell.counter_type = (CustomCounterConfig.CounterType)(int)type.BindData;
                        break;
                    }
                case "listBox_stream_index":
                    {
                        CommonUse.ItemInfo index = listBox_stream_index.SelectedItem as CommonUse.ItemInfo;
                        counter_cell.index = (byte)index.BindData;
                        break;
                    }
                case "listBox_counter_item":
                    {
                        CommonUse.ItemInfo item = listBox_counter_item.SelectedItem as CommonUse.ItemInfo;
                        counter_cell.counter_item = (CustomCounterConfig.CounterItem)(int)item.BindData;
                        break;
                    }
            }

            // Repair must come before ShowConfig so the lists are rebuilt for a valid cell and the
            // selections can find their entries.
            CorrectSetting();
            ShowConfig();
        }


        private void button_ok_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog with this result; the caller then reads
            // the cell through GetCounterCell.
            this.DialogResult = DialogResult.OK;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Automatic Handler
        #endregion

        #region Equipment Event Handler
        #endregion

        #region Form Event Handler
        #endregion

    }
}
