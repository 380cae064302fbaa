/*
 * Keeps a per-port grid of DHCPv6 server settings and lease results: one column per selected port
 * and one row per RowIndex value. Outside callers push ports, configs and reports in through
 * AddPort, DelPort, SetConfig and SetReport; each of these sets dirty flags and calls
 * TransferDataToWindow, which redraws only the parts those flags mark. Grid edits are written back
 * into the port's config object. Toolbar and per-column buttons do not drive the server
 * themselves; they post Revoke, Start or Stop events, carrying the affected ports (plus their
 * configs for Start), through EventHandler. Two SortedLists keyed by port uid hold every known
 * port and the shown subset, and a port's column is its position in the shown list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Forms;
using CommonUse.Language;
using CommonUse.Spread9;

namespace TaskForm
{
    /// <summary>
    /// DHCPv6 Server 配置窗体，按端口配置 IPv6 地址及 IPv6 地址前缀的分配。
    /// 支持IPv6地址分配（IANA）及IPv6前缀分配（IAPD）。
    /// 功能模块仅用于配置，配置好后使用DHCPv6 Client端口进行DHCP Request，DHCPv6 Server进行DHCP Reply
    /// </summary>
    public partial class Dhcpv6ServerForm : Form
    {
        /// <summary>
        /// Raised through CommonUseEventArgs.PostEvent with an EventType code cast to int and an
        /// array of ports; Start also passes a parallel array of configs. Set to null on
        /// FormClosing, which removes every subscriber.
        /// </summary>
        public event CommonUseEventArgs.EventHandler EventHandler;

        /// <summary>
        /// Sent as the int event code in PostEvent, so receivers decode it with these same values.
        /// </summary>
        public enum EventType
        {
            Revoke,     //撤销已分配的IP
            Start,      //开始分配
            Stop,       //停止分配
        }

        // 按钮index再 Sheet 的顺序
        public enum ButtonType
        {
            /// <summary>
            /// These values are used as button positions inside each column's MultiButtonCellType
            /// (EnableButton) and are compared with ClickEventArgs.ButtonIndex, so their order must
            /// match the order of the buttons the helper builds in the Button row.
            /// </summary>
            Revoke,     //撤销已分配的IP
            Start,      //开始分配
            Stop,       //停止分配
        }

        // Sheet行的顺序
        public enum RowIndex
        {
            /// <summary>
            /// Each value is used directly as a sheet row number. The order must stay in step with
            /// the rows of InitGrid's header table. ServerMAC through ValidLifetime are editable
            /// config rows; ClientMAC through ClientLeaseExpiresTime are report rows that
            /// SetCellType locks with a gray background.
            /// </summary>
            Button,                         // ButtonCell 从0开始计算项目的行号，其它项目需要+1
            ServerMAC,                      // Dhcp Server MAC地址
            ServerIP,                       // Dhcp Server IP地址(Reply Src)
            ClientIP,                       // Dhcp Client IP地址(Reply Dst)
            PrefixAddress,                  // IPv6前缀
            PrefixLength,                   // IPv6前缀长度
            PreferredLifetime,              // IPv6 Preferred Lifetime(S)
            ValidLifetime,                  // IPv6 Valid Lifetime(S)
            ClientMAC,                      // Client MAC地址
            ClientObtainedIP,               // Client的IP
            ClientObtainedPrefixAddress,    // Client的IP前缀
            ClientObtainedLeaseTime,        // Client的IP获得时间
            ClientLeaseExpiresTime,         // Client的IP失效时间
        }

        /// <summary>
        /// Per-port state on top of PortBase: the config that is shown and edited, the latest
        /// report, and per-port redraw flags that ShowConfig and ShowReport clear once they have
        /// drawn the port.
        /// </summary>
        class Port : PortBase
        {
            /// <summary>
            /// Set to true by cFpSpread1_Change whenever an edit to a config row reaches this
            /// port's config.
            /// </summary>
            public bool dirty;

            /// <summary>
            /// Null until SetConfig stores a clone; ShowConfig skips the port while it is null.
            /// Grid edits call setters on this object in place, and Start posts this same object.
            /// </summary>
            public Configuration.Dhcpv6ServerConfig config;    // 配置
            /// <summary>
            /// Null until SetReport supplies one, and SetReport can set it back to null. Null shows
            /// "n/a" and counts as neither started nor having a result.
            /// </summary>
            public Task.Dhcpv6ServerTask.Report report;        // 查看报告
            /// <summary>
            /// Set by SetConfig, by grid edits and when the port is newly selected; cleared only by
            /// ShowConfig, and only after a port with a non-null config has been drawn.
            /// </summary>
            public bool update_config;
            /// <summary>
            /// Set by AddPort, SetReport and newly selecting the port; cleared by ShowReport only
            /// when a non-null report was drawn, so ports with no report get placeholders on every
            /// pass.
            /// </summary>
            public bool update_report;
        }

        /// <summary>
        /// Every port announced through AddPort and not yet removed by DelPort, keyed by the uid
        /// that encodeUid builds from cid, bid and pid.
        /// </summary>
        SortedList<uint, Port> all_ports_ = new SortedList<uint, Port> ();
        /// <summary>
        /// Subset shown as grid columns. Because the list is sorted by uid, IndexOfKey gives the
        /// column. For example, selected uids 5, 9 and 12 sit in columns 0, 1 and 2; deselecting 9
        /// moves uid 12 to column 1.
        /// </summary>
        SortedList<uint, Port> sel_ports_ = new SortedList<uint, Port> ();

        // 描述哪些数据需要更新
        bool update_toolbar    = true;
        /// <summary>
        /// Form-wide dirty flags read by TransferDataToWindow. They all start true, so the first
        /// call after construction builds the columns, draws everything and sets the toolbar.
        /// </summary>
        bool update_port        = true;
        bool update_config      = true;
        bool update_report      = true;

        // 构造函数
        public Dhcpv6ServerForm()
        {
            // The designer must create the spread and sheet before InitGrid can style them and add
            // the rows.
            InitializeComponent();

            InitGrid();

            // Translates the form's control texts from the simplified-Chinese baseline to the
            // current language.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.SimpChinese, LanguageManage.CurrentLanguageType, this);

            // Runs after InitGrid so that the grid's row headers exist to be translated.
            ChangeLanguage(LanguageManage.LanguageType.SimpChinese, LanguageManage.CurrentLanguageType);

        }

        // 窗体加载
        private void Dhcpv6ServerForm_Load(object sender, EventArgs e)
        {
            // update_toolbar is forced on so the first display always sets button enable states
            // and images, even if no report has arrived yet.
            update_toolbar = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitGrid()
        {
            // 定义
            object[,] header =
            {
                //width, name,   tag
                {   11, "Execute", string.Empty},   // Button行
                {    4, "Server MAC Address", string.Empty},   
                {    6, "Server IPv6 Address", string.Empty},
                {    6, "Client IPv6 Address", string.Empty},
                {    6, "Client Prefix Address", string.Empty},
                {   70, "Client Prefix Length", string.Empty},
                {   62, "Preferred Lifetime(s)", string.Empty},
                {   62, "Valid Lifetime(s)", string.Empty},
                {   11, "Client MAC Address", string.Empty},
                {   11, "Client IPv6 Address", string.Empty},
                {   11, "Client Prefix Address", string.Empty},
                {   15, "Lease Obtained", string.Empty},
                {   15, "Lease Expires", string.Empty},
            };     
            // 风格设置
            SpGridHelper.SetGridDefaultProperty(cFpSpread1);

            // Sheet风格设置
            SpGridHelper.SetGridSheetDefaultProperty(cFpSpread1_Sheet1);

            // 设置行的数量
            SpGridHelper.GenRows(cFpSpread1_Sheet1, header);

            // 设置行头
            ///\note 未知原因,必须先设置整体行的宽度,再设置行头的宽度
            cFpSpread1_Sheet1.RowHeader.Columns[0].Width = 220;

            // 设置列宽(须在SetColCount之后做)
            cFpSpread1_Sheet1.Columns.Default.Width = 255;

            // 冻结行
            cFpSpread1_Sheet1.FrozenRowCount = 1;
        }

        /// <summary>
        /// 窗体外来的添加端口的通知
        /// </summary>
        /// <param name="pt"></param>
        public void AddPort(PortBase pt)
        {
            // uid is the dictionary key for both lists; DelPort, SetConfig and SetReport rebuild
            // it from cid, bid and pid.
            uint uid = pt.uid;

            // A port that is announced again is ignored, so its existing config and report are
            // kept.
            if (all_ports_.ContainsKey(uid))
            {
                return;
            }

            // A fresh Port is built from the caller's fields rather than stored directly, so that
            // it can carry the form's own config, report and flags.
            Port pp = new Port();
            pp.Init(pt.cid, pt.bid, pt.pid, pt.CardType, pt.CardName, pt.pidName, pt.PortTag, pt.PortName);
            // With no report yet, this flag makes ShowReport fill the new column's report rows
            // with placeholders; config stays null until SetConfig arrives.
            pp.update_report    = true;

            // A new port is added to both lists, so it shows up as a column straight away without
            // going through SelectPorts.
            all_ports_.Add(uid, pp);
            sel_ports_.Add(uid, pp);

            // 通知事件
            update_toolbar = true;
            // update_port makes TransferDataToWindow release stale buttons, recount the columns
            // and rebuild the button cells.
            update_port     = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// 窗体外来的删除端口的通知
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <param name="card_name"></param>
        public void DelPort(ushort cid, byte bid, byte pid, string card_name)
        {
            // The uid is encoded the same way as in AddPort; a port that was never added is
            // ignored.
            uint uid =  PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            // The port is removed from both lists. ReleaseButton then finds its column by the uid
            // still stored in the column Tag, detaches the click handler and disposes the button
            // cell before the columns are recounted.
            all_ports_.Remove(uid);
            sel_ports_.Remove(uid);

            // 通知事件
            update_toolbar = true;
            update_port     = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// 窗体外来的配置改变的通知
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <param name="config"></param>
        public void SetConfig(ushort cid, byte bid, byte pid, Configuration.Dhcpv6ServerConfig config)
        {
            // Unknown ports and null configs are ignored without error.
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            if( config == null )
            {
                return;
            }

            // The clone is the object that later grid edits change, so edits never reach the
            // caller's instance through this reference.
            all_ports_[uid].config                  = config.Clone();
            // The port flag picks which column ShowConfig redraws, and the form flag makes
            // TransferDataToWindow call ShowConfig. The toolbar is not refreshed, because config
            // does not affect button states.
            all_ports_[uid].update_config           = true;

            // 通知事件
            update_config           = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// 窗体外来的报告改变的通知
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        /// <param name="report"></param>
        public void SetReport(ushort cid, byte bid, byte pid, Task.Dhcpv6ServerTask.Report report)
        {
            // Reports for ports that are not known are dropped.
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!all_ports_.ContainsKey(uid))
            {
                return;
            }

            // A null report clears the port back to its no-report state: "n/a" cells, counted as
            // not started, Start button left as SetCellType set it.
            if( report == null )
            {
                all_ports_[uid].report  = null;
            }
            else
            {
                all_ports_[uid].report  = report.Clone();
            }

            // The toolbar is refreshed as well, because start/stop state and whether there are
            // results both come from reports.
            all_ports_[uid].update_report           = true;

            // 通知事件
            update_toolbar          = true;
            update_report           = true;

            TransferDataToWindow();
        }

        // 判断是否有端口已有分配结果
        private bool SomePortsHasResult()
        {
            // Only selected ports count; with no selected ports the result is false, which
            // disables Revoke.
            foreach( Port pp in sel_ports_.Values )
            {
                if( pp.report != null && pp.report.HasResult() )
                {
                    return true;
                }
            }

            // 结束
            return false;
        }

        // 判断是否所有的端口都启动了
        private bool AllPortsStart()
        {
            // With no selected ports the loop never runs and this returns true. ChangeUI_Toolbar
            // guards against that by also requiring a non-empty selection before it enables Start.
            foreach( Port pp in sel_ports_.Values )
            {
                // A port without a report counts as not started, so one such port makes the whole
                // answer false.
                if (pp.report == null ||
                    pp.report.state != Task.Dhcpv6ServerTask.State.Start)
                {
                    return false;
                }
            }

            return true;
        }

        // 判断是否有端口启动了
        private bool SomePortsStart()
        {
            // True as soon as one selected port reports the Start state; false for an empty
            // selection.
            foreach (Port pp in sel_ports_.Values)
            {
                if( pp.report != null && 
                    pp.report.state == Task.Dhcpv6ServerTask.State.Start )
                {
                    return true;
                }
            }

            return false;
        }

        // 刷新工具栏状态
        private void ChangeUI_Toolbar()
        {
            // Worked case: three selected ports, one in Start and two with null reports.
            // all_ports_start is false and some_ports_start is true, so Start and Stop are both
            // enabled.
            bool some_ports_has_result  = SomePortsHasResult();
            // Port Map needs at least one known port; Reset, Start, Stop and Revoke need at least
            // one selected port.
            bool ena_port_map           = all_ports_.Count != 0;
            bool ena_port_reset         = sel_ports_.Count != 0;
            bool all_ports_start        = AllPortsStart();
            bool some_ports_start       = SomePortsStart();
            bool ena_start              = ena_port_reset && !all_ports_start;
            bool ena_stop              = ena_port_reset &&  some_ports_start;

            // Revoke also needs a result from at least one selected port.
            toolStripButton_revoke.Enabled       = ena_port_reset && some_ports_has_result;

            toolStripButton_port_map.Enabled     = ena_port_map;
            toolStripButton_port_reset.Enabled   = ena_port_reset;
            toolStripButton_start.Enabled        = ena_start;
            toolStripButton_stop.Enabled         = ena_stop;

            // The Tag caches the enabled state that the current image was picked for. On the first
            // pass it is null, which forces an image assignment; after that the image is swapped
            // only when the state flips.
            if (toolStripButton_start.Tag == null ||
                toolStripButton_start.Tag != null && Convert.ToBoolean(toolStripButton_start.Tag) != ena_start)
            {
                // The enabled and disabled looks use different image resources, because the button
                // shows only an image.
                if (ena_start)
                {
                    toolStripButton_start.Image     = TaskForm.Properties.Resources.start_on_enable;
                }
                else
                {
                    toolStripButton_start.Image     = TaskForm.Properties.Resources.start_off_enable;
                }
                toolStripButton_start.Tag = ena_start;
            }

            // Same caching as for Start: the Tag holds the last enabled state, and
            // Convert.ToBoolean reads it back.
            if (toolStripButton_stop.Tag == null ||
                toolStripButton_stop.Tag != null && Convert.ToBoolean(toolStripButton_stop.Tag) != ena_stop)
            {
                if (ena_stop)
                {
                    toolStripButton_stop.Image = TaskForm.Properties.Resources.stop_on_enable;
                }
                else
                {
                    toolStripButton_stop.Image = TaskForm.Properties.Resources.stop_off_enable;
                }
                toolStripButton_stop.Tag = ena_stop;
            }
        }

        // 刷新按钮的状态
        private void ChangeUI_GridButton()
        {
            // Ports without a report are skipped, so their buttons keep the states that
            // SetCellType set: Start enabled.
            foreach (Port pp in sel_ports_.Values)
            {
                if (pp.report != null)
                {
                    // Start is offered only when the port is not running and Stop only when it is,
                    // so exactly one of the two is enabled for a reported port.
                    Boolean ena = pp.report.state == Task.Dhcpv6ServerTask.State.Start;
                    Boolean has_result = pp.report.HasResult();

                    // The column is the port's position in sel_ports_, the same index SetCellType
                    // used to create the button cell.
                    int port_idx = sel_ports_.IndexOfKey(pp.uid);
                    MultiButtonCellType ct = cFpSpread1_Sheet1.Cells[(int)RowIndex.Button, port_idx].CellType as MultiButtonCellType;                        
                    if (ct != null)
                    {
                        // Revoke
                        ct.EnableButton( (int)ButtonType.Revoke, has_result );

                        // Start
                        ct.EnableButton( (int)ButtonType.Start, !ena );

                        // Stop
                        ct.EnableButton( (int)ButtonType.Stop, ena );
                     }
                }
            }
        }

        // 释放按钮资源
        private void ReleaseButton()
        {
            // This runs before SetColCount, while the columns still carry the uids that ShowConfig
            // wrote into their Tags, so columns of deselected ports can still be identified.
            for (int col_idx = 0; col_idx < cFpSpread1_Sheet1.ColumnCount; col_idx++)
            {
                // Columns whose port never had a config drawn have no Tag and are skipped.
                if (cFpSpread1_Sheet1.Columns[col_idx].Tag != null) // 头部带有UID信息
                {
                    uint uid = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[col_idx].Tag);
                    // Only buttons of ports that are no longer selected are torn down; columns of
                    // ports that are still selected keep their cell type until SetCellType
                    // replaces it.
                    if (!sel_ports_.ContainsKey(uid))   // 端口已被丢弃
                    {
                        MultiButtonCellType ct = cFpSpread1_Sheet1.Cells[(int)RowIndex.Button, col_idx].CellType as MultiButtonCellType;
                        if (ct != null)
                        {
                            // A new delegate built from the same target and method compares equal,
                            // so this removes the handler that SetCellType attached.
                            ct.Click    -= new MultiButtonCellType.ClickEventHandler(ColHeadCellButtonClickEventHandler);
                            ct.Release();
                            ct.Dispose();
                        }
                    }
                }
            }
        }

        // 定义列数
        private void SetColCount()
        {
            // 设置列数（将端口与列绑定在一起）
            SpGridHelper.SetColumnCount(cFpSpread1_Sheet1, sel_ports_.Values.ToArray<Port> ());

        }

        /// <summary>
        /// Rebuilds each selected column's Button-row cell as a multi-button cell wired to
        /// ColHeadCellButtonClickEventHandler, enables its Start button, and locks the report rows
        /// so only config rows can be typed into.
        /// </summary>
        private void SetCellType()
        {
            // The initial 0 is never used; each loop pass overwrites it with the port's column.
            int port_idx = 0;
            foreach (Port pp in sel_ports_.Values)
            {
                // Button为多键的按钮
                port_idx = sel_ports_.IndexOfKey(pp.uid);
                SpGridHelper.SetCellType_MulButtonType_DHCPServer(
                    cFpSpread1,
                    (int)RowIndex.Button,
                    port_idx,
                    new MultiButtonCellType.ClickEventHandler(ColHeadCellButtonClickEventHandler)
                );

                // The cell type is read back after the helper sets it; if it is not a
                // MultiButtonCellType, the enable step is skipped.
                MultiButtonCellType mulButton = cFpSpread1_Sheet1.Cells[(int)RowIndex.Button, port_idx].CellType as MultiButtonCellType;
                if( mulButton != null )
                {
                    // 开始可用
                    mulButton.EnableButton((int)ButtonType.Start, true);
                }

                // Locks rows ClientMAC through ClientLeaseExpiresTime, all report rows, in this
                // port's column with a gray background.
                SpGridHelper.LockCellsWithGrayBack(cFpSpread1_Sheet1,
                    (int)RowIndex.ClientMAC, port_idx,
                    (int)RowIndex.ClientLeaseExpiresTime, port_idx,
                    true
                );
            }
        }

        /// <summary>
        /// 用配置更新表格
        /// </summary>
        private void ShowConfig()
        {
            // Writes config values only for selected ports that have both a config and their
            // per-port flag set; other columns keep whatever they show now.
            int port_idx = 0;
            foreach (Port pp in sel_ports_.Values)
            {
                // An unselected port keeps its flag set, so it is drawn once it is selected later.
                if (pp.config != null && pp.update_config)
                {
                    // 端口名
                    port_idx = sel_ports_.IndexOfKey(pp.uid);
                    // The column header gets the translated port name. The next line stores the
                    // uid in the column Tag, which ReleaseButton, cFpSpread1_Change and the column
                    // button handler use to map a column back to its port.
                    cFpSpread1_Sheet1.ColumnHeader.Cells.Get(0, port_idx).Value = LanguageManage.L( pp.PortName );

                    // Port的UID (注:这个必须要丢弃端口时有用)
                    cFpSpread1_Sheet1.Columns[port_idx].Tag                     = pp.uid;

                    // ServerMAC
                    SpGridHelper.SetCellValue(
                        cFpSpread1_Sheet1,
                        (int)RowIndex.ServerMAC,
                        port_idx,
                        Helper_MAC.MACByteArrayToString(pp.config.sa)
                    );

                    // ServerIP
                    SpGridHelper.SetCellValue(
                        cFpSpread1_Sheet1,
                        (int)RowIndex.ServerIP,
                        port_idx,
                        Helper_IP.IPv6ByteArrayToString(pp.config.server_ip)
                    );

                    // ClientIP
                    SpGridHelper.SetCellValue(
                        cFpSpread1_Sheet1,
                        (int)RowIndex.ClientIP,
                        port_idx,
                        Helper_IP.IPv6ByteArrayToString(pp.config.client_ip)
                    );

                    // PrefixAddress
                    SpGridHelper.SetCellValue(
                        cFpSpread1_Sheet1,
                        (int)RowIndex.PrefixAddress,
                        port_idx,
                        Helper_IP.IPv6ByteArrayToString(pp.config.prefix_address)
                    );

                    // PrefixLength
                    SpGridHelper.SetCellValue(
                        cFpSpread1_Sheet1,
                        (int)RowIndex.PrefixLength,
                        port_idx,
                        pp.config.prefix_length
                    );

                    // Preferred Lifetime(s)
                    SpGridHelper.SetCellValue(
                        cFpSpread1_Sheet1,
                        (int)RowIndex.PreferredLifetime,
                        port_idx,
                        pp.config.preferred_lifetime
                    );

                    // Valid Lifetime(s)
                    SpGridHelper.SetCellValue(
                        cFpSpread1_Sheet1,
                        (int)RowIndex.ValidLifetime,
                        port_idx,
                        pp.config.valid_lifetime
                    );

                    // Cleared after drawing, so later ShowConfig passes skip this column until
                    // SetConfig, an edit or reselection sets the flag again.
                    pp.update_config = false;
                }
            }
        }

        // 用统计数据更新表格
        private void ShowReport()
        {
            // Report rows are rewritten for ports with no report on every call; ports with a
            // report are redrawn only while their update_report flag is set.
            int port_idx = 0;
            foreach (Port pp in sel_ports_.Values)
            {
                port_idx = sel_ports_.IndexOfKey(pp.uid);
                // No report: the text rows get "n/a" and the two time rows are cleared with null.
                // The flag is left as it is.
                if (pp.report == null)
                {
                    // ClientMAC
                    SpGridHelper.SetCellValue(
                        cFpSpread1_Sheet1,
                        (int)RowIndex.ClientMAC,
                        port_idx,
                        "n/a"
                    );

                    // ClientIP
                    SpGridHelper.SetCellValue(
                        cFpSpread1_Sheet1,
                        (int)RowIndex.ClientObtainedIP,
                        port_idx,
                        "n/a"
                    );

                    // ClientIP
                    SpGridHelper.SetCellValue(
                        cFpSpread1_Sheet1,
                        (int)RowIndex.ClientObtainedPrefixAddress,
                        port_idx,
                        "n/a"
                    );

                    // ClientObtainedLeaseTime
                    SpGridHelper.SetCellValue(
                        cFpSpread1_Sheet1,
                        (int)RowIndex.ClientObtainedLeaseTime,
                        port_idx,
                        null
                    );

                    // ClientLeaseExpiresTime
                    SpGridHelper.SetCellValue(
                        cFpSpread1_Sheet1,
                        (int)RowIndex.ClientLeaseExpiresTime,
                        port_idx,
                        null
                    );
                }
                else if (pp.update_report)
                {
                    // 启动的端口一律全部锁定Config只读
                    if (pp.report.state == Task.Dhcpv6ServerTask.State.Start)
                    {
                        // A running server's config rows, ServerMAC through ValidLifetime, are all
                        // made read-only; the else branch unlocks them again once the report
                        // leaves the Start state.
                        SpGridHelper.LockCell(
                            cFpSpread1_Sheet1,
                            (int)RowIndex.ServerMAC, port_idx,
                            (int)RowIndex.ValidLifetime, port_idx
                        );
                    }
                     else
                    {
                        SpGridHelper.UnLockCell(
                            cFpSpread1_Sheet1,
                            (int)RowIndex.ServerMAC, port_idx,
                            (int)RowIndex.ValidLifetime, port_idx
                        );
                     }

                    // The report's HasResult decides between showing the client's lease and the
                    // placeholders.
                    if (pp.report.HasResult())
                    {
                        // ClientMAC
                        SpGridHelper.SetCellValue(
                            cFpSpread1_Sheet1,
                            (int)RowIndex.ClientMAC,
                            port_idx,
                            Helper_MAC.MACByteArrayToString(pp.report.Client_MAC)
                        );

                        // ClientIP
                        if (pp.report.IANA_Available == true)
                        {
                            // The address row is filled only when the report marks the IANA
                            // address as available; otherwise it shows "n/a".
                            SpGridHelper.SetCellValue(
                                cFpSpread1_Sheet1,
                                (int)RowIndex.ClientObtainedIP,
                                port_idx,
                                Helper_IP.IPv6ByteArrayToString(pp.report.Client_IP)
                            );
                        }
                        else
                        {
                            SpGridHelper.SetCellValue(
                                cFpSpread1_Sheet1,
                                (int)RowIndex.ClientObtainedIP,
                                port_idx,
                                "n/a"
                            );
                        }

                        // ClientIP
                        if( pp.report.IAPD_Available == true )
                        {
                            // The delegated prefix is shown as the prefix text, a slash and the
                            // length; a length of 56 gives the address text followed by "/56".
                            // Without IAPD it shows "n/a".
                            SpGridHelper.SetCellValue(
                                cFpSpread1_Sheet1,
                                (int)RowIndex.ClientObtainedPrefixAddress,
                                port_idx,
                                Helper_IP.IPv6ByteArrayToString(pp.report.Prefix_Address) + "/" + pp.report.Prefix_Length
                            );
                        }
                        else
                        {
                            SpGridHelper.SetCellValue(
                                cFpSpread1_Sheet1,
                                (int)RowIndex.ClientObtainedPrefixAddress,
                                port_idx,
                                "n/a"
                            );
                        }

                        // ClientObtainedLeaseTime
                        SpGridHelper.SetCellValue(
                            cFpSpread1_Sheet1,
                            (int)RowIndex.ClientObtainedLeaseTime,
                            port_idx,
                            pp.report.Start_Time
                        );

                        // ClientLeaseExpiresTime
                        SpGridHelper.SetCellValue(
                            cFpSpread1_Sheet1,
                            (int)RowIndex.ClientLeaseExpiresTime,
                            port_idx,
                            pp.report.Lease_Time
                        );
                    }
                    else
                    {
                        // ClientMAC
                        SpGridHelper.SetCellValue(
                               cFpSpread1_Sheet1,
                               (int)RowIndex.ClientMAC,
                               port_idx,
                               "n/a"
                        );

                        // ClientIP
                        SpGridHelper.SetCellValue(
                               cFpSpread1_Sheet1,
                               (int)RowIndex.ClientObtainedIP,
                               port_idx,
                               "n/a"
                        );

                        // ClientIP
                        SpGridHelper.SetCellValue(
                              cFpSpread1_Sheet1,
                              (int)RowIndex.ClientObtainedPrefixAddress,
                              port_idx,
                              "n/a"
                        );
      
                        // ClientObtainedLeaseTime
                        SpGridHelper.SetCellValue(
                            cFpSpread1_Sheet1,
                            (int)RowIndex.ClientObtainedLeaseTime,
                            port_idx,
                            null
                        );

                        // ClientLeaseExpiresTime
                        SpGridHelper.SetCellValue(
                            cFpSpread1_Sheet1,
                            (int)RowIndex.ClientLeaseExpiresTime,
                            port_idx,
                            null
                        );
                    }

                    // Cleared only on this branch, after a non-null report was drawn.
                    pp.update_report = false;
                }
            }
        }


        // 将所有数据更新到窗口
        private void TransferDataToWindow()
        {
            // 端口部分只刷新运行状态
            if (update_port)
            {
                // 释放按钮资源
                ReleaseButton();

                // 定义列数
                SetColCount();

                // 设置
                SetCellType();

                // 在无其它信息时候需要刷新Config
                ShowConfig();

                // 在无其它信息时候需要刷新Report
                ShowReport();

                // The block above already redrew config and report for flagged ports. The config
                // and report blocks below still run if their own flags are set, but columns
                // already drawn have their per-port flags cleared and are skipped.
                update_port = false;
            }

            // 显示配置
            if (update_config)
            {
                // Reached from SetConfig, grid edits and SelectPorts, which all set update_config.
                ShowConfig();

                update_config = false;
            }

            // 显示任务报告
            if (update_report)
            {
                // Reached from SetReport and SelectPorts.
                ShowReport();

                update_report = false;
            }

            // 显示工具条
            if (update_toolbar)
            {
                // The toolbar comes last, because ChangeUI_GridButton reads the button cells that
                // SetCellType may have just rebuilt.
                ChangeUI_Toolbar();
                ChangeUI_GridButton();

                update_toolbar = false;
            }
        }

        // 列头按钮按下
        private void ColHeadCellButtonClickEventHandler(object sender, CommonUse.Spread9.MultiButtonCellType.ClickEventArgs e)
        {
            // The column is taken from the sheet's active column, which relies on the clicked
            // button cell having become active; its Tag uid is then looked up among all known
            // ports.
            int col_idx = cFpSpread1_Sheet1.ActiveColumnIndex;
            uint uid    = Convert.ToUInt32( cFpSpread1_Sheet1.Columns[col_idx].Tag);
            Port pp     = all_ports_[uid];

            // ButtonIndex is matched against ButtonType. Each action goes through the single-port
            // overload, which rebuilds the uid from cid, bid and pid and looks the port up again.
            switch (e.ButtonIndex)
            {
                case (int)ButtonType.Revoke:      // 撤销IP
                    {
                        Revoke(pp.cid, pp.bid, pp.pid);
                    }
                    return;
                case (int)ButtonType.Start:       // 开始分配
                    {
                        Start( pp.cid, pp.bid, pp.pid );
                    }
                    return;
                case (int)ButtonType.Stop:        // 停止分配
                    {
                         Stop( pp.cid, pp.bid, pp.pid );
                    }
                    return;
            }
        }

        // 表格改变
        private void cFpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // 窗口出来的端口的列表头位置，一部分位空
            if (e.Column > (sel_ports_.Count - 1))
            {
                // Columns past the last selected port have no port behind them.
                return;
            }

            // A column gets a Tag only after ShowConfig has drawn its port, so edits in untagged
            // columns are dropped.
            if (cFpSpread1_Sheet1.Columns[e.Column].Tag == null)
            {
                return;
            }

            uint uid = Convert.ToUInt32(cFpSpread1_Sheet1.Columns[e.Column].Tag);
            if (!sel_ports_.ContainsKey(uid))
            {
                return;
            }

            // The edit is applied to the port found through the column's Tag, not through the
            // column's position.
            Port pp     = sel_ports_[uid];

            // Address rows are parsed from the displayed Text, while numeric rows convert the cell
            // Value; PrefixLength uses ToInt32 and both lifetimes use ToUInt64.
            object value    = cFpSpread1_Sheet1.Cells[e.Row, e.Column].Value;
            string text     = cFpSpread1_Sheet1.Cells[e.Row, e.Column].Text;
            // Edits to rows outside these cases, such as the Button row or the locked report rows,
            // change nothing in the config, but they still trigger the redraw below.
            switch (e.Row)
            {
                case (int)RowIndex.ServerMAC:
                    pp.config.SetSA(text);
                    pp.dirty = true;
                    break;

                case (int)RowIndex.ServerIP:
                    pp.config.SetServerIP( text );      // 注:IPv6没有FE网段
                    pp.dirty = true;
                    break;

                case (int)RowIndex.ClientIP:
                    pp.config.SetClientIP( text );      // 注:IPv6没有FE网段
                    pp.dirty = true;
                    break;

                case (int)RowIndex.PrefixLength:                    
                    // Worked case: typing 64 gives Convert.ToInt32(value) = 64,
                    // SetPrefixLength(64) stores it, and ShowConfig then writes
                    // config.prefix_length back into this cell.
                    pp.config.SetPrefixLength(Convert.ToInt32(value));
                    pp.dirty = true;
                    break;

                case (int)RowIndex.PrefixAddress:
                    pp.config.SetPrefixAddress(text);
                    pp.dirty = true;
                    break;

                case (int)RowIndex.PreferredLifetime:
                    pp.config.SetPreferredLifetime(Convert.ToUInt64(value));
                    pp.dirty = true;
                    break;
                 
                case (int)RowIndex.ValidLifetime:
                    pp.config.SetValid_Lifetimee(Convert.ToUInt64(value));
                    pp.dirty = true;
                    break;
            }

            // 通知事件
            pp.update_config = true;
            // The column is redrawn from the config, so the cell ends up showing whatever the
            // setter stored rather than the raw text that was typed.
            update_config = true;
            TransferDataToWindow();
        }

        // 工具条被点击
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by their Name string, so renaming a button in the designer
            // silently disconnects it. The designer hides the port-reset button, so ResetPorts is
            // reached only if that button is made visible.
            switch (e.ClickedItem.Name)
            {
                // 撤销所有IP
                case "toolStripButton_revoke":
                    {
                        Revoke();
                    }
                    break;

                // 复位测试端口
                case "toolStripButton_port_reset":
                    {
                        ResetPorts();
                    }
                    break;

                // 选择测试端口
                case "toolStripButton_port_map":
                    {
                        SelectPorts();
                    }
                    break;

                // 开始测试
                case "toolStripButton_start":
                    {
                        Start();
                    }
                    break;

                //停止测试
                case "toolStripButton_stop":
                    {
                        Stop();
                    }
                    break;
            }
        }

        // 选择绑定的端口
        private void SelectPorts()
        {
            // The dialog receives the known-but-unselected ports and the current selection;
            // nothing changes unless it returns OK.
            SelectPortForm form = new SelectPortForm();
            PortBase[] un_sel_ports = Helper_Port.GetUnselectPorts(
                all_ports_.Values.ToArray<Port>(),
                sel_ports_.Values.ToArray<Port>()
            );
            form.SetUnselectedPorts(un_sel_ports);
            form.SetSelectedPorts(sel_ports_.Values.ToArray<Port>());

            if (form.ShowDialog() == DialogResult.OK)
            {
                // 删除旧的
                foreach (PortBase port in form.UnselOldPorts)
                {
                    // Deselected ports are removed first; they stay in all_ports_ with their
                    // config and report.
                    if (sel_ports_.ContainsKey(port.uid))
                    {
                        sel_ports_.Remove(port.uid);
                    }
                }

                // 添加端口
                foreach (PortBase pt in form.SelectedPorts)
                {
                    if (!sel_ports_.ContainsKey(pt.uid))
                    {
                        // The stored object is the form's own Port from all_ports_, not the
                        // dialog's PortBase, so flags and data carry over.
                        sel_ports_.Add(pt.uid, all_ports_[pt.uid]);

                        // 通知改变事件
                        sel_ports_[pt.uid].update_config     = true;
                        // Both per-port flags are set so that the new column gets its config and
                        // report drawn, even if those were drawn before while the port was
                        // selected.
                        sel_ports_[pt.uid].update_report     = true;
                    }
                }

                // 刷新数据
                update_toolbar  = true;
                // All four form flags are set, so buttons, columns, values and the toolbar are
                // rebuilt in one pass.
                update_port     = true;
                update_config   = true;
                update_report   = true;

                TransferDataToWindow();
            }
        }

        // 复位选择的端口
        private void ResetPorts()
        {
            // Only the selection is emptied; known ports keep their config and report and can be
            // selected again.
            sel_ports_.Clear();

            // 通知改变事件
            update_toolbar  = true;
            update_port     = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// 撤销所有选择端口的分配
        /// </summary>
        private void Revoke()
        {
            // Covers only the selected ports; the overload taking a port array asks for
            // confirmation and filters them.
            Revoke(sel_ports_.Values.ToArray<Port>());
        }

        /// <summary>
        /// 撤销指定端口的分配
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        private void Revoke(ushort cid, byte bid, byte pid)
        {
            // Builds a one-element array so that a column button follows the same confirmation and
            // filtering as the toolbar.
            List<Port> temp = new List<Port>();

            uint port_uid = PortBase.encodeUid(cid, bid, pid);
            // A uid that is not known is ignored without a prompt.
            if (!all_ports_.ContainsKey(port_uid))
            {
                return;
            }
            Port pp = all_ports_[port_uid];
            temp.Add(pp);

            Revoke(temp.ToArray());
        }

        // 撤销全部分配
        private void Revoke( Port[] ports )
        {
            // 确认一下
            if( MessageBoxForm.Show(LanguageManage.L("All results will be lost! Click YES to revoke all clients IP or NO to Cancel."), 
                LanguageManage.L("Message"), MessageBoxButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                // Any answer other than Yes cancels before anything is posted.
                return;
            }

            List<Port> temp = new List<Port>();

            // 撤销端口
            foreach( Port pp in ports )
            {
                // Only ports whose report holds a result are passed on; ports with a null report
                // are left out.
                if( pp.report != null && pp.report.HasResult() )
                {
                    temp.Add(pp);
                }
            }

            // The event is posted even when the filtered array is empty.
            CommonUseEventArgs.PostEvent(this, EventHandler,
                (int)EventType.Revoke,
                temp.ToArray(),
                null,
                null
            );
        }

        // 开始分配
        private void Start(Port[] ports)
        {
            // 退出单元格编辑
            cFpSpread1.EditMode = false;

            // Configs and ports are built in parallel, so index i of the config array belongs to
            // index i of the port array.
            List<Configuration.Dhcpv6ServerConfig> temp_config   = new List<Configuration.Dhcpv6ServerConfig>();
            List<Port> temp_ports = new List<Port>();

            // 只能启动关闭的端口
            foreach (Port pp in ports)
            {
                // Ports already in Start are skipped; a null report counts as not started, so such
                // a port is included.
                if ( pp.report == null ||
                     pp.report.state != Task.Dhcpv6ServerTask.State.Start )
                {
                    // The port's own config object is posted, including edits made in the grid.
                    temp_config.Add(pp.config);
                    temp_ports.Add(pp);
                }
            }

            // Posted even when every port was already running and the arrays are empty.
            CommonUseEventArgs.PostEvent(this, EventHandler,
             (int)EventType.Start, 
             temp_ports.ToArray(),
             temp_config.ToArray(),
             null
            );
        }

        /// <summary>
        /// 开始测试指定端口
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        private void Start( ushort cid, byte bid, byte pid )
        {
            List<Port> temp = new List<Port>();

            uint port_uid = PortBase.encodeUid(cid, bid, pid);
            // Unknown uids are ignored; a known port goes through the same filtering as the
            // toolbar Start.
            if (!all_ports_.ContainsKey(port_uid))
            {
                return;
            }
            Port pp = all_ports_[port_uid];
            temp.Add(pp);

            Start(temp.ToArray());
        }

        // 开始分配
        private void Start()
        {
            // Starts every selected port that is not already running.
            Start(sel_ports_.Values.ToArray<Port> ());
        }

        // 停止分配
        private void Stop(Port[] ports)
        {
            // 退出单元格编辑
            cFpSpread1.EditMode = false;

            List<Port> temp = new List<Port>();

            // 只停止未停止的端口
            foreach (Port pp in ports)
            {
                // Ports whose report is not in the Stop state are stopped, including ports with no
                // report at all.
                if (pp.report == null ||
                    pp.report.state != Task.Dhcpv6ServerTask.State.Stop)
                {
                    temp.Add(pp);
                }
            }

            // Only ports are posted for Stop; the config slot stays null.
            CommonUseEventArgs.PostEvent(this, EventHandler,
             (int)EventType.Stop,
             temp.ToArray(),
             null,
             null
            );
        }

        /// <summary>
        /// 停止测试指定端口
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="bid"></param>
        /// <param name="pid"></param>
        private void Stop(ushort cid, byte bid, byte pid)
        {
            List<Port> temp = new List<Port>();

            uint port_uid = PortBase.encodeUid(cid, bid, pid);
            // Unknown uids are ignored, as in the other single-port overloads.
            if (!all_ports_.ContainsKey(port_uid))
            {
                return;
            }
            Port pp = all_ports_[port_uid];
            temp.Add(pp);

            Stop(temp.ToArray());
        }

        // 停止分配
        private void Stop()
        {
            // Stops every selected port whose report is not already in the Stop state.
            Stop(sel_ports_.Values.ToArray<Port> ());
        }

        // 单击单元格
        private void cFpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // 如果没有端口则返回
            if (cFpSpread1_Sheet1.ColumnCount == 0)
            {
                // With no columns there are no port cells to act on.
                return;
            }

            // 判断是否为行列头点击
            if (e.ColumnHeader || e.RowHeader || e.Row > cFpSpread1_Sheet1.RowCount - 1)
            {
                // Clicks on headers, or on rows past the last row, are ignored.
                return;
            }

            // 右键弹出复制粘贴菜单
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Only right-clicks do anything here. Cells changed by the copy/paste menu are
                // reported back through fpSpread1_Sheet1_CellChanged.
                SpGridCopyPasteMenu.DoCopyPaste(
                    this.cFpSpread1_Sheet1,
                    e.Row,
                    e.Column,
                    new SpGridCopyPasteMenu.EventHandler(fpSpread1_Sheet1_CellChanged)
                );
                // The return ends the handler after the menu; left clicks fall through and do
                // nothing here.
                return;
            }

        }

        // 调用SpGridCopyPasteMenu.EventHandler
        private void fpSpread1_Sheet1_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            // A ChangeEventArgs is built for the pasted cell, so pasted values take the same path
            // into the config and the redraw as typed edits.
            cFpSpread1_Change(
                cFpSpread1,
                new FarPoint.Win.Spread.ChangeEventArgs(
                    cFpSpread1.GetRootWorkbook(),
                    e.Row,
                    e.Column
                )
            );
        }

        /// <summary>
        /// Clearing the event removes every subscriber, so nothing receives posts from this form
        /// after it starts closing.
        /// </summary>
        private void Dhcpv6ServerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 注销Event
            EventHandler = null;
        }

        /// <summary>
        /// Translates the grid's row headers, column headers and each column's button tooltips from
        /// old_lng to new_lng.
        /// </summary>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            // 表格行头
            LanguageManage.ChangeLanguage_SheetRowHead(old_lng, new_lng, cFpSpread1_Sheet1);

            // 表格列头
            LanguageManage.ChangeLanguage_SheetColumnHead(old_lng, new_lng, cFpSpread1_Sheet1);


            // 需要重新设置MultiButton等的字符串
            for (int col_idx = 0; col_idx < cFpSpread1_Sheet1.ColumnCount; ++col_idx)
            {
                // Row 0 is RowIndex.Button. Only columns that exist when this runs are translated;
                // cells that are not multi-button cells are skipped.
                MultiButtonCellType mulButton = cFpSpread1_Sheet1.Cells[0, col_idx].CellType as MultiButtonCellType;
                if (mulButton != null)
                {
                    for (int button_idx = 0; button_idx < mulButton.ButtonCount; button_idx++)
                    {
                        // Each tooltip is translated from its current text, which assumes that
                        // text is still in old_lng.
                        string org_str = mulButton.GetButtonTooltip(button_idx);
                        String new_str = LanguageManage.ChangeLanguage(old_lng, new_lng, org_str);

                        mulButton.SetButtonTooltip(button_idx, new_str);
                    }
                }
            }
        }

    }
}
