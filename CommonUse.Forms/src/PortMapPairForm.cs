/*
 * Lets a user pick which ports are selected and in what order, then groups the selected ports into
 * consecutive pairs. all_ports_ holds every known port by uid; GeneratePortListBeforeShowConfig
 * splits it into left_ports_ (unselected) and right_ports_ (selected, in config_sel_ports order),
 * and GeneratePairs cuts pairs from right_ports_. The three lists back the list boxes through
 * binding sources. Each change therefore edits the lists first and then calls
 * TransferDataToWindow, which rebinds or refreshes the buttons depending on the update_config and
 * update_ui flags. Every user move rewrites config_sel_ports from right_ports_ and posts a
 * PortMapChanged event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using CommonUse.Language;
using CommonUse.Controls;
namespace CommonUse.Forms
{
    public partial class PortMapPairForm : Form
    {
        #region Variable

        /// <summary>
        /// Every port known to the form, keyed and ordered by uid; AddPort ignores a port whose uid
        /// is already present.
        /// </summary>
        SortedList<uint, PortBase> all_ports_ = new SortedList<uint, PortBase>();
        /// <summary>
        /// The selected ports in their chosen order, which is what GetConfig hands out; each move
        /// handler overwrites it with right_ports_.
        /// </summary>
        List<PortBase> config_sel_ports = new List<PortBase>();
        List<PortBase> left_ports_ = new List<PortBase>();
        /// <summary>
        /// Selected ports in display order, bound to listBox_right; pairs are cut from this list
        /// two at a time.
        /// </summary>
        List<PortBase> right_ports_ = new List<PortBase>();
        /// <summary>
        /// Pairs shown in listBox_pairs; GeneratePairs rebuilds this list from scratch rather than
        /// editing it.
        /// </summary>
        List<Pair> pairs = new List<Pair>();

        #region  Pair Define

        /// <summary>
        /// One pairing of two selected ports; the pair list box shows it through ToString because
        /// it has no DisplayMember.
        /// </summary>
        public class Pair
        {
            public PortBase left_port;
            public PortBase right_port;

            public Pair()
            {

            }
            public Pair(PortBase left, PortBase right)
            {
                left_port = left;
                right_port = right;
            }
            public override string ToString()
            {
                string s = string.Empty;
                // A pair with a missing side shows as an empty string instead of throwing.
                if (left_port == null || right_port == null)
                    return s;
                // Both names pass through LanguageManage.L, so the text follows the current
                // language, in the form "X <-> Y".
                s = string.Format("{0} <-> {1}", LanguageManage.L(left_port.PortName), LanguageManage.L(right_port.PortName));
                return s;
             }
        }
        #endregion

        /// <summary>
        /// Dirty flags read by TransferDataToWindow: update_config asks for a rebind of all three
        /// lists, and update_ui asks for a refresh of the button states. Each flag is cleared once
        /// it has been handled.
        /// </summary>
        bool update_config = true;
        bool update_ui = true;

        #endregion // Variable

        #region EventArgs
        public enum EventType
        {
            PortMapChanged,
        }

        public event CommonUseEventArgs.EventHandler EventHandler;
        #endregion // EventArgs
        private System.ComponentModel.IContainer components = null;

        #region PortMapForm
        public PortMapPairForm()
        {

            // Init needs the list boxes that InitializeComponent creates, so it must come second.
            InitializeComponent();
            Init();
            // Treats the form's designer texts as English and converts them to the current
            // language.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
         }
        #endregion //PortMapForm

        #region public function
        private void Init()
        {
            // The binding sources wrap the live lists, so later code edits the lists directly and
            // calls ResetBindings to show the change.
            bs_left = new BindingSource(left_ports_,null);
            bs_right = new BindingSource(right_ports_, null);
            bs_pairs = new BindingSource(pairs, null);

            listBox_left.DataSource = bs_left;
            listBox_left.DisplayMember = "PortName";
            listBox_left.ValueMember = "uid";

            listBox_right.DataSource = bs_right;
            listBox_right.DisplayMember = "PortName";
            listBox_right.ValueMember = "uid";

            // With no DisplayMember set, each row shows Pair.ToString.
            listBox_pairs.DataSource = bs_pairs;
           
        }


        public void AddPort(PortBase port)
        {
            if (all_ports_.ContainsKey(port.uid))
                return;
            all_ports_.Add(port.uid, port);
            // Rebuilds the left, right and pair lists from the stored selection, so a new port
            // lands on the side that the selection says.
            GeneratePortListBeforeShowConfig();
            update_config = true;
            update_ui = true;
            TransferDataToWindow();
        }

        public void DelPort(PortBase port)
        {
            if (!all_ports_.ContainsKey(port.uid))
                return;
            // The removed port drops out of both sides on the rebuild, though it stays in
            // config_sel_ports.
            all_ports_.Remove(port.uid);
            GeneratePortListBeforeShowConfig();
            update_config = true;
            update_ui = true;
            TransferDataToWindow();
        }

        public void SetConfig(PortBase[] sel_ports)
        {
            // A null array leaves the selection empty and returns before the lists are rebuilt or
            // the view refreshed.
            config_sel_ports.Clear();
            if (sel_ports == null)
                return;
            config_sel_ports.Clear();
            config_sel_ports.AddRange(sel_ports);
            GeneratePortListBeforeShowConfig();
            update_config = true;
            update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Replaces the caller's list contents with the stored selection; the list must not be
        /// null, and the port objects are shared, not copied.
        /// </summary>
        public void GetConfig(ref List<PortBase> sel_ports)
        {
            sel_ports.Clear();
            sel_ports.AddRange(config_sel_ports);
        }

        #endregion // public function

        #region private function

        public void GeneratePortListBeforeShowConfig()
        {
            // Starts with every port on the left in uid order, then moves the selected ones across
            // in selection order.
            left_ports_.Clear();
            left_ports_.AddRange(all_ports_.Values.ToArray());
            right_ports_.Clear();

            for(int m=0;m<config_sel_ports.Count;m++)
            {
                PortBase sel_port=config_sel_ports[m];
                // A stored port counts only if a known port has the same uid and the same
                // CardType; others are skipped but kept in config_sel_ports. The instance taken
                // from all_ports_ is moved, not the stored one.
                if (Array.Exists<PortBase>(all_ports_.Values.ToArray(), n => n.CardType == sel_port.CardType && n.uid == sel_port.uid))
                {
                    left_ports_.Remove(all_ports_[sel_port.uid]);
                    right_ports_.Add(all_ports_[sel_port.uid]);
                }
            }

            GeneratePairs();
        }
        public void GeneratePairs()
        {
            pairs.Clear();
            if (right_ports_.Count < 1)
                return;
            // Pairs neighbours (0,1), (2,3) and so on; five selected ports give two pairs, and
            // index 4 stays unpaired.
            for (int m = 0; m + 1 < right_ports_.Count; m += 2)
            {
                pairs.Add(new Pair(right_ports_[m], right_ports_[m + 1]));
            }
        }

        #endregion // private function

        #region show

        private void ShowConfig()
        {
            // OnChangeUI is detached while rebinding, because ResetBindings can change the
            // selection. A reentrant TransferDataToWindow would still see update_config set and
            // would call ShowConfig again.
            listBox_left.SelectedIndexChanged -= OnChangeUI;
            listBox_right.SelectedIndexChanged -= OnChangeUI;

            if (bs_left != null)
                bs_left.ResetBindings(true);
            if (bs_right != null)
                bs_right.ResetBindings(true);
            if(bs_pairs != null) 
                bs_pairs.ResetBindings(true);
                

            listBox_left.SelectedIndexChanged += OnChangeUI;
            listBox_right.SelectedIndexChanged += OnChangeUI;
        }


        #endregion //show


        #region UI
        void OnChangeUI(object sender, EventArgs e)
        {
            update_ui = true;
            TransferDataToWindow();
        }

        void ChangeUI()
        {
            button_all_to_right.Enabled = listBox_left.Items.Count != 0;
            button_sel_to_right.Enabled = listBox_left.SelectedIndices.Count != 0;
            button_sel_to_left.Enabled = listBox_right.SelectedIndices.Count != 0;
            button_all_to_left.Enabled = listBox_right.Items.Count != 0;

            // The up and down handlers move one contiguous block starting at SelectedIndex:
            // selecting 2, 3 and 4 gives first 2 and last 4. Other selections disable them.
            int first_sel_index = listBox_right.SelectedIndex;
            int last_sel_index = listBox_right.SelectedIndices.Count > 0 ? listBox_right.SelectedIndices[listBox_right.SelectedIndices.Count - 1] : -1;
            bool block = last_sel_index - first_sel_index + 1 == listBox_right.SelectedIndices.Count;

            // With nothing selected, first and last are both -1 and block compares 1 with 0, so
            // both buttons stay disabled.
            button_up.Enabled = block && first_sel_index > 0;
            button_down.Enabled = block && first_sel_index >= 0 && last_sel_index < listBox_right.Items.Count - 1;

        }

        #endregion UI

        #region Load,Save,Transfer

        void TransferDataToWindow()
        {
            // ShowConfig runs before ChangeUI, so the button states are computed against the
            // rebound lists.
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



        #endregion //Load,Save,Transfer


        private void button_all_to_right_Click(object sender, EventArgs e)
        {
            // Moved ports go after the existing selection in left order, so ports that were
            // already selected keep their positions and pairs.
            right_ports_.AddRange(left_ports_);
            left_ports_.Clear();

            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);
            GeneratePairs();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
            // Every move handler ends by posting PortMapChanged once config_sel_ports holds the
            // new order.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        /// <summary>
        /// This handler also runs on a double click in listBox_left.
        /// </summary>
        private void button_sel_to_right_Click(object sender, EventArgs e)
        {

            // Selected indices are read against left_ports_ while it is still unchanged. Nothing
            // is removed until both passes have used the indices, because removing inside the loop
            // would shift later positions.
            for (int m = 0; m < listBox_left.SelectedIndices.Count; m++)
            {
                int index = listBox_left.SelectedIndices[m];
                right_ports_.Add(left_ports_[index]);
            }
            List<PortBase> save_ports = new List<PortBase>();
            for (int m = 0; m < listBox_left.SelectedIndices.Count; m++)
            {
                int index = listBox_left.SelectedIndices[m];
                save_ports.Add(left_ports_[index]);
            }
            // Removal goes by reference, so the shift after each removal doesn't matter.
            for (int m = 0; m < save_ports.Count; m++)
            {
                left_ports_.Remove(save_ports[m]);
            }
            // List.Sort relies on PortBase's own comparison and throws if PortBase has none.
            left_ports_.Sort();


            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);
            GeneratePairs();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        /// <summary>
        /// This handler also runs on a double click in listBox_right. Returned ports are appended
        /// to the left and sorted, while the remaining right ports keep their order, so pairs after
        /// a removed port shift up.
        /// </summary>
        private void button_sel_to_left_Click(object sender, EventArgs e)
        {
            for (int m = 0; m < listBox_right.SelectedIndices.Count; m++)
            {
                int index = listBox_right.SelectedIndices[m];
                left_ports_.Add(right_ports_[index]);
            }
            List<PortBase> save_ports = new List<PortBase>();
            for (int m = 0; m < listBox_right.SelectedIndices.Count; m++)
            {
                int index = listBox_right.SelectedIndices[m];
                save_ports.Add(right_ports_[index]);
            }
            for (int m = 0; m < save_ports.Count; m++)
            {
                right_ports_.Remove(save_ports[m]);
            }

            left_ports_.Sort();


            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);
            GeneratePairs();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        private void button_all_to_left_Click(object sender, EventArgs e)
        {
            left_ports_.AddRange(right_ports_);
            // Clearing the right side leaves config_sel_ports empty and no pairs.
            left_ports_.Sort();
            right_ports_.Clear();

            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);
            GeneratePairs();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        /// <summary>
        /// Moves the block up one row by taking the port just above it and reinserting it just
        /// below. With 2, 3 and 4 selected, the port at 1 is removed, the block shifts to 1..3, the
        /// port goes in at 4, and 1..3 is reselected.
        /// </summary>
        private void button_up_Click(object sender, EventArgs e)
        {
            int new_first_sel_index = listBox_right.SelectedIndices[listBox_right.SelectedIndices.Count - 1];
            int cur_sel_first_index = listBox_right.SelectedIndex - 1;
            PortBase port_unit = right_ports_[cur_sel_first_index];
            right_ports_.Remove(port_unit);
            right_ports_.Insert(new_first_sel_index, port_unit);

            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);

            GeneratePairs();

            int first_sel_index = cur_sel_first_index;
            // The selection count is read before TransferDataToWindow, because the rebind may
            // change the selection.
            int last_sel_index = first_sel_index + listBox_right.SelectedIndices.Count - 1;
            update_ui = true;
            update_config = true;
            TransferDataToWindow();
            // The moved block is reselected after the rebind. Each added index fires
            // SelectedIndexChanged, which refreshes the buttons for the new selection.
            listBox_right.SelectedIndices.Clear();
            for (int m = first_sel_index; m <= last_sel_index; m++)
                listBox_right.SelectedIndices.Add(m);
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        /// <summary>
        /// Moves the block down one row by taking the port just below it and reinserting it at the
        /// block's first index. With 2, 3 and 4 selected, the port at 5 goes to 2, the block
        /// becomes 3..5, and that range is reselected.
        /// </summary>
        private void button_down_Click(object sender, EventArgs e)
        {
            int new_first_sel_index = listBox_right.SelectedIndex;
            int cur_sel_first_index= listBox_right.SelectedIndices[listBox_right.SelectedIndices.Count-1]+1;
            PortBase port_unit = right_ports_[cur_sel_first_index];
            right_ports_.Remove(port_unit);
            right_ports_.Insert(new_first_sel_index, port_unit);

            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);

            GeneratePairs();

            int first_sel_index = new_first_sel_index+1;
            int last_sel_index = first_sel_index + listBox_right.SelectedIndices.Count - 1;
            update_ui = true;
            update_config = true;
            TransferDataToWindow();
            listBox_right.SelectedIndices.Clear();
            for (int m = first_sel_index; m <= last_sel_index; m++)
                listBox_right.SelectedIndices.Add(m);
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        #region Default

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion



    }
}
