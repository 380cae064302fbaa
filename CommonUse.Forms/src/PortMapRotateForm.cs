/*
 * Lets the user move ports between an unselected list and a selected list, set the order of the
 * selected ones, and shows each selected port paired with the next one, the last wrapping round to
 * the first. All known ports live in all_ports_, and config_sel_ports holds the chosen ports in
 * order. GeneratePortListBeforeShowConfig splits the known ports into left_ports_ (unselected) and
 * right_ports_ (selected), and GeneratePairs then builds the ring from right_ports_. The three
 * lists are shown through BindingSources, so each change mutates them in place and then calls
 * TransferDataToWindow, which rebinds the lists and refreshes button states as the update_config
 * and update_ui flags ask.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUse.Language;

namespace CommonUse.Forms
{
    public partial class PortMapRotateForm : Form
    {
        /// <summary>
        /// Raised through CommonUseEventArgs.PostEvent with PortMapChanged after each button or
        /// double-click move; AddPort, DelPort and SetConfig refresh the window without raising it.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        public enum EventType
        {
            PortMapChanged,
        };

        /// <summary>
        /// One entry of the ring shown in listBox_pairs: a selected port and the port that follows
        /// it in right_ports_.
        /// </summary>
        public class Pair
        {
            public PortBase left_port;
            public PortBase right_port;

            public Pair()
            {
                ;
            }

            public Pair(PortBase left, PortBase right)
            {
                left_port = left;
                right_port = right;
            }

            /// <summary>
            /// Returns an empty string while either end is null, as after the parameterless
            /// constructor; otherwise both port names go through LanguageManage.L and are joined
            /// with an arrow.
            /// </summary>
            public override string ToString()
            {
                string str = string.Empty;
                if (left_port == null || right_port == null)
                    return str;
                str = string.Format("{0} -> {1}", LanguageManage.L(left_port.PortName), LanguageManage.L(right_port.PortName));
                return str;
            }
        }

        private BindingSource bs_left;
        private BindingSource bs_right;
        private BindingSource bs_pairs;

        /// <summary>
        /// Every known port keyed by uid; as a SortedList its Values come out in ascending uid
        /// order, which sets the starting order of the unselected list.
        /// </summary>
        private SortedList<uint, PortBase> all_ports_ = new SortedList<uint, PortBase>();
        /// <summary>
        /// The selected ports in their chosen order, handed out by GetConfig; every move handler
        /// rewrites it from right_ports_ so the two stay in step.
        /// </summary>
        private List<PortBase> config_sel_ports = new List<PortBase>();
        /// <summary>
        /// These lists and pairs are wrapped by BindingSources in Init, so they are only cleared
        /// and refilled, never reassigned, or the list boxes would keep showing the old objects.
        /// </summary>
        private List<PortBase> left_ports_ = new List<PortBase>();
        private List<PortBase> right_ports_ = new List<PortBase>();
        private List<Pair> pairs = new List<Pair>();

        /// <summary>
        /// Both start true and are reset by TransferDataToWindow once the matching refresh has run.
        /// </summary>
        bool update_config = true;
        bool update_ui = true;

        public PortMapRotateForm()
        {
            InitializeComponent();
            Init();

            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        void Init()
        {
            // Binding happens once here; later edits to the lists show up only when ShowConfig
            // calls ResetBindings.
            bs_left = new BindingSource(left_ports_, null);
            bs_right = new BindingSource(right_ports_, null);
            bs_pairs = new BindingSource(pairs, null);


            listBox_left.DataSource = bs_left;
            listBox_left.DisplayMember = "PortName";
            listBox_left.ValueMember = "uid";
            listBox_right.DataSource = bs_right;
            listBox_right.DisplayMember = "PortName";
            listBox_right.ValueMember = "uid";
            listBox_pairs.DataSource = bs_pairs;
        }

        public void AddPort(PortBase port)
        {
            // A uid that is already known is ignored, so adding the same port twice changes
            // nothing.
            if (all_ports_.ContainsKey(port.uid))
                return;

            all_ports_.Add(port.uid, port);

            // Rebuilding from config_sel_ports keeps the selected order; a new port lands in the
            // unselected list unless the configuration already names its uid.
            GeneratePortListBeforeShowConfig();

            update_config = true;
            update_ui = true;
            TransferDataToWindow();
        }

        public void DelPort(PortBase port)
        {
            if (!all_ports_.ContainsKey(port.uid))
                return;

            // The port leaves both displayed lists but stays in config_sel_ports, so it shows as
            // selected again if it is added back.
            all_ports_.Remove(port.uid);

            GeneratePortListBeforeShowConfig();

            update_config = true;
            update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// 添加设置中已选择的Port
        /// </summary>
        /// <param name="sel_ports"></param>
        public void SetConfig(PortBase[] sel_ports)
        {
            config_sel_ports.Clear();

            // A null array leaves the configuration empty and returns before the lists are rebuilt
            // or redrawn.
            if (sel_ports == null)
                return;

            config_sel_ports.Clear();
            config_sel_ports.AddRange(sel_ports);

            GeneratePortListBeforeShowConfig();

            update_config = true;
            update_ui = true;
            TransferDataToWindow();
        }

        public void GetConfig(ref List<PortBase> sel_ports)
        {
            sel_ports.Clear();
            sel_ports.AddRange(this.config_sel_ports);
        }

        /// <summary>
        /// 表格初始化后组织未选择端口和已选择端口数据
        /// </summary>
        public void GeneratePortListBeforeShowConfig()
        {
            left_ports_.Clear();
            left_ports_.AddRange(all_ports_.Values.ToArray());

            right_ports_.Clear();
            foreach (var sel_port in config_sel_ports)
            {
                // A configured port is shown as selected only if a known port has the same uid and
                // CardType; otherwise it stays in config_sel_ports but is not displayed. The
                // instances from all_ports_ are moved, in configuration order.
                if (Array.Exists(all_ports_.Values.ToArray(), n => n.CardType == sel_port.CardType && n.uid == sel_port.uid))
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
            // Each selected port is paired with the next and the last with the first: [A, B, C]
            // gives A -> B, B -> C, C -> A, and a single port A gives A -> A.
            for (int i = 0; i < right_ports_.Count; i ++)
            {
                if (i == right_ports_.Count - 1)
                    pairs.Add(new Pair(right_ports_[i], right_ports_[0]));
                else
                    pairs.Add(new Pair(right_ports_[i], right_ports_[i + 1]));
            }
        }

        //打开窗口前端口分组显示
        private void ShowConfig()
        {
            // Detached so that any selection changes raised while the lists are rebound do not run
            // ChangeUI on half-refreshed lists; TransferDataToWindow runs it afterwards instead.
            listBox_left.SelectedIndexChanged -= OnChangeUI;
            listBox_right.SelectedIndexChanged -= OnChangeUI;

            if (bs_left != null) bs_left.ResetBindings(true);
            if (bs_right != null) bs_right.ResetBindings(true);
            if (bs_pairs != null) bs_pairs.ResetBindings(true);

            listBox_left.SelectedIndexChanged += OnChangeUI;
            listBox_right.SelectedIndexChanged += OnChangeUI;
        }

        /// <summary>
        /// Wired to both list boxes' SelectedIndexChanged so the arrow buttons follow the current
        /// selection.
        /// </summary>
        void OnChangeUI(object sender, EventArgs e)
        {
            update_ui = true;
            TransferDataToWindow();
        }

        void ChangeUI()
        {
            // Each arrow is enabled only when it has something to move.
            button_all_to_right.Enabled = listBox_left.Items.Count != 0;
            button_sel_to_right.Enabled = listBox_left.SelectedIndices.Count != 0;
            button_sel_to_left.Enabled = listBox_right.SelectedIndices.Count != 0;
            button_all_to_left.Enabled = listBox_right.Items.Count != 0;

            // The up and down handlers assume the selection is one block that starts at
            // SelectedIndex, the lowest selected row, so they are enabled only for that shape.
            int st = listBox_right.SelectedIndex;
            int en = listBox_right.SelectedIndices.Count > 0 ? listBox_right.SelectedIndices[listBox_right.SelectedIndices.Count - 1] : -1;
            bool block = en - st + 1 == listBox_right.SelectedIndices.Count;
            button_up.Enabled = block && st > 0;
            button_down.Enabled = block && st >= 0 && en < listBox_right.Items.Count - 1;
        }

        private void TransferDataToWindow()
        {
            // Rebinding runs before ChangeUI so button states are computed from the refreshed list
            // contents.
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

        //>>:将未选端口全部移到已选区域
        private void button_all_to_right_Click(object sender, EventArgs e)
        {
            // All unselected ports are appended after the already selected ones, keeping their
            // current order.
            right_ports_.AddRange(left_ports_);
            left_ports_.Clear();
            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);
            GeneratePairs();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        //>:将未选端口移到已选区
        private void button_sel_to_right_Click(object sender, EventArgs e)
        {
            //将未选端口添加到已选端口尾部
            int index;
            // Also run by double-clicking the left list. SelectedIndices come in ascending order,
            // so the chosen ports are appended in the order they are displayed.
            for (int i = 0; i < listBox_left.SelectedIndices.Count; i++)
            {
                index = listBox_left.SelectedIndices[i];
                right_ports_.Add(left_ports_[index]);
            }
            //未选端口表去掉选择的项
            List<PortBase> temp = new List<PortBase>();
            // Ports are collected first and removed afterwards, because removing by index inside a
            // loop would shift the indices still to be read.
            for (int i = 0; i < listBox_left.SelectedIndices.Count; i++)
            {
                index = listBox_left.SelectedIndices[i];
                temp.Add(left_ports_[index]);
            }
            for (int i = 0; i < temp.Count; i++)
            {
                left_ports_.Remove(temp[i]);
            }
            //将未选端口重新排序
            left_ports_.Sort();
            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);
            GeneratePairs();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        //<:将已选端口移到未选区
        private void button_sel_to_left_Click(object sender, EventArgs e)
        {
            //将已选端口添加到未选端口尾部
            int index;
            // Also run by double-clicking the right list; the ports are appended to the unselected
            // list and then re-sorted with PortBase's default comparison.
            for (int i = 0; i < listBox_right.SelectedIndices.Count; i++)
            {
                index = listBox_right.SelectedIndices[i];
                left_ports_.Add(right_ports_[index]);
            }
            //已选端口表去掉选择的项
            List<PortBase> temp = new List<PortBase>();
            for (int i = 0; i < listBox_right.SelectedIndices.Count; i++)
            {
                index = listBox_right.SelectedIndices[i];
                temp.Add(right_ports_[index]);
            }
            for (int i = 0; i < temp.Count; i++)
            {
                right_ports_.Remove(temp[i]);
            }
            //将未选端口重新排序
            left_ports_.Sort();
            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);
            GeneratePairs();

            update_ui = true;
            update_config = true;
            TransferDataToWindow();
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        //<<:将已选端口全部移回未选区域
        private void button_all_to_left_Click(object sender, EventArgs e)
        {
            // After this config_sel_ports is empty and GeneratePairs leaves no pairs.
            left_ports_.AddRange(right_ports_);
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

        private void button_up_Click(object sender, EventArgs e)
        {
            // st is the highest selected row and index_des the row just above the block. With [A,
            // B, C, D] and B, C selected: st = 2, index_des = 0, A is removed giving [B, C, D] and
            // reinserted at 2 giving [B, C, A, D], so the block moves up one row.
            int st = listBox_right.SelectedIndices[listBox_right.SelectedIndices.Count - 1];

            int index_des = listBox_right.SelectedIndex - 1;
            PortBase port = right_ports_[index_des];
            right_ports_.Remove(port);
            right_ports_.Insert(st, port);

            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);
            GeneratePairs();

            //需要确保把原来选择的区间恢复选择以确保用户可以连续移动
            int st_new = index_des;
            // The selection count is read before TransferDataToWindow rebinds the list; in the
            // example above rows 0 and 1 are selected again.
            int en_new = st_new + listBox_right.SelectedIndices.Count - 1;

            update_ui = true;
            update_config = true;
            TransferDataToWindow();

            // Reselecting the shifted rows lets the user press the button again to keep moving the
            // same block.
            listBox_right.SelectedIndices.Clear();
            for (int i = st_new; i <= en_new; i++)
                listBox_right.SelectedIndices.Add(i);

            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }

        private void button_down_Click(object sender, EventArgs e)
        {
            int st = listBox_right.SelectedIndex;

            // With [A, B, C, D] and B, C selected: st = 1, index_des = 3, D is removed giving [A,
            // B, C] and inserted at 1 giving [A, D, B, C]. The block now sits at rows 2 and 3,
            // which st_new and en_new restore.
            int index_des = listBox_right.SelectedIndices[listBox_right.SelectedIndices.Count - 1] + 1;
            PortBase port = right_ports_[index_des];
            right_ports_.Remove(port);
            right_ports_.Insert(st, port);

            config_sel_ports.Clear();
            config_sel_ports.AddRange(right_ports_);
            GeneratePairs();

            //需要确保把原来选择的区间恢复选择以确保用户可以连续移动
            int st_new = st + 1;
            int en_new = st_new + listBox_right.SelectedIndices.Count - 1;

            update_ui = true;
            update_config = true;
            TransferDataToWindow();

            listBox_right.SelectedIndices.Clear();
            for (int i = st_new; i <= en_new; i++)
                listBox_right.SelectedIndices.Add(i);

            // Posted last, after the lists and selection show the new order.
            CommonUseEventArgs.PostEvent(this, EventHandler, (int)EventType.PortMapChanged, null, null, false);
        }
    }
}
