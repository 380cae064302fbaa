/*
 * Decodes received UDP reply packets, each given as a raw pointer plus byte length, into report
 * structures. Every parser first checks the 16-bit command ID in the fixed 20-byte header through
 * CheckCmdID, then marshals a report struct from the bytes that follow the header. It then
 * byte-swaps each multi-byte field into host order. Most reports are a single fixed struct, but
 * Parse_QueryReport and Parse_StreameCntData walk a variable number of records and stop at the
 * buffer's end. No state is kept between calls, so the parsers can be called in any order and only
 * read the buffer they are given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using CommonUse;

namespace BrineTia
{
    /// <summary>
    /// Every member is static and reads only its arguments, so there is nothing to construct and no
    /// call depends on an earlier one.
    /// </summary>
    public class Parser
    {
        /// <summary>
        /// Size of the packet header that precedes every payload. Each parser marshals its report
        /// struct at buffer_address plus this value, so changing it moves every payload read.
        /// </summary>
        private const int UdpPacketHeaderLength = 20;

        /// <summary>
        /// Shared gate for the single-struct parsers. It returns true only when the buffer holds at
        /// least a full header and the header's command ID equals cmdid once converted to host
        /// order.
        /// </summary>
        public static bool CheckCmdID(IntPtr buffer_address, uint buff_len, ushort cmdid)
        {
            // A buffer shorter than the header is rejected before anything is marshalled, so an
            // empty or truncated packet returns false rather than reading past its end.
            if (buff_len < 20)
            {
                return false;
            }

            NU_SYS_PKT_FORMAT_T pkt = (NU_SYS_PKT_FORMAT_T)Marshal.PtrToStructure(buffer_address, typeof(NU_SYS_PKT_FORMAT_T));
            // The wire stores cmdid in the opposite byte order, so it is swapped here; callers
            // pass IDs as host-order constants such as 0x0E00.
            ushort my_cmdid = Helper_Endian.SwapUInt16(pkt.cmdid);
            if (my_cmdid != cmdid)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Query返回了整个系统的端口信息。
        /// </summary>
        public static NU_SYS_QUERY_T[] Parse_QueryReport(IntPtr buffer_address, uint buff_len)
        {
            // At least the header plus the 2 bytes that follow it must be present. A shorter
            // buffer or a command ID other than 0x80FE returns null, while every later exit
            // returns an array, possibly empty, so callers must handle both.
            if (buff_len < UdpPacketHeaderLength + 2)
            {
                return null;
            }

            NU_SYS_PKT_FORMAT_T pkt = (NU_SYS_PKT_FORMAT_T)Marshal.PtrToStructure(buffer_address, typeof(NU_SYS_PKT_FORMAT_T));
            ushort cmdID = Helper_Endian.SwapUInt16(pkt.cmdid);
            if (cmdID != 0x80FE) return null;

            // The number of port records the packet claims to carry, converted to host order.
            ushort num = Helper_Endian.SwapUInt16(pkt.para.port_number);
            List<NU_SYS_QUERY_T> lstPorts = new List<NU_SYS_QUERY_T>();
            // A count of 0xFFFF or above 8192 is treated as carrying no ports, and an empty array
            // is returned rather than null.
            if (num == 0xFFFF || num > 8192) return lstPorts.ToArray();

            // Records are packed back to back, each as large as the marshalled NU_SYS_QUERY_T.
            // This size therefore sets both the stride and the bounds check below.
            int itemSize = Marshal.SizeOf(typeof(NU_SYS_QUERY_T));
            NU_SYS_QUERY_T item;
            for (int i = 0; i < num; i++)
            {
                // Stops before reading a record whose end would pass buff_len. For example, with a
                // 16-byte record and buff_len 60, records end at 38 and 54, but the third would
                // end at 70, so two are returned. The long cast keeps the product from overflowing
                // int for large counts.
                if (UdpPacketHeaderLength + 2 + (long)(i + 1) * itemSize > buff_len)
                {
                    break;
                }
                // Record i starts at 22 + i * itemSize, just past the header and the 2 bytes after
                // it.
                item = (NU_SYS_QUERY_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength + 2 + i * itemSize, typeof(NU_SYS_QUERY_T));
                // chasid is the only field of each record swapped to host order; any other
                // multi-byte field stays as it was on the wire.
                item.chasid = Helper_Endian.SwapUInt16(item.chasid);
                lstPorts.Add(item);
            }

            return lstPorts.ToArray();
        }
        /// <summary>
        /// Reads the report carried by command 0x0E00. On an ID mismatch or a short buffer, the
        /// freshly constructed result is returned unchanged.
        /// </summary>
        public static PortStatus_T Parse_PortStatus(IntPtr buffer_address, uint buff_len)
        {
            PortStatus_T result = new PortStatus_T();
            if (!CheckCmdID(buffer_address, buff_len, 0x0E00))
            {
                return result;
            }

            result = (PortStatus_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(PortStatus_T));
            // client_id is the only field converted to host order here.
            result.client_id = Helper_Endian.SwapUInt16(result.client_id);

            return result;
        }
        /// <summary>
        /// Decodes the port counter report of command 0x0100. Every multi-byte counter, rate and
        /// timestamp is swapped one at a time, so a field added to RMModule_COUNTERREPORT_T stays
        /// in wire order until a matching line is added here.
        /// </summary>
        public static RMModule_COUNTERREPORT_T Parse_Counter(IntPtr buffer_address, uint buff_len)
        {
            RMModule_COUNTERREPORT_T result = new RMModule_COUNTERREPORT_T();
            if (!CheckCmdID(buffer_address, buff_len, 0x0100))
            {
                return result;
            }

            // The struct is marshalled in one step and then fixed field by field. Until the swaps
            // below run, every multi-byte value is still byte-reversed.
            result = (RMModule_COUNTERREPORT_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(RMModule_COUNTERREPORT_T));
            result.chasid = Helper_Endian.SwapUInt16(result.chasid);

            // The 64-bit counters must go through SwapUInt64; swapping them with a narrower helper
            // would corrupt the value.
            result.RxBcast = Helper_Endian.SwapUInt64(result.RxBcast);
            result.RxMcast = Helper_Endian.SwapUInt64(result.RxMcast);
            result.RxUnicast = Helper_Endian.SwapUInt64(result.RxUnicast);
            result.RxPause = Helper_Endian.SwapUInt64(result.RxPause);
            result.RxVLAN = Helper_Endian.SwapUInt64(result.RxVLAN);
            result.RxIPV4 = Helper_Endian.SwapUInt64(result.RxIPV4);
            result.RxDribbleErr = Helper_Endian.SwapUInt64(result.RxDribbleErr);
            result.RxAlignErr = Helper_Endian.SwapUInt64(result.RxAlignErr);		// this counter will count OverSize with bad CRC also
            result.RxCRCErr = Helper_Endian.SwapUInt64(result.RxCRCErr);		// counter of int64 type
            result.RxUnderSize = Helper_Endian.SwapUInt64(result.RxUnderSize);		// counter of int64 type
            result.RxOverSize = Helper_Endian.SwapUInt64(result.RxOverSize);		// counter of int64 type
            result.RxGoodpkt = Helper_Endian.SwapUInt64(result.RxGoodpkt);		// counter of int64 type
            result.RxDIErr = Helper_Endian.SwapUInt64(result.RxDIErr);		// counter of int64 type
            result.RxIPChkSumErr = Helper_Endian.SwapUInt64(result.RxIPChkSumErr);		// counter of int64 type
            result.Rx64 = Helper_Endian.SwapUInt64(result.Rx64);
            result.Rx65_127 = Helper_Endian.SwapUInt64(result.Rx65_127);
            result.Rx128_255 = Helper_Endian.SwapUInt64(result.Rx128_255);
            result.Rx256_511 = Helper_Endian.SwapUInt64(result.Rx256_511);
            result.Rx512_1023 = Helper_Endian.SwapUInt64(result.Rx512_1023);
            result.Rx1024_1522 = Helper_Endian.SwapUInt64(result.Rx1024_1522);
            result.RxCapture = Helper_Endian.SwapUInt64(result.RxCapture);
            result.HostRxQueFull = Helper_Endian.SwapUInt64(result.HostRxQueFull);
            result.RxICMP = Helper_Endian.SwapUInt64(result.RxICMP);
            result.RxARP = Helper_Endian.SwapUInt64(result.RxARP);
            result.RxFragmentErr = Helper_Endian.SwapUInt64(result.RxFragmentErr);		// Rx fragment counter which is not equal to 1518
            result.RxTCPChkSumErr = Helper_Endian.SwapUInt64(result.RxTCPChkSumErr);		// rx tcp checksum error counter
            result.RxUDPChkSumErr = Helper_Endian.SwapUInt64(result.RxUDPChkSumErr);		// rx udp chcksum error counter
            result.RxIPv4Fragment = Helper_Endian.SwapUInt64(result.RxIPv4Fragment);		// Rx ipv4 fragment counter
            result.RxIPv4Extension = Helper_Endian.SwapUInt64(result.RxIPv4Extension);	// Rx ipv4 with option
            result.RxBertErr = Helper_Endian.SwapUInt64(result.RxBertErr);			// Rx bert errors counter
            result.RxOversizeCRCErr = Helper_Endian.SwapUInt64(result.RxOversizeCRCErr);		// Rx oversize packet crc errors, packet length bigger than 1518
            result.RxXtag = Helper_Endian.SwapUInt64(result.RxXtag);			// Rx packet with xtag number
            result.RxGAPOver12 = Helper_Endian.SwapUInt64(result.RxGAPOver12);
            result.SDFR_DA = Helper_Endian.SwapUInt64(result.SDFR_DA);
            result.SDFR_SA = Helper_Endian.SwapUInt64(result.SDFR_SA);
            result.SDFR_VID = Helper_Endian.SwapUInt64(result.SDFR_VID);
            result.SDFR_VID2 = Helper_Endian.SwapUInt64(result.SDFR_VID2);
            result.SDFR_MPLS = Helper_Endian.SwapUInt64(result.SDFR_MPLS);
            result.SDFR_SIP = Helper_Endian.SwapUInt64(result.SDFR_SIP);
            result.SDFR_DIP = Helper_Endian.SwapUInt64(result.SDFR_DIP);
            result.SDFR_SP = Helper_Endian.SwapUInt64(result.SDFR_SP);
            result.SDFR_DP = Helper_Endian.SwapUInt64(result.SDFR_DP);
            result.SDFR_Xtag = Helper_Endian.SwapUInt64(result.SDFR_Xtag);
            result.SDFR_UDF = Helper_Endian.SwapUInt64(result.SDFR_UDF);
            result.SDFR_MAC = Helper_Endian.SwapUInt64(result.SDFR_MAC);
            result.APMPT_MAC = Helper_Endian.SwapUInt64(result.APMPT_MAC);	// True Mac Address
            result.RTPPacket = Helper_Endian.SwapUInt64(result.RTPPacket);
            result.RxByte = Helper_Endian.SwapUInt64(result.RxByte);
            // Rate fields are 32-bit, so SwapUInt32 is used for them.
            result.RxByteRate = Helper_Endian.SwapUInt32(result.RxByteRate);
            result.RxRate = Helper_Endian.SwapUInt32(result.RxRate);
            // One loop swaps the four rate arrays together, so each of them must hold at least 32
            // entries.
            for (int i = 0; i < 32; i++)
            {
                result.RxByteRateArray[i] = Helper_Endian.SwapUInt32(result.RxByteRateArray[i]);
                result.RxRateArray[i] = Helper_Endian.SwapUInt32(result.RxRateArray[i]);
                result.TxByteRateArray[i] = Helper_Endian.SwapUInt32(result.TxByteRateArray[i]);
                result.TxRateArray[i] = Helper_Endian.SwapUInt32(result.TxRateArray[i]);
            }
            result.TxPkt = Helper_Endian.SwapUInt64(result.TxPkt);
            result.TxCol = Helper_Endian.SwapUInt64(result.TxCol);
            result.TxMultiCol = Helper_Endian.SwapUInt64(result.TxMultiCol);	// counter of int64 type
            result.TxExcCol = Helper_Endian.SwapUInt64(result.TxExcCol);
            result.TxPausePacket = Helper_Endian.SwapUInt64(result.TxPausePacket);
            result.TxByte = Helper_Endian.SwapUInt64(result.TxByte);
            result.TxTotalCol = Helper_Endian.SwapUInt64(result.TxTotalCol);
            // The transmit totals below mix widths: TxByteRate onward are 32-bit values, while the
            // collision and byte counters above are 64-bit.
            result.TxByteRate = Helper_Endian.SwapUInt32(result.TxByteRate);
            result.TxRate = Helper_Endian.SwapUInt32(result.TxRate);
            result.TxARPReply = Helper_Endian.SwapUInt32(result.TxARPReply);
            result.TxARPRequest = Helper_Endian.SwapUInt32(result.TxARPRequest);
            result.TxICMPReply = Helper_Endian.SwapUInt32(result.TxICMPReply);
            result.TxICMPRequest = Helper_Endian.SwapUInt32(result.TxICMPRequest);
            result.RxARPReply = Helper_Endian.SwapUInt32(result.RxARPReply);
            result.RxARPRequest = Helper_Endian.SwapUInt32(result.RxARPRequest);
            result.RxICMPReply = Helper_Endian.SwapUInt32(result.RxICMPReply);
            result.RxICMPRequest = Helper_Endian.SwapUInt32(result.RxICMPRequest);
            // The timestamp is swapped last, and the fully converted struct is returned.
            result.TimeStamp = Helper_Endian.SwapUInt32(result.TimeStamp);
            return result;
        }
        /// <summary>
        /// Decodes command 0x0120 by swapping the 16 TxPkt and TxBytes entries. Unlike
        /// Parse_Lrpg_Counter, which handles the same command ID, it leaves chasid as read from the
        /// wire.
        /// </summary>
        public static RMModule_LRPG_COUNTER_REPORT_T Parse_LRPG_Counter(IntPtr buffer_address, uint buff_len)
        {
            RMModule_LRPG_COUNTER_REPORT_T result = new RMModule_LRPG_COUNTER_REPORT_T();
            if (!CheckCmdID(buffer_address, buff_len, 0x0120))
            {
                return result;
            }

            result = (RMModule_LRPG_COUNTER_REPORT_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(RMModule_LRPG_COUNTER_REPORT_T));

            // Both arrays are walked with a fixed bound of 16, so each must hold at least 16
            // entries.
            for (int i = 0; i < 16; i++)
            {
                result.TxPkt[i] = Helper_Endian.SwapUInt64(result.TxPkt[i]);
                result.TxBytes[i] = Helper_Endian.SwapUInt64(result.TxBytes[i]);
            }

            return result;
        }
        /// <summary>
        /// Decodes the link status report of command 0x80FC. The chassis ID, link status and force
        /// flag are converted to host order.
        /// </summary>
        public static RMModule_LINKSTATUSREPORT_T Parse_LinkStatus(IntPtr buffer_address, uint buff_len)
        {
            RMModule_LINKSTATUSREPORT_T result = new RMModule_LINKSTATUSREPORT_T();
            if (!CheckCmdID(buffer_address, buff_len, 0x80FC))
            {
                return result;
            }

            result = (RMModule_LINKSTATUSREPORT_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(RMModule_LINKSTATUSREPORT_T));

            result.chasid = Helper_Endian.SwapUInt16(result.chasid);
            result.linkstatus = Helper_Endian.SwapUInt16(result.linkstatus);
            result.force_flag = Helper_Endian.SwapUInt16(result.force_flag);

            return result;
        }
        /// <summary>
        /// Decodes a captured-frame report of command 0x0200, including its frame length, remaining
        /// capture count, capture type, preamble count and receive timestamp.
        /// </summary>
        public static RMModule_PKTCAPTURED_T Parse_CaptureBuffer(IntPtr buffer_address, uint buff_len)
        {
            RMModule_PKTCAPTURED_T result = new RMModule_PKTCAPTURED_T();
            if (!CheckCmdID(buffer_address, buff_len, 0x0200))
            {
                return result;
            }

            // A capture report also needs more than 20 payload bytes, so a buffer of 40 bytes or
            // fewer returns the empty result even when the command ID matches.
            if (buff_len <= UdpPacketHeaderLength + 20)
            {
                return result;
            }

            result = (RMModule_PKTCAPTURED_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(RMModule_PKTCAPTURED_T));
            result.chasid = Helper_Endian.SwapUInt16(result.chasid);
            result.frame_len = Helper_Endian.SwapUInt16(result.frame_len);
            result.remaining_capture = Helper_Endian.SwapUInt16(result.remaining_capture);
            result.capture_type = Helper_Endian.SwapUInt32(result.capture_type);
            result.preamble_cnt = Helper_Endian.SwapUInt32(result.preamble_cnt);
            result.rx_timestamp = Helper_Endian.SwapUInt32(result.rx_timestamp);

            return result;
        }


        /// <summary>
        /// Decodes the report of command 0x1E00, converting only chasid and Success_Flag to host
        /// order.
        /// </summary>
        public static RMModule_EEPROMREPORT_T Parse_Eeprom(IntPtr buffer_address, uint buff_len)
        {
            RMModule_EEPROMREPORT_T result = new RMModule_EEPROMREPORT_T();
            if (!CheckCmdID(buffer_address, buff_len, 0x1E00))
            {
                return result;
            }

            result = (RMModule_EEPROMREPORT_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(RMModule_EEPROMREPORT_T));
            result.chasid = Helper_Endian.SwapUInt16(result.chasid);
            result.Success_Flag = Helper_Endian.SwapUInt16(result.Success_Flag);

            return result;
        }

        /// <summary>
        /// Joins a 16-bit high half and a 32-bit low half, both in wire order, into one 48-bit
        /// host-order value. For example, if the high half swaps to 0x0001 and the low half to
        /// 0x00000002, the result is 0x000100000002, which is 4294967298.
        /// </summary>
        private static ulong CombineCounter48(ushort high, uint low)
        {
            ulong highPart = Helper_Endian.SwapUInt16(high);
            // The high half is shifted into bits 32 to 47; the mask keeps only those bits before
            // the low half is ORed in.
            highPart = (highPart << 32) & 0xFFFF00000000UL;
            ulong lowPart = Helper_Endian.SwapUInt32(low);
            return highPart | lowPart;
        }

        /// <summary>
        /// Decodes command 0x1500, which carries a port header followed by a sequence of typed
        /// stream counter records. The records can be of different lengths, so each one's type
        /// decides how far to advance. The result holds one entry per record decoded.
        /// </summary>
        public static PORT_STREAM_COUNTERREPORT_T[] Parse_StreameCntData(IntPtr buffer_address, uint buff_len)
        {
            List<PORT_STREAM_COUNTERREPORT_T> lstStreams = new List<PORT_STREAM_COUNTERREPORT_T>();
            // A command ID mismatch or a short buffer gives null, while the other exits give an
            // array that may be empty.
            if (!CheckCmdID(buffer_address, buff_len, 0x1500))
            {
                return null;
            }

            // Managed copy of the packet, used only to read each record's leading type/index word.
            // The record bodies are still marshalled from the pointer.
            byte[] buffer = Utility.ReadBytesFromPtr(buffer_address, (int)buff_len);
            // The header shared by every record supplies the chassis, board and port IDs that are
            // copied into each item.
            RMModule_SIMPLETYPE_T head = (RMModule_SIMPLETYPE_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(RMModule_SIMPLETYPE_T));
            head.chasid = Helper_Endian.SwapUInt16(head.chasid);

            // The first record starts right after the packet header and the marshalled port
            // header.
            int offset = UdpPacketHeaderLength + Marshal.SizeOf(head);
            int length = (int)buff_len;
            while (offset < length)
            {
                // Each record begins with a 16-bit word: the top 4 bits give the record type and
                // the low 12 bits give the stream index. For example, 0x2005 splits into type 2
                // and index 5.
                ushort typeIndex = Helper_Endian.SwapUInt16(BitConverter.ToUInt16(buffer, offset));
                byte type = (byte)((typeIndex & 0xF000) >> 12);
                ushort index = (ushort)(typeIndex & 0x0FFF);

                // Each output item carries the port identity from the shared header plus the type
                // and index of its own record. Only the sub-structure that matches its type is
                // filled.
                PORT_STREAM_COUNTERREPORT_T item = new PORT_STREAM_COUNTERREPORT_T();
                item.chasid = head.chasid;
                item.boardid = head.boardid;
                item.portid = head.portid;
                item.type = type;
                item.index = index;

                int size;
                // The record struct is marshalled from the same offset as its type/index word, so
                // its size covers that word. The offset then advances by that size alone.
                switch (type)
                {
                    case 1:
                        {
                            size = Marshal.SizeOf(typeof(RMModule_TXSTREAMCOUNTERREPORT_T));
                            // A record that would run past the buffer ends decoding, and the
                            // records already collected are returned.
                            if (offset + size > length)
                            {
                                return lstStreams.ToArray();
                            }
                            RMModule_TXSTREAMCOUNTERREPORT_T tx = (RMModule_TXSTREAMCOUNTERREPORT_T)Marshal.PtrToStructure(buffer_address + offset, typeof(RMModule_TXSTREAMCOUNTERREPORT_T));
                            // 48-bit counters arrive split into high and low halves and are joined
                            // by CombineCounter48; 64-bit and 32-bit fields are swapped directly.
                            item.tx_stream_cnt.TxPkt = CombineCounter48(tx.TxPkt_H, tx.TxPkt_L);
                            item.tx_stream_cnt.TxByte = Helper_Endian.SwapUInt64(tx.TxByte);
                            item.tx_stream_cnt.Sync1024Cnt = Helper_Endian.SwapUInt32(tx.Sync1024Cnt);
                            item.tx_stream_cnt.SerialNum = Helper_Endian.SwapUInt16(tx.SerialNum);
                            break;
                        }
                    case 2:
                    // Types 2 and 4 share one record layout and both fill rx_xtag_stream_cnt.
                    case 4:
                        {
                            size = Marshal.SizeOf(typeof(RMModule_RXXTAGSTREAMCOUNTERREPORT_T));
                            if (offset + size > length)
                            {
                                return lstStreams.ToArray();
                            }
                            RMModule_RXXTAGSTREAMCOUNTERREPORT_T rx = (RMModule_RXXTAGSTREAMCOUNTERREPORT_T)Marshal.PtrToStructure(buffer_address + offset, typeof(RMModule_RXXTAGSTREAMCOUNTERREPORT_T));
                            item.rx_xtag_stream_cnt.RxPkt = CombineCounter48(rx.RxPkt_H, rx.RxPkt_L);
                            item.rx_xtag_stream_cnt.RxByte = Helper_Endian.SwapUInt64(rx.RxByte);
                            item.rx_xtag_stream_cnt.RxRate = Helper_Endian.SwapUInt32(rx.RxRate);
                            item.rx_xtag_stream_cnt.Latency = Helper_Endian.SwapUInt32(rx.Latency);
                            item.rx_xtag_stream_cnt.SlotPortID = Helper_Endian.SwapUInt16(rx.SlotPortID);
                            item.rx_xtag_stream_cnt.SerialNum = Helper_Endian.SwapUInt16(rx.SerialNum);
                            item.rx_xtag_stream_cnt.RxLostPkt = CombineCounter48(rx.RxLostPkt_H, rx.RxLostPkt_L);
                            item.rx_xtag_stream_cnt.RxSerialNumErr = CombineCounter48(rx.RxSerialNumErr_H, rx.RxSerialNumErr_L);
                            item.rx_xtag_stream_cnt.RxIPChkSumErr = CombineCounter48(rx.RxIPChkSumErr_H, rx.RxIPChkSumErr_L);
                            break;
                        }
                    case 3:
                    // Types 3 and 5 share the general receive layout and fill
                    // rx_general_stream_cnt.
                    case 5:
                        {
                            size = Marshal.SizeOf(typeof(RMModule_RXUSCSTREAMCOUNTERREPORT_T));
                            if (offset + size > length)
                            {
                                return lstStreams.ToArray();
                            }
                            RMModule_RXUSCSTREAMCOUNTERREPORT_T rx = (RMModule_RXUSCSTREAMCOUNTERREPORT_T)Marshal.PtrToStructure(buffer_address + offset, typeof(RMModule_RXUSCSTREAMCOUNTERREPORT_T));
                            item.rx_general_stream_cnt.RxPkt = CombineCounter48(rx.RxPkt_H, rx.RxPkt_L);
                            item.rx_general_stream_cnt.RxBcast = CombineCounter48(rx.RxBcast_H, rx.RxBcast_L);
                            item.rx_general_stream_cnt.RxMcast = CombineCounter48(rx.RxMcast_H, rx.RxMcast_L);
                            item.rx_general_stream_cnt.RxCRCErr = CombineCounter48(rx.RxCRCErr_H, rx.RxCRCErr_L);
                            item.rx_general_stream_cnt.RxIPChkSumErr = CombineCounter48(rx.RxIPChkSumErr_H, rx.RxIPChkSumErr_L);
                            item.rx_general_stream_cnt.RxByte = Helper_Endian.SwapUInt64(rx.RxByte);
                            item.rx_general_stream_cnt.RxRate = Helper_Endian.SwapUInt32(rx.RxRate);
                            break;
                        }
                    case 6:
                    // Types 6 and 7 share the jitter layout, with four 32-bit timestamps alongside
                    // the counters.
                    case 7:
                        {
                            size = Marshal.SizeOf(typeof(RMModule_RXJITTERSTREAMCOUNTERREPORT_T));
                            if (offset + size > length)
                            {
                                return lstStreams.ToArray();
                            }
                            RMModule_RXJITTERSTREAMCOUNTERREPORT_T rx = (RMModule_RXJITTERSTREAMCOUNTERREPORT_T)Marshal.PtrToStructure(buffer_address + offset, typeof(RMModule_RXJITTERSTREAMCOUNTERREPORT_T));
                            item.rx_jitter_stream_cnt.RxPkt = CombineCounter48(rx.RxPkt_H, rx.RxPkt_L);
                            item.rx_jitter_stream_cnt.InsTimeStamp = Helper_Endian.SwapUInt32(rx.InsTimeStamp);
                            item.rx_jitter_stream_cnt.PreTimeStamp = Helper_Endian.SwapUInt32(rx.PreTimeStamp);
                            item.rx_jitter_stream_cnt.MinTimeStamp = Helper_Endian.SwapUInt32(rx.MinTimeStamp);
                            item.rx_jitter_stream_cnt.MaxTimeStamp = Helper_Endian.SwapUInt32(rx.MaxTimeStamp);
                            item.rx_jitter_stream_cnt.RxIPChkSumErr = CombineCounter48(rx.RxIPChkSumErr_H, rx.RxIPChkSumErr_L);
                            item.rx_jitter_stream_cnt.RxByte = Helper_Endian.SwapUInt64(rx.RxByte);
                            item.rx_jitter_stream_cnt.RxRate = Helper_Endian.SwapUInt32(rx.RxRate);
                            break;
                        }
                    // Type 8 carries only the minimum and maximum latency pairs, with no packet
                    // counter.
                    case 8:
                        {
                            size = Marshal.SizeOf(typeof(RMModule_RXSTREAM0LATENCYREPORT_T));
                            if (offset + size > length)
                            {
                                return lstStreams.ToArray();
                            }
                            RMModule_RXSTREAM0LATENCYREPORT_T rx = (RMModule_RXSTREAM0LATENCYREPORT_T)Marshal.PtrToStructure(buffer_address + offset, typeof(RMModule_RXSTREAM0LATENCYREPORT_T));
                            item.rx_latency_stream_cnt.MinUSCLatency0 = Helper_Endian.SwapUInt32(rx.MinUSCLatency0);
                            item.rx_latency_stream_cnt.MaxUSCLatency0 = Helper_Endian.SwapUInt32(rx.MaxUSCLatency0);
                            item.rx_latency_stream_cnt.MinUSCLatency1 = Helper_Endian.SwapUInt32(rx.MinUSCLatency1);
                            item.rx_latency_stream_cnt.MaxUSCLatency1 = Helper_Endian.SwapUInt32(rx.MaxUSCLatency1);
                            break;
                        }
                    // An unknown type gives no record size, so later records cannot be located and
                    // decoding stops there.
                    default:
                        return lstStreams.ToArray();
                }

                // The offset advances only after a full record has been decoded, and the item is
                // then added to the results.
                offset += size;
                lstStreams.Add(item);
            }

            return lstStreams.ToArray();
        }

        /// <summary>
        /// Decodes command 0x80F9, converting only chasid to host order.
        /// </summary>
        public static QUERYNUMOFCLIENT_RPT_T Parse_QueryNumOfClient_Report(IntPtr buffer_address, uint buff_len)
        {
            QUERYNUMOFCLIENT_RPT_T result = new QUERYNUMOFCLIENT_RPT_T();
            if (!CheckCmdID(buffer_address, buff_len, 0x80F9))
            {
                return result;
            }

            result = (QUERYNUMOFCLIENT_RPT_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(QUERYNUMOFCLIENT_RPT_T));
            result.chasid = Helper_Endian.SwapUInt16(result.chasid);

            return result;
        }
        /// <summary>
        /// Decodes the report of command 0x0B00, which carries an address, a data word and
        /// port/chassis IDs.
        /// </summary>
        public static DBG_REPORT_T Parse_DBG_Report(IntPtr buffer_address, uint buff_len)
        {
            DBG_REPORT_T result = new DBG_REPORT_T();
            if (!CheckCmdID(buffer_address, buff_len, 0x0B00))
            {
                return result;
            }

            result = (DBG_REPORT_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(DBG_REPORT_T));
            // The four listed addresses are each paired with one port ID, from 1 to 4. If addr
            // holds one of them and portid differs from its pair, the report is returned at once
            // with chasid, addr and data still in wire order.
            switch (result.addr)
            {
                case 0x10000800:
                    {
                        if (result.portid != 1)
                        {
                            return result;
                        }
                        break;
                    }
                case 0x10000804:
                    {
                        if (result.portid != 2)
                        {
                            return result;
                        }
                        break;
                    }
                case 0x10000808:
                    {
                        if (result.portid != 3)
                        {
                            return result;
                        }
                        break;
                    }
                case 0x1000080C:
                    {
                        if (result.portid != 4)
                        {
                            return result;
                        }
                        break;
                    }
            }

            // Any other addr value, or a matching port, reaches these swaps, so the returned
            // chasid, addr and data are in host order.
            result.chasid = Helper_Endian.SwapUInt16(result.chasid);
            result.addr = Helper_Endian.SwapUInt32(result.addr);
            result.data = Helper_Endian.SwapUInt32(result.data);

            return result;
        }

        #region Nu Studio
        /// <summary>
        /// Decodes command 0x0700, swapping every 16-bit field, the reserved ones included.
        /// </summary>
        public static RMModule_PINGREPOR_T Parse_Ping_Report(IntPtr buffer_address, uint buff_len)
        {
            RMModule_PINGREPOR_T result = new RMModule_PINGREPOR_T();
            if (!CheckCmdID(buffer_address, buff_len, 0x0700))
            {
                return result;
            }

            result = (RMModule_PINGREPOR_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(RMModule_PINGREPOR_T));

            result.chassis_id = Helper_Endian.SwapUInt16(result.chassis_id);
            result.ping_status = Helper_Endian.SwapUInt16(result.ping_status);
            result.report_index = Helper_Endian.SwapUInt16(result.report_index);
            result.reserved1 = Helper_Endian.SwapUInt16(result.reserved1);
            result.reserved2 = Helper_Endian.SwapUInt16(result.reserved2);

            return result;
        }
        /// <summary>
        /// Decodes command 0x1300, converting the chassis ID, the 32-bit timestamp and the packet
        /// length.
        /// </summary>
        public static NIC_Rx_Report_T Parse_Nic_Rx_Report(IntPtr buffer_address, uint buff_len)
        {
            NIC_Rx_Report_T result = new NIC_Rx_Report_T();
            if (!CheckCmdID(buffer_address, buff_len, 0x1300))
            {
                return result;
            }

            result = (NIC_Rx_Report_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(NIC_Rx_Report_T));
            result.chasid = Helper_Endian.SwapUInt16(result.chasid);
            result.timestamp = Helper_Endian.SwapUInt32(result.timestamp);
            result.packetlength = Helper_Endian.SwapUInt16(result.packetlength);

            return result;
        }
        /// <summary>
        /// Decodes the board status report of command 0x0500. The version, build, date, status and
        /// error fields are swapped according to their 16-bit or 32-bit width.
        /// </summary>
        public static RMModule_BOARDSTATUSREPORT_T Parse_BoardStatus_Report(IntPtr buffer_address, uint buff_len)
        {
            RMModule_BOARDSTATUSREPORT_T result = new RMModule_BOARDSTATUSREPORT_T();
            if (!CheckCmdID(buffer_address, buff_len, 0x0500))
            {
                return result;
            }

            result = (RMModule_BOARDSTATUSREPORT_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(RMModule_BOARDSTATUSREPORT_T));
            result.chassis_id = Helper_Endian.SwapUInt16(result.chassis_id);
            result.generalstatus = Helper_Endian.SwapUInt32(result.generalstatus);
            result.FWMajorVersion = Helper_Endian.SwapUInt16(result.FWMajorVersion);
            result.FWMinorVersion = Helper_Endian.SwapUInt16(result.FWMinorVersion);
            result.PROMMajorVersion = Helper_Endian.SwapUInt16(result.PROMMajorVersion);
            result.PROMMinorVersion = Helper_Endian.SwapUInt16(result.PROMMinorVersion);
            result.HWMajorVersion = Helper_Endian.SwapUInt16(result.HWMajorVersion);
            result.HWMinorVersion = Helper_Endian.SwapUInt16(result.HWMinorVersion);
            result.HWBuildNo = Helper_Endian.SwapUInt16(result.HWBuildNo);
            result.FWBuildNo = Helper_Endian.SwapUInt16(result.FWBuildNo);
            result.PROMBuildNo = Helper_Endian.SwapUInt16(result.PROMBuildNo);
            result.PCBVersion = Helper_Endian.SwapUInt16(result.PCBVersion);
            result.HWDate = Helper_Endian.SwapUInt32(result.HWDate);
            result.PROMDate = Helper_Endian.SwapUInt32(result.PROMDate);
            result.FWDate = Helper_Endian.SwapUInt32(result.FWDate);
            result.CtrlCardFPGAMajorVersion = Helper_Endian.SwapUInt16(result.CtrlCardFPGAMajorVersion);
            result.CtrlCardFPGAMinorVersion = Helper_Endian.SwapUInt16(result.CtrlCardFPGAMinorVersion);
            result.CtrlCardFPGABuildNo = Helper_Endian.SwapUInt16(result.CtrlCardFPGABuildNo);
            result.Reserved = Helper_Endian.SwapUInt16(result.Reserved);
            result.BackboneVersion = Helper_Endian.SwapUInt16(result.BackboneVersion);
            result.DetailError = Helper_Endian.SwapUInt32(result.DetailError);
            result.my_chassis_id = Helper_Endian.SwapUInt16(result.my_chassis_id);
            result.signature = Helper_Endian.SwapUInt16(result.signature);

            return result;
        }

        /// <summary>
        /// Decodes command 0x0600 into a compact list of PHY register entries. The sub-command in
        /// the header decides how many slots are examined, and addr_num records how many were
        /// filled.
        /// </summary>
        public static MultiPHY_Data_T Parse_Phy_Report(IntPtr buffer_address, uint buff_len)
        {
            MultiPHY_Data_T result = new MultiPHY_Data_T();
            if (!CheckCmdID(buffer_address, buff_len, 0x0600))
            {
                return result;
            }

            // The sub-command sits in the packet header, not in the payload, so the header is
            // marshalled again to read it.
            var subcmdid=Helper_Endian.SwapUInt16(((NU_SYS_PKT_FORMAT_T)Marshal.PtrToStructure(buffer_address, typeof(NU_SYS_PKT_FORMAT_T))).subcmdid);
            MultiPHY_Data_Report_T pkt = new MultiPHY_Data_Report_T();
            pkt = (MultiPHY_Data_Report_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(MultiPHY_Data_Report_T));

            result.chasid=Helper_Endian.SwapUInt16(pkt.chasid);
            result.boardid=pkt.boardid;
            result.portid=pkt.portid;
            // addr_num counts up from zero as valid entries are copied, so it ends as the number
            // of leading entries filled in data.
            result.addr_num = 0;
            var sizePhy_Data_T = 1;              //为0表示概要，只有1个寄存器值
            if (subcmdid != 0)
                sizePhy_Data_T = 30;    //寄存器值可以有30个
            // The result array always has the full slot count. Entries after the first terminator
            // keep their default values, so callers should bound loops by addr_num.
            result.data = new PHY_Data_T[sizePhy_Data_T];
            for (int i = 0; i < sizePhy_Data_T; i++)
            {
                // A slot whose two register addresses are both 0xFFFF ends the list. That value
                // reads the same in either byte order, so it is tested before swapping.
                if (pkt.data[i].reg_addr == 0xFFFF && pkt.data[i].shadow_reg_addr == 0xFFFF) break;  //为0也有可能填过
                result.addr_num++;
                result.data[i].reg_addr = Helper_Endian.SwapUInt16(pkt.data[i].reg_addr);
                result.data[i].shadow_reg_addr = Helper_Endian.SwapUInt16(pkt.data[i].shadow_reg_addr);
                result.data[i].IP101 = Helper_Endian.SwapUInt16(pkt.data[i].IP101);
                result.data[i].value = Helper_Endian.SwapUInt16(pkt.data[i].value);
            }
            return result;
        }

        public static RMModule_NICMOD_LRPG_ENTRYMAP_ACK_T Parse_NIC_Cmd_ACK(IntPtr buffer_address, uint buff_len)
        {
            RMModule_NICMOD_LRPG_ENTRYMAP_ACK_T result = new RMModule_NICMOD_LRPG_ENTRYMAP_ACK_T();
            if (!CheckCmdID(buffer_address, buff_len, 0x8028))
            {
                return result;
            }

            // The sub-command is read from the header and must be one of the three accepted
            // values; any other value returns the empty result.
            var subcmdid = Helper_Endian.SwapUInt16(((NU_SYS_PKT_FORMAT_T)Marshal.PtrToStructure(buffer_address, typeof(NU_SYS_PKT_FORMAT_T))).subcmdid);
            if(subcmdid != 9 && 
                subcmdid != 10 &&
                subcmdid != 13)
            {//SUB_CMD_LRPG_ENTRYMAP(9),SUB_CMD_PORTMAP_CONFIG_ACK(10),SUB_CMD_NIC_SET_CSSO_BIN_ACK(13)
                return result;
            }
            // Only EntryMap is converted to host order after the payload is marshalled.
            result = (RMModule_NICMOD_LRPG_ENTRYMAP_ACK_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(RMModule_NICMOD_LRPG_ENTRYMAP_ACK_T));
            result.EntryMap = Helper_Endian.SwapUInt16(result.EntryMap);

            return result;
        }
        /// <summary>
        /// Also decodes command 0x0120, but unlike Parse_LRPG_Counter it converts chasid as well as
        /// the 16 transmit packet and byte counters.
        /// </summary>
        public static RMModule_LRPG_COUNTER_REPORT_T Parse_Lrpg_Counter(IntPtr buffer_address, uint buff_len)
        {
            RMModule_LRPG_COUNTER_REPORT_T result = new RMModule_LRPG_COUNTER_REPORT_T();
            if (!CheckCmdID(buffer_address, buff_len, 0x0120))
            {
                return result;
            }

            result = (RMModule_LRPG_COUNTER_REPORT_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(RMModule_LRPG_COUNTER_REPORT_T));
            result.chasid=Helper_Endian.SwapUInt16 (result.chasid);
            for (int i = 0; i < 16; i++)
            {//1130端口流控
            	result.TxPkt[i]=Helper_Endian.SwapUInt64(result.TxPkt[i]);
				result.TxBytes[i]=Helper_Endian.SwapUInt64(result.TxBytes[i]);
		    }

            return result;
        }
        /// <summary>
        /// Decodes command 0x1B00, converting the chassis ID and the copper and fiber link partner
        /// ability words.
        /// </summary>
        public static RMModule_PHY_BRIEF_REPORT_T Parse_PhyBrief_Report(IntPtr buffer_address, uint buff_len)
        {
            RMModule_PHY_BRIEF_REPORT_T result = new RMModule_PHY_BRIEF_REPORT_T();
            if (!CheckCmdID(buffer_address, buff_len, 0x1B00))
            {
                return result;
            }

            result = (RMModule_PHY_BRIEF_REPORT_T)Marshal.PtrToStructure(buffer_address + UdpPacketHeaderLength, typeof(RMModule_PHY_BRIEF_REPORT_T));
            result.chasid = Helper_Endian.SwapUInt16(result.chasid);
            result.Copper_Link_Partner_Ability=Helper_Endian.SwapUInt16(result.Copper_Link_Partner_Ability );
            result.Fiber_Link_Partner_Ability=Helper_Endian.SwapUInt16(result.Fiber_Link_Partner_Ability );
            return result;
        }
        #endregion
    }
}
