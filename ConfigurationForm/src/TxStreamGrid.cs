/*
 * Moves stream entries between a FarPoint spread sheet and TxEntry objects for the two
 * transmit-stream config forms. InitColumns lays out the columns from a ColType-to-index map, and
 * ShowEntry fills a row by asking GetValue for each mapped column. SetValue takes an edited cell
 * back into the entry and recalculates the streams through the TxStreamConfig when a rate-related
 * value changes. EditFrame runs the frame editor and copies the TOS byte out of its result. The
 * dscp flag decides both how tos is stored by EditFrame and how GetValue shows it, so callers pass
 * it the same way to both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using CommonUse;
using CommonUse.APIDeclare;
using CommonUse.Language;
using Configuration;
using BrineTia;
using config.headers;
using FrameEditForm;

namespace ConfigurationForm
{
    /// <summary>
    /// The stream grid shared by TxStreamConfigForm and BSTxStreamConfigForm: one column a
    /// TxStreamConfig.ColType, one row an entry. Reads an entry's value for a column and writes a
    /// cell's value back into the entry.
    /// </summary>
    internal static class TxStreamGrid
    {
        /// <summary>
        /// The columns shown as check boxes; IsBoolCol and so InitColumns read this list, so a new
        /// on/off column must be added here to get a check-box cell.
        /// </summary>
        private static readonly TxStreamConfig.ColType[] bool_cols =
        {
            TxStreamConfig.ColType.Enable, TxStreamConfig.ColType.NullStream, TxStreamConfig.ColType.XTAG, TxStreamConfig.ColType.AppendCRC,
            TxStreamConfig.ColType.EnableVLANL1, TxStreamConfig.ColType.EnableVLANL2, TxStreamConfig.ColType.EnableVLANL3,
            TxStreamConfig.ColType.EnableIPv4, TxStreamConfig.ColType.EnableIPv6, TxStreamConfig.ColType.EnableTCP, TxStreamConfig.ColType.EnableUDP,
        };

        /// <summary>
        /// A linear search over the eleven entries above; any ColType not listed gets a text cell.
        /// </summary>
        public static bool IsBoolCol(TxStreamConfig.ColType type)
        {
            return Array.IndexOf(bool_cols, type) >= 0;
        }

        /// <summary>Sets one column per entry of the index map, with its header and cell type.</summary>
        public static void InitColumns(SheetView sheet, Dictionary<TxStreamConfig.ColType, int> cols_index)
        {
            // The count comes from the map, so the map's indices are expected to run from 0 to
            // Count-1 without gaps.
            sheet.ColumnCount = cols_index.Count;
            foreach (KeyValuePair<TxStreamConfig.ColType, int> kv in cols_index)
            {
                // The header is the enum member name passed through LanguageManage.L, so renaming
                // a ColType member changes both its header and its translation key.
                sheet.ColumnHeader.Cells[0, kv.Value].Text = LanguageManage.L(kv.Key.ToString());
                // Tag keeps the ColType on the column, so a handler can tell which field a column
                // edits without the index map.
                sheet.Columns[kv.Value].Tag = kv.Key;
                if (IsBoolCol(kv.Key))
                {
                    sheet.Columns[kv.Value].CellType = new CheckBoxCellType();
                }
                else
                {
                    sheet.Columns[kv.Value].CellType = new TextCellType();
                }
                // SetValue has no case for StreamID, PID, FrameData or IPType, so locking these
                // columns keeps the user from typing values that would never be stored.
                sheet.Columns[kv.Value].Locked = kv.Key == TxStreamConfig.ColType.StreamID || kv.Key == TxStreamConfig.ColType.PID
                    || kv.Key == TxStreamConfig.ColType.FrameData || kv.Key == TxStreamConfig.ColType.IPType;
            }
        }

        /// <summary>
        /// Writes every column of the entry into the given row; with dscp the TOS column shows the
        /// DiffServ code point that the frame carries.
        /// </summary>
        public static void ShowEntry(SheetView sheet, int row, TxEntry entry, uint speed, bool dscp, Dictionary<TxStreamConfig.ColType, int> cols_index)
        {
            foreach (KeyValuePair<TxStreamConfig.ColType, int> kv in cols_index)
            {
                // Each cell gets the boxed value GetValue returns; a ColType that GetValue does
                // not handle leaves the cell null.
                sheet.Cells[row, kv.Value].Value = GetValue(entry, kv.Key, speed, dscp);
            }
        }

        /// <summary>
        /// Gives the value in the form the cell types expect: bools for the check-box columns,
        /// strings for the enum, MAC and IP columns, and the raw field otherwise.
        /// </summary>
        public static object GetValue(TxEntry e, TxStreamConfig.ColType type, uint speed, bool dscp = false)
        {
            switch (type)
            {
                case TxStreamConfig.ColType.StreamID: return e.entry_index;
                case TxStreamConfig.ColType.Enable: return e.select;
                case TxStreamConfig.ColType.Group: return e.group;
                case TxStreamConfig.ColType.Alias: return e.alias;
                case TxStreamConfig.ColType.NullStream: return e.null_entry;
                case TxStreamConfig.ColType.PID: return e.pid;
                case TxStreamConfig.ColType.Length: return e.packet_len;
                // Enums go out as their member names so that SetValue can read them back with
                // Enum.Parse.
                case TxStreamConfig.ColType.LengthStep: return e.length_step.ToString();
                case TxStreamConfig.ColType.Payload: return e.payload.ToString();
                // Rounded to two decimals, so 123.4567 shows as 123.46.
                case TxStreamConfig.ColType.LineRate: return Math.Round(e.line_rate, 2);
                // The line rate as a percentage of the port speed: line_rate 250 with speed 1000
                // gives 25. A speed of 0 shows 0 instead of dividing by zero, and
                // GetUtiDecimalPlaces picks the decimals from the speed.
                case TxStreamConfig.ColType.Utilization: return speed == 0 ? 0 : Math.Round(e.line_rate * 100 / speed, TxStreamConfig.GetUtiDecimalPlaces(speed));
                // Frames per second from the line rate, with 24 bytes added to each frame's length
                // and the result truncated: line_rate 1000 with packet_len 64 gives 1000 * 1000000
                // / (88 * 8) = 1420454.5, shown as 1420454.
                case TxStreamConfig.ColType.PPS: return (ulong)(e.line_rate * 1000000 / ((e.packet_len + 24) * 8));
                case TxStreamConfig.ColType.IFG: return e.ifg;
                case TxStreamConfig.ColType.IBG: return e.ibg;
                case TxStreamConfig.ColType.Frames: return e.loop_cnt;
                case TxStreamConfig.ColType.XTAG: return e.enable_xtag;
                case TxStreamConfig.ColType.XID: return e.xid;
                case TxStreamConfig.ColType.AppendCRC: return e.append_crc;
                case TxStreamConfig.ColType.Error: return e.error_mode.ToString();
                // Names of every protocol head after the first, joined by " / ".
                case TxStreamConfig.ColType.FrameData: return string.Join(" / ", e.GetHeads().heads.Skip(1).Select(h => h.ProtocolName()));
                case TxStreamConfig.ColType.IPType: return e.GetHeads().GetProtocolString();
                case TxStreamConfig.ColType.DA: return Helper_MAC.MACByteArrayToString(e.da);
                case TxStreamConfig.ColType.HVMode_DA: return e.da_vary_mode;
                case TxStreamConfig.ColType.HVRange_DA: return e.da_vary_limit;
                case TxStreamConfig.ColType.SA: return Helper_MAC.MACByteArrayToString(e.sa);
                case TxStreamConfig.ColType.HVMode_SA: return e.sa_vary_mode;
                case TxStreamConfig.ColType.HVRange_SA: return e.sa_vary_limit;
                // The three VLAN levels are indices 0, 1 and 2 of enable_vlan and vid; SetValue
                // writes the same indices.
                case TxStreamConfig.ColType.EnableVLANL1: return e.enable_vlan[0];
                case TxStreamConfig.ColType.VID1: return e.vid[0];
                case TxStreamConfig.ColType.HVMode_VID: return e.vid_vary_mode;
                case TxStreamConfig.ColType.HVRange_VID: return e.vid_vary_limit;
                case TxStreamConfig.ColType.EnableVLANL2: return e.enable_vlan[1];
                case TxStreamConfig.ColType.VID2: return e.vid[1];
                case TxStreamConfig.ColType.EnableVLANL3: return e.enable_vlan[2];
                case TxStreamConfig.ColType.VID3: return e.vid[2];
                case TxStreamConfig.ColType.EnableIPv4: return e.enable_ipv4;
                case TxStreamConfig.ColType.DIPv4: return Helper_IP.IPByteArrayToString(e.dipv4);
                case TxStreamConfig.ColType.HVMode_DIP: return e.dip_vary_mode;
                case TxStreamConfig.ColType.HVRange_DIP: return e.dip_vary_limit;
                case TxStreamConfig.ColType.SIPv4: return Helper_IP.IPByteArrayToString(e.sipv4);
                case TxStreamConfig.ColType.HVMode_SIP: return e.sip_vary_mode;
                case TxStreamConfig.ColType.HVRange_SIP: return e.sip_vary_limit;
                // With dscp only the low six bits show, which is where EditFrame puts the code
                // point, so a stored 46 shows as 46; without dscp the whole byte shows.
                case TxStreamConfig.ColType.TOS: return dscp ? (byte)(e.tos & 0x3F) : e.tos;
                case TxStreamConfig.ColType.EnableIPv6: return e.enable_ipv6;
                case TxStreamConfig.ColType.DIPv6: return Helper_IP.IPv6ByteArrayToString(e.dipv6);
                case TxStreamConfig.ColType.SIPv6: return Helper_IP.IPv6ByteArrayToString(e.sipv6);
                case TxStreamConfig.ColType.EnableTCP: return e.enable_tcp;
                case TxStreamConfig.ColType.TCPDP: return e.tcp_dport;
                case TxStreamConfig.ColType.TCPSP: return e.tcp_sport;
                case TxStreamConfig.ColType.EnableUDP: return e.enable_udp;
                case TxStreamConfig.ColType.UDPDP: return e.udp_dport;
                case TxStreamConfig.ColType.UDPSP: return e.udp_sport;
            }
            // Reached for columns that have no case above.
            return null;
        }

        /// <summary>
        /// Opens the frame editor on the stream's frame (IPv4 TOS as DiffServ with dscp); on OK the
        /// stream takes the edited frame.
        /// </summary>
        public static bool EditFrame(TxEntry e, bool dscp)
        {
            // The using block disposes the editor on every path, including the early return on
            // cancel.
            using (FrameDataEditForm f = new FrameDataEditForm())
            {
                ProtocolHeads h = e.GetHeads();
                // enable_dscp is set on the heads before the editor gets them, so the editor
                // treats TOS as DiffServ when dscp is on.
                h.enable_dscp = dscp;
                f.SetConfig(h);
                // Any result other than OK leaves the entry unchanged and reports false.
                if (f.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                ProtocolHeads heads = null;
                // GetConfig fills heads by ref; the entry then takes both those heads and the
                // frame bytes the editor built.
                f.GetConfig(ref heads);
                e.SetFrame(heads, f.GetFrame());
                // The TOS byte the frame holds; with dscp the stream keeps its code point.
                Ip ip = heads.GetLayer3Header() as Ip;
                // Byte 1 of the layer-3 header data is read as the TOS byte. With dscp it is
                // shifted right by 2 to drop the two low bits, so 0xB8 (184) is stored as 46;
                // without dscp the full byte is kept. When layer 3 is not an Ip header, tos keeps
                // its old value.
                if (ip != null) e.tos = (byte)(ip.getData(heads)[1] >> (dscp ? 2 : 0));
                return true;
            }
        }

        /// <summary>
        /// Writes a cell's value into the entry. A value that does not parse leaves the entry
        /// as it was, and so does a column that only shows a value. A new length, rate, gap or
        /// frame count works the streams out again by the rate-control mode.
        /// </summary>
        public static void SetValue(TxEntry e, TxStreamConfig.ColType type, object value, TxStreamConfig config, uint speed, PortProperty property, PortConfig port_cfg)
        {
            // The value is turned into text once for the cases that parse a string: alias, enum
            // names, MAC and IP addresses.
            string s = Convert.ToString(value) ?? string.Empty;
            // A number out of range, such as 70000 for a TCP port, throws OverflowException and is
            // dropped; only the three exception types below are swallowed, and any other reaches
            // the caller.
            try
            {
                switch (type)
                {
                    // Convert.ToBoolean takes the bool a check-box cell holds as well as the text
                    // "True" or "False"; other text throws FormatException.
                    case TxStreamConfig.ColType.Enable: e.select = Convert.ToBoolean(value); break;
                    case TxStreamConfig.ColType.Group: e.group = Convert.ToInt32(value); break;
                    case TxStreamConfig.ColType.Alias: e.SetAlias(s); break;
                    case TxStreamConfig.ColType.NullStream: e.null_entry = Convert.ToBoolean(value); break;
                    // Length keeps the entry's current length_mode and recalculates the streams
                    // inside its own case.
                    case TxStreamConfig.ColType.Length: e.SetLengthControl((int)e.length_mode, Convert.ToInt32(value), property); config.ReCalStream(speed, property, port_cfg); break;
                    // Enum.Parse throws ArgumentException on a name that is not a member, so the
                    // old value stays.
                    case TxStreamConfig.ColType.LengthStep: e.length_step = (TxEntry.LengthStep)Enum.Parse(typeof(TxEntry.LengthStep), s); break;
                    case TxStreamConfig.ColType.Payload: e.payload = (TxEntry.PayloadType)Enum.Parse(typeof(TxEntry.PayloadType), s); break;
                    case TxStreamConfig.ColType.LineRate: e.SetLineRate(Convert.ToDouble(value), config, speed, port_cfg); break;
                    // A percentage becomes a line rate through the speed: 25 at speed 1000 sets
                    // 250, the reverse of the Utilization value in GetValue.
                    case TxStreamConfig.ColType.Utilization: e.SetLineRate(Convert.ToDouble(value) * speed / 100, config, speed, port_cfg); break;
                    // Frames per second are turned into a line rate by RalteNor_CalLineRatebyPPS,
                    // using the length get_calc_rate_length gives for this entry and config.
                    case TxStreamConfig.ColType.PPS: e.SetLineRate(RalteNor_StreamCal.RalteNor_CalLineRatebyPPS(Convert.ToUInt64(value), (uint)e.get_calc_rate_length(config, port_cfg)), config, speed, port_cfg); break;
                    case TxStreamConfig.ColType.IFG: e.ifg = Convert.ToUInt64(value); break;
                    case TxStreamConfig.ColType.IBG: e.ibg = Convert.ToUInt64(value); break;
                    case TxStreamConfig.ColType.Frames: e.loop_cnt = Convert.ToInt32(value); break;
                    case TxStreamConfig.ColType.XTAG: e.SetXTAG(Convert.ToBoolean(value)); break;
                    case TxStreamConfig.ColType.XID: e.SetXID(Convert.ToInt32(value)); break;
                    case TxStreamConfig.ColType.AppendCRC: e.append_crc = Convert.ToBoolean(value); break;
                    case TxStreamConfig.ColType.Error: e.error_mode = (TxEntry.Error_Mode)Enum.Parse(typeof(TxEntry.Error_Mode), s); break;
                    // The address text is parsed by the helper before the setter runs; the DA, SA,
                    // VID1 and IPv4 address setters also take the port property.
                    case TxStreamConfig.ColType.DA: e.SetDA(Helper_MAC.MACStringToByteArray(s), property); break;
                    case TxStreamConfig.ColType.SA: e.SetSA(Helper_MAC.MACStringToByteArray(s), property); break;
                    case TxStreamConfig.ColType.EnableVLANL1: e.enable_vlan[0] = Convert.ToBoolean(value); break;
                    case TxStreamConfig.ColType.VID1: e.SetVid1(Convert.ToInt32(value), property); break;
                    case TxStreamConfig.ColType.EnableVLANL2: e.enable_vlan[1] = Convert.ToBoolean(value); break;
                    case TxStreamConfig.ColType.VID2: e.SetVid2(Convert.ToUInt16(value)); break;
                    case TxStreamConfig.ColType.EnableVLANL3: e.enable_vlan[2] = Convert.ToBoolean(value); break;
                    case TxStreamConfig.ColType.VID3: e.SetVid3(Convert.ToUInt16(value)); break;
                    case TxStreamConfig.ColType.EnableIPv4: e.SetIPv4(Convert.ToBoolean(value)); break;
                    case TxStreamConfig.ColType.DIPv4: e.SetDIPv4(Helper_IP.IPv4StringToByteArray(s), property); break;
                    case TxStreamConfig.ColType.SIPv4: e.SetSIPv4(Helper_IP.IPv4StringToByteArray(s), property); break;
                    case TxStreamConfig.ColType.TOS: e.tos = Convert.ToByte(value); break;
                    case TxStreamConfig.ColType.EnableIPv6: e.SetIPv6(Convert.ToBoolean(value)); break;
                    case TxStreamConfig.ColType.DIPv6: e.SetDIPv6(Helper_IP.IPv6StringToByteArray(s)); break;
                    case TxStreamConfig.ColType.SIPv6: e.SetSIPv6(Helper_IP.IPv6StringToByteArray(s)); break;
                    case TxStreamConfig.ColType.EnableTCP: e.SetTCP(Convert.ToBoolean(value)); break;
                    case TxStreamConfig.ColType.TCPDP: e.SetTCPDport(Convert.ToUInt16(value)); break;
                    case TxStreamConfig.ColType.TCPSP: e.SetTCPSport(Convert.ToUInt16(value)); break;
                    case TxStreamConfig.ColType.EnableUDP: e.SetUDP(Convert.ToBoolean(value)); break;
                    case TxStreamConfig.ColType.UDPDP: e.SetUDPDport(Convert.ToUInt16(value)); break;
                    case TxStreamConfig.ColType.UDPSP: e.SetUDPSport(Convert.ToUInt16(value)); break;
                }
                // Every column whose ColType value lies from LineRate to Frames inclusive
                // recalculates the streams, so this depends on the declaration order of ColType.
                // Because it follows the switch, a value that throws while parsing skips the
                // recalculation too.
                if (type >= TxStreamConfig.ColType.LineRate && type <= TxStreamConfig.ColType.Frames)
                    config.ReCalStream(speed, property, port_cfg);
            }
            catch (FormatException) { }
            catch (OverflowException) { }
            catch (ArgumentException) { }
        }
    }
}
