/*
 * Lets the user build a simulated chassis by picking a control card in the instrument combo box, a
 * chassis ID, and a sub card type for each slot in a grid, then passes the resulting boards to
 * RalteNor_Demo. For every control card, cfg_sub_cards keeps one string per slot, filled with
 * round-robin defaults at start-up. The grid editor and the context menu write into that array,
 * and ShowModule redraws it; locked cells mark the control card slot and unavailable slots. The
 * combo box handler is detached around every programmatic selection change so that a redraw never
 * re-enters itself. A saved configuration file can supply the boards instead, bypassing the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using CommonUse;
using CommonUse.Forms;
using CommonUse.Spread9;
using Configuration;
using BrineTia;
using Language = CommonUse.Language;

namespace ConfigurationForm
{
    public class CreateDemoPortsForm : Form
    {
        /// <summary>
        /// Grid column positions, used wherever cells are addressed by column.
        /// </summary>
        private enum ColIndex
        {
            Slot = 0,
            ModuleName = 1,
        };

        /// <summary>
        /// Card type ID of the control card currently shown. It is the key into cfg_sub_cards and
        /// all_ctrl_cards_list, so it must be a key of both.
        /// </summary>
        private int cfg_ctrl_card_type_id;

        /// <summary>
        /// Chassis ID given to every board built by GetDemoBoards. It is read from the numeric box,
        /// whose maximum of 255 keeps it in range.
        /// </summary>
        private ushort cfg_cid;

        // card type ID of module info
        private SortedDictionary<int, string[]> cfg_sub_cards = new SortedDictionary<int, string[]>();

        /// <summary>
        /// Usable control cards keyed by card type ID. It is filled once by InitCardList, after the
        /// card with bid 1 and pid 1 has been removed.
        /// </summary>
        private SortedDictionary<int, PortProperty> all_ctrl_cards_list = new SortedDictionary<int, PortProperty>();

        /// <summary>
        /// Every usable sub card keyed by card type ID. GetDemoBoards uses it to turn a slot's
        /// stored ID string back into card details.
        /// </summary>
        private SortedDictionary<int, PortProperty> all_sub_cards_list = new SortedDictionary<int, PortProperty>();

        /// <summary>
        /// Path of the configuration file loaded as demo. It stays empty unless the file loads
        /// successfully.
        /// </summary>
        public string ConfigFileName = String.Empty;

        /// <summary>
        /// Set to true only after a configuration file has loaded successfully, so callers can tell
        /// that path apart from Apply.
        /// </summary>
        public bool LoadConfigFilePortsAsDemoPort = false;

        /// <summary>
        /// Order matters here. Card lists and default slot arrays come first, then the combo box
        /// chooses cfg_ctrl_card_type_id. The grid columns and menu must exist before
        /// TransferDataToWindow draws the rows.
        /// </summary>
        public CreateDemoPortsForm()
        {
            InitializeComponent();

            UIStyle.SetToDialogStyle(this);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = true;

            // default configurations
            InitCardList();

            InitInstrumentComboBox();

            this.InitGrid();
            this.InitMenu();
            this.TransferDataToWindow();

            // Passes English as the source language and the current language as the target, after
            // all grid and menu texts have been created.
            Language.LanguageManage.ChangeLanguage(Language.LanguageManage.LanguageType.English, Language.LanguageManage.CurrentLanguageType, this);
        }

        /// <summary>
        /// Rebuilds the per-control-card default slot arrays and both lookup tables. Because
        /// SortedDictionary.Add throws on a duplicate key, two cards sharing a CardTypeID would
        /// stop the form from being constructed.
        /// </summary>
        private void InitCardList()
        {
            this.cfg_sub_cards.Clear();
            all_ctrl_cards_list.Clear();
            all_sub_cards_list.Clear();
            PortProperty[] ctrl_cards = GetAllUseableCtrlCards();
            PortProperty[] sub_cards = AllPortsProperties.GetAllUseableSubCards();
            foreach (var one_ctrl_card in ctrl_cards)
            {
                string[] default_module_info = GenDefaultSubCardList(one_ctrl_card);
                this.cfg_sub_cards.Add(one_ctrl_card.CardTypeID, default_module_info);
                all_ctrl_cards_list.Add(one_ctrl_card.CardTypeID, one_ctrl_card);
            }

            foreach (var one_sub_card in sub_cards)
            {
                all_sub_cards_list.Add(one_sub_card.CardTypeID, one_sub_card);
            }
        }

        private PortProperty[] GetAllUseableCtrlCards()
        {
            var all_sub_cards = AllPortsProperties.GetAllUseableCtrlCards();
            // Drops the first control card whose bid and pid are both 1, so it never appears as a
            // choice.
            var cid_0_card_index = Array.FindIndex(all_sub_cards, n => n.bid == 1 && n.pid == 1);
            // Array.FindIndex returns -1 when nothing matches. In that case the copy is returned
            // unchanged.
            var sub_card_list = new List<PortProperty>();
            sub_card_list.AddRange(all_sub_cards);
            if (cid_0_card_index >= 0)
                sub_card_list.RemoveAt(cid_0_card_index);
            return sub_card_list.ToArray();
        }

        /// <summary>
        /// Binds the combo box to control cards sorted by CardTypeID, showing ChassisName and
        /// returning the ID as SelectedValue. The handler attached by InitializeComponent is
        /// removed during binding, because firing it here would call ShowModule before InitGrid has
        /// run. At least one usable control card is required.
        /// </summary>
        public void InitInstrumentComboBox()
        {
            this.comboBox_instrument.SelectedIndexChanged -= new System.EventHandler(this.comboBox_instrument_SelectedIndexChanged);

            var ctrl_cards = GetAllUseableCtrlCards();
            var comboDS = new SortedDictionary<int, string>();
            foreach (var one_ctrl_card in ctrl_cards)
            {
                comboDS.Add(one_ctrl_card.CardTypeID, one_ctrl_card.ChassisName);
            }
            var bs = new BindingSource();
            bs.DataSource = comboDS;
            this.comboBox_instrument.DataSource = bs;
            this.comboBox_instrument.ValueMember = "Key";
            this.comboBox_instrument.DisplayMember = "Value";

            // The last entry is selected by default, and the matching control card becomes the one
            // shown.
            comboBox_instrument.SelectedIndex = comboDS.Count - 1;
            this.cfg_ctrl_card_type_id = (int)ctrl_cards[comboDS.Count - 1].CardTypeID;

            this.comboBox_instrument.SelectedIndexChanged += new System.EventHandler(this.comboBox_instrument_SelectedIndexChanged);
        }

        /// <summary>
        /// Sets up two columns: a locked slot-label column and a combo box column whose items show
        /// card names.
        /// </summary>
        private void InitGrid()
        {
            // Set Column properties
            var property_values = new object[,] 
            {	   
                // data type, header text, unit, col width
                {ColType.CT_INT, Language.LanguageManage.L("Slot No."), "", 120},
                {ColType.CT_COMBOBOX, Language.LanguageManage.L("Module Name"), "", 180},
            };

            SpGridHelper.SetGridDefaultProperty(this.fpSpread1);
            SpGridHelper.SetGridSheetDefaultProperty(fpSpread1_Sheet1);
            SpGridHelper.GenColumns(fpSpread1_Sheet1, property_values);
            int col_index = 0;
            fpSpread1_Sheet1.Columns[col_index].Locked = true;
            // special properties for combo box
            var all_cards = new Dictionary<string, string>();
            var sub_cards = AllPortsProperties.GetAllUseableSubCards();
            all_cards.Add("0", Language.LanguageManage.L("None"));
            foreach (var one_card in sub_cards)
            {
                all_cards.Add(one_card.CardTypeID.ToString(), one_card.CardName);
            }
            col_index = (int)ColIndex.ModuleName;
            // ItemData holds the card type ID strings with "0" meaning None. With
            // EditorValue.ItemData the cell value becomes that ID string, which is the same format
            // cfg_sub_cards stores.
            var cc1 = fpSpread1_Sheet1.Columns.Get(col_index).CellType as ComboBoxCellType;
            if (cc1 != null)
            {
                cc1.Items = all_cards.Values.ToArray();
                cc1.ItemData = all_cards.Keys.ToArray();
                cc1.EditorValue = EditorValue.ItemData;
                // Every edit in the module column is copied straight back into cfg_sub_cards
                // through TransferDataFromWindow.
                cc1.EditorValueChanged += fpSpread1_OnEditorValueChanged;
            }
        }

        /// <summary>
        /// Builds one context menu entry per sub card plus None. Each entry's Tag holds the card
        /// type ID as an int, with 0 for None, and contextMenuStrip1_ItemClicked reads that Tag
        /// back.
        /// </summary>
        private void InitMenu()
        {
            var all_cards = new Dictionary<int, string>();
            var sub_cards = AllPortsProperties.GetAllUseableSubCards();
            all_cards.Add(0, Language.LanguageManage.L("None"));
            foreach (var one_card in sub_cards)
            {
                all_cards.Add(one_card.CardTypeID, one_card.CardName);
            }
            // init menu
            foreach (var one_card in all_cards)
            {
                // CreateToolStripItem
                var current_tool_strip = new ToolStripMenuItem();
                // ToolStripItemCollection_AddRange
                this.contextMenuStrip1.Items.Add(current_tool_strip);
                current_tool_strip.Name = "ToolStripMenuItem_module_info_" + one_card.Key;
                current_tool_strip.Size = new System.Drawing.Size(182, 22);
                current_tool_strip.Text = one_card.Value;
                current_tool_strip.Tag = one_card.Key;
                current_tool_strip.Enabled = true;
            }
        }

        /// <summary>
        /// Returns one entry per slot (index = slot - 1). Entries for the control card slot and NA
        /// slots are string.Empty. Every other entry gets a sub card ID string.
        /// </summary>
        private string[] GenDefaultSubCardList(PortProperty ctrl_card_property)
        {
            var support_tx_module = new string[ctrl_card_property.TotalSlotNumber];
            var sub_cards = AllPortsProperties.GetAllUseableSubCards();
            // Card types 66, 67 and 68 are taken out of the default rotation only; they stay
            // selectable in the grid and menu.
            sub_cards = Utility.Remove1Element<PortProperty>(sub_cards, n => n.CardTypeID == 66);
            sub_cards = Utility.Remove1Element<PortProperty>(sub_cards, n => n.CardTypeID == 67);
            sub_cards = Utility.Remove1Element<PortProperty>(sub_cards, n => n.CardTypeID == 68);
            // This runs before the fill loop. The array starts out as nulls, and only entries set
            // to string.Empty are skipped there.
            support_tx_module[ctrl_card_property.CtrlCardSlot - 1] = string.Empty;
            if (ctrl_card_property.NASlots != null)
            {
                foreach (var one_na_slot in ctrl_card_property.NASlots)
                {
                    support_tx_module[one_na_slot - 1] = string.Empty;
                }
            }

            // Fills the remaining slots round-robin. For example, with 6 slots, the control card
            // in slot 1, NA slot 6 and sub cards [A, B, C], slots 2 to 5 get A, B, C, A. At least
            // one sub card must remain after the removals.
            int index = 0;
            for (int i = 0; i < support_tx_module.Length; i++)
            {
                if (support_tx_module[i] != string.Empty)
                {
                    support_tx_module[i] = sub_cards[index++].CardTypeID.ToString();
                    if (index == sub_cards.Length)
                    {
                        index = 0;
                    }
                }
            }
            return support_tx_module;
        }

        /// <summary>
        /// A user selection switches which slot array is shown. Arrays of other control cards keep
        /// their edits.
        /// </summary>
        private void comboBox_instrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cfg_ctrl_card_type_id = Convert.ToInt32(this.comboBox_instrument.SelectedValue);
            TransferDataToWindow();
        }

        private void fpSpread1_OnEditorValueChanged(object sender, EventArgs e)
        {
            TransferDataFromWindow();
        }

        /// <summary>
        /// Draws the current control card's slot array. Row count equals TotalSlotNumber. The
        /// control card slot and NA slots become locked, grey, plain-text cells.
        /// </summary>
        private void ShowModule()
        {
            var sub_card_type_id = cfg_sub_cards[cfg_ctrl_card_type_id];
            var ctrl_card_property = all_ctrl_cards_list[cfg_ctrl_card_type_id];
            fpSpread1_Sheet1.RowCount = ctrl_card_property.TotalSlotNumber;
            int index = ctrl_card_property.CtrlCardSlot - 1;
            fpSpread1_Sheet1.Cells[index, (int)ColIndex.ModuleName].CellType = new GeneralCellType();
            fpSpread1_Sheet1.Cells[index, (int)ColIndex.ModuleName].BackColor = System.Drawing.SystemColors.ButtonFace;
            fpSpread1_Sheet1.Cells[index, (int)ColIndex.ModuleName].Value = ctrl_card_property.CardName;
            fpSpread1_Sheet1.Cells[index, (int)ColIndex.ModuleName].Locked = true;

            if (ctrl_card_property.NASlots != null)
            {
                foreach (var one_na_slot in ctrl_card_property.NASlots)
                {
                    index = one_na_slot - 1;
                    fpSpread1_Sheet1.Cells[index, (int)ColIndex.ModuleName].CellType = new GeneralCellType();
                    fpSpread1_Sheet1.Cells[index, (int)ColIndex.ModuleName].BackColor = System.Drawing.SystemColors.ButtonFace;
                    fpSpread1_Sheet1.Cells[index, (int)ColIndex.ModuleName].Value = "n/a";
                    fpSpread1_Sheet1.Cells[index, (int)ColIndex.ModuleName].Locked = true;
                }
            }
            // Runs after the locking above, so only rows with a non-empty entry are reset to the
            // column's combo box, white and unlocked. Reusing rows after switching instrument
            // would otherwise leave stale locks.
            for (index = 0; index < sub_card_type_id.Length; index++)
            {
                int row_index_add_1 = index + 1;
                fpSpread1_Sheet1.Cells[index, (int)ColIndex.Slot].Value = Language.LanguageManage.L("Slot") + " " + row_index_add_1;
                if (sub_card_type_id[index] != string.Empty)
                {
                    fpSpread1_Sheet1.Cells[index, (int)ColIndex.ModuleName].ResetCellType();
                    fpSpread1_Sheet1.Cells[index, (int)ColIndex.ModuleName].BackColor = System.Drawing.SystemColors.Window;
                    fpSpread1_Sheet1.Cells[index, (int)ColIndex.ModuleName].Value = sub_card_type_id[index];
                    fpSpread1_Sheet1.Cells[index, (int)ColIndex.ModuleName].Locked = false;
                }
            }
        }
        
        /// <summary>
        /// Detaching the handler keeps the SelectedValue assignment from triggering
        /// comboBox_instrument_SelectedIndexChanged and redrawing twice.
        /// </summary>
        private void TransferDataToWindow()
        {
            this.comboBox_instrument.SelectedIndexChanged -= new System.EventHandler(this.comboBox_instrument_SelectedIndexChanged);
            comboBox_instrument.SelectedValue = this.cfg_ctrl_card_type_id;
            ControlHelper.SetValue(numericUpDown_chassis_id, this.cfg_cid);
            ShowModule();
            this.comboBox_instrument.SelectedIndexChanged += new System.EventHandler(this.comboBox_instrument_SelectedIndexChanged);
        }

        /// <summary>
        /// Copies the grid back into the model. Only unlocked rows are written, so the string.Empty
        /// markers for the control card slot and NA slots are never overwritten. The cell value is
        /// expected to be an ID string.
        /// </summary>
        private void TransferDataFromWindow()
        {
            this.cfg_ctrl_card_type_id = Convert.ToUInt16(comboBox_instrument.SelectedValue);
            this.cfg_cid = Convert.ToUInt16(this.numericUpDown_chassis_id.Value);
            var ctrl_card_property = all_ctrl_cards_list[cfg_ctrl_card_type_id];
            for (int i = 0; i < fpSpread1_Sheet1.RowCount; i++)
            {
                if (!fpSpread1_Sheet1.Cells[i, (int)ColIndex.ModuleName].Locked)
                {
                    this.cfg_sub_cards[cfg_ctrl_card_type_id][i] = fpSpread1_Sheet1.Cells[i, (int)ColIndex.ModuleName].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Opens the module menu on right-click, but only in the module column and only when every
        /// selected cell is editable.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if (!e.ColumnHeader && !e.RowHeader)
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (e.Column != (int)ColIndex.ModuleName)
                    {
                        return;
                    }
                    // When the clicked cell is not selected yet, it becomes the active cell and is
                    // added to the selection, so the menu acts on it.
                    if (!SpGridHelper.IsCellSelected(this.fpSpread1_Sheet1, e.Row, e.Column))
                    {
                        fpSpread1_Sheet1.ActiveColumnIndex = (int)ColIndex.ModuleName;
                        fpSpread1_Sheet1.ActiveRowIndex = e.Row;
                        fpSpread1_Sheet1.AddSelection(e.Row, e.Column, 1, 1);
                    }

                    if (!SpGridHelper.AreAllSelectedCellsEditable(this.fpSpread1_Sheet1))
                    {
                        return;
                    }

                    this.contextMenuStrip1.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Writes the chosen card type ID, taken from the menu item's Tag, into every selected
        /// unlocked module cell of the current control card. It then redraws the grid from the
        /// model.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ushort ctrl_card_type_id = Convert.ToUInt16(comboBox_instrument.SelectedValue);
            ushort selected_card_type_id = Convert.ToUInt16(e.ClickedItem.Tag);
            foreach (var one_cell in SpGridHelper.GetAllSelectedCells(fpSpread1_Sheet1))
            {
                if (one_cell.Column.Index == (int)ColIndex.ModuleName)
                {
                    if (!one_cell.Locked)
                    {
                        this.cfg_sub_cards[ctrl_card_type_id][one_cell.Row.Index] = selected_card_type_id.ToString();
                    }
                }
            }
            TransferDataToWindow();
        }

        /// <summary>
        /// Builds the board list for Apply. The control card board comes first, then one board per
        /// slot whose entry is neither empty nor "0". For example, entries ["", "12", "0", "12"]
        /// give the control board plus boards in slots 2 and 4.
        /// </summary>
        public CommonUse.Board[] GetDemoBoards()
        {
            var ctrl_card_property = all_ctrl_cards_list[cfg_ctrl_card_type_id];
            var module_list = cfg_sub_cards[cfg_ctrl_card_type_id];
            var board_list = new List<CommonUse.Board>();
            var ctrl_board = new CommonUse.Board(cfg_cid, ctrl_card_property.CtrlCardSlot, ctrl_card_property.CardTypeID, ctrl_card_property.CardName, string.Empty);
            board_list.Add(ctrl_board);
            for (var index = 0; index < module_list.Length; index++)
            {
                if (module_list[index] != string.Empty &&
                    module_list[index] != "0")
                {
                    byte slot_id = (byte) (index + 1);
                    ushort sub_card_id = Convert.ToUInt16(module_list[index]);
                    var sub_card_property = all_sub_cards_list[sub_card_id];
                    var board = new CommonUse.Board(cfg_cid, slot_id, sub_card_property.CardTypeID, sub_card_property.CardName, string.Empty);
                    board_list.Add(board);
                }
            }
            return board_list.ToArray();
        }

        /// <summary>
        /// Derives boards from a configuration's port list, one control board per chassis plus one
        /// board per occupied slot. It also sets cfg_ctrl_card_type_id to the control card chosen
        /// for the last chassis in cid order.
        /// </summary>
        public CommonUse.Board[] GetDemoBoardsByConfigPorts(Configuration.AllConfig all_config)
        {
            var board_list = new List<CommonUse.Board>();
            var chassises_slot_tx_module = new SortedDictionary<ushort, SortedDictionary<uint, PerPortConfig>>();
            foreach (var one_port_config in all_config.ports_config.Values)
            {
                // Getting each chassis slot TX module
                if (!chassises_slot_tx_module.ContainsKey(one_port_config.cid))
                {
                    chassises_slot_tx_module.Add(one_port_config.cid, new SortedDictionary<uint, PerPortConfig>());
                }
                // Ports are grouped by cid, then uid. A repeated uid within one chassis makes
                // SortedDictionary.Add throw.
                chassises_slot_tx_module[one_port_config.cid].Add(one_port_config.uid, one_port_config);
            }

            foreach (var one_chassis in chassises_slot_tx_module)
            {
                var max_slot = int.MinValue;
                var min_slot = int.MaxValue;
                foreach (var one_slot in one_chassis.Value.Values)
                {
                    if (one_slot.bid < min_slot)
                    {
                        min_slot = one_slot.bid;
                    }
                    if (one_slot.bid > max_slot)
                    {
                        max_slot = one_slot.bid;
                    }
                }

                // Picks the control card property. The default comes from the first lookup. Any
                // port in bid 5 switches to type 95, and a highest bid beyond the chosen card's
                // TotalSlotNumber switches to type 48.
                var port_property = AllPortsProperties.GetProperty(96, (byte)5, (byte)1);
                if (Array.Exists(one_chassis.Value.Values.ToArray(), n => n.bid == (byte)5))
                {
                    port_property = AllPortsProperties.GetProperty(95);
                }
                if (max_slot > port_property.TotalSlotNumber)
                {
                    port_property = AllPortsProperties.GetProperty(48);
                }

                cfg_ctrl_card_type_id = port_property.CardTypeID;
                var ctrl_board = new CommonUse.Board(one_chassis.Key, port_property.CtrlCardSlot, port_property.CardTypeID, port_property.CardName, string.Empty);
                board_list.Add(ctrl_board);
                foreach (var one_port in one_chassis.Value.Values)
                {
                    var property = AllPortsProperties.GetProperty(one_port.CardType);
                    // The first port seen in a slot decides that slot's card. A port in the same
                    // slot as the control board is skipped because that cid and bid already exist.
                    if (!board_list.Exists(n=>n.cid == one_port.cid && n.bid == one_port.bid))
                    {
                        // each chassis slot only has one card.
                        var board = new CommonUse.Board(one_port.cid, one_port.bid, property.CardTypeID, property.CardName, string.Empty);
                        board_list.Add(board);
                    }
                }
            }

            return board_list.ToArray();
        }

        /// <summary>
        /// Loads a .nwc file and pushes its boards into RalteNor_Demo. If the file fails to parse,
        /// only a message is shown and neither public field changes.
        /// </summary>
        private void button_load_file_as_demo_Click(object sender, EventArgs e)
        {
            var file_dialog = new OpenFileDialog();
            file_dialog.Filter = "(*.nwc)|*.nwc";
            if (file_dialog.ShowDialog() == DialogResult.OK)
            {
                var file_name = file_dialog.FileName;
                AllConfig all_config = null;
                if (!AllConfig.LoadFromFile(out all_config, file_name))
                {
                    MessageBoxForm.Show(Language.LanguageManage.L("Unrecognizable file format."), Language.LanguageManage.L("Message"));
                    return;
                }

                this.LoadConfigFilePortsAsDemoPort = true;
                this.ConfigFileName = file_name;

                // When the file carries chassis info, its boards, EEPROM data and board status are
                // used as stored. Otherwise the boards are rebuilt from the port list.
                if (all_config.global_config.chassis_info.IsAvailable())
                {
                    var chassis_info = all_config.global_config.chassis_info;
                    cfg_ctrl_card_type_id = chassis_info.GetFirstCtrlCardID();
                    var boards = chassis_info.GetBoards();
                    RalteNor_Demo.SetDemoBoards(boards);
                    var eeprom = chassis_info.GetEeprom();
                    RalteNor_Demo.SetDemoEeprom(eeprom);
                    var board_status = chassis_info.GetBoardStatus();
                    RalteNor_Demo.SetDemoBoardStatus(board_status);
                }
                else
                {
                    RalteNor_Demo.SetDemoBoards(GetDemoBoardsByConfigPorts(all_config));
                    var boards = GetDemoBoardsByConfigPorts(all_config);
                }
                // Setting DialogResult closes the dialog when it is shown modally, so the grid
                // settings are not applied on this path.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Passes when at least one unlocked module cell holds a value other than "0" (None).
        /// Locked rows are ignored.
        /// </summary>
        public bool CheckInput()
        {
            bool have_demo_card = false;
            for (int i = 0; i < fpSpread1_Sheet1.RowCount; i++)
            {
                if (!fpSpread1_Sheet1.Cells[i, (int)ColIndex.ModuleName].Locked)
                {
                    if (fpSpread1_Sheet1.Cells[i, (int)ColIndex.ModuleName].Value.ToString() != "0")
                    {
                        have_demo_card = true;
                        break;
                    }
                }
            }
            if (!have_demo_card)
            {
                MessageBoxForm.Show(Language.LanguageManage.L("No Demo cards."), Language.LanguageManage.L("Message"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// The chassis ID is read before GetDemoBoards runs, so every built board carries the value
        /// currently in the box. The slot arrays are already current because edits are copied back
        /// as they happen.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
            {
                return;
            }

            this.cfg_cid = Convert.ToUInt16(this.numericUpDown_chassis_id.Value);
            RalteNor_Demo.SetDemoBoards(GetDemoBoards());

            this.DialogResult = DialogResult.OK;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It attaches the combo box handler that InitInstrumentComboBox and
        /// TransferDataToWindow temporarily detach, and limits the chassis ID box to 0 to 255.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_instrument = new System.Windows.Forms.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_load_file_as_demo = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_chassis_id = new System.Windows.Forms.NumericUpDown();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_chassis_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Instrument";
            // 
            // comboBox_instrument
            // 
            this.comboBox_instrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_instrument.FormattingEnabled = true;
            this.comboBox_instrument.Location = new System.Drawing.Point(87, 3);
            this.comboBox_instrument.Name = "comboBox_instrument";
            this.comboBox_instrument.Size = new System.Drawing.Size(139, 22);
            this.comboBox_instrument.TabIndex = 1;
            this.comboBox_instrument.SelectedIndexChanged += new System.EventHandler(this.comboBox_instrument_SelectedIndexChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.button_cancel);
            this.panel4.Controls.Add(this.button_ok);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 475);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(363, 44);
            this.panel4.TabIndex = 5;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(196, 8);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(87, 27);
            this.button_cancel.TabIndex = 11;
            this.button_cancel.Text = "Cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_ok.Location = new System.Drawing.Point(63, 8);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(87, 27);
            this.button_ok.TabIndex = 10;
            this.button_ok.Text = "Apply";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_load_file_as_demo);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(363, 77);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // button_load_file_as_demo
            // 
            this.button_load_file_as_demo.Location = new System.Drawing.Point(238, 12);
            this.button_load_file_as_demo.Name = "button_load_file_as_demo";
            this.button_load_file_as_demo.Size = new System.Drawing.Size(118, 54);
            this.button_load_file_as_demo.TabIndex = 3;
            this.button_load_file_as_demo.Text = "Create Demo Ports from Configuration";
            this.button_load_file_as_demo.UseVisualStyleBackColor = true;
            this.button_load_file_as_demo.Click += new System.EventHandler(this.button_load_file_as_demo_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.74419F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 63.25581F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_instrument, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown_chassis_id, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(229, 56);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Chassis ID";
            // 
            // numericUpDown_chassis_id
            // 
            this.numericUpDown_chassis_id.Location = new System.Drawing.Point(87, 31);
            this.numericUpDown_chassis_id.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_chassis_id.Name = "numericUpDown_chassis_id";
            this.numericUpDown_chassis_id.Size = new System.Drawing.Size(139, 22);
            this.numericUpDown_chassis_id.TabIndex = 3;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "";
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.Location = new System.Drawing.Point(0, 77);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new System.Drawing.Size(363, 398);
            this.fpSpread1.TabIndex = 7;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // CreateDemoPortsForm
            // 
            this.AcceptButton = this.button_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(363, 519);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel4);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "CreateDemoPortsForm";
            this.Text = "Create Demo Ports";
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_chassis_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_instrument;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.GroupBox groupBox1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_chassis_id;
        private System.Windows.Forms.Button button_load_file_as_demo;
    }
}
