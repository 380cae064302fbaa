using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Configuration;
using ConfigurationForm;
using BrineTia;

namespace ConfigurationForm
{
    public partial class BSTxStreamConfigForm : Form
    { 
        public event CommonUse.CommonUseEventArgs.EventHandler EventHandler;
        /// <summary>
        /// This starts false. By its name it marks that config data is being written into the
        /// window, which is separate from a user edit.
        /// </summary>
        private bool trasfering_data_to_window = false;

        /// <summary>
        /// All three start null and are not created in the constructor. Check them for null before
        /// use.
        /// </summary>
        private BSTxStreamConfig bs_tx_stream_config_ = null;
        private BSTrafficFlowConfig bs_traffic_flow_config_ = null;
        private BSTrafficConfigForm bs_traffic_config_dlg = null;
        /// <summary>
        /// This and the other update_* flags all start true, so the first refresh updates every
        /// part of the form.
        /// </summary>
        private bool update_stream_grid = true;
        /// <summary>
        /// This and the next field start false. They hold a checkbox value kept per grid, one for
        /// tx control and one for tx stream.
        /// </summary>
        private bool cur_checkbox_value_tx_ctrl = false;
        private bool cur_checkbox_value_tx_stream = false;


        //ports uid to ports
        public SortedList<uint, Port> all_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// This is keyed by port uid, the same key as all_ports_.
        /// </summary>
        public SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port>();
        /// <summary>
        /// This is keyed by port uid, with an int value per port already present in the grid.
        /// </summary>
        private SortedList<uint, int> ports_shown_in_grid = new SortedList<uint, int>();
        /// <summary>
        /// These two lists hold port uids, one for ports to add to the grid and one for ports to
        /// remove from it.
        /// </summary>
        private List<uint> add_ports_uid_to_grid = new List<uint>();
        private List<uint> del_ports_uid_from_grid = new List<uint>();

        /// <summary>
        /// This maps each stream-grid column type to its column index. It is empty until
        /// InitColIndex runs.
        /// </summary>
        private Dictionary<TxStreamConfig.ColType, int> tx_stream_cols_index_ = new Dictionary<TxStreamConfig.ColType, int>();
        /// <summary>
        /// This maps each tx-control grid column type to its column index. It is empty until
        /// InitColIndex runs.
        /// </summary>
        private Dictionary<BSTxStreamConfig.TxCtrl_ColType, int> tx_ctrl_cols_index_ = new Dictionary<BSTxStreamConfig.TxCtrl_ColType, int>();

        /// <summary>
        /// Both stream grouping and the group view start enabled.
        /// </summary>
        private bool use_stream_group = true;
        private bool group_view = true;
        public bool Enabled_DSCP = true;

        private bool update_toolbar = true;
        private bool update_group = true;
        private bool update_min_utilization = true;
        private bool update_tx_ctrl_grid = true;
        private bool update_grid_col_visible = true;

        /// <summary>
        /// These start as empty strings. They hold a combo-box text kept per grid, one for tx
        /// control and one for tx stream.
        /// </summary>
        private string cur_combox_text_tx_ctrl = string.Empty;
        private string cur_combox_text_tx_stream = string.Empty;

        private List<TxStreamConfig.ColType> col_types_for_change_ui = new List<TxStreamConfig.ColType>();

        /// <summary>
        /// The constructor's steps run in a fixed order. The column-type list is filled before the
        /// toolbar is set up. Both column-index maps are filled before the grid is set up. Language
        /// switching runs last, after every control exists.
        /// </summary>
        public BSTxStreamConfigForm()
        {
            InitializeComponent();

            // This fills col_types_for_change_ui, which starts empty, before ChangeUI_Toolbar
            // runs, so the toolbar setup sees the complete list.
            InitColTypesForChangeUI();
            ChangeUI_Toolbar();

            // This must stay ahead of InitGrid, because the two column-index dictionaries start
            // empty and are only filled here.
            InitColIndex();
            InitGrid();

            // The first call switches language for the form as a whole through the shared manager.
            // The second call then runs this form's own ChangeLanguage with the same language type
            // and current language.
            CommonUse.Language.LanguageManage.ChangeLanguage(CommonUse.Language.LanguageManage.LanguageType.OBJECT, CommonUse.Language.LanguageManage.CurrentLanguageType, this);
            ChangeLanguage(CommonUse.Language.LanguageManage.LanguageType.OBJECT, CommonUse.Language.LanguageManage.CurrentLanguageType);
        }

        private void BSTxStreamConfigForm_Load(object sender, EventArgs e)
        {
            
        }

        ~BSTxStreamConfigForm()
        {
            
        }

        #region initilaze func
        /// <summary>
        /// Both dictionaries are passed by ref, so the static helpers may replace them as well as
        /// fill them. Code that caches either dictionary should read it only after this returns.
        /// This method is public, so calling it again redoes the column mapping.
        /// </summary>
        public void InitColIndex()
        {
            BSTxStreamConfig.InitColIndex_TxCtrl(ref tx_ctrl_cols_index_);
            BSTxStreamConfig.InitColIndex_TxStreams(ref tx_stream_cols_index_);
        }
        #endregion
    }
}
