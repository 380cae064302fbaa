/*
 * Builds a port-selection dialog entirely in code: two list boxes of PortBase objects, a column of
 * move buttons between them, and OK/Cancel below. MovePorts shifts the chosen items from one list
 * to the other, and MoveSelected moves one item of the right list a single step. SetSelectedPorts
 * keeps a copy of the starting selection in old_selected_. After the dialog closes, SelNewPorts
 * and UnselOldPorts compare the right list with that copy by uid. ReserveReleasePortForm relabels
 * the lists, adds a load-last checkbox to the bottom panel, and exposes the new and dropped
 * selections as the ports to reserve and release.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUse.Language;

namespace CommonUse.Forms
{
    /// <summary>
    /// Two lists of ports: the unselected ones on the left, the selected ones on the right. The
    /// user moves ports between them (buttons or double-click) and, with EnableUpDown, orders the
    /// selected list. After OK the results tell what changed against the ports first selected.
    /// </summary>
    public class SelectPortForm : Form
    {
        protected readonly Label label_unselected = new Label();
        protected readonly Label label_selected = new Label();
        protected readonly ListBox listBox_unselected = new ListBox();
        protected readonly ListBox listBox_selected = new ListBox();
        protected readonly FlowLayoutPanel flowLayoutPanel_bottom = new FlowLayoutPanel();
        readonly Button button_select = new Button();
        readonly Button button_unselect = new Button();
        readonly Button button_up = new Button();
        readonly Button button_down = new Button();
        readonly Button button_ok = new Button();
        readonly Button button_cancel = new Button();

        /// <summary>
        /// Starts empty so the result properties still work if SetSelectedPorts is never called;
        /// every port on the right then counts as new.
        /// </summary>
        PortBase[] old_selected_ = new PortBase[0];

        public SelectPortForm()
        {
            Text = "Select Ports";
            label_unselected.Text = "Unselected Ports";
            label_selected.Text = "Selected Ports";
            foreach (Label l in new[] { label_unselected, label_selected })
            {
                l.AutoSize = true;
                l.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            }
            foreach (ListBox lb in new[] { listBox_unselected, listBox_selected })
            {
                lb.Dock = DockStyle.Fill;
                lb.SelectionMode = SelectionMode.MultiExtended;
                lb.IntegralHeight = false;
                lb.FormattingEnabled = true;
                // The lists hold the PortBase objects themselves and only format their text
                // through the virtual PortText, so a subclass override changes what is shown
                // without changing the items.
                lb.Format += (s, e) => e.Value = PortText((PortBase)e.ListItem);
            }
            listBox_unselected.Name = "listBox_unselected";
            listBox_selected.Name = "listBox_selected";
            listBox_unselected.DoubleClick += (s, e) => MovePorts(listBox_unselected, listBox_selected);
            listBox_selected.DoubleClick += (s, e) => MovePorts(listBox_selected, listBox_unselected);

            SetButton(button_select, "button_select", ">>", (s, e) => MovePorts(listBox_unselected, listBox_selected));
            SetButton(button_unselect, "button_unselect", "<<", (s, e) => MovePorts(listBox_selected, listBox_unselected));
            SetButton(button_up, "button_up", "Up", (s, e) => MoveSelected(-1));
            SetButton(button_down, "button_down", "Down", (s, e) => MoveSelected(1));
            SetButton(button_ok, "button_ok", "OK", null);
            SetButton(button_cancel, "button_cancel", "Cancel", null);
            // A button with a DialogResult closes the dialog with that result when clicked, which
            // is why OK and Cancel get no click handler.
            button_ok.DialogResult = DialogResult.OK;
            button_cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = button_ok;
            CancelButton = button_cancel;
            // Hidden unless EnableUpDown is set, so by default the selected list only changes
            // order by where moved ports are appended.
            button_up.Visible = button_down.Visible = false;

            FlowLayoutPanel middle = new FlowLayoutPanel();
            middle.FlowDirection = FlowDirection.TopDown;
            middle.AutoSize = true;
            // With no anchors, the auto-sized button column stays centred in its table cell.
            middle.Anchor = AnchorStyles.None;
            middle.Controls.AddRange(new Control[] { button_select, button_unselect, button_up, button_down });

            flowLayoutPanel_bottom.Dock = DockStyle.Fill;
            // Right-to-left flow with Cancel added first puts Cancel at the far right and OK to
            // its left; controls added later, such as the subclass's checkbox, flow further left.
            flowLayoutPanel_bottom.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanel_bottom.AutoSize = true;
            flowLayoutPanel_bottom.Controls.AddRange(new Control[] { button_cancel, button_ok });

            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 3;
            table.RowCount = 3;
            // The two list columns split the spare width equally, the middle column fits the
            // buttons, and the middle row takes all spare height.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(label_unselected, 0, 0);
            table.Controls.Add(label_selected, 2, 0);
            table.Controls.Add(listBox_unselected, 0, 1);
            table.Controls.Add(middle, 1, 1);
            table.Controls.Add(listBox_selected, 2, 1);
            table.Controls.Add(flowLayoutPanel_bottom, 0, 2);
            table.SetColumnSpan(flowLayoutPanel_bottom, 3);
            Controls.Add(table);

            ClientSize = new Size(520, 360);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            // Runs when the form is shown, after callers have set their texts, and converts the
            // form from English to LanguageManage.CurrentLanguageType.
            Load += (s, e) => LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        static void SetButton(Button b, string name, string text, EventHandler click)
        {
            b.Name = name;
            b.Text = text;
            b.Width = 80;
            if (click != null) b.Click += click;
        }

        /// <summary>Lets the user order the selected ports with Up and Down.</summary>
        public bool EnableUpDown
        {
            get { return button_up.Visible; }
            set { button_up.Visible = button_down.Visible = value; }
        }

        public void SetUnselectedPorts(PortBase[] ports)
        {
            Fill(listBox_unselected, ports);
        }

        /// <summary>The ports selected when the dialog opens; the results are measured against them.</summary>
        public void SetSelectedPorts(PortBase[] ports)
        {
            // Copies the array, so later changes to the caller's array do not move the baseline;
            // null is treated as no starting selection.
            old_selected_ = (ports ?? new PortBase[0]).ToArray();
            Fill(listBox_selected, old_selected_);
        }

        /// <summary>All selected ports, in the order of the list.</summary>
        public PortBase[] SelectedPorts
        {
            get { return listBox_selected.Items.Cast<PortBase>().ToArray(); }
        }

        /// <summary>Selected ports that were not selected at first.</summary>
        public PortBase[] SelNewPorts
        {
            // Matches by uid, not by reference. Example: start with uids {1, 2} and end with {2,
            // 3}; SelNewPorts gives {3} and UnselOldPorts gives {1}.
            get { return SelectedPorts.Where(p => !old_selected_.Any(o => o.uid == p.uid)).ToArray(); }
        }

        /// <summary>Ports selected at first that are not selected any more.</summary>
        public PortBase[] UnselOldPorts
        {
            // Reads the list again for each starting port, so the result reflects the list at the
            // moment the property is read.
            get { return old_selected_.Where(o => !SelectedPorts.Any(p => p.uid == o.uid)).ToArray(); }
        }

        /// <summary>The text a port shows in the lists.</summary>
        protected virtual string PortText(PortBase port)
        {
            return port.PortName;
        }

        static void Fill(ListBox list, PortBase[] ports)
        {
            list.Items.Clear();
            // Null entries are dropped and a null array leaves the list empty, so the casts to
            // PortBase elsewhere never meet null.
            if (ports != null) list.Items.AddRange(ports.Where(p => p != null).ToArray());
        }

        /// <summary>Moves the items chosen in from to the end of to, keeping the unselected list in uid order.</summary>
        void MovePorts(ListBox from, ListBox to)
        {
            // Copies the selection first, because removing items from the list changes
            // SelectedItems while it is being walked.
            List<PortBase> moving = from.SelectedItems.Cast<PortBase>().ToList();
            if (moving.Count == 0) return;
            foreach (PortBase p in moving) from.Items.Remove(p);
            // Moved ports go after the existing items. Only the unselected list is re-sorted by
            // uid, so returning ports fall back into uid order while the selected list keeps the
            // user's order. OrderBy is stable, so equal uids keep their relative order.
            IEnumerable<PortBase> all = to.Items.Cast<PortBase>().Concat(moving);
            if (to == listBox_unselected) all = all.OrderBy(p => p.uid);
            Fill(to, all.ToArray());
            // Reselects the moved ports in the target list so they can be sent back or reordered
            // at once.
            foreach (PortBase p in moving) to.SelectedItems.Add(p);
        }

        void MoveSelected(int step)
        {
            // In multi-select mode SelectedIndex is the first chosen item, so only that item
            // moves. A step of -1 moves it up and +1 moves it down. Example: with 3 items at index
            // 2, a step of +1 gives a target of 3, which equals Count, so nothing happens.
            int index = listBox_selected.SelectedIndex;
            int target = index + step;
            if (index < 0 || target < 0 || target >= listBox_selected.Items.Count) return;
            object item = listBox_selected.Items[index];
            listBox_selected.Items.RemoveAt(index);
            listBox_selected.Items.Insert(target, item);
            // Clears the other selections so that only the moved item is selected and repeated
            // clicks keep moving the same port.
            listBox_selected.SelectedIndices.Clear();
            listBox_selected.SelectedIndex = target;
        }
    }

    /// <summary>
    /// Reserve (lock) and release ports of the chassis: the unlocked ports on the left, the ports
    /// this client holds on the right, and whether the last configuration of the reserved ports
    /// is loaded.
    /// </summary>
    public class ReserveReleasePortForm : SelectPortForm
    {
        readonly CheckBox checkBox_load_last = new CheckBox();

        public ReserveReleasePortForm()
        {
            Text = "Reserve/Release Port";
            label_unselected.Text = "Unlock Port";
            label_selected.Text = "Lock Port";
            checkBox_load_last.Name = "checkBox_load_last";
            checkBox_load_last.Text = "Load Last Configuration for Lock Port";
            checkBox_load_last.AutoSize = true;
            // Checked by default, so LoadLastConfigurtion is true unless the caller or the user
            // turns it off.
            checkBox_load_last.Checked = true;
            // Added after OK in the right-to-left panel, so it sits to the left of the OK button.
            flowLayoutPanel_bottom.Controls.Add(checkBox_load_last);
            ShowChassisBoardPortText = true;
        }

        /// <summary>Whether a port shows its chassis, board and port numbers beside its name.</summary>
        public bool ShowChassisBoardPortText { get; set; }

        public string Title { set { Text = value; } }

        public string LockPortsText { set { label_selected.Text = value; } }

        public string UnlockPortsText { set { label_unselected.Text = value; } }

        public string LoadLastConfigurationText { set { checkBox_load_last.Text = value; } }

        /// <summary>
        /// Mirrors the checkbox state, so read it after the dialog closes to get the user's choice.
        /// </summary>
        public bool LoadLastConfigurtion
        {
            get { return checkBox_load_last.Checked; }
            set { checkBox_load_last.Checked = value; }
        }

        public void SetUnlockPorts(PortBase[] ports) { SetUnselectedPorts(ports); }

        public void SetLockPorts(PortBase[] ports) { SetSelectedPorts(ports); }

        /// <summary>Ports to lock: moved to the lock list.</summary>
        public PortBase[] GetReservePorts { get { return SelNewPorts; } }

        /// <summary>Ports to unlock: moved off the lock list.</summary>
        public PortBase[] GetReleasePorts { get { return UnselOldPorts; } }

        protected override string PortText(PortBase port)
        {
            if (!ShowChassisBoardPortText) return port.PortName;
            // Example: a port named P1 with cid 1, bid 2 and pid 3 is shown as "P1 (1-2-3)".
            return string.Format("{0} ({1}-{2}-{3})", port.PortName, port.cid, port.bid, port.pid);
        }
    }
}
