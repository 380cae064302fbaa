/*
 * Lets a user pick which bound ports take part in a full mesh and lists every ordered pair among
 * the picked ports. AddPort, DelPort and SetConfig fill all_ports_ and config_sel_ports, then
 * GeneratePortListBeforeShowConfig splits the ports into left_ports_ (unselected) and right_ports_
 * (selected) and GeneratePairs rebuilds pairs. The move handlers edit left_ports_ and right_ports_
 * directly, copy right_ports_ back into config_sel_ports and rebuild pairs. Changes set the
 * update_config and update_ui flags before calling TransferDataToWindow, which refreshes the bound
 * list boxes and button states and then clears the flags.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Language;

namespace CommonUse.Forms
{
    /// <summary>   端口网状全映射窗体。   </summary>
    public partial class PortMapFullMeshForm : Form
    {
        /// <summary>
        /// Cast to int and passed as the event code with each PostEvent call.
        /// </summary>
        public enum EventType
        {
            /// <summary>   端口映射改变。  </summary>
            PortMapChanged
        }

        /// <summary>
        /// Every bound port keyed by uid; because the list is sorted by key, left_ports_ rebuilt
        /// from Values comes out in ascending uid order.
        /// </summary>
        private SortedList<UInt32, PortBase> all_ports_ = new SortedList<uint, PortBase>();

        /// <summary>
        /// The selection in right-list order; GetConfig returns it, and each move handler
        /// overwrites it from right_ports_.
        /// </summary>
        private List<PortBase> config_sel_ports = new List<PortBase>();

        // 只用于界面显示。内核没有特意分出来为了方便
        private List<PortBase> left_ports_  = new List<PortBase>();
        /// <summary>
        /// These are the backing lists of bs_left and bs_right, so an index in a list box is the
        /// same index in its list; the move handlers depend on this.
        /// </summary>
        private List<PortBase> right_ports_ = new List<PortBase>();

        // 端口对
        public class Pair
        {
            public PortBase left_port;
            public PortBase right_port;

            public Pair() { }

            public Pair(PortBase left, PortBase right)
            { left_port = left; right_port = right; }

            /// <summary>
            /// listBox_pairs sets no DisplayMember, so this text is what it shows; it is empty when
            /// either port is null.
            /// </summary>
            public override string ToString()
            {
                string text = string.Empty;

                if (left_port == null || right_port == null)
                    return text;

                text = string.Format("{0} -> {1}", left_port.PortName.L(), right_port.PortName.L());

                return text;
            }
        }
        /// <summary>
        /// Ordered pairs, so n selected ports give n*(n-1) entries; for example, 3 ports give 6.
        /// </summary>
        private List<Pair> pairs = new List<Pair>();

        #region Public

        /// <summary>   Constructor. </summary>
        public PortMapFullMeshForm()
        {
            // Must come before Init, which assigns data sources to the list boxes created here.
            InitializeComponent();

            Init();

            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        /// <summary>   绑定端口。   </summary>
        /// <param name="port"> 端口。 </param>
        public void AddPort(PortBase port)
        {
            // A uid that is already bound is ignored, so adding the same port twice changes
            // nothing.
            if (all_ports_.ContainsKey(port.uid))
                return;

            all_ports_.Add(port.uid, port);

            // Rebuilding instead of inserting puts a new port on the right if config_sel_ports
            // already holds it.
            GeneratePortListBeforeShowConfig();

            update_config = true;
            update_ui = true;

            TransferDataToWindow();
        }

        /// <summary>   解绑端口。   </summary>
        /// <param name="port"> 端口。 </param>
        public void DelPort(PortBase port)
        {
            if (!all_ports_.ContainsKey(port.uid))
                return;

            // config_sel_ports is left unchanged, so the port goes back to the right side if it is
            // added again later.
            all_ports_.Remove(port.uid);

            GeneratePortListBeforeShowConfig();

            update_config = true;
            update_ui = true;

            TransferDataToWindow();
        }

        /// <summary>   设置对话框显示内容。   </summary>
        /// <param name="sel_ports">    选择的端口。 </param>
        public void SetConfig(PortBase[] sel_ports)
        {
            // On null the selection is cleared and the method returns without rebuilding the lists
            // or refreshing the window.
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

        /// <summary>   获取对话框设置配置。   </summary>
        /// <param name="sel_ports">    选择的端口。 </param>
        public void GetConfig(ref List<PortBase> sel_ports)
        {
            // The caller's list must exist; its contents are replaced with a copy of the selection
            // in its current order.
            sel_ports.Clear();
            sel_ports.AddRange(config_sel_ports);
        }

        /// <summary>   display前生成左右框中的端口列表。 </summary>
        public void GeneratePortListBeforeShowConfig()
        {
            left_ports_.Clear();
            left_ports_.AddRange(all_ports_.Values.ToArray());

            right_ports_.Clear();
            foreach (var sel_port in config_sel_ports)
            {
                // Only selected ports that are still bound, matching on both uid and CardType,
                // move to the right; other entries stay in config_sel_ports but are not shown.
                if (Array.Exists<PortBase>(all_ports_.Values.ToArray(), f => f.CardType == sel_port.CardType && f.uid == sel_port.uid))
                {
                    left_ports_.Remove(all_ports_[sel_port.uid]);
                    right_ports_.Add(all_ports_[sel_port.uid]);
                }
            }

            // Pairs always follow right_ports_, so they are rebuilt after every split.
            GeneratePairs();
        }

        /// <summary>   生成左右端口对。 </summary>
        public void GeneratePairs()
        {
            pairs.Clear();
            
            if (right_ports_.Count < 1) return;
            for (int i = 0; i < right_ports_.Count; ++i)
            {
                PortBase cur_port = right_ports_[i];
                // For right ports A, B and C this gives A->B, A->C, B->A, B->C, C->A and C->B, in
                // that order.
                for (int j = 0; j < right_ports_.Count; ++j)
                {
                    PortBase other_port = right_ports_[j];

                    // 自身不和自身配对
                    if (cur_port == other_port)
                        continue;

                    pairs.Add(new Pair(cur_port, other_port));
                }
            }
        }

        #endregion

        private void ShowConfig()
        {
            // Unhooking OnChangeUI keeps selection changes caused by rebinding from re-entering
            // TransferDataToWindow during the refresh.
            listBox_left.SelectedIndexChanged -= this.OnChangeUI;
            listBox_right.SelectedIndexChanged -= this.OnChangeUI;
            
            // ResetBindings(true) makes the list boxes reread the lists, because a plain List<T>
            // raises no change notifications.
            if (bs_left != null)
                bs_left.ResetBindings(true);
            if (bs_right != null)
                bs_right.ResetBindings(true);
            
            if (bs_pairs != null)
                bs_pairs.ResetBindings(true);

            listBox_left.SelectedIndexChanged += this.OnChangeUI;
            listBox_right.SelectedIndexChanged += this.OnChangeUI;
        }

        /// <summary>
        /// A selection change sets only update_ui, so only the button states are recomputed.
        /// </summary>
        private void OnChangeUI(object sender, EventArgs e)
        {
            update_ui = true;
            TransferDataToWindow();
        }

        private void ChangeUI()
        {
            // 上下左右
            button_all_to_right.Enabled = (listBox_left.Items.Count != 0);
            button_sel_to_right.Enabled = (listBox_left.SelectedIndices.Count != 0);
            button_sel_to_left.Enabled  = (listBox_right.SelectedIndices.Count != 0);
            button_all_to_left.Enabled    = (listBox_right.Items.Count != 0);


            // 上下
            int selindex_start = listBox_right.SelectedIndex;
            // The end is the last selected row. For example, rows 2, 3 and 4 give a start of 2
            // and an end of 4. The up and down handlers move one contiguous block only.
            int selindex_start_endindex = listBox_right.SelectedIndices.Count > 0 ? listBox_right.SelectedIndices[listBox_right.SelectedIndices.Count - 1] : -1;
            // True only when the selection is one contiguous block. Rows 1 and 3 give 3-1+1=3,
            // which is not 2, so up and down are disabled. With no selection, both indices are -1,
            // which gives 1, not 0.
            bool block = (selindex_start_endindex - selindex_start + 1 == listBox_right.SelectedIndices.Count);
            button_up.Enabled   = (block && (selindex_start) > 0);
            button_down.Enabled = (block && selindex_start >= 0 && selindex_start_endindex < listBox_right.Items.Count - 1);
        }

        /// <summary>
        /// Both flags start true so the first TransferDataToWindow does a full refresh; set a flag
        /// before calling TransferDataToWindow, because the flags are cleared once used.
        /// </summary>
        private bool update_config = true;
        private bool update_ui = true;
        private void TransferDataToWindow()
        {
            if (update_config)
            {
                // Runs before ChangeUI so the button states read the refreshed item counts.
                ShowConfig();
                update_config = false;
            }

            if (update_ui)
            {
                ChangeUI();
                update_ui = false;
            }
        }

        #region Init

        private void Init()
        {
            // The sources wrap the lists themselves, so changes made to the lists appear after
            // ResetBindings.
            bs_left = new BindingSource(left_ports_, null);
            bs_right = new BindingSource(right_ports_, null);
            bs_pairs = new BindingSource(pairs, null);


            // 左侧
            listBox_left.DataSource = bs_left;
            listBox_left.DisplayMember = "PortName";
            // The left and right boxes show the raw PortName, while Pair.ToString applies L() to
            // it.
            listBox_left.ValueMember = "uid";

            // 右侧
            listBox_right.DataSource = bs_right;
            listBox_right.DisplayMember = "PortName";
            listBox_right.ValueMember = "uid";

            // Pairs
            listBox_pairs.DataSource = bs_pairs;
        }
        #endregion

        #region All

        /// <summary>
        /// Left ports are added after the existing right ports, keeping the right-hand order.
        /// </summary>
        private void button_all_to_right_Click(object sender, EventArgs e)
        {
            right_ports_.AddRange(left_ports_);
            left_ports_.Clear();

            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);

            GeneratePairs();

            update_ui = true;
            update_config = true;

            TransferDataToWindow();

            // 发出通知
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        private void button_sel_to_right_Click(object sender, EventArgs e)
        {
            // 放到右边去
            for (int i = 0; i < listBox_left.SelectedIndices.Count; ++i)
            {
                int sel_index = listBox_left.SelectedIndices[i];
                // Selected ports are added to the right in the order SelectedIndices lists them.
                right_ports_.Add(left_ports_[sel_index]);
            }

            // 移出这些端口
            List<PortBase> temp = new List<PortBase>();
            for (int i = 0; i < listBox_left.SelectedIndices.Count; ++i)
            {
                int sel_index = listBox_left.SelectedIndices[i];
                temp.Add(left_ports_[sel_index]);
            }
            // Removal runs as a second pass over a copy because removing by index inside the first
            // loop would shift the indices still to be read.
            for (int i = 0; i < temp.Count; ++i)
            {
                left_ports_.Remove(temp[i]);
            }

            // Only the left list is sorted; right_ports_ keeps the order the user built.
            left_ports_.Sort(); // 排个序

            // Keeps GetConfig in step with the new right-hand order.
            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);

            GeneratePairs();

            update_ui = true;
            update_config = true;

            TransferDataToWindow();

            // 发出通知
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        private void button_sel_to_left_Click(object sender, EventArgs e)
        {
            // 放到左边去
            for (int i = 0; i < listBox_right.SelectedIndices.Count; ++i)
            {
                int sel_index = listBox_right.SelectedIndices[i];
                left_ports_.Add(right_ports_[sel_index]);
            }

            // 移出这些端口
            List<PortBase> temp = new List<PortBase>();
            for (int i = 0; i < listBox_right.SelectedIndices.Count; ++i)
            {
                int sel_index = listBox_right.SelectedIndices[i];
                temp.Add(right_ports_[sel_index]);
            }
            for (int i = 0; i < temp.Count; ++i)
            {
                right_ports_.Remove(temp[i]);
            }

            // Ports moved back are added at the end, and sorting then puts them among the other
            // unselected ports.
            left_ports_.Sort(); // 排个序

            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);

            GeneratePairs();

            update_ui = true;
            update_config = true;

            TransferDataToWindow();

            // 发出通知
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        private void button_all_to_left_Click(object sender, EventArgs e)
        {
            left_ports_.AddRange(right_ports_);
            left_ports_.Sort();
            right_ports_.Clear();

            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);

            GeneratePairs();
            
            update_ui = true;
            update_config = true;

            TransferDataToWindow();

            // 发出通知
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        /// <summary>
        /// Raised only by the user move handlers, not by AddPort, DelPort or SetConfig.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;
        #endregion

        #region Up and Down

        /// <summary>
        /// Moves a contiguous block up one row by moving the row above it to just after it. For
        /// selected rows 2 to 4, start_list_index is 4 and start_list_last_index is 1. Removing row
        /// 1 shifts the block to rows 1 to 3, and inserting at 4 puts that port after the block.
        /// The new selection is 1 to 3.
        /// </summary>
        private void button_up_Click(object sender, EventArgs e)
        {
            // 起始list
            int start_list_index = listBox_right.SelectedIndices[listBox_right.SelectedIndices.Count - 1];
            // 起始list的最后一个
            int start_list_last_index = listBox_right.SelectedIndex - 1;
            // 被移动的那个
            PortBase to_move_port = right_ports_[start_list_last_index];

            // 移除被移动的那个
            right_ports_.Remove(to_move_port);
            // 在start_list的最后一个加入被移动的那个
            right_ports_.Insert(start_list_index, to_move_port);

            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);

            GeneratePairs();

            int item_start = start_list_last_index;
            // Computed before the refresh, while SelectedIndices still holds the old block size.
            int item_end = item_start + listBox_right.SelectedIndices.Count - 1;

            update_ui = true;
            update_config = true;
            TransferDataToWindow();

            // Reselects the block at its new rows after the rebinding, so repeated clicks keep
            // moving the same block.
            listBox_right.SelectedIndices.Clear();
            for (int i = item_start; i <= item_end; ++i)
                listBox_right.SelectedIndices.Add(i);

            // 发出通知
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        /// <summary>
        /// Moves a contiguous block down one row by moving the row below it to just before it. For
        /// selected rows 2 to 4, the port at row 5 is removed, which leaves the block in place.
        /// Inserting it at 2 shifts the block to rows 3 to 5, and item_start 3 to item_end 5
        /// reselects those rows.
        /// </summary>
        private void button_down_Click(object sender, EventArgs e)
        {
            // 起始list
            int start_list_index = listBox_right.SelectedIndex;
            // 起始list的最后一个
            int start_list_last_index = listBox_right.SelectedIndices[listBox_right.SelectedIndices.Count - 1] + 1;
            // 被移动的那个
            PortBase to_move_port = right_ports_[start_list_last_index];

            // 移除被移动的那个
            right_ports_.Remove(to_move_port);
            // 在start_list的第一个加入被移动的那个
            right_ports_.Insert(start_list_index , to_move_port);

            // As with up, the saved selection and the pairs follow the new order.
            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);

            GeneratePairs();

            int item_start = start_list_index + 1;
            int item_end = item_start + listBox_right.SelectedIndices.Count - 1;

            update_ui = true;
            update_config = true;
            TransferDataToWindow();

            listBox_right.SelectedIndices.Clear();
            for (int i = item_start; i <= item_end; ++i)
                listBox_right.SelectedIndices.Add(i);

            // 发出通知
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        #endregion
    }
}
