/*
 * Edits the type-specific part of an Ospf Lsu AdditionHeader in a modal dialog that has one page
 * per type. A caller passes the header to SetConfig, which uses config.type to pick the page and
 * its loader, then copies the header's fields into check boxes, IP boxes, numeric boxes and spread
 * grids. After the dialog closes, GetConfig, given a header of the same type, copies the controls
 * back into it. Each grid holds at most 20 rows, both when loading and through the plus buttons,
 * and the minus buttons always drop the last row. Each router link row keeps its metric list in
 * the row Tag, and that list is edited through a separate metric form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUse;

namespace FrameEditForm
{
    public partial class OspfLruForm : Form
    {
        /// <summary>
        /// Holds the header most recently passed to SetConfig or GetConfig; each call to either
        /// method replaces it.
        /// </summary>
        config.headers.Ospf.Lsu.Lsuheader.AdditionHeader addtion_header = null;
        public OspfLruForm()
        {
            InitializeComponent();
            // A one-pixel item height, flat buttons and fixed sizing leave no usable tab headers,
            // so the user cannot switch pages; only SelectedIndex in SetConfig chooses the page.
            tabControl1.ItemSize = new Size(0, 1);
            tabControl1.Appearance = TabAppearance.FlatButtons;
            tabControl1.SizeMode = TabSizeMode.Fixed;
            this.tabControl1.SelectedIndex = 0;
            // The tab control and the form are both shrunk by 20 pixels, taking back height the
            // hidden headers no longer use.
            this.tabControl1.Size = new Size(tabControl1.Size.Width, tabControl1.Size.Height - 20);
            this.Size = new Size(this.Size.Width, this.Size.Height - 20);

            // The Type column's combo must be filled before any row is loaded, because
            // SetConfig_Router writes item-data keys into that column.
            InitRouterGridTypeCombox(fpSpread_router_linkinfo_Sheet1);
        }

        /// <summary>
        /// Type selects the page: 1 router, 2 network, 3 and 4 the two summary pages, 5 AS external
        /// and 7 NSSA external, on tab indexes 0 to 5 in that order. Any other type, such as 6,
        /// loads nothing and leaves the first page and the designer title in place.
        /// </summary>
        public void SetConfig(config.headers.Ospf.Lsu.Lsuheader.AdditionHeader config)
        {
            addtion_header = config;
            switch (config.type)
            {
                case 1:
                    this.tabControl1.SelectedIndex = 0;
                    this.SetConfig_Router(config);
                    // Titles go through LanguageManage.L so they follow the program's language;
                    // types 3 and 4 share one title, as do 5 and 7.
                    this.Text = CommonUse.Language.LanguageManage.L("Link Information");
                    break;
                case 2:
                    this.tabControl1.SelectedIndex = 1;
                    this.SetConfig_Network(config);
                    this.Text = CommonUse.Language.LanguageManage.L("Attached Routers");
                    break;
                case 3:
                    this.tabControl1.SelectedIndex = 2;
                    this.SetConfig_Summary_IP_Network(config);
                    this.Text = CommonUse.Language.LanguageManage.L("TOS/Metric");
                    break;
                case 4:
                    this.tabControl1.SelectedIndex = 3;
                    this.SetConfig_Summary_ASBR(config);
                    this.Text = CommonUse.Language.LanguageManage.L("TOS/Metric");
                    break;
                case 5:
                    this.tabControl1.SelectedIndex = 4;
                    this.SetConfig_AS_External(config);
                    this.Text = CommonUse.Language.LanguageManage.L("Route Information");
                    break;
                case 7:
                    this.tabControl1.SelectedIndex = 5;
                    this.SetConfig_NSSA_External(config);
                    this.Text = CommonUse.Language.LanguageManage.L("Route Information");
                    break;
            }
        }

        /// <summary>
        /// Must receive a header of the same type that was given to SetConfig, since only that
        /// page's controls were loaded from data; for an unlisted type nothing is written.
        /// </summary>
        public void GetConfig(ref config.headers.Ospf.Lsu.Lsuheader.AdditionHeader config)
        {
            addtion_header = config;
            switch (config.type)
            {
                case 1:
                    this.GetConfig_Router(ref config);
                    break;
                case 2:
                    this.GetConfig_Network(ref config);
                    break;
                case 3:
                    this.GetConfig_Summary_IP_Network(ref config);
                    break;
                case 4:
                    this.GetConfig_Summary_ASBR(ref config);
                    break;
                case 5:
                    this.GetConfig_AS_External(ref config);
                    break;
                case 7:
                    this.GetConfig_NSSA_External(ref config);
                    break;
            }
        }

        #region Router

        /// <summary>
        /// Column order of the router grid; the values are cast to int as column indexes, so they
        /// must match the five columns the designer creates. Edit is the button column that opens
        /// the metric editor.
        /// </summary>
        private enum RouterColIndex
        {
            Link_ID,
            Link_Data,
            Type,
            TOS_0_Metric,
            Edit
        }

        /// <summary>
        /// Loads the router page: the V, E and B flags go into the check boxes and up to 20 link
        /// entries go into the grid.
        /// </summary>
        public void SetConfig_Router(config.headers.Ospf.Lsu.Lsuheader.AdditionHeader config)
        {
            config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.Router t = config.router;
            this.checkBox_router_v.Checked = t.v;
            this.checkBox_router_e.Checked = t.e;
            this.checkBox_router_b.Checked = t.b;
            // Only the first 20 link entries are shown; with 25 entries the sheet gets 20 rows,
            // and entries 21 to 25 get no row.
            if (t.link_infos.Count() > 20)
                fpSpread_router_linkinfo_Sheet1.RowCount = 20;
            else
                fpSpread_router_linkinfo_Sheet1.RowCount = t.link_infos.Count;
            // col is the sheet row index and advances with row, so the two stay equal; the loop's
            // limit of 20 matches the row cap set above.
            int col = 0, row;
            for (row = 0; row < t.link_infos.Count && row < 20; ++row)
            {
                this.fpSpread_router_linkinfo_Sheet1.Cells[col, (int)RouterColIndex.Link_ID].Value = t.link_infos[row].getLinkIDString();
                this.fpSpread_router_linkinfo_Sheet1.Cells[col, (int)RouterColIndex.Link_Data].Value = t.link_infos[row].getLinkDataString();
                // Type is written as the byte's decimal string so that it matches one of the
                // combo's ItemData keys, "1" to "4".
                this.fpSpread_router_linkinfo_Sheet1.Cells[col, (int)RouterColIndex.Type].Value = t.link_infos[row].type.ToString();
                this.fpSpread_router_linkinfo_Sheet1.Cells[col, (int)RouterColIndex.TOS_0_Metric].Value = t.link_infos[row].tos_0_metric;
                // The row Tag keeps the link's metric list for the Edit button and for
                // GetConfig_Router, which reads it back from the same row.
                this.fpSpread_router_linkinfo_Sheet1.Rows[col].Tag = t.link_infos[row].metrics;
                ++col;
            }
        }

        /// <summary>
        /// Writes the router page back through t, which refers to config.router; the ref parameter
        /// itself is not reassigned.
        /// </summary>
        public void GetConfig_Router(ref config.headers.Ospf.Lsu.Lsuheader.AdditionHeader config)
        {
            config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.Router t = config.router;
            t.v = this.checkBox_router_v.Checked;
            t.e = this.checkBox_router_e.Checked;
            t.b = this.checkBox_router_b.Checked;

            // The list is first matched to the grid's row count by passing the difference: with 3
            // entries and 5 rows AppendLinkInfo receives 2, and with 25 entries and 20 rows
            // RemoveLinkInfo receives 5.
            if (t.link_infos.Count > fpSpread_router_linkinfo_Sheet1.RowCount)
                t.RemoveLinkInfo(t.link_infos.Count - fpSpread_router_linkinfo_Sheet1.RowCount);
            else if (t.link_infos.Count < fpSpread_router_linkinfo_Sheet1.RowCount)
                t.AppendLinkInfo(fpSpread_router_linkinfo_Sheet1.RowCount - t.link_infos.Count);

            int col = 0, row;
            for (row = 0; row < t.link_infos.Count && row < 20; ++row)
            {
                // Addresses are read from Text, the displayed string, and handed to the string
                // setters, while type and metric are converted from Value; Convert.ToByte and
                // ToUInt16 turn a null Value into 0.
                t.link_infos[row].setLinkIDString(this.fpSpread_router_linkinfo_Sheet1.Cells[col, (int)RouterColIndex.Link_ID].Text);
                t.link_infos[row].setLinkDataString(this.fpSpread_router_linkinfo_Sheet1.Cells[col, (int)RouterColIndex.Link_Data].Text);
                t.link_infos[row].type = Convert.ToByte(this.fpSpread_router_linkinfo_Sheet1.Cells[col, (int)RouterColIndex.Type].Value);
                t.link_infos[row].tos_0_metric = Convert.ToUInt16(this.fpSpread_router_linkinfo_Sheet1.Cells[col, (int)RouterColIndex.TOS_0_Metric].Value);
                // The as cast yields null if the Tag holds anything other than a metric list.
                t.link_infos[row].metrics = this.fpSpread_router_linkinfo_Sheet1.Rows[col].Tag as List<config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.Router.Linkinfo.Metric>;
                ++col;
            }
        }

        /// <summary>
        /// Fills the Type column's combo with four link kinds. ItemData holds the keys, and
        /// EditorValue.ItemData makes the cell's Value the key string rather than the description,
        /// which is the string Convert.ToByte parses in GetConfig_Router.
        /// </summary>
        private void InitRouterGridTypeCombox(FarPoint.Win.Spread.SheetView sheet)
        {
            Dictionary<string, string> ae = new Dictionary<string, string>();
            ae.Add(((byte)1).ToString(), "1 - Point-to-point connection to another router");
            ae.Add(((byte)2).ToString(), "2 - Connection to a transit network");
            ae.Add(((byte)3).ToString(), "3 - Connection to a stub network");
            ae.Add(((byte)4).ToString(), "4 - Virtual link");
            var celltype = sheet.Columns[(int)RouterColIndex.Type].CellType as FarPoint.Win.Spread.CellType.ComboBoxCellType;
            // If the designer's column type is not a ComboBoxCellType, the cast yields null and
            // the combo stays unconfigured.
            if (celltype != null)
            {
                celltype.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
                celltype.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
                celltype.Items = ae.Values.ToArray();
                // Editable is false, so only the listed items can be picked and no free text can
                // be typed.
                celltype.Editable = false;
                celltype.DropDownOptions = FarPoint.Win.DropDownOptions.Default;
                celltype.ItemData = ae.Keys.ToArray();
                // MaxDrop is Math.Max(10, 4), which is 10, so the whole list of four shows without
                // scrolling.
                celltype.MaxDrop = Math.Max(10, ae.Count);
            }
        }

        #endregion Router

        #region Network

        /// <summary>
        /// Loads the network page: the netmask goes into the IP box, and up to 20 attached router
        /// addresses go into the single column as strings.
        /// </summary>
        public void SetConfig_Network(config.headers.Ospf.Lsu.Lsuheader.AdditionHeader config)
        {
            config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.Network t = config.network;
            this.ipTextBox_network_netmask.IP = t.netmask;
            if (t.attachrouters.Count() > 20)
                fpSpread_network_Sheet1.RowCount = 20;
            else
                fpSpread_network_Sheet1.RowCount = t.attachrouters.Count;
            int col = 0, row;
            for (row = 0; row < t.attachrouters.Count && row < 20; ++row)
            {
                this.fpSpread_network_Sheet1.Cells[col, 0].Value = t.attachrouters[row].getAddressString();
                ++col;
            }
        }

        public void GetConfig_Network(ref config.headers.Ospf.Lsu.Lsuheader.AdditionHeader config)
        {
            config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.Network t = config.network;
            // The netmask is cloned, so the header gets its own array instead of sharing the one
            // returned by the IP box.
            t.netmask = (byte[])this.ipTextBox_network_netmask.IP.Clone();
            // As in GetConfig_Router, the difference between the list count and the row count goes
            // to RemoveIP or AppendIP before the copy loop.
            if (t.attachrouters.Count > fpSpread_network_Sheet1.RowCount)
                t.RemoveIP(t.attachrouters.Count - fpSpread_network_Sheet1.RowCount);
            else if (t.attachrouters.Count < fpSpread_network_Sheet1.RowCount)
                t.AppendIP(fpSpread_network_Sheet1.RowCount - t.attachrouters.Count);

            int col = 0, row;
            for (row = 0; row < t.attachrouters.Count && row < 20; ++row)
            {
                t.attachrouters[row].setAddressString(this.fpSpread_network_Sheet1.Cells[col, 0].Text);
                ++col;
            }
        }

        #endregion Network

        #region Summary

        /// <summary>
        /// Column order shared by both summary grids: TOS in column 0 and metric in column 1.
        /// </summary>
        private enum SummaryColIndex
        {
            TOS,
            Metric
        }

        /// <summary>
        /// Loads the first summary page: the header's own metric goes to the numeric box, and each
        /// TOS/metric pair goes to a grid row, capped at 20.
        /// </summary>
        public void SetConfig_Summary_IP_Network(config.headers.Ospf.Lsu.Lsuheader.AdditionHeader config)
        {
            config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.Summary t = config.summary;
            this.ipTextBox_summary_netmask.IP = t.netmask;
            CommonUse.ControlHelper.SetValue(this.numericUpDown_summary_metric, t.metric);
            if (t.metrics.Count() > 20)
                fpSpread_summary_Sheet1.RowCount = 20;
            else
                fpSpread_summary_Sheet1.RowCount = t.metrics.Count;
            int col = 0, row;
            for (row = 0; row < t.metrics.Count && row < 20; ++row)
            {
                this.fpSpread_summary_Sheet1.Cells[col, (int)SummaryColIndex.TOS].Value = t.metrics[row].tos;
                this.fpSpread_summary_Sheet1.Cells[col, (int)SummaryColIndex.Metric].Value = t.metrics[row].metric;
                ++col;
            }
        }

        /// <summary>
        /// Same steps as SetConfig_Summary_IP_Network, but reads summary_asbr into the ASBR page's
        /// controls; both pages index columns with SummaryColIndex.
        /// </summary>
        public void SetConfig_Summary_ASBR(config.headers.Ospf.Lsu.Lsuheader.AdditionHeader config)
        {
            config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.Summary t = config.summary_asbr;
            this.ipTextBox_summary_asbr_netmask.IP = t.netmask;
            CommonUse.ControlHelper.SetValue(this.numericUpDown_summary_asbr_metric, t.metric);
            if (t.metrics.Count() > 20)
                fpSpread_summary_asbr_Sheet1.RowCount = 20;
            else
                fpSpread_summary_asbr_Sheet1.RowCount = t.metrics.Count;
            int col = 0, row;
            for (row = 0; row < t.metrics.Count && row < 20; ++row)
            {
                this.fpSpread_summary_asbr_Sheet1.Cells[col, (int)SummaryColIndex.TOS].Value = t.metrics[row].tos;
                this.fpSpread_summary_asbr_Sheet1.Cells[col, (int)SummaryColIndex.Metric].Value = t.metrics[row].metric;
                ++col;
            }
        }

        public void GetConfig_Summary_IP_Network(ref config.headers.Ospf.Lsu.Lsuheader.AdditionHeader config)
        {
            config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.Summary t = config.summary;
            t.netmask = (byte[])this.ipTextBox_summary_netmask.IP.Clone();
            // NumericUpDown.Value is a decimal, and Convert.ToUInt32 turns it into the header's
            // 32-bit metric.
            t.metric = Convert.ToUInt32(this.numericUpDown_summary_metric.Value);
            // RemoveMetric or AppendMetric receives the count difference, so the list length
            // follows the grid before values are copied.
            if (t.metrics.Count > fpSpread_summary_Sheet1.RowCount)
                t.RemoveMetric(t.metrics.Count - fpSpread_summary_Sheet1.RowCount);
            else if (t.metrics.Count < fpSpread_summary_Sheet1.RowCount)
                t.AppendMetric(fpSpread_summary_Sheet1.RowCount - t.metrics.Count);
            int col = 0, row;
            for (row = 0; row < t.metrics.Count && row < 20; ++row)
            {
                // TOS comes back as a byte, which fits the designer's column range of 0 to 255; a
                // null cell converts to 0.
                t.metrics[row].tos = Convert.ToByte(this.fpSpread_summary_Sheet1.Cells[col, (int)SummaryColIndex.TOS].Value);
                t.metrics[row].metric = Convert.ToUInt16(this.fpSpread_summary_Sheet1.Cells[col, (int)SummaryColIndex.Metric].Value);
                ++col;
            }
        }

        /// <summary>
        /// Mirror of GetConfig_Summary_IP_Network for summary_asbr, using the ASBR page's IP box,
        /// numeric box and grid.
        /// </summary>
        public void GetConfig_Summary_ASBR(ref config.headers.Ospf.Lsu.Lsuheader.AdditionHeader config)
        {
            config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.Summary t = config.summary_asbr;
            t.netmask = (byte[])this.ipTextBox_summary_asbr_netmask.IP.Clone();
            t.metric = Convert.ToUInt32(this.numericUpDown_summary_asbr_metric.Value);
            if (t.metrics.Count > fpSpread_summary_asbr_Sheet1.RowCount)
                t.RemoveMetric(t.metrics.Count - fpSpread_summary_asbr_Sheet1.RowCount);
            else if (t.metrics.Count < fpSpread_summary_asbr_Sheet1.RowCount)
                t.AppendMetric(fpSpread_summary_asbr_Sheet1.RowCount - t.metrics.Count);
            int col = 0, row;
            for (row = 0; row < t.metrics.Count && row < 20; ++row)
            {
                t.metrics[row].tos = Convert.ToByte(this.fpSpread_summary_asbr_Sheet1.Cells[col, (int)SummaryColIndex.TOS].Value);
                t.metrics[row].metric = Convert.ToUInt16(this.fpSpread_summary_asbr_Sheet1.Cells[col, (int)SummaryColIndex.Metric].Value);
                ++col;
            }
        }

        #endregion Summary

        #region As_External

        /// <summary>
        /// Column order used by both the AS external grid and the NSSA external grid.
        /// </summary>
        private enum ASExternalColIndex
        {
            E,
            TOS,
            Metric,
            Forwarding_Address,
            External_Route_Tag
        }

        /// <summary>
        /// Loads the AS external page in two parts: router_info supplies the single E flag, metric,
        /// forwarding address and route tag shown above the grid, and router_infos supplies up to
        /// 20 grid rows.
        /// </summary>
        public void SetConfig_AS_External(config.headers.Ospf.Lsu.Lsuheader.AdditionHeader config)
        {
            config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.ASExternal t = config.asexteranl;
            this.ipTextBox_as_external_netmask.IP = t.netmask;
            this.checkBox_as_external_e.Checked = t.router_info.E;
            CommonUse.ControlHelper.SetValue(this.numericUpDown_as_external_metric, t.router_info.metric);
            this.ipTextBox_as_external_forwarding_address.IP = t.router_info.forwarding_address;
            CommonUse.ControlHelper.SetValue(this.numericUpDown_as_external_external_route_tag, t.router_info.external_route_tag);

            if (t.router_infos.Count() > 20)
                fpSpread_as_external_Sheet1.RowCount = 20;
            else
                fpSpread_as_external_Sheet1.RowCount = t.router_infos.Count;
            int col = 0, row;
            for (row = 0; row < t.router_infos.Count && row < 20; ++row)
            {
                this.fpSpread_as_external_Sheet1.Cells[col, (int)ASExternalColIndex.E].Value = t.router_infos[row].E;
                this.fpSpread_as_external_Sheet1.Cells[col, (int)ASExternalColIndex.TOS].Value = t.router_infos[row].tos;
                this.fpSpread_as_external_Sheet1.Cells[col, (int)ASExternalColIndex.Metric].Value = t.router_infos[row].metric;
                // The forwarding address is shown as the string from getForwardAddressString,
                // while the other columns keep their raw values.
                this.fpSpread_as_external_Sheet1.Cells[col, (int)ASExternalColIndex.Forwarding_Address].Value = t.router_infos[row].getForwardAddressString();
                this.fpSpread_as_external_Sheet1.Cells[col, (int)ASExternalColIndex.External_Route_Tag].Value = t.router_infos[row].external_route_tag;
                ++col;
            }
        }

        /// <summary>
        /// Same steps as SetConfig_AS_External, but reads nssaexteranl into the NSSA page's
        /// controls and grid.
        /// </summary>
        public void SetConfig_NSSA_External(config.headers.Ospf.Lsu.Lsuheader.AdditionHeader config)
        {
            config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.ASExternal t = config.nssaexteranl;
            this.ipTextBox_nssaexternal_netmask.IP = t.netmask;
            this.checkBox_nssaexternal_e.Checked = t.router_info.E;
            CommonUse.ControlHelper.SetValue(this.numericUpDown_nssaexternal_metric, t.router_info.metric);
            this.ipTextBox_nssaexternal_forwarding_address.IP = t.router_info.forwarding_address;
            CommonUse.ControlHelper.SetValue(this.numericUpDown_nssaexternal_external_route_tag, t.router_info.external_route_tag);

            if (t.router_infos.Count() > 20)
                fpSpread_nssa_external_Sheet1.RowCount = 20;
            else
                fpSpread_nssa_external_Sheet1.RowCount = t.router_infos.Count;
            int col = 0, row;
            for (row = 0; row < t.router_infos.Count && row < 20; ++row)
            {
                this.fpSpread_nssa_external_Sheet1.Cells[col, (int)ASExternalColIndex.E].Value = t.router_infos[row].E;
                this.fpSpread_nssa_external_Sheet1.Cells[col, (int)ASExternalColIndex.TOS].Value = t.router_infos[row].tos;
                this.fpSpread_nssa_external_Sheet1.Cells[col, (int)ASExternalColIndex.Metric].Value = t.router_infos[row].metric;
                this.fpSpread_nssa_external_Sheet1.Cells[col, (int)ASExternalColIndex.Forwarding_Address].Value = t.router_infos[row].getForwardAddressString();
                this.fpSpread_nssa_external_Sheet1.Cells[col, (int)ASExternalColIndex.External_Route_Tag].Value = t.router_infos[row].external_route_tag;
                ++col;
            }
        }

        public void GetConfig_AS_External(ref config.headers.Ospf.Lsu.Lsuheader.AdditionHeader config)
        {
            config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.ASExternal t = config.asexteranl;
            // The controls above the grid write back to router_info; the byte arrays are cloned so
            // the header does not share the arrays held by the IP boxes.
            t.netmask = (byte[])this.ipTextBox_as_external_netmask.IP.Clone();
            t.router_info.E = this.checkBox_as_external_e.Checked;
            t.router_info.metric = Convert.ToUInt32(this.numericUpDown_as_external_metric.Value);
            t.router_info.forwarding_address = (byte[])this.ipTextBox_as_external_forwarding_address.IP.Clone();
            t.router_info.external_route_tag = Convert.ToUInt32(this.numericUpDown_as_external_external_route_tag.Value);
            // RemoveRouter or AppendRouter receives the count difference, as in the other getters,
            // before the rows are copied.
            if (t.router_infos.Count > fpSpread_as_external_Sheet1.RowCount)
                t.RemoveRouter(t.router_infos.Count - fpSpread_as_external_Sheet1.RowCount);
            else if (t.router_infos.Count < fpSpread_as_external_Sheet1.RowCount)
                t.AppendRouter(fpSpread_as_external_Sheet1.RowCount - t.router_infos.Count);

            int col = 0, row;
            for (row = 0; row < t.router_infos.Count && row < 20; ++row)
            {
                // Convert.ToBoolean and ToUInt32 give false and 0 for a null cell Value, so a cell
                // that was never filled reads as unset.
                t.router_infos[row].E = Convert.ToBoolean(this.fpSpread_as_external_Sheet1.Cells[col, (int)ASExternalColIndex.E].Value);
                t.router_infos[row].tos = Convert.ToByte(this.fpSpread_as_external_Sheet1.Cells[col, (int)ASExternalColIndex.TOS].Value);
                t.router_infos[row].metric = Convert.ToUInt32(this.fpSpread_as_external_Sheet1.Cells[col, (int)ASExternalColIndex.Metric].Value);
                // The forwarding address is read from Text, the cell's displayed string, because
                // the setter takes a string.
                t.router_infos[row].setForwardAddressString(this.fpSpread_as_external_Sheet1.Cells[col, (int)ASExternalColIndex.Forwarding_Address].Text);
                t.router_infos[row].external_route_tag = Convert.ToUInt32(this.fpSpread_as_external_Sheet1.Cells[col, (int)ASExternalColIndex.External_Route_Tag].Value);
                ++col;
            }
        }

        /// <summary>
        /// Mirror of GetConfig_AS_External for nssaexteranl, using the NSSA page's controls and
        /// grid.
        /// </summary>
        public void GetConfig_NSSA_External(ref config.headers.Ospf.Lsu.Lsuheader.AdditionHeader config)
        {
            config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.ASExternal t = config.nssaexteranl;
            t.netmask = (byte[])this.ipTextBox_nssaexternal_netmask.IP.Clone();
            t.router_info.E = this.checkBox_nssaexternal_e.Checked;
            t.router_info.metric = Convert.ToUInt32(this.numericUpDown_nssaexternal_metric.Value);
            t.router_info.forwarding_address = (byte[])this.ipTextBox_nssaexternal_forwarding_address.IP.Clone();
            t.router_info.external_route_tag = Convert.ToUInt32(this.numericUpDown_nssaexternal_external_route_tag.Value);
            if (t.router_infos.Count > fpSpread_nssa_external_Sheet1.RowCount)
                t.RemoveRouter(t.router_infos.Count - fpSpread_nssa_external_Sheet1.RowCount);
            else if (t.router_infos.Count < fpSpread_nssa_external_Sheet1.RowCount)
                t.AppendRouter(fpSpread_nssa_external_Sheet1.RowCount - t.router_infos.Count);

            int col = 0, row;
            for (row = 0; row < t.router_infos.Count && row < 20; ++row)
            {
                t.router_infos[row].E = Convert.ToBoolean(this.fpSpread_nssa_external_Sheet1.Cells[col, (int)ASExternalColIndex.E].Value);
                t.router_infos[row].tos = Convert.ToByte(this.fpSpread_nssa_external_Sheet1.Cells[col, (int)ASExternalColIndex.TOS].Value);
                t.router_infos[row].metric = Convert.ToUInt32(this.fpSpread_nssa_external_Sheet1.Cells[col, (int)ASExternalColIndex.Metric].Value);
                t.router_infos[row].setForwardAddressString(this.fpSpread_nssa_external_Sheet1.Cells[col, (int)ASExternalColIndex.Forwarding_Address].Text);
                t.router_infos[row].external_route_tag = Convert.ToUInt32(this.fpSpread_nssa_external_Sheet1.Cells[col, (int)ASExternalColIndex.External_Route_Tag].Value);
                ++col;
            }
        }

        #endregion As_External

        #region 网格操作

        /// <summary>
        /// 移除
        /// </summary>
        private void Remove(FarPoint.Win.Spread.SheetView sheet)
        {
            // Removal always drops the last row by shrinking RowCount, whichever row is selected;
            // on an empty sheet it does nothing, so RowCount never goes negative.
            if (sheet.RowCount == 0)
                return;
            sheet.RowCount--;
        }
        /// <summary>
        /// Appends one row at the end, where index is the new row's position; once 20 rows exist
        /// nothing happens, which matches the cap used when loading.
        /// </summary>
        private void button_router_append_Click(object sender, EventArgs e)
        {
            int index = this.fpSpread_router_linkinfo_Sheet1.RowCount;
            if (index >= 20)
                return;
            this.fpSpread_router_linkinfo_Sheet1.Rows.Add(index, 1);
            this.fpSpread_router_linkinfo_Sheet1.Cells[index, (int)RouterColIndex.Link_ID].Value = "0.0.0.0";
            this.fpSpread_router_linkinfo_Sheet1.Cells[index, (int)RouterColIndex.Link_Data].Value = "0.0.0.0";
            // The default type "1" is one of the Type combo's ItemData keys, so the cell shows the
            // first listed link kind.
            this.fpSpread_router_linkinfo_Sheet1.Cells[index, (int)RouterColIndex.Type].Value = ((byte)1).ToString();
            this.fpSpread_router_linkinfo_Sheet1.Cells[index, (int)RouterColIndex.TOS_0_Metric].Value = 0;

            // A fresh empty metric list is stored in the Tag so that the Edit button has a list to
            // open and GetConfig_Router reads a list instead of null.
            List<config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.Router.Linkinfo.Metric> l = new List<config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.Router.Linkinfo.Metric>();
            this.fpSpread_router_linkinfo_Sheet1.Rows[index].Tag = l;
        }
        private void button_router_remove_Click(object sender, EventArgs e)
        {
            Remove(fpSpread_router_linkinfo_Sheet1);
        }

        private void button_network_append_Click(object sender, EventArgs e)
        {
            int index = this.fpSpread_network_Sheet1.RowCount;
            if (index >= 20)
                return;
            this.fpSpread_network_Sheet1.Rows.Add(index, 1);
            this.fpSpread_network_Sheet1.Cells[index, 0].Value = "0.0.0.0";
        }
        private void button_network_remove_Click(object sender, EventArgs e)
        {
            Remove(fpSpread_network_Sheet1);
        }

        /// <summary>
        /// Adds a row with TOS and metric set to zero, up to 20 rows; the ASBR handler below does
        /// the same on its own grid.
        /// </summary>
        private void button_summary_append_Click(object sender, EventArgs e)
        {
            int index = this.fpSpread_summary_Sheet1.RowCount;
            if (index >= 20)
                return;
            this.fpSpread_summary_Sheet1.Rows.Add(index, 1);
            this.fpSpread_summary_Sheet1.Cells[index, 0].Value = 0;
            this.fpSpread_summary_Sheet1.Cells[index, 1].Value = 0;
        }
        private void button_summary_remove_Click(object sender, EventArgs e)
        {
            Remove(fpSpread_summary_Sheet1);
        }

        private void button_summary_asbr_append_Click(object sender, EventArgs e)
        {
            int index = this.fpSpread_summary_asbr_Sheet1.RowCount;
            if (index >= 20)
                return;
            this.fpSpread_summary_asbr_Sheet1.Rows.Add(index, 1);
            this.fpSpread_summary_asbr_Sheet1.Cells[index, 0].Value = 0;
            this.fpSpread_summary_asbr_Sheet1.Cells[index, 1].Value = 0;
        }
        private void button_summary_asbr_remove_Click(object sender, EventArgs e)
        {
            Remove(fpSpread_summary_asbr_Sheet1);
        }

        private void button_as_external_append_Click(object sender, EventArgs e)
        {
            int index = this.fpSpread_as_external_Sheet1.RowCount;
            if (index >= 20)
                return;
            this.fpSpread_as_external_Sheet1.Rows.Add(index, 1);
            this.fpSpread_as_external_Sheet1.Cells[index, (int)ASExternalColIndex.E].Value = false;
            this.fpSpread_as_external_Sheet1.Cells[index, (int)ASExternalColIndex.TOS].Value = 0;
            this.fpSpread_as_external_Sheet1.Cells[index, (int)ASExternalColIndex.Metric].Value = 0;
            this.fpSpread_as_external_Sheet1.Cells[index, (int)ASExternalColIndex.Forwarding_Address].Value = "0.0.0.0";
            this.fpSpread_as_external_Sheet1.Cells[index, (int)ASExternalColIndex.External_Route_Tag].Value = 0;
        }
        private void button_as_external_remove_Click(object sender, EventArgs e)
        {
            Remove(fpSpread_as_external_Sheet1);
        }

        private void button_nssa_external_append_Click(object sender, EventArgs e)
        {
            int index = this.fpSpread_nssa_external_Sheet1.RowCount;
            if (index >= 20)
                return;
            this.fpSpread_nssa_external_Sheet1.Rows.Add(index, 1);
            this.fpSpread_nssa_external_Sheet1.Cells[index, (int)ASExternalColIndex.E].Value = false;
            this.fpSpread_nssa_external_Sheet1.Cells[index, (int)ASExternalColIndex.TOS].Value = 0;
            this.fpSpread_nssa_external_Sheet1.Cells[index, (int)ASExternalColIndex.Metric].Value = 0;
            this.fpSpread_nssa_external_Sheet1.Cells[index, (int)ASExternalColIndex.Forwarding_Address].Value = "0.0.0.0";
            this.fpSpread_nssa_external_Sheet1.Cells[index, (int)ASExternalColIndex.External_Route_Tag].Value = 0;
        }
        private void button_nssa_external_remove_Click(object sender, EventArgs e)
        {
            Remove(fpSpread_nssa_external_Sheet1);
        }

        /// <summary>
        /// This handler is wired to the NSSA page's plus button and fills the same defaults as the
        /// AS external handler.
        /// </summary>
        private void button_nssaexternal_append_Click(object sender, EventArgs e)
        {
            int index = this.fpSpread_nssa_external_Sheet1.RowCount;
            if (index >= 20)
                return;
            this.fpSpread_nssa_external_Sheet1.Rows.Add(index, 1);
            this.fpSpread_nssa_external_Sheet1.Cells[index, (int)ASExternalColIndex.E].Value = false;
            this.fpSpread_nssa_external_Sheet1.Cells[index, (int)ASExternalColIndex.TOS].Value = 0;
            this.fpSpread_nssa_external_Sheet1.Cells[index, (int)ASExternalColIndex.Metric].Value = 0;
            this.fpSpread_nssa_external_Sheet1.Cells[index, (int)ASExternalColIndex.Forwarding_Address].Value = "0.0.0.0";
            this.fpSpread_nssa_external_Sheet1.Cells[index, (int)ASExternalColIndex.External_Route_Tag].Value = 0;
        }
        private void button_nssaexternal_remove_Click(object sender, EventArgs e)
        {
            Remove(fpSpread_nssa_external_Sheet1);
        }

        /// <summary>
        /// 链路信息列表操作
        /// </summary>
        private void fpSpread_router_linkinfo_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Only clicks in the Edit column open the metric editor; button events from other
            // columns are ignored.
            if (e.Column != (int)RouterColIndex.Edit)
                return;
            OspfLruRouterMetricForm f = new OspfLruRouterMetricForm();
            // A row whose Tag is not a metric list is skipped before the dialog is shown.
            var l = fpSpread_router_linkinfo_Sheet1.Rows[e.Row].Tag as List<config.headers.Ospf.Lsu.Lsuheader.AdditionHeader.Router.Linkinfo.Metric>;
            if (l == null)
                return;
            // The row's list is loaded into the metric form and, if the user confirms with OK,
            // passed back through GetConfig; on cancel nothing is done with the list here.
            f.SetConfig(l);
            if (f.ShowDialog() == DialogResult.OK)
            {
                f.GetConfig(ref l);
            }
        }

        #endregion 网格操作

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so the caller's ShowDialog returns
            // OK; this button is also the form's AcceptButton.
            this.DialogResult = DialogResult.OK;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Closes with DialogResult.Cancel; the button is also the form's CancelButton, so
            // Escape has the same effect.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Shared by the IP boxes' context menus: only a four-byte address is copied, wrapped as a
        /// one-element array under the IPv4 clipboard type.
        /// </summary>
        private void ipTextBox_CopyIPv4Event(object sender, CommonUse.Controls.IPTextBox.ContextMenuEventArgs e)
        {
            if (e.ipv4 != null && e.ipv4.Length == 4)
            {
                List<object> f = new List<object>();
                f.Add(e.ipv4);
                CommonUse.Clipboard.SetDataObject(CommonUse.Clipboard.DataType.IPv4, f.ToArray());
            }
        }

        /// <summary>
        /// Pastes the first IPv4 entry from the program's clipboard; when no IPv4 data is copied or
        /// the list is empty, e.ipv4 is set to null.
        /// </summary>
        private void ipTextBox_FetchIPv4Event(object sender, CommonUse.Controls.IPTextBox.ContextMenuEventArgs e)
        {
            if (CommonUse.Clipboard.IsIPv4Copied())
            {
                var ipbytelist = CommonUse.Clipboard.GetDataAsIPv4ByteList();
                if (ipbytelist != null && ipbytelist.Count > 0)
                    e.ipv4 = ipbytelist[0];
                else
                    e.ipv4 = null;
            }
            else
            {
                e.ipv4 = null;
            }
        }
    }
}
