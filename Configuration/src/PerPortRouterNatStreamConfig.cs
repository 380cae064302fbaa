/*
 * Keeps a port's list of transmit entries, each a TxEntry with its own addresses, UDP ports,
 * length mode and line rate. GenTxEntry resizes the list to match an incoming array and copies
 * addressing into it, while SetTxEntry replaces the list with the given objects outright.
 * SetLineRate asks get_calc_rate_length for the per-packet length and converts the rate to packets
 * per second. Length modes travel as display text through GetLengthString and
 * SetLengthControlByString, and Compatibility_Process on the list cascades to every entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUse.Language;
using CommonUse.APIDeclare;

namespace Configuration
{
    [Serializable]
    public class PerPortRouterNatStreamConfig : ConfigBase
    {
        const int MAJOR_VERSION = 1;
        const int MINOR_VERSION = 0;

        /// <summary>
        /// Stored in TxEntry.length_mode as a byte; Fix must stay 0, because
        /// SetLengthControlByString passes the literal 0 for it.
        /// </summary>
        public enum LengthMode { Fix, Random, Increase, Decrease, Step, IMIX }
        public enum LengthStep { Step_2, Step_3, Step_4, Step_5, Step_6, Step_7, Step_8 }

        private Version version = new Version(MAJOR_VERSION, MINOR_VERSION);

        /// <summary>
        /// Order matters: GenTxEntry copies incoming entries by index and trims from the end.
        /// </summary>
        public List<TxEntry> entries = new List<TxEntry>();

        /// <summary>
        /// One transmit stream of the port; the length used for rate math depends on length_mode,
        /// packet_len, length_step and lengthStep together.
        /// </summary>
        [Serializable]
        public class TxEntry : ConfigBase
        {
            const int MAJOR_VERSION = 1;
            const int MINOR_VERSION = 0;

            private Version version = new Version(MAJOR_VERSION, MINOR_VERSION);

            public byte[] da = new byte[6];
            public byte[] sa = new byte[6];

            public bool enable_vlan = false;
            public ushort vid = 0;

            public byte[] dip = new byte[4];
            public byte[] sip = new byte[4];

            public ushort udp_dport = 8000;
            public ushort udp_sport = 8000;

            public byte length_mode = (byte)LengthMode.Fix;
            public int packet_len = 1514;
            /// <summary>
            /// Sets how many leading lengthStep values Step mode averages: get_length_range_type
            /// turns it into length_step + 2, falling back to 2 above 6.
            /// </summary>
            public int length_step = 0;

            public double line_rate = 10;

            /// <summary>
            /// Eight lengths; Step mode averages the first 2 to 8 of them.
            /// </summary>
            public ushort[] lengthStep =
            {
                60, 124, 508, 1020,
                60, 124, 508, 1020   
            };

            public TxEntry Clone()
            {
                TxEntry entry = new TxEntry();

                entry.version = this.version;
                entry.cid = this.cid;
                entry.bid = this.bid;
                entry.pid = this.pid;
                entry.dirty = this.dirty;
                entry.CardType = this.CardType;
                entry.CardName = this.CardName;
                entry.PortTag = this.PortTag;
                entry.PortName = this.PortName;
                entry.da = (byte[])this.da.Clone();
                entry.sa = (byte[])this.sa.Clone();
                entry.enable_vlan = this.enable_vlan;
                entry.vid = this.vid;
                entry.dip = (byte[])this.dip.Clone();
                entry.sip = (byte[])this.sip.Clone();
                entry.udp_sport = this.udp_sport;
                entry.udp_dport = this.udp_dport;
                entry.length_mode = this.length_mode;
                entry.packet_len = this.packet_len;
                entry.line_rate = this.line_rate;
                entry.length_step = this.length_step;
                // This line shares the array, and the next line replaces it with a copy.
                entry.lengthStep = this.lengthStep;

                entry.lengthStep = (ushort[])lengthStep.Clone();
                return entry;
            }

            public void SetToDefault()
            {
                dirty = true;
                sa = new byte[] { 0x00, 0x22, 0xA2, (byte)cid, bid, pid };
                da = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
                enable_vlan = false;
                vid = 0;
                sip = new byte[] { 192, 168, bid, pid };
                dip = new byte[] { 192, 168, 1, 1 };
                udp_sport = 8000;
                udp_dport = 8000;
                length_mode = (byte)LengthMode.Fix;
                packet_len = 1514;
                line_rate = 10;
                length_step = 0;

                // A fresh array is built each time so entries never share their step table.
                lengthStep = new ushort[]
                {
                    60, 124, 508, 1020,
                    60, 124, 508, 1020                     
                };
            }

            /// <summary>
            /// The version cannot tell data saved before the step settings existed: lengthStep loads
            /// as null there, and only then are length_step and lengthStep set to their defaults.
            /// </summary>
            public void Compatibility_Process()
            {
                string ver_str = version.ToString();
                version = new Version(MAJOR_VERSION, MINOR_VERSION);

                if (ver_str == "1.0")
                {
                }
                else if (ver_str == "2.0")
                {
                }
                else if (ver_str == "3.0")
                {
                }

                if (lengthStep != null)
                    return;
                length_step = 0;
                lengthStep = new ushort[]
                {
                    60, 124, 508, 1020,
                    60, 124, 508, 1020                     
                };
            }

            /// <summary>
            /// Copies addressing, vlan settings, UDP ports and length_step, cloning each array.
            /// length_mode, packet_len, line_rate and lengthStep keep this entry's values, which
            /// lets GenTxEntry refresh addresses without touching length or rate.
            /// </summary>
            public void CopyFrom(TxEntry entry)
            {
                this.da = (byte[])entry.da.Clone();
                this.sa = (byte[])entry.sa.Clone();
                this.enable_vlan = entry.enable_vlan;
                this.vid = entry.vid;
                this.sip = (byte[])entry.sip.Clone();
                this.dip = (byte[])entry.dip.Clone();
                this.udp_sport = entry.udp_sport;
                this.udp_dport = entry.udp_dport;

                this.length_step = entry.length_step;
            }

            public bool SetLengthControlByString(string length_str, BrineTia.PortProperty property)
            {
                // Translating to English first lets the localized labels from GetLengthString
                // match the cases below.
                length_str = LanguageManage.ChangeLanguage(LanguageManage.CurrentLanguageType, LanguageManage.LanguageType.EN, length_str);

                switch (length_str)
                {
                    case "Random":
                        length_mode = (byte)LengthMode.Random;
                        return true;
                    case "Increase":
                        length_mode = (byte)LengthMode.Increase;
                        return true;
                    case "Decrease":
                        length_mode = (byte)LengthMode.Decrease;
                        return true;
                    case "Step":
                        length_mode = (byte)LengthMode.Step;
                        return true;
                    case "IMIX":
                        length_mode = (byte)LengthMode.IMIX;
                        return true;
                    // When no mode name matches, an integer string means Fix with that length:
                    // "1518" sets Fix with packet_len clamped to the port's range. Anything else
                    // returns false and changes nothing.
                    default:   //fix
                        int fix_num = 0;
                        if (int.TryParse(length_str, out fix_num) == true)
                        {
                            // The 0 is LengthMode.Fix.
                            SetLengthControl(0, fix_num, property);
                            return true;
                        }
                        break;
                }

                return false;
            }

            public void SetLengthControl(byte len_mode, int len, BrineTia.PortProperty property)
            {
                length_mode = len_mode;

                // Other modes only set length_mode and keep the previous packet_len. The max clamp
                // runs first, so if MinPgLength exceeded MaxPgLength the minimum would win.
                if (length_mode == (byte)LengthMode.Fix)
                {
                    len = Math.Min(len, (int)property.TxStream.MaxPgLength);
                    len = Math.Max(len, (int)property.TxStream.MinPgLength);

                    packet_len = (ushort)len;
                }
            }

            public void SetLineRate(double value, uint speed, PortConfig port_cfg)
            {
                // The length is taken before the rate is set, and it includes the 4 added by
                // get_calc_rate_length.
                int pkt_length = get_calc_rate_length(port_cfg);

                value = TxStreamConfig.CorrectInputLineRate(speed, value);
                line_rate = value;
                UInt64 pkt_rate = RalteNor_StreamCal.RalteNor_CalPPSbyLineRate(line_rate, (uint)pkt_length);
                // A rate too small for one packet per second at this length is raised to the rate
                // of exactly 1 pps, rounded to two decimals through the "0.00" format.
                if (pkt_rate == 0)
                {
                    pkt_rate = 1;
                    line_rate = RalteNor_StreamCal.RalteNor_CalLineRatebyPPS(pkt_rate, (uint)pkt_length);
                    String line_str = Convert.ToDouble(line_rate).ToString("0.00");
                    line_rate = Convert.ToDouble(line_str);
                }
            }

            private int get_length_range_type()
            {
                // length_step 0 gives 2 and 6 gives 8, the size of lengthStep; 7 and above fall
                // back to 2.
                if (length_step + 2 <= 8)
                    return length_step + 2;

                return 2;
            }

            public int get_calc_rate_length(PortConfig port_cfg)
            {
                // This is added to every result, so the returned length is 4 more than the mode's
                // length.
                int total_header_length = 4;
                // An unrecognized length_mode keeps this 60, so 64 is returned.
                int pkt_length = 60;
                int length_step = get_length_range_type();
                switch (length_mode)
                {
                    case (byte)LengthMode.Fix:
                        {
                            pkt_length = packet_len;
                            break;
                        }
                    case (byte)LengthMode.Random:
                    case (byte)LengthMode.Increase:
                    case (byte)LengthMode.Decrease:
                        {
                            // Integer midpoint of the port's random range, e.g. min 64 and max
                            // 1518 give 791.
                            pkt_length = (port_cfg.max_random_pktlen + port_cfg.min_random_pktlen) / 2;
                            break;
                        }
                    case (byte)LengthMode.Step:
                        {
                            pkt_length = 0;
                            // With the field length_step at 2, the local count is 4:
                            // (60+124+508+1020)/4 = 428, and 432 is returned.
                            for (int i = 0; i < length_step; i++)
                            {
                                pkt_length += lengthStep[i];
                            }
                            pkt_length = pkt_length / length_step;
                            break;
                        }

                    case (byte)LengthMode.IMIX:
                        {
                            // Integer division truncates 4222/12 to 351, the increment makes it
                            // 352, and 356 is returned.
                            pkt_length = 0;
                            pkt_length = 4222;
                            pkt_length /= 12;
                            pkt_length++;
                            break;
                        }
                }

                // When the port enables random lengths, this overrides every mode, including Fix.
                if (port_cfg.enable_random_len == true)
                {
                    pkt_length = (port_cfg.max_random_pktlen + port_cfg.min_random_pktlen) / 2;
                }

                return pkt_length + total_header_length;
            }

            public string GetLengthString()
            {
                // Mirrors SetLengthControlByString: Fix and unknown modes show the number, and the
                // other modes show a localized name that the parser translates back.
                switch (length_mode)
                {
                    case (byte)LengthMode.Fix:
                        return packet_len.ToString();
                    case (byte)LengthMode.Random:
                        return LanguageManage.L("Random");
                    case (byte)LengthMode.Increase:
                        return LanguageManage.L("Increase");
                    case (byte)LengthMode.Decrease:
                        return LanguageManage.L("Decrease");
                    case (byte)LengthMode.Step:
                        return LanguageManage.L("Step");
                    case (byte)LengthMode.IMIX:
                        return LanguageManage.L("IMIX");
                    default:
                        return packet_len.ToString();
                }
            }
        }

        public PerPortRouterNatStreamConfig Clone()
        {
            PerPortRouterNatStreamConfig cfg = new PerPortRouterNatStreamConfig();

            cfg.version = this.version;
            cfg.cid = this.cid;
            cfg.bid = this.bid;
            cfg.pid = this.pid;
            cfg.dirty = this.dirty;
            cfg.CardType = this.CardType;
            cfg.CardName = this.CardName;
            cfg.PortTag = this.PortTag;
            cfg.PortName = this.PortName;

            // Each entry is cloned, so the copy shares no TxEntry objects or arrays with this one.
            cfg.entries.Clear();
            foreach (var i in this.entries)
            {
                cfg.entries.Add(i.Clone());
            }

            return cfg;
        }

        public override void SetToDefault()
        {
            dirty = true;
            // Leaves the list empty; GenTxEntry later creates defaulted entries as needed.
            entries.Clear();
        }

        public override void Compatibility_Process(BrineTia.PortProperty portProperty)
        {
            string ver_str = version.ToString();
            version = new Version(MAJOR_VERSION, MINOR_VERSION);

            if (ver_str == "1.0")
            {
            }
            else if (ver_str == "2.0")
            {
            }
            else if (ver_str == "3.0")
            {
            }

            // Each entry runs its own upgrade, which fills lengthStep when the loaded data lacks
            // it.
            foreach (var entry in entries)
            {
                entry.Compatibility_Process();
            }
        }

        public void GenTxEntry(TxEntry[] tx_entries)
        {
            if (tx_entries == null)
                return;

            // Example: with 3 entries and 5 incoming, 2 new entries get this port's identity and
            // defaults, then all 5 take the incoming addressing. With 5 entries and 3 incoming,
            // the last 2 are removed.
            if (tx_entries.Length > entries.Count)
            {
                int new_entry_count = tx_entries.Length - entries.Count;
                for (int i = 0; i < new_entry_count; i++)
                {
                    TxEntry entry = new TxEntry();
                    entry.Init(cid, bid, pid, this.CardType, this.CardName, this.pidName, this.PortTag, this.PortName);
                    entry.SetToDefault();
                    entries.Add(entry);
                }
            }
            else if (tx_entries.Length < entries.Count)
            {
                int remove_entry_count = entries.Count - tx_entries.Length;
                entries.RemoveRange(tx_entries.Length, remove_entry_count);
            }

            // The tx_entries objects themselves are never stored; only their values are copied
            // into this list's entries.
            for (int i = 0; i < tx_entries.Length; i++)
            {
                TxEntry tx = tx_entries[i];
                entries[i].CopyFrom(tx);
            }

        }

        public void SetTxEntry(TxEntry[] tx_entries)
        {
            if (tx_entries == null)
            {
                return;
            }

            // Unlike GenTxEntry, this makes the list hold the caller's own TxEntry objects, so
            // later changes to them show up here.
            entries.Clear();
            entries.AddRange(tx_entries);
        }

        public TxEntry[] GetTxEntry()
        {
            // Returns a new array holding the same TxEntry objects, so editing an entry through it
            // changes this config.
            return entries.ToArray();
        }

        public double GetTotalInputLineRate()
        {
            // A plain sum of the entries' line rates; 0 when there are no entries.
            double total_rate = 0;
            for (int i = 0; i < entries.Count; i++)
            {
                TxEntry tx = entries[i];
                total_rate += tx.line_rate;
            }

            return total_rate;
        }

        public void SetLengthStep(ushort[] len_step)
        {
            for (int i = 0; i < this.entries.Count; i++)
            {
                // Each entry gets its own copy of len_step.
                this.entries[i].lengthStep = (ushort[])len_step.Clone();
            }
        }
    }
}
