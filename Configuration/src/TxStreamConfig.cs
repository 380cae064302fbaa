/*
 * Holds one port's transmit streams and the settings that decide how fast and how long the port
 * sends, and turns them into the device structures. Grid edits arrive through the setters and
 * GroupSet methods. These clamp values to the limits in property.TxStream and then usually call
 * ReCalStream. ReCalStream packs the selected entries into a Streams record, runs the
 * RalteNor_StreamCal routine chosen by TxRateCtrl, and writes gaps, burst counts and, in some
 * modes, rates back in the same order. Only entries with select set take part in rate maths, apply
 * checks and ToNSConfig_AddEntry. That is why the device entry indexes 0..n-1 match the range that
 * ToNSConfig_StartTx sends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUse;
using CommonUse.APIDeclare;
using CommonUse.Language;
using BrineTia;

namespace Configuration
{
    /// <summary>
    /// The uses of the rate-control menu: automatic rates from the gaps, manual rates, a capped
    /// total shared out, or a total balanced over the cluster. Stored in TxStreamConfig.TxRateCtrl.
    /// </summary>
    public enum TxRateControl : uint { AutoMode = 0, ManualMode = 1, CappedMode = 2, ClusterBalanced = 3 }

    /// <summary>Whether a port sends without end, a number of packets or for a time.</summary>
    public enum TxPacketMode : uint { ContinuousPackets = 0, PacketsMode = 1, TimeMode = 2 }

    /// <summary>
    /// The transmit streams of one port (TxEntry rows in grid order), how their rates are
    /// controlled and how long the port sends, with the conversions to the device structures.
    /// </summary>
    [Serializable]
    public class TxStreamConfig : ConfigBase
    {
        /// <summary>
        /// The columns of the stream grid. Forms of different ages name some columns differently;
        /// those names are kept as aliases of the column they mean.
        /// </summary>
        public enum ColType
        {
            /// <summary>
            /// Members count up from StreamID = 0, and their numeric values are the grid column
            /// positions that GetColIndex returns. Inserting or reordering a member here shifts
            /// every column after it.
            /// </summary>
            StreamID, Enable, Group, Alias, NullStream, PID, Length, LengthStep, Payload,
            LineRate, Utilization, PPS, IFG, IBG, Frames, Bursts, XTAG, XID, AppendCRC, Error, FrameData, IPType,
            DA, HVMode_DA, HVRange_DA, SA, HVMode_SA, HVRange_SA,
            EnableVLANL1, Priority1, VID1, HVMode_VID, HVRange_VID, EnableVLANL2, Priority2, VID2, EnableVLANL3, Priority3, VID3,
            EnableIPv4, DIPv4, HVMode_DIP, HVRange_DIP, SIPv4, HVMode_SIP, HVRange_SIP, TOS,
            EnableIPv6, DIPv6, SIPv6, TrafficClass, NetLabOption11,
            EnableTCP, TCPDP, TCPSP, TCPFlags, EnableUDP, UDPDP, UDPSP,
            /// <summary>
            /// End is one past the last real column and bounds the loop in GetColIndex. The aliases
            /// declared after it take the value of an existing column, so they add no new
            /// positions.
            /// </summary>
            End,

            /// <summary>
            /// An alias shares its target's value, so a Dictionary&lt;ColType, bool&gt; lookup by
            /// the alias or by the target reaches the same slot. ToString on such a value may give
            /// either name.
            /// </summary>
            Stream_ID = StreamID, ENABLE = Enable, StreamGrp = Group, ALIAS = Alias, StreamAlias = Alias, Stream_Alias = Alias,
            Null_Stream = NullStream, NULL_STREAM = NullStream, IsNULLStream = NullStream,
            Length_Ctrl = Length, LengthControl = Length, Step = LengthStep, STEP = LengthStep, Length_STEP = LengthStep,
            PAYLOAD = Payload, PayloadContent = Payload, Frame_Payload = Payload,
            Line_Rate = LineRate, TxLineRateMbps = LineRate, Packet_Rate = PPS, TxFrameRate = PPS,
            X_TAG = XTAG, X_ID = XID, APPEND_CRC = AppendCRC, Error_Generation = Error, Frame_Data = FrameData, Protocol_Type = IPType,
            MAC_DA = DA, DaView = DA, MAC_SA = SA, SaView = SA,
            DaVary = HVMode_DA, HV_DA = HVMode_DA, HV_DA_MODE = HVMode_DA, HV_DA_RANGE = HVRange_DA, HV_DA_Range = HVRange_DA,
            SaVary = HVMode_SA, HV_SA = HVMode_SA, HV_SA_MODE = HVMode_SA, HV_SA_RANGE = HVRange_SA, HV_SA_Range = HVRange_SA,
            VLAN1 = EnableVLANL1, VLAN1_Enable = EnableVLANL1, VLAN1_VID = VID1, VID1Value = VID1,
            VLAN2 = EnableVLANL2, VLAN2_Enable = EnableVLANL2, VLAN2_VID = VID2,
            VLAN3 = EnableVLANL3, VLAN3_Enable = EnableVLANL3, VLAN3_VID = VID3,
            VID1Vary = HVMode_VID, HV_VID = HVMode_VID, HV_VID_MODE = HVMode_VID, HV_VID_RANGE = HVRange_VID, HV_VID_Range = HVRange_VID,
            IPV4 = EnableIPv4, IPv4_Enable = EnableIPv4, DIP = DIPv4, IPv4_DIP = DIPv4, DIPv4View = DIPv4, SIP = SIPv4, IPv4_SIP = SIPv4, SIPv4View = SIPv4,
            DIPv4Vary = HVMode_DIP, HV_DIP = HVMode_DIP, HV_DIP_MODE = HVMode_DIP, HV_DIP_RANGE = HVRange_DIP, HV_DIP_Range = HVRange_DIP,
            SIPv4Vary = HVMode_SIP, HV_SIP = HVMode_SIP, HV_SIP_MODE = HVMode_SIP, HV_SIP_RANGE = HVRange_SIP, HV_SIP_Range = HVRange_SIP,
            IPV6 = EnableIPv6, IPv6_Enable = EnableIPv6, IPv6_DIP = DIPv6, L3_IPv6_DIP = DIPv6, IPv6_SIP = SIPv6, L3_IPv6_SIP = SIPv6,
            TCP = EnableTCP, TCP_Enable = EnableTCP, TCP_DPORT = TCPDP, TCPDstPort = TCPDP, TCP_SPORT = TCPSP, TCPSrcPort = TCPSP,
            UDP = EnableUDP, UDP_Enable = EnableUDP, UDP_DPORT = UDPDP, UDPDstPort = UDPDP, UDP_SPORT = UDPSP, UDPSrcPort = UDPSP,
        }

        /// <summary>The values of TxRateCtrl, in the order of TxRateControl.</summary>
        public enum E_TX_RATE_CTRL { RATE_CTRL_INTERFRAME_GAP = 0, RATE_MANUAL = 1, RATE_CTRL_BURST_SIZE = 2, RATE_CTRL_INTERBURST_GAP = 3 }

        /// <summary>
        /// copy_mode is NonSerialized, so a deserialized object gets the enum's zero value,
        /// SelectedItems, and not the initializer.
        /// </summary>
        public enum CopyMode { SelectedItems, AllItems }

        /// <summary>
        /// Grid order. This is also the order in which selected entries are packed for rate maths
        /// and chained on the device.
        /// </summary>
        public List<TxEntry> Entries = new List<TxEntry>();
        /// <summary>
        /// Holds a TxRateControl value as a byte; ReCalStream casts it back to pick the
        /// calculation.
        /// </summary>
        public byte TxRateCtrl = (byte)TxRateControl.AutoMode;
        /// <summary>
        /// Compared with BrineTia.StreamTxMode.LinearTx in ToNSConfig_StartTx. When it matches,
        /// TxPacketNumber is sent whatever TxPacketMode says.
        /// </summary>
        public byte StreamTxMode = 0;
        /// <summary>
        /// A Configuration.TxPacketMode value; ToNSConfig_StartTx reads it to pick the packet
        /// count.
        /// </summary>
        public uint TxPacketMode = (uint)Configuration.TxPacketMode.ContinuousPackets;
        /// <summary>
        /// Used in packets mode and linear mode; SetTxPacket caps it at MaxTxTotalPkt.
        /// </summary>
        public ulong TxPacketNumber = 1000;
        /// <summary>
        /// Seconds of sending in time mode; SetTxTime keeps it within 0..MaxTxTime.
        /// </summary>
        public int TxTime = 10;
        /// <summary>
        /// Passed only to the automatic-mode calculation in ReCalStream.
        /// </summary>
        public double loop_time = 1;
        /// <summary>
        /// In Mbps. Set to the port speed by SetToDefault and by SetTotalLineRate, passed by ref to
        /// the capped calculation, and recomputed as the selected sum by SetTotalPPS.
        /// </summary>
        public double total_line_rate;
        /// <summary>
        /// The port-wide step lengths. Each device entry gets its own copy, and element 0 also
        /// becomes its lengthStart.
        /// </summary>
        public ushort[] lengthStep = { 60, 124, 508, 1020, 60, 124, 508, 1020 };
        /// <summary>
        /// Keyed by int and stored unfiltered by the first SetColShow overload; TxStream_ColShow is
        /// the ColType-keyed layout that is filtered by port features.
        /// </summary>
        public SortedList<int, bool> ColShow = new SortedList<int, bool>();
        public Dictionary<ColType, bool> TxStream_ColShow = new Dictionary<ColType, bool>();
        [NonSerialized]
        public CopyMode copy_mode = CopyMode.SelectedItems;

        /// <summary>
        /// Indexes by list position, not by TxEntry.entry_index.
        /// </summary>
        public TxEntry this[int index] { get { return Entries[index]; } }
        public int Count { get { return Entries.Count; } }
        /// <summary>
        /// Counts entries with select set; ToNSConfig_StartTx and SetTotalLineRate depend on it.
        /// </summary>
        public int SelectedStreamCount { get { return Entries.Count(e => e.select); } }

        /// <summary>
        /// MemberwiseClone copies the value fields but shares references. The next lines replace
        /// every reference field with a new list, array or dictionary, so edits to the copy's
        /// streams or layout never reach this object.
        /// </summary>
        public TxStreamConfig Clone()
        {
            TxStreamConfig c = (TxStreamConfig)this.MemberwiseClone();
            c.Entries = Entries.ConvertAll(e => e.Clone());
            c.lengthStep = (ushort[])lengthStep.Clone();
            c.ColShow = new SortedList<int, bool>(ColShow);
            c.TxStream_ColShow = new Dictionary<ColType, bool>(TxStream_ColShow);
            return c;
        }

        /// <summary>No streams; automatic rates, continuous sending and every column shown.</summary>
        public override void SetToDefault(uint speed, PortProperty property, PortConfig port_cfg)
        {
            // Every setting is reset, but ColShow is left as it is; only TxStream_ColShow is
            // rebuilt.
            dirty = true;
            Entries.Clear();
            TxRateCtrl = (byte)TxRateControl.AutoMode;
            StreamTxMode = 0;
            TxPacketMode = (uint)Configuration.TxPacketMode.ContinuousPackets;
            TxPacketNumber = 1000;
            TxTime = 10;
            loop_time = 1;
            // Capped mode starts from the full port speed, for example 10000 on a 10000 Mbps port.
            total_line_rate = speed;
            lengthStep = new ushort[] { 60, 124, 508, 1020, 60, 124, 508, 1020 };
            // Every column from GetColIndex is shown, without the feature filter of SetColShow.
            // Columns the port lacks stay true until SetColShow is called.
            TxStream_ColShow = GetColIndex().Keys.ToDictionary(k => k, k => true);
        }

        /// <summary>
        /// Adds a stream at the end, numbered after the others, unless the port's entry limit is
        /// reached.
        /// </summary>
        public void Append(TxEntry entry, uint speed, PortProperty property, PortConfig port_cfg)
        {
            // At the limit the entry is silently dropped and the caller gets no sign of it.
            if (Entries.Count >= port_cfg.GetMaxEntryNumber(property))
                return;
            // The new entry is numbered by the count before adding, cast to byte; with three
            // entries it gets 3. SetLineRate finds entries by this number.
            entry.entry_index = (byte)Entries.Count;
            Entries.Add(entry);
            dirty = true;
            // Recalculates so the new stream gets gaps and burst sizes that fit the current mode.
            ReCalStream(speed, property, port_cfg);
        }

        /// <summary>
        /// No recalculation is needed here, because ReCalStream returns at once on an empty list.
        /// </summary>
        public void RemoveAll(uint speed, PortProperty property, PortConfig port_cfg)
        {
            Entries.Clear();
            dirty = true;
        }

        /// <summary>Copies everything but the column layout into config.</summary>
        public void CopyConfigToExceptColShow(ref TxStreamConfig config, PortProperty property)
        {
            // The work is done on a clone, so this object is untouched, and the copy keeps the
            // target's own column layout.
            TxStreamConfig copy = this.Clone();
            copy.ColShow = config.ColShow;
            copy.TxStream_ColShow = config.TxStream_ColShow;
            // The copy takes the target's chassis, board, port and name fields, so it addresses
            // the target port and not the source.
            copy.Init(config.cid, config.bid, config.pid, config.CardType, config.CardName, config.pidName, config.PortTag, config.PortName);
            copy.dirty = true;
            // The caller's reference now points to the new object. Any other holder of the old
            // config still sees the old one.
            config = copy;
        }

        public void SetColShow(SortedList<int, bool> col_show, PortProperty property)
        {
            // Copied, so later changes to the caller's list do not reach this config.
            ColShow = new SortedList<int, bool>(col_show);
        }

        /// <summary>Columns the port cannot use (IPv6, null streams, HV) stay hidden.</summary>
        public void SetColShow(Dictionary<ColType, bool> col_show, PortProperty property)
        {
            Property_TxStream p = property.TxStream;
            TxStream_ColShow = new Dictionary<ColType, bool>();
            foreach (KeyValuePair<ColType, bool> kv in col_show)
            {
                // na is true when the column belongs to a feature this port lacks. For example,
                // with UseIPv6 false, an input of DIPv6 = true is stored as false.
                bool na = (!p.UseIPv6 && (kv.Key == ColType.EnableIPv6 || kv.Key == ColType.DIPv6 || kv.Key == ColType.SIPv6))
                    || (!p.UseNullStream && kv.Key == ColType.NullStream)
                    || (!p.UseHV_DA && (kv.Key == ColType.HVMode_DA || kv.Key == ColType.HVRange_DA))
                    || (!p.UseHV_SA && (kv.Key == ColType.HVMode_SA || kv.Key == ColType.HVRange_SA))
                    || (!p.UseHV_VID && (kv.Key == ColType.HVMode_VID || kv.Key == ColType.HVRange_VID))
                    || (!p.UseHV_DIP && (kv.Key == ColType.HVMode_DIP || kv.Key == ColType.HVRange_DIP))
                    || (!p.UseHV_SIP && (kv.Key == ColType.HVMode_SIP || kv.Key == ColType.HVRange_SIP));
                // The dictionary was replaced above, so only the keys present in col_show are kept
                // afterwards.
                TxStream_ColShow[kv.Key] = kv.Value && !na;
            }
        }

        /// <summary>The grid position of every column, in ColType order.</summary>
        public static Dictionary<ColType, int> GetColIndex()
        {
            Dictionary<ColType, int> index = new Dictionary<ColType, int>();
            // The loop steps through numeric values, so each column appears once under its first
            // name and the aliases are never visited. Alias, for instance, maps to 3.
            for (ColType c = ColType.StreamID; c < ColType.End; c++)
                index[c] = (int)c;
            return index;
        }

        #region rates
        /// <summary>A rate is kept within 0..speed Mbps.</summary>
        public static double CorrectInputLineRate(uint speed, double value)
        {
            // Examples on a 10000 Mbps port: 12000 becomes 10000 and -5 becomes 0.
            return Math.Max(0, Math.Min(value, speed));
        }

        /// <summary>The smallest utilization step the grid shows: 0.001 % below 10G, 0.0001 % above.</summary>
        public static double GetMinUti(uint speed)
        {
            // Examples: a speed of 25000 gives 4 places, so 0.0001; a speed of exactly 10000 gives
            // 3 places, so 0.001.
            return Math.Pow(10, -GetUtiDecimalPlaces(speed));
        }

        public static int GetUtiDecimalPlaces(uint speed)
        {
            return speed > 10000 ? 4 : 3;
        }

        public double GetTotalInputLineRate()
        {
            // Unselected streams are not counted, so the total matches what ReCalStream and the
            // device see.
            return Entries.Where(e => e.select).Sum(e => e.line_rate);
        }

        private Streams ToStreams(PortConfig port_cfg)
        {
            Streams s = new Streams();
            // The array always has MaxStreamNum slots, but only the first stream_number are
            // filled. Selected streams past that limit are left out of the calculation.
            s.stream = new Stream_Info_T[RalteNor_StreamCal.MaxStreamNum];
            List<TxEntry> sel = Entries.Where(e => e.select).ToList();
            s.stream_number = (ushort)Math.Min(sel.Count, RalteNor_StreamCal.MaxStreamNum);
            for (int i = 0; i < s.stream_number; i++)
            {
                s.stream[i].line_rate = sel[i].line_rate;
                // Uses the entry's rate length from get_calc_rate_length, which takes this config
                // and port_cfg, rather than packet_len itself.
                s.stream[i].pkt_len = (uint)sel[i].get_calc_rate_length(this, port_cfg);
                s.stream[i].ifg = sel[i].ifg;
                s.stream[i].ibg = sel[i].ibg;
                s.stream[i].burst_cnt = (uint)sel[i].loop_cnt;
            }
            return s;
        }

        private void FromStreams(Streams s, bool rates = true)
        {
            // Pairs s.stream[i] with the i-th selected entry. This relies on the selection being
            // the same as when ToStreams built s, so select flags must not change between the two
            // calls.
            List<TxEntry> sel = Entries.Where(e => e.select).ToList();
            for (int i = 0; i < s.stream_number; i++)
            {
                // When rates is false, each entry keeps the line rate the user set and only its
                // gaps and burst count change.
                if (rates)
                    sel[i].line_rate = s.stream[i].line_rate;
                sel[i].ifg = s.stream[i].ifg;
                sel[i].ibg = s.stream[i].ibg;
                // A burst count of 0 from the calculation is stored as 1.
                sel[i].loop_cnt = (int)Math.Max(1, s.stream[i].burst_cnt);
            }
        }

        /// <summary>
        /// Works the gaps and burst sizes of the selected streams out again for the port speed, by
        /// the rate-control mode. The automatic and cluster balanced modes keep the rates as set
        /// (Apply refuses a total above the speed); manual mode works the rates out from the gaps,
        /// capped mode shares Total Line Rate out among them.
        /// </summary>
        public void ReCalStream(uint speed, PortProperty property, PortConfig port_cfg)
        {
            // With entries present but none selected, an empty Streams record still goes to the
            // calculation.
            if (Entries.Count == 0)
                return;
            Streams s = ToStreams(port_cfg);
            uint min_gap = property.TxStream.MinGAPInterval;
            // A TxRateCtrl value outside the enum runs no calculation. FromStreams then writes
            // back the unchanged gaps, apart from burst counts of 0 becoming 1.
            switch ((TxRateControl)TxRateCtrl)
            {
                case TxRateControl.AutoMode:
                    RalteNor_StreamCal.RalteNor_AutoGenerateTxRateLoopTime(speed, min_gap, ref s, loop_time);
                    break;
                case TxRateControl.ManualMode:
                    RalteNor_StreamCal.RalteNor_CalPerStreamLineRate(speed, ref s);
                    break;
                case TxRateControl.CappedMode:
                    // total_line_rate is passed by ref, so the capped calculation can change the
                    // stored total.
                    RalteNor_StreamCal.RalteNor_CappedBalanceTxRateByLineRate(speed, min_gap, ref total_line_rate, ref s);
                    break;
                case TxRateControl.ClusterBalanced:
                    RalteNor_StreamCal.RalteNor_AutoGenerateBalanceTxRate(speed, min_gap, ref s);
                    break;
            }
            // Rates come back only in manual and capped modes, the two in which the calculation
            // sets them.
            FromStreams(s, TxRateCtrl == (byte)TxRateControl.ManualMode || TxRateCtrl == (byte)TxRateControl.CappedMode);
        }

        /// <summary>Rates above the port speed are cut down, then the stream is worked out again.</summary>
        public void CorrectConfig(uint speed, PortProperty property, PortConfig port_cfg)
        {
            // Clamps every entry, selected or not, before the recalculation.
            foreach (TxEntry e in Entries)
                e.line_rate = CorrectInputLineRate(speed, e.line_rate);
            ReCalStream(speed, property, port_cfg);
        }

        public void SetTxRateControl(uint mode, uint speed, PortProperty property, PortConfig port_cfg)
        {
            // Stored without a range check; ReCalStream ignores values outside the enum.
            TxRateCtrl = (byte)mode;
            ReCalStream(speed, property, port_cfg);
        }

        public void SetStreamLoopTime(double value, uint speed, PortProperty property, PortConfig port_cfg)
        {
            loop_time = value;
            ReCalStream(speed, property, port_cfg);
        }

        public void SetTxPacketMode(uint mode) { TxPacketMode = mode; }
        /// <summary>
        /// Values above the port's MaxTxTotalPkt are cut to it.
        /// </summary>
        public void SetTxPacket(ulong value, PortProperty property) { TxPacketNumber = Math.Min(value, property.TxStream.MaxTxTotalPkt); }
        /// <summary>
        /// Negative values become 0 before the cap; for example, -5 gives 0 and a value above
        /// MaxTxTime gives MaxTxTime.
        /// </summary>
        public void SetTxTime(int value, PortProperty property) { TxTime = (int)Math.Min((uint)Math.Max(value, 0), property.TxStream.MaxTxTime); }

        /// <summary>The total is shared by the selected streams in proportion to their rates.</summary>
        public void SetTotalLineRate(double value, uint speed, PortProperty property, PortConfig port_cfg)
        {
            // The total is clamped to 0..speed first, so no single share can exceed the speed.
            total_line_rate = CorrectInputLineRate(speed, value);
            double now = GetTotalInputLineRate();
            int n = SelectedStreamCount;
            foreach (TxEntry e in Entries.Where(e => e.select))
                e.line_rate = now > 0 ? e.line_rate * total_line_rate / now : total_line_rate / n;
            ReCalStream(speed, property, port_cfg);
        }

        public void SetTotalUtilization(double value, uint speed, PortProperty property, PortConfig port_cfg)
        {
            // The utilization is turned into Mbps for this speed and then shared out as a
            // line-rate total.
            SetTotalLineRate(RalteNor_StreamCal.RalteNor_CalLineRatebyUtilization(speed, value), speed, property, port_cfg);
        }

        public void SetTotalPPS(ulong value, uint speed, PortProperty property, PortConfig port_cfg)
        {
            // Works directly on the selected streams, whatever TxRateCtrl is, and does not go
            // through ReCalStream.
            Streams s = ToStreams(port_cfg);
            uint pps = (uint)value;
            RalteNor_StreamCal.RalteNor_CappedBalanceTxRateByPPS(speed, property.TxStream.MinGAPInterval, ref pps, ref s);
            // FromStreams is called with rates true, so the line rates set by the PPS calculation
            // replace the entries' rates.
            FromStreams(s);
            // The stored total follows the new rates rather than the requested PPS.
            total_line_rate = GetTotalInputLineRate();
        }

        /// <summary>The highest total frame rate in automatic mode: the port speed at the mean length.</summary>
        public ulong GetAutoModeMaxPPS(uint speed, PortProperty property, PortConfig port_cfg)
        {
            List<TxEntry> sel = Entries.Where(e => e.select).ToList();
            if (sel.Count == 0)
                return 0;
            // The mean rate length is truncated to uint; for example, lengths 64 and 1518 average
            // 791.
            double len = sel.Average(e => e.get_calc_rate_length(this, port_cfg));
            return RalteNor_StreamCal.RalteNor_CalPPSbyLineRate(speed, (uint)len);
        }

        /// <summary>Length steps are kept within the port's MinStepLength..MaxStepLength.</summary>
        public void SetLengthStep(int index, ushort value, uint speed, PortProperty property, PortConfig port_cfg)
        {
            // An index outside the eight-element array is ignored.
            if (index < 0 || index >= lengthStep.Length)
                return;
            // A value below MinStepLength becomes MinStepLength and one above MaxStepLength
            // becomes MaxStepLength.
            lengthStep[index] = (ushort)Math.Min(Math.Max(value, property.TxStream.MinStepLength), property.TxStream.MaxStepLength);
            ReCalStream(speed, property, port_cfg);
        }

        public void SetLineRate(int index, double value, uint speed, PortProperty property, PortConfig port_cfg)
        {
            // Looks the stream up by entry_index, not by list position; an unknown index changes
            // nothing.
            TxEntry e = Entries.Find(n => n.entry_index == index);
            if (e == null)
                return;
            e.SetLineRate(value, this, speed, port_cfg);
            ReCalStream(speed, property, port_cfg);
        }
        #endregion

        #region group settings
        private IEnumerable<TxEntry> Editable(ColType type, PortProperty property, PortConfig port_cfg)
        {
            // ToList takes a snapshot, so a group edit that changes a stream's state while looping
            // does not change which streams are visited.
            return Entries.Where(e => e.IsEditable(type, this, property, port_cfg)).ToList();
        }

        public int GetEditableEntryCount(ColType type, PortProperty property, PortConfig port_cfg)
        {
            return Editable(type, property, port_cfg).Count();
        }

        /// <summary>
        /// Sets (or with invert, flips) a check-box column on every stream where it can be edited.
        /// </summary>
        public void GrouSet_boolType(ColType type, bool value, uint speed, TxStreamConfig config, PortProperty property, PortConfig port_cfg, bool invert = false)
        {
            // With invert set, each stream flips its own value and value is ignored, so mixed
            // columns stay mixed but reversed.
            foreach (TxEntry e in Editable(type, property, port_cfg))
            {
                switch (type)
                {
                    case ColType.Enable: e.select = invert ? !e.select : value; break;
                    case ColType.NullStream: e.null_entry = invert ? !e.null_entry : value; break;
                    case ColType.XTAG: e.enable_xtag = invert ? !e.enable_xtag : value; break;
                    case ColType.AppendCRC: e.append_crc = invert ? !e.append_crc : value; break;
                    case ColType.EnableVLANL1: e.enable_vlan[0] = invert ? !e.enable_vlan[0] : value; break;
                    case ColType.EnableVLANL2: e.enable_vlan[1] = invert ? !e.enable_vlan[1] : value; break;
                    case ColType.EnableVLANL3: e.enable_vlan[2] = invert ? !e.enable_vlan[2] : value; break;
                    // The protocol columns go through TxEntry setters rather than plain fields.
                    case ColType.EnableIPv4: e.SetIPv4(invert ? !e.enable_ipv4 : value); break;
                    case ColType.EnableIPv6: e.SetIPv6(invert ? !e.enable_ipv6 : value); break;
                    case ColType.EnableTCP: e.SetTCP(invert ? !e.enable_tcp : value); break;
                    case ColType.EnableUDP: e.SetUDP(invert ? !e.enable_udp : value); break;
                }
            }
            // Only these two columns trigger a recalculation; the other check boxes leave rates
            // and gaps as they are.
            if (type == ColType.Enable || type == ColType.NullStream)
                ReCalStream(speed, property, port_cfg);
        }

        public void GroupSet_Payload(TxEntry.PayloadType value, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.Payload, property, port_cfg))
                e.payload = value;
        }

        public void GroupSet_ErrorMode(TxEntry.Error_Mode value, uint speed, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.Error, property, port_cfg))
                e.error_mode = value;
        }

        public void GroupSet_LengthStep(TxEntry.LengthStep value, uint speed, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.LengthStep, property, port_cfg))
                e.length_step = value;
            ReCalStream(speed, property, port_cfg);
        }

        /// <summary>
        /// Text of the length menu (Random, Increase, Decrease, Step, IMIX in any UI language) or a
        /// fixed length.
        /// </summary>
        public void GroupSet_LengthControl(string value, uint speed, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            // The text is turned into English first so that Enum.TryParse matches the LengthMode
            // names whatever language the UI is in.
            string en = LanguageManage.ChangeLanguage(LanguageManage.CurrentLanguageType, LanguageManage.LanguageType.EN, value);
            TxEntry.LengthMode mode;
            int len;
            // Fix does not count as a named mode, so the text "Fix" is neither named nor a number
            // and is rejected below.
            bool named = Enum.TryParse(en, out mode) && mode != TxEntry.LengthMode.Fix;
            // Text that is neither a mode name nor an integer changes nothing. For example, "1518"
            // sets Fix with length 1518, while "Random" keeps each stream's packet_len.
            if (!named && !int.TryParse(value, out len))
                return;
            // The conditional TryParse above does not leave len definitely assigned for the
            // compiler, so it is parsed again here. For a named mode, len is never used.
            int.TryParse(value, out len);
            foreach (TxEntry e in Editable(ColType.Length, property, port_cfg))
                e.SetLengthControl((int)(named ? mode : TxEntry.LengthMode.Fix), named ? e.packet_len : len, property);
            ReCalStream(speed, property, port_cfg);
        }

        public void GroupSet_Group(int value, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.Group, property, port_cfg))
                e.group = value;
        }

        public void GroupSet_Alias(string value)
        {
            // Every stream gets the alias, with no editability filter.
            foreach (TxEntry e in Entries)
                e.SetAlias(value);
        }

        public void GroupSet_XID(int value, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.XID, property, port_cfg))
                e.SetXID(value);
        }

        public void GroupSet_LineRate(double value, uint speed, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.LineRate, property, port_cfg))
                e.SetLineRate(value, this, speed, port_cfg);
            ReCalStream(speed, property, port_cfg);
        }

        public void GroupSet_Utilization(double value, uint speed, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            GroupSet_LineRate(RalteNor_StreamCal.RalteNor_CalLineRatebyUtilization(speed, value), speed, config, property, port_cfg);
        }

        public void GroupSet_PPS(ulong value, uint speed, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.PPS, property, port_cfg))
                e.SetLineRate(RalteNor_StreamCal.RalteNor_CalLineRatebyPPS(value, (uint)e.get_calc_rate_length(this, port_cfg)), this, speed, port_cfg);
            ReCalStream(speed, property, port_cfg);
        }

        /// <summary>Gaps are kept within the port's MinFrameGAP..MaxFrameGAP bit times.</summary>
        public void GroupSet_IFG(ulong value, uint speed, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.IFG, property, port_cfg))
                e.ifg = Math.Min(Math.Max(value, property.TxStream.MinFrameGAP), property.TxStream.MaxFrameGAP);
            ReCalStream(speed, property, port_cfg);
        }

        public void GroupSet_IBG(ulong value, uint speed, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.IBG, property, port_cfg))
                e.ibg = Math.Min(Math.Max(value, property.TxStream.MinFrameGAP), property.TxStream.MaxFrameGAP);
            ReCalStream(speed, property, port_cfg);
        }

        public void GroupSet_Frames(uint value, uint speed, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.Frames, property, port_cfg))
                e.loop_cnt = (int)Math.Min(Math.Max(value, property.TxStream.MinLoopCount), int.MaxValue);
            ReCalStream(speed, property, port_cfg);
        }

        public void GroupSet_VID1(ushort value, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            // Only the VID1 setter is given property; VID2 and VID3 are set without it.
            foreach (TxEntry e in Editable(ColType.VID1, property, port_cfg)) e.SetVid1(value, property);
        }

        public void GroupSet_VID2(ushort value, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.VID2, property, port_cfg)) e.SetVid2(value);
        }

        public void GroupSet_VID3(ushort value, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.VID3, property, port_cfg)) e.SetVid3(value);
        }

        public void GroupSet_TCPDPort(ushort value, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.TCPDP, property, port_cfg)) e.SetTCPDport(value);
        }

        public void GroupSet_TCPSPort(ushort value, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.TCPSP, property, port_cfg)) e.SetTCPSport(value);
        }

        public void GroupSet_UDPDPort(ushort value, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.UDPDP, property, port_cfg)) e.SetUDPDport(value);
        }

        public void GroupSet_UDPSPort(ushort value, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            foreach (TxEntry e in Editable(ColType.UDPSP, property, port_cfg)) e.SetUDPSport(value);
        }

        /// <summary>
        /// Hands the addresses out in order, one to each stream where the column can be edited;
        /// streams beyond the end of the list keep theirs.
        /// </summary>
        private void GroupSetAddress(List<byte[]> values, ColType type, PortProperty property, PortConfig port_cfg, Action<TxEntry, byte[]> set)
        {
            // Example: with three editable streams and two values, the first two streams are set
            // and the third keeps its address; surplus values are ignored.
            int i = 0;
            foreach (TxEntry e in Editable(type, property, port_cfg))
            {
                if (i >= values.Count)
                    break;
                set(e, values[i++]);
            }
        }

        public void GroupSet_DA(List<byte[]> values, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            GroupSetAddress(values, ColType.DA, property, port_cfg, (e, v) => e.SetDA(v, property));
        }

        public void GroupSet_SA(List<byte[]> values, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            GroupSetAddress(values, ColType.SA, property, port_cfg, (e, v) => e.SetSA(v, property));
        }

        public void GroupSet_DIPv4(List<byte[]> values, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            GroupSetAddress(values, ColType.DIPv4, property, port_cfg, (e, v) => e.SetDIPv4(v, property));
        }

        public void GroupSet_SIPv4(List<byte[]> values, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            GroupSetAddress(values, ColType.SIPv4, property, port_cfg, (e, v) => e.SetSIPv4(v, property));
        }

        public void GroupSet_DIPv6(List<byte[]> values, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            GroupSetAddress(values, ColType.DIPv6, property, port_cfg, (e, v) => e.SetDIPv6(v));
        }

        public void GroupSet_SIPv6(List<byte[]> values, TxStreamConfig config, PortProperty property, PortConfig port_cfg)
        {
            GroupSetAddress(values, ColType.SIPv6, property, port_cfg, (e, v) => e.SetSIPv6(v));
        }

        /// <summary>
        /// These lists come from Editable in the same order that GroupSetAddress visits, so a list
        /// that is read, edited and passed back lines up with the same streams.
        /// </summary>
        public IEnumerable<byte[]> GetEditableDAList(TxStreamConfig config, PortProperty property, PortConfig port_cfg) { return Editable(ColType.DA, property, port_cfg).Select(e => e.GetDA()); }
        public IEnumerable<byte[]> GetEditableSAList(TxStreamConfig config, PortProperty property, PortConfig port_cfg) { return Editable(ColType.SA, property, port_cfg).Select(e => e.GetSA()); }
        public IEnumerable<byte[]> GetEditableDIPv4List(TxStreamConfig config, PortProperty property, PortConfig port_cfg) { return Editable(ColType.DIPv4, property, port_cfg).Select(e => e.GetDIPv4()); }
        public IEnumerable<byte[]> GetEditableSIPv4List(TxStreamConfig config, PortProperty property, PortConfig port_cfg) { return Editable(ColType.SIPv4, property, port_cfg).Select(e => e.GetSIPv4()); }
        public IEnumerable<byte[]> GetEditableDIPv6List(TxStreamConfig config, PortProperty property, PortConfig port_cfg) { return Editable(ColType.DIPv6, property, port_cfg).Select(e => e.GetDIPv6()); }
        public IEnumerable<byte[]> GetEditableSIPv6List(TxStreamConfig config, PortProperty property, PortConfig port_cfg) { return Editable(ColType.SIPv6, property, port_cfg).Select(e => e.GetSIPv6()); }

        /// <summary>
        /// Covers every entry, with no selection or editability filter.
        /// </summary>
        public List<byte[]> GetSAList() { return Entries.Select(e => e.GetSA()).ToList(); }
        public List<byte[]> GetSIPv4List() { return Entries.Select(e => e.GetSIPv4()).ToList(); }
        public List<byte[]> GetSIPv6List() { return Entries.Select(e => e.GetSIPv6()).ToList(); }

        /// <summary>
        /// Only selected streams count, and any non-zero vary mode means the variation is in use.
        /// </summary>
        public bool IsDAHVModeEnabled() { return Entries.Exists(e => e.select && e.da_vary_mode != 0); }
        public bool IsSAHVModeEnabled() { return Entries.Exists(e => e.select && e.sa_vary_mode != 0); }
        public bool IsDIPHVModeEnabled() { return Entries.Exists(e => e.select && e.dip_vary_mode != 0); }
        public bool IsSIPHVModeEnabled() { return Entries.Exists(e => e.select && e.sip_vary_mode != 0); }
        public bool IsVIDHVModeEnabled() { return Entries.Exists(e => e.select && e.vid_vary_mode != 0); }
        #endregion

        #region checks
        /// <summary>
        /// The streams fit the port when there are no more than its entry limit and every fixed
        /// length lies within its MinPgLength..MaxPgLength; message says what does not fit.
        /// </summary>
        public static bool CheckEntriesAvailableForImport(TxEntry[] entries, PortBase port, PortProperty property, PortConfig port_cfg, out string message)
        {
            // The message stays empty when the streams fit.
            message = string.Empty;
            // Without a port_cfg, the limit comes straight from property.TxStream.MaxEntryNumber.
            int max = port_cfg != null ? port_cfg.GetMaxEntryNumber(property) : property.TxStream.MaxEntryNumber;
            // The count is checked first, and each check returns at its first failure, so message
            // describes only one problem.
            if (entries.Length > max)
            {
                message = string.Format("{0}: {1} {2}", port.PortName, LanguageManage.L("The stream number can't over"), max);
                return false;
            }
            foreach (TxEntry e in entries)
            {
                // Only fixed lengths are checked; streams in other length modes pass whatever
                // packet_len holds.
                if (e.length_mode == TxEntry.LengthMode.Fix &&
                    (e.packet_len < property.TxStream.MinPgLength || e.packet_len > property.TxStream.MaxPgLength))
                {
                    message = string.Format("{0}: {1} {2}~{3}", port.PortName, LanguageManage.L("The packet length must be in"),
                                            property.TxStream.MinPgLength, property.TxStream.MaxPgLength);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks the selected streams of every port as above; the ports that fail come back in
        /// error_ports and their messages, one a line, in message.
        /// </summary>
        public static bool CheckEntriesAvailableForApply(PortBase[] ports, Dictionary<uint, BSTrafficFlowConfig.PerPortData> ports_data, out string message, out PortBase[] error_ports)
        {
            List<PortBase> errors = new List<PortBase>();
            List<string> lines = new List<string>();
            foreach (PortBase port in ports)
            {
                BSTrafficFlowConfig.PerPortData d;
                // Ports missing from ports_data, or with no stream config, are skipped and count
                // as passing.
                if (!ports_data.TryGetValue(port.uid, out d) || d.tx_stream_cfg == null)
                    continue;
                string line;
                // Only the selected streams are checked, because only they are sent to the device.
                if (!CheckEntriesAvailableForImport(d.tx_stream_cfg.Entries.Where(e => e.select).ToArray(), port, d.property, d.port_cfg, out line))
                {
                    errors.Add(port);
                    lines.Add(line);
                }
            }
            // Empty when every port passes.
            message = string.Join(Environment.NewLine, lines);
            error_ports = errors.ToArray();
            return errors.Count == 0;
        }
        #endregion

        #region device structures
        /// <summary>
        /// One device entry per selected stream, chained in order (the last points back to the
        /// first): its rate in kbps, gaps, burst size, length control, variation of the addresses
        /// and the frame (headers and payload) in user_pad_patn.
        /// </summary>
        public RMModule_FILLTXPKT_ADDENTRY_EX_T[] ToNSConfig_AddEntry(PortConfig port_cfg, PortProperty property, bool dscp)
        {
            List<TxEntry> sel = Entries.Where(e => e.select).ToList();
            RMModule_FILLTXPKT_ADDENTRY_EX_T[] result = new RMModule_FILLTXPKT_ADDENTRY_EX_T[sel.Count];
            for (int i = 0; i < sel.Count; i++)
            {
                TxEntry e = sel[i];
                RMModule_FILLTXPKT_ADDENTRY_EX_T r = new RMModule_FILLTXPKT_ADDENTRY_EX_T();
                r.chasid = cid;
                r.boardid = bid;
                r.portid = pid;
                // The device index is the position among selected streams (i), not
                // TxEntry.entry_index, so it runs 0..n-1 as ToNSConfig_StartTx expects.
                r.entry_index = (uint)i;
                // Example with three selected streams: the next indexes are 1, 2 and 0. A single
                // stream points to itself. With none selected the loop never runs, so the modulo
                // never divides by zero.
                r.next_index = (ushort)((i + 1) % sel.Count);
                // Mbps times 1000, rounded; for example, 123.4567 becomes 123457.
                r.rate_ctrl = (uint)Math.Round(e.line_rate * 1000);
                r.frame_gap = (uint)e.ifg;
                r.interburst_gap = (uint)e.ibg;
                r.loop_cnt = (uint)e.loop_cnt;
                r.null_entry = (ushort)(e.null_entry ? 1 : 0);
                r.stream_id = (ushort)e.stream_id;
                r.enable_Xtag = (ushort)(e.enable_xtag ? 1 : 0);
                r.add_crc = (ushort)(e.append_crc ? 1 : 0);
                r.add_error_crc = (ushort)(e.error_mode == TxEntry.Error_Mode.CRCError ? 1 : 0);
                // Random length is set when the stream uses Random or when the port enables random
                // length for all streams.
                r.random_len = (ushort)(e.length_mode == TxEntry.LengthMode.Random || port_cfg.enable_random_len ? 1 : 0);
                r.packet_len = (ushort)e.packet_len;
                // Increase gives 1, Decrease 2 and Step 3; every other length mode gives 0.
                r.lengthMode = (byte)(e.length_mode == TxEntry.LengthMode.Increase ? 1 : e.length_mode == TxEntry.LengthMode.Decrease ? 2 : e.length_mode == TxEntry.LengthMode.Step ? 3 : 0);
                r.lengthStepNo = (byte)((int)e.length_step + 2);
                r.lengthStart = lengthStep[0];
                // Each device entry gets its own copy of lengthStep, so later edits to the config
                // do not change structures already built.
                r.lengthStep = (ushort[])lengthStep.Clone();
                r.payload_patn = (ushort)e.payload;
                // payload_ctrl is 1 only for a Random payload; payload_patn always carries the
                // payload value.
                r.payload_ctrl = (ushort)(e.payload == TxEntry.PayloadType.Random ? 1 : 0);
                r.DA_vary_mode = (ushort)e.da_vary_mode; r.DA_vary_limit = e.da_vary_limit;
                r.SA_vary_mode = (ushort)e.sa_vary_mode; r.SA_vary_limit = e.sa_vary_limit;
                r.VID_vary_mode = (ushort)e.vid_vary_mode; r.VID_vary_limit = e.vid_vary_limit;
                r.DIP_vary_mode = (ushort)e.dip_vary_mode; r.DIP_vary_limit = e.dip_vary_limit;
                r.SIP_vary_mode = (ushort)e.sip_vary_mode; r.SIP_vary_limit = e.sip_vary_limit;
                r.enable_VLAN = (ushort)(e.enable_vlan[0] ? 1 : 0);
                // QinQ needs both VLAN levels 1 and 2; level 3 does not set any flag here.
                r.enable_QinQ = (ushort)(e.enable_vlan[0] && e.enable_vlan[1] ? 1 : 0);
                r.enable_IPv4 = (ushort)(e.enable_ipv4 ? 1 : 0);
                // Set only for IPv4 streams whose error mode is not IPChecksErr.
                r.reset_IPChkSum = (ushort)(e.enable_ipv4 && e.error_mode != TxEntry.Error_Mode.IPChecksErr ? 1 : 0);
                int header_len;
                // BuildFrame returns the frame bytes and reports the header length. The payload
                // position equals it, so the payload starts right after the headers.
                byte[] frame = e.BuildFrame(e.packet_len, dscp, out header_len);
                r.header_len = (ushort)header_len;
                r.payload_pos = (ushort)header_len;
                // The buffer has a fixed size. A longer frame is truncated by the copy, and a
                // shorter one leaves the rest of the buffer zero.
                r.user_pad_patn = new byte[16000];
                Array.Copy(frame, r.user_pad_patn, Math.Min(frame.Length, r.user_pad_patn.Length));
                result[i] = r;
            }
            return result;
        }

        /// <summary>
        /// Start of sending over the selected entries: without end, a number of packets, or the
        /// packets the streams send in TxTime seconds. Not right now waits for the start condition.
        /// </summary>
        public RMModule_STARTTXPKT_T ToNSConfig_StartTx(bool tx_right_now = true)
        {
            RMModule_STARTTXPKT_T r = new RMModule_STARTTXPKT_T();
            r.chasid = cid;
            r.boardid = bid;
            r.portid = pid;
            r.begin_entry_index = 0;
            // With no selected streams the end index is 0, the same as with one stream.
            r.end_entry_index = (ushort)Math.Max(SelectedStreamCount - 1, 0);
            // Linear sending uses TxPacketNumber even when TxPacketMode is time or continuous.
            if (StreamTxMode == (byte)BrineTia.StreamTxMode.LinearTx || TxPacketMode == (uint)Configuration.TxPacketMode.PacketsMode)
                r.total_packet_cnt = TxPacketNumber;
            else if (TxPacketMode == (uint)Configuration.TxPacketMode.TimeMode)
                r.total_packet_cnt = (ulong)Entries.Where(e => e.select).Sum(e => (double)RalteNor_StreamCal.RalteNor_CalPPSbyLineRate(e.line_rate, (uint)(e.packet_len + 4)) * TxTime);
            r.timeout = 0;
            // start_tx is 1 to start sending now and 0 to wait for the start condition.
            r.start_tx = (ushort)(tx_right_now ? 1 : 0);
            return r;
        }
        #endregion
    }
}
