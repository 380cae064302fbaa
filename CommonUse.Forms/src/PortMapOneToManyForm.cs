/*
 * Lets the user choose one root port and any number of member ports from a set of known ports, and
 * lists each member paired with the root. Known ports live in all_ports keyed by uid, and the
 * chosen mapping lives in config_root_port and config_member_ports. Four lists back the list boxes
 * through BindingSources: unselected, root, member and pairs. AddPort, DelPort and SetConfig
 * rebuild those lists from the stored ports and mapping. The move buttons edit the lists directly,
 * copy the result back into the mapping, rebuild the pairs and post PortMapChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CommonUse.Language;

using CommonUse.Controls;

namespace CommonUse.Forms
{
    public partial class PortMapOneToManyForm : Form
    {
        /// <summary>
        /// Event codes sent through EventHandler. Only the move-button handlers post
        /// PortMapChanged; AddPort, DelPort and SetConfig do not.
        /// </summary>
        public enum EventType
        {
            PortMapChanged,
        }
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// Every port the form knows, keyed and ordered by uid. A second port with the same uid is
        /// ignored by AddPort.
        /// </summary>
        SortedDictionary<UInt32, PortBase> all_ports = new SortedDictionary<UInt32, PortBase>();

        /// <summary>
        /// The mapping returned by GetConfig. It is not checked against all_ports, so it can keep
        /// ports that DelPort has since removed.
        /// </summary>
        PortBase config_root_port = null;
        List<PortBase> config_member_ports = new List<PortBase>();

        /// <summary>
        /// Lists shown by the list boxes. They are rebuilt from all_ports and the mapping, or
        /// edited in place by the move buttons.
        /// </summary>
        List<PortBase> left_ports_ = new List<PortBase>();
        List<PortBase> root_ports = new List<PortBase>();
        List<PortBase> member_ports = new List<PortBase>();
        List<Pair> pairs = new List<Pair>();

        /// <summary>
        /// Pending-work flags read and cleared by TransferDataToWindow: update_config means rebind
        /// the lists, update_ui means recompute which buttons are enabled.
        /// </summary>
        bool update_config = true;
        bool update_ui = true;

        public PortMapOneToManyForm()
        {
            // Must run before Init, because Init assigns DataSource on list boxes that
            // InitializeComponent creates.
            InitializeComponent();
            Init();
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        void Init()
        {
            // The designer declares the bs_* fields but never creates them, so they are created
            // here over the backing lists.
            bs_left = new BindingSource(left_ports_, null);
            bs_root = new BindingSource(root_ports, null);
            bs_member = new BindingSource(member_ports, null);
            bs_pairs = new BindingSource(pairs, null);

            listBox_left.DataSource = bs_left;
            listBox_left.DisplayMember = "PortName";
            listBox_left.ValueMember = "uid";
            listBox_root.DataSource = bs_root;
            listBox_root.DisplayMember = "PortName";
            listBox_root.ValueMember = "uid";
            listBox_member.DataSource = bs_member;
            listBox_member.DisplayMember = "PortName";
            listBox_member.ValueMember = "uid";
            // No DisplayMember is set, so each row of the pairs list shows Pair.ToString().
            listBox_pairs.DataSource = bs_pairs;
        }

        public void AddPort(PortBase port)
        {
            // A uid already present is ignored, so adding the same port twice changes nothing.
            if (all_ports.ContainsKey(port.uid)) return;
            all_ports.Add(port.uid, port);

            GeneratePortListBeforeShowConfig();

            update_config = true;
            update_ui = true;
            TransferDataToWindow();
        }
        public void DelPort(PortBase port)
        {
            // An unknown uid is ignored. A removed port stays in the mapping but drops out of the
            // root and member lists on the rebuild below.
            if (!all_ports.ContainsKey(port.uid)) return;
            all_ports.Remove(port.uid);

            GeneratePortListBeforeShowConfig();

            update_config = true;
            update_ui = true;
            TransferDataToWindow();
        }
        public void SetConfig(PortBase root_port_, PortBase[] member_ports_)
        {
            config_root_port = root_port_;
            config_member_ports.Clear();
            // A null member array leaves the mapping with no members.
            if(member_ports_!=null) config_member_ports.AddRange(member_ports_);

            GeneratePortListBeforeShowConfig();

            update_config = true;
            update_ui = true;
            TransferDataToWindow();
        }
        /// <summary>
        /// Copies into the caller's list, so member_ports must be a non-null list; the root is
        /// handed back by reference.
        /// </summary>
        public void GetConfig(ref PortBase root_port, ref List<PortBase> member_ports)
        {
            root_port = config_root_port;
            member_ports.Clear(); member_ports.AddRange(config_member_ports);
        }
        public void GeneratePortListBeforeShowConfig()
        {
            // generate port list for showing
            left_ports_.Clear(); left_ports_.AddRange(all_ports.Values.ToArray());
            // filter config port from port list
            if(config_root_port!=null)
                if(Array.Exists<PortBase>(left_ports_.ToArray(), n=> n.CardType==(config_root_port as PortBase).CardType && n.uid==(config_root_port as PortBase).uid))
                    left_ports_.RemoveAll(n => n.uid == (config_root_port as PortBase).uid);
            // Configured ports are taken out of the unselected list so that each port shows in
            // only one list box. A match needs the same CardType and uid, but the removal then
            // drops every entry with that uid.
            foreach (PortBase member_port in config_member_ports)
            {
                if (Array.Exists<PortBase>(left_ports_.ToArray(), n => n.CardType == (member_port as PortBase).CardType && n.uid == (member_port as PortBase).uid))
                    left_ports_.RemoveAll(n => n.uid == (member_port as PortBase).uid);
            }

            // add config port to listbox
            root_ports.Clear();
            // A configured port is shown only if all_ports holds a port with the same CardType and
            // uid. The configured object itself is added, not the one stored in all_ports.
            if (config_root_port != null)
                if (Array.Exists<PortBase>(all_ports.Values.ToArray(), n => n.CardType == (config_root_port as PortBase).CardType && n.uid == (config_root_port as PortBase).uid))
                    root_ports.Add(config_root_port);
            member_ports.Clear();
            foreach (PortBase member_port in config_member_ports)
            {
                if (Array.Exists<PortBase>(all_ports.Values.ToArray(), n => n.CardType == (member_port as PortBase).CardType && n.uid == (member_port as PortBase).uid))
                    member_ports.Add(member_port);
            }

            GeneratePairs();
        }
        public void GeneratePairs()
        {
            pairs.Clear();

            // With no root or no members there are no pairs. Otherwise each member gets one pair
            // with the first root; for example, root A and members B and C give A<->B and A<->C.
            if (root_ports.Count < 1 || member_ports.Count < 1) return;

            foreach (PortBase member_port in member_ports)
            {
                pairs.Add(new Pair(root_ports[0], member_port));
            }
        }

        /// <summary>
        /// A BindingSource over a List&lt;T&gt; is not told when the list changes, so
        /// ResetBindings(true) makes each bound list box read its list again.
        /// </summary>
        void ShowConfig()
        {
            if (bs_left != null) bs_left.ResetBindings(true);
            if (bs_root != null) bs_root.ResetBindings(true);
            if (bs_member != null) bs_member.ResetBindings(true);
            if (bs_pairs != null) bs_pairs.ResetBindings(true);
        }
        void OnChangeUI(object sender, EventArgs e)
        {
            ChangeUI();
        }
        /// <summary>
        /// Enable rules. A root can be set only when exactly one unselected port is selected and
        /// the root list has no selection. The root can be cleared only when one root is shown.
        /// </summary>
        void ChangeUI()
        {
            button_sel_to_root.Enabled = listBox_left.SelectedIndices.Count == 1 && listBox_root.SelectedIndices.Count == 0;
            button_root_to_left.Enabled = listBox_root.Items.Count == 1;
            button_all_to_member.Enabled = listBox_left.Items.Count != 0;
            button_sel_to_member.Enabled = listBox_left.SelectedIndices.Count != 0;
            button_sel_member_to_left.Enabled = listBox_member.SelectedIndices.Count != 0;
            button_all_member_to_left.Enabled = listBox_member.Items.Count != 0;
        }
        /// <summary>
        /// Reading a flag clears it, so calling this twice in a row does no extra work.
        /// </summary>
        void TransferDataToWindow()
        {
            if (update_config)
            {
                ShowConfig();
                update_config = false;
            }

            if (update_ui)
            {
                ChangeUI();
                update_ui = false;
            }
        }

        private void button_sel_to_root_Click(object sender, EventArgs e)
        {
            // The n < 1 bound moves at most the first selected port, even when several are
            // selected.
            for (int n = 0; n < listBox_left.SelectedIndices.Count && n < 1; ++n)
            {
                int index = listBox_left.SelectedIndices[n];
                root_ports.Add(left_ports_[index]);
            }
            if (listBox_left.SelectedIndices.Count > 0)
            {
                int index = listBox_left.SelectedIndices[0];
                left_ports_.RemoveRange(index, 1);
            }
            // The new root is copied into the mapping straight away. With nothing selected,
            // root_ports is unchanged and any existing root is kept.
            if (root_ports.Count > 0) config_root_port = root_ports[0];

            // Both lists are sorted with PortBase's default comparer.
            left_ports_.Sort();
            root_ports.Sort();

            GeneratePairs();
            
            update_ui = true;
            update_config = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }
        private void button_root_to_left_Click(object sender, EventArgs e)
        {
            for (int n = 0; n < listBox_root.SelectedIndices.Count; ++n)
            {
                int index = listBox_root.SelectedIndices[n];
                left_ports_.Add(root_ports[index]);
            }
            if (listBox_root.SelectedIndices.Count > 0)
            {
                int index = listBox_root.SelectedIndices[0];
                // Removes as many entries as there are selections, starting at the first selected
                // index. The root list box allows only one selection, so this removes a single
                // entry.
                root_ports.RemoveRange(index, listBox_root.SelectedIndices.Count);
            }
            // The mapping's root is cleared even when no root entry was selected.
            config_root_port = null;

            left_ports_.Sort();
            root_ports.Sort();

            GeneratePairs();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }
        private void button_all_to_member_Click(object sender, EventArgs e)
        {
            member_ports.AddRange(left_ports_);
            // The member binding is reset before left_ports_ is cleared. The full refresh follows
            // through TransferDataToWindow.
            bs_member.ResetBindings(true);
            config_member_ports.Clear();
            config_member_ports.AddRange(member_ports);

            left_ports_.Clear();

            GeneratePairs();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }
        private void button_sel_to_member_Click(object sender, EventArgs e)
        {
            for (int n = 0; n < listBox_left.SelectedIndices.Count; ++n)
            {
                int index = listBox_left.SelectedIndices[n];
                member_ports.Add(left_ports_[index]);
            }
            // Selected items are collected first and then removed by reference. Removing by index
            // would shift later indices: with indices 1 and 3 in five items, removing index 1
            // moves the item at 3 to 2.
            List<PortBase> list=new List<PortBase>();
            for (int n = 0; n < listBox_left.SelectedIndices.Count; ++n)
            {
                int index = listBox_left.SelectedIndices[n];
                list.Add(left_ports_[index]);
            }
            for (int n = 0; n < list.Count; ++n)
            {
                left_ports_.Remove(list[n]);
            }

            left_ports_.Sort();

            // The mapping takes the member list as edited here, in the order the ports were added;
            // the member list is not sorted.
            config_member_ports.Clear(); config_member_ports.AddRange(member_ports);

            GeneratePairs();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }
        private void button_sel_member_to_left_Click(object sender, EventArgs e)
        {
            for (int n = 0; n < listBox_member.SelectedIndices.Count; ++n)
            {
                int index = listBox_member.SelectedIndices[n];
                left_ports_.Add(member_ports[index]);
            }
            // Same two-step removal as in button_sel_to_member_Click, so that later selected
            // indices still point at the intended items.
            List<PortBase> list = new List<PortBase>();
            for (int n = 0; n < listBox_member.SelectedIndices.Count; ++n)
            {
                int index = listBox_member.SelectedIndices[n];
                list.Add(member_ports[index]);
            }
            for (int n = 0; n < list.Count; ++n)
            {
                member_ports.Remove(list[n]);
            }

            left_ports_.Sort();

            config_member_ports.Clear(); config_member_ports.AddRange(member_ports);

            GeneratePairs();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }
        private void button_all_member_to_left_Click(object sender, EventArgs e)
        {
            left_ports_.AddRange(member_ports);
            left_ports_.Sort();
            bs_left.ResetBindings(true);
            member_ports.Clear();
            // member_ports is already empty at this point, so the mapping ends up with no members.
            config_member_ports.Clear(); config_member_ports.AddRange(member_ports);

            GeneratePairs();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        private void listBox_left_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking an unselected port makes it the root when there is none yet, and
            // otherwise adds the selected ports as members.
            if (listBox_root.Items.Count == 0) button_sel_to_root_Click(sender, e);
            else button_sel_to_member_Click(sender, e);
        }

        /// <summary>
        /// One row of the pairs list, linking the root (left_port) to one member (right_port).
        /// </summary>
        public class Pair
        {
            public PortBase left_port;
            public PortBase right_port;

            public Pair()
            { }
            public Pair(PortBase left, PortBase right)
            {
                left_port = left;
                right_port = right;
            }
            /// <summary>
            /// Shows both port names passed through LanguageManage.L, joined by "&lt;-&gt;". If
            /// either port is null, it shows an empty string.
            /// </summary>
            public override string ToString()
            {
                string result = string.Empty;
                if (left_port == null || right_port == null) return result;

                result = string.Format("{0} <-> {1}", LanguageManage.L(left_port.PortName), LanguageManage.L(right_port.PortName));
                return result;
            }
        }
    }
}
