/*
 * Builds an ordered list of source-to-destination port address pairs, with one direction (one-way
 * or two-way) shared by all pairs. Callers register ports, give each port its addresses and load
 * saved pairs. GeneratePortListBeforeShowConfig then refills both address lists from every
 * registered port and keeps only saved pairs whose two ends are still registered. The flags
 * update_config and update_ui mark what TransferDataToWindow must refresh: rebinding the lists,
 * then button states. User edits change pairs, copy it into config_pairs, refresh the window and
 * post PortMapChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using CommonUse.Language;

namespace CommonUse.Forms
{
    public partial class PortMapManyToManyListForm : Form
    {
        /// <summary>
        /// Keyed by uid. Because the list is sorted, GetAddressList returns addresses grouped by
        /// port in ascending uid order.
        /// </summary>
        SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// The pair set handed out by GetConfig. After SetConfig it may hold pairs left out of
        /// pairs because an end is not registered. Any user edit replaces it with a copy of pairs,
        /// which drops those pairs.
        /// </summary>
        List<PortAddressPair> config_pairs = new List<PortAddressPair>();

        /// <summary>
        /// left_ports_, right_ports_ and pairs are bound to the list boxes through BindingSources,
        /// so they are only cleared and refilled, never reassigned. The left and right lists always
        /// get the same addresses.
        /// </summary>
        List<PortAddress> left_ports_ = new List<PortAddress>();
        List<PortAddress> right_ports_ = new List<PortAddress>();
        List<PortAddressPair> pairs = new List<PortAddressPair>();

        /// <summary>
        /// Both flags start true, so the first TransferDataToWindow call runs ShowConfig and then
        /// ChangeUI.
        /// </summary>
        bool update_config = true;
        bool update_ui = true;

        public PortMapManyToManyListForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it sets DataSource on the list boxes
            // created there.
            Init();
            LanguageManage.
                ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        public class Port : PortBase
        {
            public List<PortAddress> config = new List<PortAddress>();

            public Port()
            {
                
            }

            public void ClearAddressConfig()
            {
                config.Clear();
            }

            public void SetAddressConfig(PortAddress[] address)
            {
                config.Clear();
                config.AddRange(address);
            }

            /// <summary>
            /// Sets show_address to Hide on each configured address before returning them, in
            /// stored order.
            /// </summary>
            public PortAddress[] GetAddressList()
            {
                List<PortAddress> list = new List<PortAddress>();
                foreach (var address in config)
                {
                    address.show_address = ShowAddress.Hide;
                    list.Add(address);
                }

                return list.ToArray();
            }
        }

        private void Init()
        {
            // The sources wrap the live lists, so changes to those lists appear only after
            // ShowConfig calls ResetBindings.
            bs_left = new BindingSource(left_ports_, null);
            bs_right = new BindingSource(right_ports_, null);
            bs_pairs = new BindingSource(pairs, null);

            listBox_left.DataSource = bs_left;
            listBox_right.DataSource = bs_right;
            listBox_pairs.DataSource = bs_pairs;
        }

        public event CommonUseEventArgs.EventHandler EventHandler;
        public enum EventType
        {
            PortMapChanged
        }

        /// <summary>
        /// A uid already present is ignored. The stored Port is built from the given port's fields
        /// and starts with no addresses. Nothing is regenerated or redrawn here; a later
        /// SetAddressConfig, DelPort or SetConfig call does that.
        /// </summary>
        public void AddPort(PortBase port)
        {
            if (all_ports_.ContainsKey(port.uid))
                return;

            Port p = new Port();
            p.Init(port.cid, port.bid, port.pid, port.CardType, port.CardName, port.pidName, port.PortTag, port.PortName);
            all_ports_.Add(port.uid, p);
        }

        /// <summary>
        /// Unknown ports are ignored. Like AddPort, this does not rebuild the lists or refresh the
        /// window.
        /// </summary>
        public void ClearAddressConfig(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;
            all_ports_[uid].ClearAddressConfig();
        }

        /// <summary>
        /// An unknown port is ignored. Otherwise the port's addresses are replaced, both lists and
        /// the pairs are rebuilt, and the whole window is redrawn.
        /// </summary>
        public void SetAddressConfig(ushort cid, byte bid, byte pid, PortAddress[] address)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
                return;
            all_ports_[uid].SetAddressConfig(address);
            GeneratePortListBeforeShowConfig();
            update_config = true;
            update_ui = true;
            TransferDataToWindow();
        }

        public void DelPort(PortBase port)
        {
            if (!all_ports_.ContainsKey(port.uid))
                return;

            all_ports_.Remove(port.uid);

            GeneratePortListBeforeShowConfig();
            update_config = true;
            update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// With null, config_pairs ends empty but the method returns before rebuilding, so pairs
        /// and the window keep their previous content.
        /// </summary>
        public void SetConfig(PortAddressPair[] pairs)
        {
            config_pairs.Clear();
            if(pairs == null)
                return;

            config_pairs.Clear();
            config_pairs.AddRange(pairs);

            GeneratePortListBeforeShowConfig();
            update_config = true;
            update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Returns a new array, so the caller cannot change config_pairs through it.
        /// </summary>
        public void GetConfig(ref PortAddressPair[] pairs_)
        {
            pairs_ = config_pairs.ToArray();
        }

        public PortAddress[] GetAddressList()
        {
            List<PortAddress> list = new List<PortAddress>();
            foreach(var p in all_ports_.Values)
            {
                list.AddRange(p.GetAddressList());
            }
            return list.ToArray();
        }

        /// <summary>
        /// A saved pair is kept only if its left port and right port each match a registered port
        /// on both CardType and uid. For example, after DelPort removes a port, pairs that use it
        /// drop out of pairs here but stay in config_pairs.
        /// </summary>
        public void GeneratePortListBeforeShowConfig()
        {
            left_ports_.Clear();
            left_ports_.AddRange(GetAddressList());

            right_ports_.Clear();
            right_ports_.AddRange(GetAddressList());

            pairs.Clear();
            foreach (var pair in config_pairs)
            {
                if (!Array.Exists(all_ports_.Values.ToArray(), n =>n.CardType == pair.left_port.CardType && n.uid == pair.left_port.uid))
                    continue;
                if (!Array.Exists(all_ports_.Values.ToArray(), n => n.CardType == pair.right_port.CardType && n.uid == pair.right_port.uid))
                    continue;

                pairs.Add(pair);
            }
        }

        /// <summary>
        /// Handlers are detached first because ResetBindings and the radio assignments raise
        /// selection and check events. Those events would re-enter TransferDataToWindow while
        /// update_config is still true, and OnDirectionChanged would overwrite twoway and post
        /// events.
        /// </summary>
        private void ShowConfig()
        {
            listBox_left.SelectedIndexChanged -= listBox_left_SelectedIndexChanged;
            listBox_right.SelectedIndexChanged -= listBox_right_SelectedIndexChanged;
            radioButton_Unidirectional.CheckedChanged -= OnDirectionChanged;
            radioButton_Bidirectional.CheckedChanged -= OnDirectionChanged;
            listBox_pairs.SelectedIndexChanged -= listBox_pairs_SelectedIndexChanged;

            if (bs_left != null)
                bs_left.ResetBindings(true);
            if (bs_right != null)
                bs_right.ResetBindings(true);
            if(bs_pairs != null)
                bs_pairs.ResetBindings(true);

            // The direction shown comes from the first saved pair only. With no saved pairs, the
            // radio buttons keep their current state.
            if (config_pairs != null && config_pairs.Count > 0)
            {
                radioButton_Unidirectional.Checked = !config_pairs[0].twoway;
                radioButton_Bidirectional.Checked = config_pairs[0].twoway;
            }

            listBox_left.SelectedIndexChanged += listBox_left_SelectedIndexChanged;
            listBox_right.SelectedIndexChanged += listBox_right_SelectedIndexChanged;
            radioButton_Unidirectional.CheckedChanged += OnDirectionChanged;
            radioButton_Bidirectional.CheckedChanged += OnDirectionChanged;
            listBox_pairs.SelectedIndexChanged += listBox_pairs_SelectedIndexChanged;
        }

        private void ChangeUI()
        {
            PortAddress left = null;
            PortAddress right = null;
            if(listBox_left.SelectedIndex != -1)
                left = left_ports_[listBox_left.SelectedIndex];
            if (listBox_right.SelectedIndex != -1)
                right = right_ports_[listBox_right.SelectedIndex];

            // Pairing needs one selection on each side, and the two must have different uids.
            bool valid = left != null && right != null && left.uid != right.uid;
            button_to_right.Enabled = valid;
            // Removing needs at least one selected pair, and removing all needs a non-empty list.
            button_to_left.Enabled = listBox_pairs.SelectedIndex != -1;
            button_remove_all.Enabled = listBox_pairs.Items.Count != 0;

            int sel = listBox_pairs.SelectedIndex;
            // sel_end is the last selected index. For example, with
            // 2, 3 and 4 selected: sel = 2, Count = 3, sel_end = 4. Up and down move one
            // contiguous block only, and down is enabled only while sel_end is below the last index.
            int sel_end = listBox_pairs.SelectedIndices.Count > 0 ? listBox_pairs.SelectedIndices[listBox_pairs.SelectedIndices.Count - 1] : -1;// 选择的范围上下限
            // block is true only for a contiguous selection. With 2 and 4 selected: sel = 2,
            // sel_end = 4, Count = 2, and 4 - 2 + 1 = 3 ≠ 2, so up and down stay disabled. With
            // nothing selected, sel = sel_end = -1 and both stay disabled.
            bool block = sel_end - sel + 1 == listBox_pairs.SelectedIndices.Count;
            button_up.Enabled = block && sel > 0;
            button_down.Enabled = block && sel >= 0 && sel_end < listBox_pairs.Items.Count - 1;
        }

        private void TransferDataToWindow()
        {
            if (update_config)
            {
                // ShowConfig runs before ChangeUI so the button states are worked out from the
                // freshly rebound lists.
                ShowConfig();
                update_config = false;
            }

            if (update_ui)
            {
                ChangeUI();
                update_ui = false;
            }
        }

        private void listBox_left_SelectedIndexChanged(object sender, EventArgs e)
        {
            update_ui = true;
            TransferDataToWindow();
        }

        private void listBox_right_SelectedIndexChanged(object sender, EventArgs e)
        {
            update_ui = true;
            TransferDataToWindow();
        }

        private void button_to_right_Click(object sender, EventArgs e)
        {
            // Reads both selected indices; the button is enabled only when ChangeUI found both
            // valid. The new pair takes the current radio direction.
            pairs.Add(new PortAddressPair(radioButton_Bidirectional.Checked,
                left_ports_[listBox_left.SelectedIndex], 
                right_ports_[listBox_right.SelectedIndex]));

            config_pairs.Clear();
            config_pairs.AddRange(pairs);
            update_config = true;
            update_ui = true;
            TransferDataToWindow();

            // Tells subscribers the map changed. No data goes with the event; they must call
            // GetConfig.
            CommonUseEventArgs.PostEvent(this, EventHandler,
              (int) EventType.PortMapChanged, null, null, false);
        }

        private void button_to_left_Click(object sender, EventArgs e)
        {
            // Removes from the last selected index backwards, so each removal leaves lower indices
            // unchanged. For example, with 1 and 3 selected, 3 is removed first and then 1.
            for (int i = listBox_pairs.SelectedIndices.Count - 1; i >= 0; --i)
            {
                int idx = listBox_pairs.SelectedIndices[i];
                pairs.RemoveAt(idx);
            }

            config_pairs.Clear();
            config_pairs.AddRange(pairs);
            update_config = true;
            update_ui = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler,
              (int)EventType.PortMapChanged, null, null, false);
        }

        private void button_remove_all_Click(object sender, EventArgs e)
        {
            pairs.Clear();

            config_pairs.Clear();
            update_config = true;
            update_ui = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler,
              (int)EventType.PortMapChanged, null, null, false);
        }

        private void button_up_Click(object sender, EventArgs e)
        {
            // Moves the item just above the block to after the block. With 2..4 selected: move_pos
            // = 1 and move_to = 4. Removing item 1 shifts the block to 1..3, and the item goes
            // back in at 4.
            int move_to = listBox_pairs.SelectedIndices[listBox_pairs.SelectedIndices.Count - 1];
            int move_pos = listBox_pairs.SelectedIndex - 1;

            var item = pairs[move_pos];
            pairs.Remove(item);
            pairs.Insert(move_to, item);

            config_pairs.Clear();
            config_pairs.AddRange(pairs);

            int selc_s = move_pos;
            // The range is computed before the refresh, while SelectedIndices still holds the old
            // selection. In the example the new selection is 1..3.
            int selc_e = selc_s + listBox_pairs.SelectedIndices.Count - 1;

            update_config = true;
            TransferDataToWindow();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();

            // The selection is set again after rebinding. Each Add raises SelectedIndexChanged,
            // which runs ChangeUI again.
            listBox_pairs.SelectedIndices.Clear();
            for (int i = selc_s; i <= selc_e; ++i)
                listBox_pairs.SelectedIndices.Add(i);

            CommonUseEventArgs.PostEvent(this, EventHandler,
              (int)EventType.PortMapChanged, null, null, false);
        }

        private void button_down_Click(object sender, EventArgs e)
        {
            // Moves the item just below the block to before it. With 2..4 selected: move_pos = 5
            // and move_to = 2. Item 5 is inserted at 2, so the block becomes 3..5, which is the
            // range selected again below.
            int move_to = listBox_pairs.SelectedIndex;
            int move_pos = listBox_pairs.SelectedIndices[listBox_pairs.SelectedIndices.Count - 1] + 1;

            var item = pairs[move_pos];
            pairs.Remove(item);
            

            pairs.Insert(move_to, item);
            config_pairs.Clear();
            config_pairs.AddRange(pairs);

            int selc_s = move_to + 1;
            int selc_e = selc_s + listBox_pairs.SelectedIndices.Count - 1;

            update_ui = true;
            update_config = true;
            TransferDataToWindow();

            listBox_pairs.SelectedIndices.Clear();
            for (int i = selc_s; i <= selc_e; ++i)
                listBox_pairs.SelectedIndices.Add(i);

            CommonUseEventArgs.PostEvent(this, EventHandler,
              (int)EventType.PortMapChanged, null, null, false);
        }

        private void listBox_pairs_SelectedIndexChanged(object sender, EventArgs e)
        {
            update_ui = true;
            TransferDataToWindow();
        }

        private void OnDirectionChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise CheckedChanged when the choice changes. The button being
            // unchecked returns here, so the change is applied once.
            RadioButton btn = sender as RadioButton;
            if (!btn.Checked)
                return;

            if (sender == radioButton_Unidirectional)
            {
                // The direction is applied to every pair, not only the selected ones.
                foreach(var pair in pairs)
                    pair.twoway = false;
            }

            if (sender == radioButton_Bidirectional)
            {
                foreach (var pair in pairs)
                    pair.twoway = true;
            }

            // Only the lists are redrawn. update_ui is not set, because button states do not
            // depend on direction.
            config_pairs.Clear();
            config_pairs.AddRange(pairs);
            update_config = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler,
              (int)EventType.PortMapChanged, null, null, false);
        }
    }
}
