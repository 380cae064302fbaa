/*
 * Lets the user set one stream-table column for all of a port's streams at once, and checks
 * selected ports before their stream settings are applied. The menu click handler finds the port
 * from the uid held in the port-name menu item's Tag and works out the grid rows of that port's
 * streams. It then opens the GroupConfig dialog that matches the clicked item, writes the accepted
 * values into the port's TxStreamConfig, raises the form's update flags and calls
 * TransferDataToWindow. CheckInput runs a fixed sequence of checks built on three port filters and
 * TxStreamConfig.CheckEntriesAvailableForApply, stopping at the first failure with a message box.
 * SettoDefault only posts an event carrying the selected ports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonUse;
using Configuration;
using CommonUse.Spread9;
using CommonUse.Forms;
using FrameGenerate;
using Be.Windows.Forms;
using CommonUse.Language;
using BrineTia;
namespace ConfigurationForm
{
    public partial class BSTxStreamConfigForm : Form
    {
        #region Private Methods

        /// <summary>
        /// Dispatches on the Name of the clicked menu item, using two patterns. Rate-type columns
        /// (length, line rate, utilization, packet rate, IFG, IBG, frames) pass their limits to a
        /// dialog and hand its single result to a port.config GroupSet_* method. Header-field
        /// columns (XID, MAC, VLAN, IP, TCP and UDP ports) get one value per editable entry and
        /// write them back entry by entry. A false return from any dialog skips the write but still
        /// reaches the refresh after the switch.
        /// </summary>
        private void toolStripMenuItem_perport_group_config_Click(object sender, EventArgs e)
        {
            // The sender is expected to be a ToolStripMenuItem, because its Name chooses the
            // switch case below.
            ToolStripMenuItem mi = sender as ToolStripMenuItem;

            // The target port comes from the uid in the Tag of the port-name menu item, not from
            // the sender, so that Tag has to hold the uid of the port the menu was opened for.
            uint uid = Convert.ToUInt32(toolStripMenuItem_port_name.Tag);

            // An uid that is not in sel_ports_ returns before any update flag is set, so in that
            // case the grids are not refreshed and TransferDataToWindow does not run.
            if (!sel_ports_.ContainsKey(uid))
            {
                return;
            }

            Port port = sel_ports_[uid];
            // Stays -1 only when the name matches no case; every case assigns it before passing it
            // on.
            int col = -1;
            // Stream rows follow the port's own row in the grid, so the first stream sits one row
            // below it. Example: a port row of 5 with 3 entries gives start_row 6 and end_row 8.
            // With no entries, end_row is start_row - 1, an empty span.
            int start_row = GetPortRowIndex_TxStream(port.cid, port.bid, port.pid) + 1;
            int end_row = start_row + port.config.Count - 1;
            // Each case label must equal the Name given to a menu item. A name matching none
            // leaves the config untouched but still falls through to the refresh after the switch.
            string name = mi.Name;

            switch (name)
            {
                // Rate-type case: the dialog gets the sheet, the column, the first stream row and
                // the port property's minimum and maximum packet length as bounds.
                case "toolStripMenuItem_length_control":
                    {
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.LengthControl);
                        string s;
                        if (!GroupConfig.GroupConfig_Length(
                            cFpSpread_tx_stream_Sheet1,
                            port.property.TxStream.MinPgLength,
                            port.property.TxStream.MaxPgLength,
                            out s,
                            col,
                            start_row))
                        {
                            // A false return from the dialog breaks out with the config unchanged;
                            // the form-level flags and TransferDataToWindow after the switch still
                            // run.
                            break;
                        }
                        // The length setting comes back as a string and is handed unparsed to
                        // GroupSet_LengthControl, which receives the speed, config, property and
                        // port_cfg as well.
                        port.config.GroupSet_LengthControl(s, port.speed, port.config, port.property, port.port_cfg);
                        // The rate-type cases set update_tx_config_to_ui as well as
                        // update_stream_config_to_ui. The per-field cases further down set only
                        // the stream flag, and all of them set these flags only after a successful
                        // dialog.
                        port.config.dirty = true;
                        port.update_tx_config_to_ui = true;
                        port.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_line_rate_config":
                    {
                        // The port speed is the bound given to the line-rate dialog. The column is
                        // TxLineRateMbps, matching the Mbps comparison against port.speed that
                        // CheckInput makes later for rate modes 0 and 3.
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.TxLineRateMbps);
                        double value;
                        if (!GroupConfig.GroupConfig_LineRate(
                            cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group Line Rate Configuration"),
                            port.speed,
                            out value,
                            col,
                            start_row))
                        {
                            break;
                        }
                        port.config.GroupSet_LineRate(value, port.speed, port.config, port.property, port.port_cfg);
                        port.config.dirty = true;
                        port.update_tx_config_to_ui = true;
                        port.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_utilization_config":
                    {
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.Utilization);
                        // Both the minimum utilization and its number of decimal places are
                        // derived from the port speed, so ports of different speeds get a
                        // different floor and precision in the dialog.
                        double min = TxStreamConfig.GetMinUti(port.speed);
                        int dec = TxStreamConfig.GetUtiDecimalPlaces(port.speed);
                        double value;
                        if (!GroupConfig.GroupConfig_Utilization(
                            cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group Utilization Configuration"),
                            min,
                            dec,
                            out value,
                            col,
                            start_row))
                        {
                            break;
                        }
                        port.config.GroupSet_Utilization(value, port.speed, port.config, port.property, port.port_cfg);
                        port.config.dirty = true;
                        port.update_tx_config_to_ui = true;
                        port.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_packet_rate_config":
                    {
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.TxFrameRate);
                        ulong value;
                        // The packet-rate ceiling is computed from the current config, property
                        // and port_cfg at click time. It therefore reflects the settings as they
                        // stand before this group edit is applied.
                        ulong max_pps = port.config.GetAutoModeMaxPPS(port.speed, port.property, port.port_cfg);
                        if (!GroupConfig.GroupConfig_PPS(
                            cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group Packet Rate Configuration"),
                            max_pps,
                            out value,
                            col,
                            start_row))
                        {
                            break;
                        }
                        port.config.GroupSet_PPS(value, port.speed, port.config, port.property, port.port_cfg);
                        port.config.dirty = true;
                        port.update_tx_config_to_ui = true;
                        port.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_ifg_config":
                    {
                        // IFG and IBG share the same MinFrameGAP to MaxFrameGAP limits from the
                        // port property, and differ only in column, dialog and GroupSet method.
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.IFG);
                        ulong value;
                        if (!GroupConfig.GroupConfig_IFG(
                            cFpSpread_tx_stream_Sheet1,
                            port.property.TxStream.MinFrameGAP,
                            port.property.TxStream.MaxFrameGAP,
                            out value,
                            col,
                            start_row))
                        {
                            break;
                        }
                        port.config.GroupSet_IFG(value, port.speed, port.config, port.property, port.port_cfg);
                        port.config.dirty = true;
                        port.update_tx_config_to_ui = true;
                        port.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_ibg_config":
                    {
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.IBG);
                        ulong value;
                        if (!GroupConfig.GroupConfig_IBG(
                            cFpSpread_tx_stream_Sheet1,
                            port.property.TxStream.MinFrameGAP,
                            port.property.TxStream.MaxFrameGAP,
                            out value,
                            col,
                            start_row))
                        {
                            break;
                        }
                        port.config.GroupSet_IBG(value, port.speed, port.config, port.property, port.port_cfg);
                        port.config.dirty = true;
                        port.update_tx_config_to_ui = true;
                        port.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_frames_config":
                    {
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.Frames);
                        uint value;
                        // MaxLoopCount is widened to ulong for the dialog's upper bound, while the
                        // accepted frame count comes back as a uint.
                        if (!GroupConfig.GroupConfig_Frames(
                            cFpSpread_tx_stream_Sheet1,
                            (ulong)port.property.TxStream.MaxLoopCount,
                            out value,
                            col,
                            start_row))
                        {
                            break;
                        }
                        port.config.GroupSet_Frames(value, port.speed, port.config, port.property, port.port_cfg);
                        port.config.dirty = true;
                        port.update_tx_config_to_ui = true;
                        port.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_xid_config":
                    {
                        // Per-field case: the dialog edits one value per editable entry. The
                        // active cell is reset against this column and the port's stream rows
                        // first, and only then is the entry index taken from the active row, so
                        // these two calls must stay in this order.
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.XID);
                        SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col, start_row, end_row);

                        int entryIdx = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col);
                        int[] xids;
                        // The XID count comes from the form's own GetEditableCount_BasedOnStream,
                        // while the VLAN and port-number cases ask
                        // port.config.GetEditableEntryCount instead.
                        int count = GetEditableCount_BasedOnStream(TxStreamConfig.ColType.XID);
                        if (!GroupConfig.GroupConfig_XID(
                            cFpSpread_tx_stream_Sheet1,
                            count,
                            out xids,
                            col,
                            entryIdx,
                            LanguageManage.L("Group X-ID Configuration"),
                            start_row))
                        {
                            break;
                        }

                        // Values are consumed in entry order, one per editable entry, so xids must
                        // hold at least as many items as there are editable entries. Example: with
                        // four entries where the first, third and fourth are editable, they get
                        // xids[0], xids[1] and xids[2], and the second keeps its value.
                        int i = 0;
                        if (port.config != null && port.config.Count != 0)
                        {
                            foreach (TxEntry entry in port.config.Entries)
                            {
                                if (entry.IsEditable(TxStreamConfig.ColType.XID, port.config, port.property, port.port_cfg))
                                {
                                    entry.SetXID(xids[i++]);
                                }
                            }
                        }

                        // In the XID case the dirty and stream flags are set outside the non-empty
                        // check. The later per-field cases set them only when the config has
                        // entries.
                        port.config.dirty = true;
                        port.update_stream_config_to_ui = true;
                    }
                    break;
                case "toolStripMenuItem_da_config":
                    {   
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.DA);
                        SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col, start_row, end_row);

                        int entryIdx = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col);
                        // The MAC and IP cases seed the dialog with the current editable values
                        // and receive the edited list back through ref. When the config has no
                        // entries, an empty list goes in. The write-back below relies on the list
                        // keeping one item per editable entry, in entry order.
                        List<byte[]> da_mac = new List<byte[]>();
                        if (port.config != null && port.config.Count != 0)
                        {
                            da_mac.AddRange(port.config.GetEditableDAList(port.config, port.property, port.port_cfg));
                        }

                        // The plain field label ("DA" here, "SA" below) is passed without
                        // LanguageManage.L, unlike the dialog title.
                        if (!GroupConfig.GroupConfig_MAC(
                            cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group DA Configuration"),
                            "DA",
                            ref da_mac,
                            col,
                            entryIdx))
                        {
                            break;
                        }

                        int i = 0;
                        if (port.config != null && port.config.Count != 0)
                        {
                            // da_mac holds only the editable DAs, so only editable entries
                            // take one.
                            foreach (TxEntry entry in port.config.Entries)
                            {
                                if (entry.IsEditable(TxStreamConfig.ColType.DA, port.config, port.property, port.port_cfg))
                                    entry.SetDA(da_mac[i++], port.property);
                            }

                            port.config.dirty = true;
                            port.update_stream_config_to_ui = true;
                        }
                    }
                    break;
                case "toolStripMenuItem_sa_config":
                    {
                        // Same sequence as the DA case, using the SA column, GetEditableSAList and
                        // SetSA.
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.SA);
                        SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col, start_row, end_row);

                        int entryIdx = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col);
                        List<byte[]> sa_mac = new List<byte[]>();
                        if (port.config != null && port.config.Count != 0)
                        {
                            // Same list contract as the DA case: the edited SA list is written
                            // back by position to every editable entry.
                            sa_mac.AddRange(port.config.GetEditableSAList(port.config, port.property, port.port_cfg));
                        }

                        if (!GroupConfig.GroupConfig_MAC(
                            cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group SA Configuration"),
                            "SA",
                            ref sa_mac,
                            col,
                            entryIdx))
                        {
                            break;
                        }

                        int i = 0;
                        if (port.config != null && port.config.Count != 0)
                        {
                            foreach (TxEntry entry in port.config.Entries)
                            {
                                if (entry.IsEditable(TxStreamConfig.ColType.SA, port.config, port.property, port.port_cfg))
                                    entry.SetSA(sa_mac[i++], port.property);
                            }

                            port.config.dirty = true;
                            port.update_stream_config_to_ui = true;
                        }
                    }
                    break;
                case "toolStripMenuItem_vid1_config":
                    {
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.VID1);
                        SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col, start_row, end_row);

                        // The VLAN cases size a ushort array by the editable-entry count of their
                        // own VID column. They write it back in entry order, as the XID case does.
                        int entryIdx = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col);
                        ushort[] vids;
                        int count = port.config.GetEditableEntryCount(TxStreamConfig.ColType.VID1, port.property, port.port_cfg);
                        if (!GroupConfig.GroupConfig_VID(
                            cFpSpread_tx_stream_Sheet1,
                            count,
                            out vids,
                            col,
                            entryIdx,
                            LanguageManage.L("Group VID Configuration"),
                            start_row))
                        {
                            break;
                        }

                        int i = 0;
                        if (port.config != null && port.config.Count != 0)
                        {
                            foreach (TxEntry entry in port.config.Entries)
                            {
                                if (entry.IsEditable(TxStreamConfig.ColType.VID1, port.config, port.property, port.port_cfg))
                                {
                                    // Only the VID1 setter also takes port.property; SetVid2 and
                                    // SetVid3 receive the value alone.
                                    entry.SetVid1(vids[i++], port.property);
                                }
                            }

                            port.config.dirty = true;
                            port.update_stream_config_to_ui = true;
                        }
                    }
                    break;
                case "toolStripMenuItem_vid2_config":
                    {
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.VID2);
                        SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col, start_row, end_row);

                        int entryIdx = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col);
                        ushort[] vids;
                        int count = port.config.GetEditableEntryCount(TxStreamConfig.ColType.VID2, port.property, port.port_cfg);
                        if (!GroupConfig.GroupConfig_VID(
                            cFpSpread_tx_stream_Sheet1,
                            count,
                            out vids,
                            col,
                            entryIdx,
                            LanguageManage.L("Group VID Configuration"),
                            start_row))
                        {
                            break;
                        }

                        int i = 0;
                        if (port.config != null && port.config.Count != 0)
                        {
                            foreach (TxEntry entry in port.config.Entries)
                            {
                                if (entry.IsEditable(TxStreamConfig.ColType.VID2, port.config, port.property, port.port_cfg))
                                {
                                    entry.SetVid2(vids[i++]);
                                }
                            }

                            port.config.dirty = true;
                            port.update_stream_config_to_ui = true;
                        }
                    }
                    break;
                case "toolStripMenuItem_vid3_config":
                    {
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.VID3);
                        SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col, start_row, end_row);

                        int entryIdx = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col);
                        ushort[] vids;
                        int count = port.config.GetEditableEntryCount(TxStreamConfig.ColType.VID3, port.property, port.port_cfg);
                        if (!GroupConfig.GroupConfig_VID(
                            cFpSpread_tx_stream_Sheet1,
                            count,
                            out vids,
                            col,
                            entryIdx,
                            LanguageManage.L("Group VID Configuration"),
                            start_row))
                        {
                            break;
                        }

                        int i = 0;
                        if (port.config != null && port.config.Count != 0)
                        {
                            foreach (TxEntry entry in port.config.Entries)
                            {
                                if (entry.IsEditable(TxStreamConfig.ColType.VID3, port.config, port.property, port.port_cfg))
                                {
                                    entry.SetVid3(vids[i++]);
                                }
                            }

                            port.config.dirty = true;
                            port.update_stream_config_to_ui = true;
                        }
                    }
                    break;
                case "toolStripMenuItem_dipv4_config":
                    {
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.DIPv4);
                        SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col, start_row, end_row);

                        // IPv4 addresses travel as byte arrays in a list seeded from the current
                        // editable destination addresses. They follow the same in-order write-back
                        // contract as the MAC cases.
                        int entryIdx = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col);
                        List<byte[]> ips = new List<byte[]>();
                        if (port.config != null && port.config.Count != 0)
                        {
                            ips.AddRange(port.config.GetEditableDIPv4List(port.config, port.property, port.port_cfg));
                        }
                        if (!GroupConfig.GroupConfig_IPv4(
                            cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group DIP Configuration"),
                            "DIP",
                            ref ips,
                            col,
                            entryIdx))
                        {
                            break;
                        }

                        int i = 0;
                        if (port.config != null && port.config.Count != 0)
                        {
                            foreach (TxEntry entry in port.config.Entries)
                            {
                                if (entry.IsEditable(TxStreamConfig.ColType.DIPv4, port.config, port.property, port.port_cfg))
                                {
                                    // The IPv4 setters take port.property, whereas the IPv6
                                    // setters further down take only the address.
                                    entry.SetDIPv4(ips[i++], port.property);
                                }
                            }

                            port.config.dirty = true;
                            port.update_stream_config_to_ui = true;
                        }
                    }
                    break;
                case "toolStripMenuItem_sipv4_config":
                    {
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.SIPv4);
                        SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col, start_row, end_row);

                        int entryIdx = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col);
                        List<byte[]> ips = new List<byte[]>();
                        if (port.config != null && port.config.Count != 0)
                        {
                            ips.AddRange(port.config.GetEditableSIPv4List(port.config, port.property, port.port_cfg));
                        }
                        if (!GroupConfig.GroupConfig_IPv4(
                            cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group SIP Configuration"),
                            "SIP",
                            ref ips,
                            col,
                            entryIdx))
                        {
                            break;
                        }

                        int i = 0;
                        if (port.config != null && port.config.Count != 0)
                        {
                            foreach (TxEntry entry in port.config.Entries)
                            {
                                if (entry.IsEditable(TxStreamConfig.ColType.SIPv4, port.config, port.property, port.port_cfg))
                                {
                                    entry.SetSIPv4(ips[i++], port.property);
                                }
                            }

                            port.config.dirty = true;
                            port.update_stream_config_to_ui = true;
                        }
                    }
                    break;
                case "toolStripMenuItem_dipv6_config":
                    {
                        // IPv6 uses its own dialog, GroupConfig_IPv6, but keeps the same sequence:
                        // seed from the editable list, edit through ref, then write back by
                        // position.
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.DIPv6);
                        SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col, start_row, end_row);

                        int entryIdx = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col);
                        List<byte[]> ips = new List<byte[]>();
                        if (port.config != null && port.config.Count != 0)
                        {
                            ips.AddRange(port.config.GetEditableDIPv6List(port.config, port.property, port.port_cfg));
                        }

                        if (!GroupConfig.GroupConfig_IPv6(
                            cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group DIP Configuration"),
                            "DIP",
                            ref ips,
                            col,
                            entryIdx))
                        {
                            break;
                        }

                        int i = 0;
                        if (port.config != null && port.config.Count != 0)
                        {
                            foreach (TxEntry entry in port.config.Entries)
                            {
                                if (entry.IsEditable(TxStreamConfig.ColType.DIPv6, port.config, port.property, port.port_cfg))
                                {
                                    entry.SetDIPv6(ips[i++]);
                                }
                            }

                            port.config.dirty = true;
                            port.update_stream_config_to_ui = true;
                        }
                    }
                    break;
                case "toolStripMenuItem_sipv6_config":
                    {
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.SIPv6);
                        SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col, start_row, end_row);

                        int entryIdx = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col);
                        List<byte[]> ips = new List<byte[]>();
                        if (port.config != null && port.config.Count != 0)
                        {
                            ips.AddRange(port.config.GetEditableSIPv6List(port.config, port.property, port.port_cfg));
                        }

                        if (!GroupConfig.GroupConfig_IPv6(
                            cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group SIP Configuration"),
                            "SIP",
                            ref ips,
                            col,
                            entryIdx))
                        {
                            break;
                        }

                        int i = 0;
                        if (port.config != null && port.config.Count != 0)
                        {
                            foreach (TxEntry entry in port.config.Entries)
                            {
                                if (entry.IsEditable(TxStreamConfig.ColType.SIPv6, port.config, port.property, port.port_cfg))
                                {
                                    entry.SetSIPv6(ips[i++]);
                                }
                            }

                            port.config.dirty = true;
                            port.update_stream_config_to_ui = true;
                        }
                    }
                    break;
                case "toolStripMenuItem_tcp_dp_config":
                    {
                        // The port-number cases pass a translated title, a translated field label
                        // and the editable count, and get back one ushort per editable entry of
                        // that column.
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.TCPDP);
                        SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col, start_row, end_row);

                        int entryIdx = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col);
                        ushort[] dps;
                        int count = port.config.GetEditableEntryCount(TxStreamConfig.ColType.TCPDP, port.property, port.port_cfg);
                        if (!GroupConfig.GroupConfig_PortNumber(
                            cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group TCP DPort Configuration"),
                            LanguageManage.L("TCP DPort"),
                            count,
                            out dps,
                            col,
                            entryIdx,
                            start_row))
                        {
                            break;
                        }

                        int i = 0;
                        if (port.config != null && port.config.Count != 0)
                        {
                            foreach (TxEntry entry in port.config.Entries)
                            {
                                if (entry.IsEditable(TxStreamConfig.ColType.TCPDP, port.config, port.property, port.port_cfg))
                                {
                                    entry.SetTCPDport(dps[i++]);
                                }
                            }

                            port.config.dirty = true;
                            port.update_stream_config_to_ui = true;
                        }
                    }
                    break;
                case "toolStripMenuItem_tcp_sp_config":
                    {
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.TCPSP);
                        SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col, start_row, end_row);

                        int entryIdx = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col);
                        ushort[] sps;
                        int count = port.config.GetEditableEntryCount(TxStreamConfig.ColType.TCPSP, port.property, port.port_cfg);
                        if (!GroupConfig.GroupConfig_PortNumber(
                            cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group TCP SPort Configuration"),
                            LanguageManage.L("TCP SPort"),
                            count,
                            out sps,
                            col,
                            entryIdx,
                            start_row))
                        {
                            break;
                        }

                        int i = 0;
                        if (port.config != null && port.config.Count != 0)
                        {
                            foreach (TxEntry entry in port.config.Entries)
                            {
                                if (entry.IsEditable(TxStreamConfig.ColType.TCPSP, port.config, port.property, port.port_cfg))
                                {
                                    entry.SetTCPSport(sps[i++]);
                                }
                            }

                            port.config.dirty = true;
                            port.update_stream_config_to_ui = true;
                        }
                    }
                    break;
                case "toolStripMenuItem_udp_dp_config":
                    {
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.UDPDP);
                        SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col, start_row, end_row);

                        int entryIdx = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col);
                        ushort[] dps;
                        int count = port.config.GetEditableEntryCount(TxStreamConfig.ColType.UDPDP, port.property, port.port_cfg);
                        if (!GroupConfig.GroupConfig_PortNumber(
                            cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group UDP DPort Configuration"),
                            LanguageManage.L("UDP DPort"),
                            count,
                            out dps,
                            col,
                            entryIdx,
                            start_row))
                        {
                            break;
                        }

                        int i = 0;
                        if (port.config != null && port.config.Count != 0)
                        {
                            foreach (TxEntry entry in port.config.Entries)
                            {
                                if (entry.IsEditable(TxStreamConfig.ColType.UDPDP, port.config, port.property, port.port_cfg))
                                {
                                    entry.SetUDPDport(dps[i++]);
                                }
                            }

                            port.config.dirty = true;
                            port.update_stream_config_to_ui = true;
                        }
                    }
                    break;
                case "toolStripMenuItem_udp_sp_config":
                    {
                        col = GetColIndex_TxStream(TxStreamConfig.ColType.UDPSP);
                        SpGridHelper.ReSetActiveCellInSpecifyColumn(cFpSpread_tx_stream_Sheet1, col, start_row, end_row);

                        int entryIdx = GetEntryIndex_ByActiveRowIndex_BasedOnStream(col);
                        ushort[] sps;
                        int count = port.config.GetEditableEntryCount(TxStreamConfig.ColType.UDPSP, port.property, port.port_cfg);
                        // This case inverts the test: the write-back runs inside the success
                        // branch instead of breaking on failure. The outcome is the same as in the
                        // other cases.
                        if (GroupConfig.GroupConfig_PortNumber(
                            cFpSpread_tx_stream_Sheet1,
                            LanguageManage.L("Group UDP SPort Configuration"),
                            LanguageManage.L("UDP SPort"),
                            count,
                            out sps,
                            col,
                            entryIdx,
                            start_row))
                        {
                            int i = 0;
                            if (port.config != null && port.config.Count != 0)
                            {
                                foreach (TxEntry entry in port.config.Entries)
                                {
                                    if (entry.IsEditable(TxStreamConfig.ColType.UDPSP, port.config, port.property, port.port_cfg))
                                    {
                                        entry.SetUDPSport(sps[i++]);
                                    }
                                }

                                port.config.dirty = true;
                                port.update_stream_config_to_ui = true;
                            }
                        }
                    }
                    break;
            }   

            // Every path that passes the uid check reaches this point, including an unmatched name
            // and a false dialog return. The toolbar and both grids are therefore flagged, and
            // TransferDataToWindow refreshes them even when nothing changed.
            update_toolbar = true;
            update_tx_ctrl_grid = true;
            update_stream_grid = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Returns null for a null or empty input. Otherwise it returns an array, possibly empty,
        /// of ports whose config has no entries, so callers test for both null and zero length.
        /// </summary>
        private PortBase[] GetNoStreamPorts(Port[] ports)
        {
            if (ports == null || ports.Length == 0)
            {
                return null;
            }

            List<PortBase> pbs = new List<PortBase>();
            foreach (Port port in ports)
            {
                if (port.config.Count == 0)
                {
                    pbs.Add(port);
                }
            }
            return pbs.ToArray();
        }

        /// <summary>
        /// Collects ports in rate control mode 1 whose selected entries are all null entries.
        /// Unselected entries are ignored whatever their null_entry value, and a port with no
        /// selected entry is not collected. Example: selected entries [null, null] add the port;
        /// [null, non-null] stops at the second and skips it; no selected entries leave
        /// valid_stream_cnt at 0 and skip it.
        /// </summary>
        private PortBase[] GetAllNullStreamPorts(Port[] ports)
        {
            if (ports == null || ports.Length == 0)
            {
                return null;
            }

            List<PortBase> pbs = new List<PortBase>();
            foreach (Port port in ports)
            {
                // Only TxRateCtrl value 1 is examined, so ports in any other mode never appear in
                // the result.
                if (port.config.TxRateCtrl != 1)
                {
                    continue;
                }

                // is_null_stream starts true so that a port whose selected entries are all null
                // keeps it. valid_stream_cnt then tells that case apart from a port with no
                // selected entry at all.
                bool is_null_stream = true;
                int valid_stream_cnt = 0;
                foreach (TxEntry entry in port.config.Entries)
                {
                    if (!entry.select)
                    {
                        continue;
                    }
                    valid_stream_cnt++;
                    if (!entry.null_entry)
                    {
                        is_null_stream = false;
                        // The break leaves valid_stream_cnt only partly counted, which does not
                        // matter because is_null_stream is already false.
                        break;
                    }
                }

                if (is_null_stream && valid_stream_cnt != 0)
                {
                    pbs.Add(port);
                }
            }
            return pbs.ToArray();
        }

        /// <summary>
        /// Same null and empty contract as GetNoStreamPorts, here picking ports whose
        /// SelectedStreamCount is zero.
        /// </summary>
        private PortBase[] GetNoSelStreamStreamPorts(Port[] ports)
        {
            if (ports == null || ports.Length == 0)
            {
                return null;
            }

            List<PortBase> pbs = new List<PortBase>();
            foreach (Port port in ports)
            {
                if (port.config.SelectedStreamCount == 0)
                {
                    pbs.Add(port);
                }
            }
            return pbs.ToArray();
        }

        /// <summary>
        /// Returns true only when every check passes. The checks run in this order: ports without
        /// entries, ports without a selected entry, total line rate above speed for modes 0 and 3,
        /// ports in mode 1 whose selected entries are all null, then
        /// TxStreamConfig.CheckEntriesAvailableForApply. Each failure shows one message box and
        /// returns false, so later checks are skipped and the user sees one kind of problem at a
        /// time.
        /// </summary>
        private bool CheckInput(Port[] ports)
        {
            // Both grids leave edit mode before any check reads the port configuration.
            fpSpread_tx_ctrl.EditMode = false;
            cFpSpread_tx_stream.EditMode = false;

            string title = LanguageManage.L("Message");
            string s = string.Empty;

            // Ports with no entries are reported here first, so the selection check below only
            // runs once every port has at least one entry.
            PortBase[] pbs = GetNoStreamPorts(ports);
            if (pbs != null && pbs.Length != 0)
            {
                // Helper_Port.PortsArrayToString turns the failing ports into the text appended
                // under the message.
                s = Helper_Port.PortsArrayToString(pbs);
                MessageBoxForm.Show(
                    LanguageManage.L("There is no streams to apply for the ports below:") + Environment.NewLine + s,
                    title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.None);
                return false;
            }

            pbs = GetNoSelStreamStreamPorts(ports);
            if (pbs != null && pbs.Length != 0)
            {
                s = Helper_Port.PortsArrayToString(pbs);
                MessageBoxForm.Show(
                    LanguageManage.L("There is no stream selected to apply for the ports below:") + Environment.NewLine + s,
                    title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.None);
                return false;
            }

            // s is still empty at this point, because each earlier assignment to it is followed by
            // a return. Unlike the other checks, this one gathers every failing port into one
            // message before showing it.
            foreach (Port port in ports)
            {
                if (port.config.TxRateCtrl == 0 || port.config.TxRateCtrl == 3)
                {
                    double total_line_rate = port.config.GetTotalInputLineRate();
                    // The excess has to pass a tolerance of 0.00001 to count. Example: a speed of
                    // 1000 with a total of 1000.000005 passes, while a total of 1000.1 adds a line
                    // for this port.
                    if (total_line_rate > port.speed && total_line_rate - port.speed > 0.00001)
                    {
                        s += LanguageManage.L(port.PortName) + "- " + LanguageManage.L("The total line rate can't over ") + port.speed.ToString() + " Mbps" + Environment.NewLine;
                    }
                }
            }
            if (s != string.Empty)
            {
                MessageBoxForm.Show(
                    s,
                    title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.None);
                return false;
            }

            // Runs only after the line-rate check has passed, and considers only ports in
            // TxRateCtrl mode 1.
            pbs = GetAllNullStreamPorts(ports);
            if (pbs != null && pbs.Length != 0)
            {
                s = Helper_Port.PortsArrayToString(pbs);
                MessageBoxForm.Show(
                    LanguageManage.L("Can't set all the streams to Null Stream for the ports below:") + Environment.NewLine + s,
                    title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.None);
                return false;
            }

            // Maps each port uid to its property, stream config and port_cfg for
            // CheckEntriesAvailableForApply. Port uids must be distinct, because Dictionary.Add
            // throws ArgumentException on a repeated key.
            Dictionary<uint, BSTrafficFlowConfig.PerPortData> perport_data = new Dictionary<uint, BSTrafficFlowConfig.PerPortData>();
            foreach (Port p in ports)
            {
                BSTrafficFlowConfig.PerPortData ppf = new BSTrafficFlowConfig.PerPortData();
                perport_data.Add(p.uid, ppf);

                ppf.property = p.property;
                ppf.tx_stream_cfg = p.config;
                ppf.port_cfg = p.port_cfg;
            }

            string s1;
            PortBase[] avaliable_pbs;
            // On failure, the message text comes back in s1 and is shown as it is, with no further
            // translation here.
            if (!TxStreamConfig.CheckEntriesAvailableForApply(ports, perport_data, out s1, out avaliable_pbs))
            {
                MessageBoxForm.Show(
                    s1,
                    title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.None);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Posts an event through CommonUseEventArgs.PostEvent with the form, its EventHandler and
        /// a new array of the currently selected ports; the form's own state is not changed here.
        /// </summary>
        private void SettoDefault()
        {
            CommonUseEventArgs.PostEvent(this, EventHandler, 0, sel_ports_.Values.ToArray(), null, null, false);
        }
        #endregion
    }
}
