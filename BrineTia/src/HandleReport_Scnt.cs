/*
 * Turns raw per-stream counter reports from ports into Report values for display, adding line
 * rate, utilization, serial-number error rate, latency statistics, loss-event times and
 * lost-packet counts. The private ConvertToGenericScntNew does the work: it derives the rates,
 * updates per-index state in rx_scnts_cache and tx_scnts_cache, sums a total with Report.CalTotal
 * and ends with CalLossPacket. SetScntReport also stores each result at its index in tx_scnt or
 * rx_scnt, so AddEntryEx and SetStreamCounter should size those lists first; rows past their
 * length are returned but not stored. Loss counts need stream_map from SetRxCntMap and both
 * delegates set, which supply the mapped Tx port's state and Tx packet count.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System;


namespace BrineTia
{
	#region HandleReport_Scnt
	/// <summary>
	/// Special operation on stream counter,
	/// </summary>
	public class HandleReport_Scnt
	{
		/// <summary>Stream counter kind by the traffic it counts: UDP streams carry the XTAG, Ethernet ones the general counters</summary>
		public enum StreamType
		{
			UDP = (int)Stream_Counter_Type.RxUsc0XTAGJitterOff,
			Ethernet = (int)Stream_Counter_Type.RxUsc0General,
		}

		#region psedo struct define

		/// <summary>
		/// Generic struct nadding for conversion at UI layer
		/// </summary>
		public struct Report
		{
			/// <summary>
			/// Raw report as received; every other field is derived from it and from the caches by
			/// ConvertToGenericScntNew and CalLossPacket.
			/// </summary>
			public PORT_STREAM_COUNTERREPORT_T cnt;
			public decimal RxLineRate;
			public decimal RxUtilization;
			public decimal RxSerialNumErrRate;
			public bool Latency_Available;
			public bool MinMax_Latency_Available;
			public decimal Latency_Cur;
			public decimal Latency_Min;
			public decimal Latency_Max;
			public decimal Latency_Avg;
			public DateTime First_Loss_Event_Time;
			public DateTime Last_Loss_Event_Time;
			public bool Loss_Packet_Available;			
			public ulong Loss_Packet;
			public decimal Loss_Packet_Rate;
			public decimal total;


			/// <summary>
			/// Picks the summing routine by cnt.type: 1 sums Tx counters, 2 and 4 the
			/// rx_xtag_stream_cnt fields, 3 and 5 the rx_general_stream_cnt fields; any other type
			/// gives 0.
			/// </summary>
			public static decimal CalTotal(Report gcnt)
			{
				decimal total = 0;
				switch (gcnt.cnt.type)
				{
					case 1: total = CalTotal_Tx(gcnt); break;
					case 2: total = CalTotal_XTAG(gcnt); break;
					case 3: total = CalTotal_General(gcnt); break;
					case 4: total = CalTotal_XTAG(gcnt); break;
					case 5: total = CalTotal_General(gcnt); break;
				}
				return total;
			}

			static decimal CalTotal_Tx(Report gcnt)
			{
				// Each helper repeats the type check, so calling it with the wrong report kind
				// yields 0 instead of reading the unused counter block.
				if (gcnt.cnt.type != 1)
					return 0;
				decimal total = 0;  //Tx Port Stream Counter
				total += gcnt.cnt.tx_stream_cnt.TxPkt;
				total += gcnt.cnt.tx_stream_cnt.TxByte;
				return total;

			}

			static decimal CalTotal_XTAG(Report gcnt)
			{
				if (gcnt.cnt.type != 2 && gcnt.cnt.type != 4)
					return 0;

				decimal total = 0;  //XTAG
				{
					total += gcnt.RxLineRate;
					total += gcnt.cnt.rx_xtag_stream_cnt.RxPkt;
					total += gcnt.cnt.rx_xtag_stream_cnt.RxByte;
					total += gcnt.cnt.rx_xtag_stream_cnt.RxLostPkt;
					total += gcnt.cnt.rx_xtag_stream_cnt.RxIPChkSumErr;
					total += gcnt.cnt.rx_xtag_stream_cnt.RxSerialNumErr;
					total += gcnt.RxSerialNumErrRate;
					// Latency and loss values join the sum only when their availability flags are
					// set, so stale defaults of unavailable items never change the total.
					if (gcnt.Latency_Available)
					{
						total += gcnt.Latency_Cur;
						total += gcnt.Latency_Avg;
					}
					if (gcnt.MinMax_Latency_Available)
					{
						total += gcnt.Latency_Max;
						total += gcnt.Latency_Min;
					}
					if (gcnt.Loss_Packet_Available)
						total += gcnt.Loss_Packet;
				}
				return total;
			}
			static decimal CalTotal_General(Report gcnt)
			{
				if (gcnt.cnt.type != 3 && gcnt.cnt.type != 5)
					return 0;

				decimal total = 0;  //General
				{
					total += gcnt.RxLineRate;
					total += gcnt.cnt.rx_general_stream_cnt.RxPkt;
					total += gcnt.cnt.rx_general_stream_cnt.RxByte;
					total += gcnt.cnt.rx_general_stream_cnt.RxBcast;
					total += gcnt.cnt.rx_general_stream_cnt.RxMcast;
					total += gcnt.cnt.rx_general_stream_cnt.RxCRCErr;
					total += gcnt.cnt.rx_general_stream_cnt.RxIPChkSumErr;
					if (gcnt.Loss_Packet_Available)
						total += gcnt.Loss_Packet;
				}
				return total;
			}
		}
		/// <summary>
		/// Per-stream state kept between report calls, keyed by the stream index in rx_scnts_cache;
		/// it lets loss events and latency min/max/average build up across successive reports.
		/// </summary>
		public class RxStreamCounterCache
		{
			public uint stream_id;  //added since 20170406

			#region Loss Packet
			public ulong LastRxLostPkt;  //added since 20170405
			public DateTime First_Loss_Event_Time; //added since 20170405
			public DateTime Last_Loss_Event_Time;  //added since 20170405			
			public ulong RxPkt_Prev;  //added since 20170424
			public ulong RxByte_Prev;  //added since 20170424
			#endregion

			#region Latency_Min_Max
			public bool MinMax_Latency_Available;
			/// <summary>
			/// Latest converted latency in microseconds; handed out as Latency_Cur.
			/// </summary>
			public decimal last_latency;

			public decimal Latency_Avg;
			public decimal Latency_Min;
			public decimal Latency_Max;
			/// <summary>
			/// Running sum and sample count give Latency_Avg; ClearScntLatencyMaxMin leaves both
			/// untouched, so the average keeps its history.
			/// </summary>
			public decimal Latency_Sum;			//added since 20170405
			public decimal Latency_Count;		//added since 20170405
			#endregion

		}

		public class TxStreamCounterCache
		{
			public ulong TxPkt;            //added since 20170407
		}

		/// <summary>
		/// RxScnt mapping to Tx Port/Index... etc
		/// </summary>
		public class ScntMap
		{
			public uint tx_port_uid;
			public int tx_index = -1;
			public uint rx_port_uid;
			public int rx_index = -1;

			/// <summary>
			/// A map counts as set only when it names a Tx port (uid not 0) and a Tx index (not
			/// -1); SetTxScntCount writes exactly these two values to unlink a map.
			/// </summary>
			public bool HasSettingMap()
			{
				if (tx_port_uid == 0)
					return false;
				if (tx_index == -1)
					return false;

				return true;
			}
		}
		#endregion

		#region public var
		/// <summary>
		/// Both delegates must be assigned before CalLossPacket can fill in loss values; while
		/// either is null, reports pass through without loss data.
		/// </summary>
		public GetScntCounterDelegate GetTxScntCounterFun;
		public GetTxStateDelegate GetTxStateFun;
		/// <summary>
		/// 優化LatencyMinMax、LossPacket之快取(RX Cache)
		/// </summary>
		Dictionary<ushort, RxStreamCounterCache> rx_scnts_cache = new Dictionary<ushort, RxStreamCounterCache>();

		/// <summary>
		/// 優化LossPacket之快取(TX Cache)
		/// </summary>
		Dictionary<ushort, TxStreamCounterCache> tx_scnts_cache = new Dictionary<ushort, TxStreamCounterCache>();

		/// <summary>
		/// 記錄可以做LossPacket計算的 Rx Port/Stream和Tx Port/Stream ID 的對應地圖
		/// Main Index是Rx_StreamID
		/// </summary>
		Dictionary<ushort, ScntMap> stream_map = new Dictionary<ushort, ScntMap>();

		/// <summary>
		/// Tx側Stream Counter結果
		/// </summary>
		public List<Report> tx_scnt = new List<Report>();

		/// <summary>
		/// Rx側Stream Counter結果
		/// </summary>
		public List<Report> rx_scnt = new List<Report>();
		#endregion

		#region public method
		/// <summary>
		/// Resizes tx_scnt to exactly tx_stream_count entries, padding with default Report rows or
		/// trimming from the end, so SetScntReport can store Tx rows by index.
		/// </summary>
		public void AddEntryEx(int tx_stream_count)
		{
			//For Extension, originaly it should be stream index , not stream count, here 2011/1/25
			if (tx_scnt.Count < tx_stream_count)
				tx_scnt.AddRange(new Report[tx_stream_count - tx_scnt.Count]);
			else
				if (tx_scnt.Count > tx_stream_count)
					tx_scnt.RemoveRange(tx_stream_count, tx_scnt.Count - tx_stream_count);
		}

		/// <summary>
		/// 依據WE MODULE_SETSTREAMCOUNTER的設定，取出來已設定的Stream Index
		/// </summary>
		/// <param name="cfg"></param>
		/// <returns></returns>
		ushort[] GetStreamIndexs(RMModule_SETSTREAMCOUNTER_T cfg)
		{
			List<ushort> in_indexs = new List<ushort>();
			// In this mode the indexes are always the fixed set 0 to 7 and the bitmap is ignored.
			if (cfg.RxUSCType0 == 8)  //Xtag
			{
				for (int t = 0; t < 8; t++)
					in_indexs.Add((ushort)t);
				return in_indexs.ToArray();
			}
			//General
			for (int x = 0; x < 64; x++)
				for (int y = 0; y < 8; y++)
					if ((cfg.RXUSCReportMap0[x] >> y & 1) == 1)
					{
						// Each bit y of byte x marks stream x*8+y; for example RXUSCReportMap0[1]
						// = 0x05 sets bits 0 and 2, giving indexes 8 and 10.
						int index = x * 8 + y;
						in_indexs.Add((ushort)index);
					}
			return in_indexs.ToArray();
		}

		/// <summary>
		/// Rx Scnt結果有了stream setting參考後，檢查看目前的Rx Scnt數量是否要依設定set adjust其數量?
		/// </summary>
		/// <param name="cfg"></param>
		public void SetStreamCounter(RMModule_SETSTREAMCOUNTER_T cfg)
		{
			// After Clear the list is always empty, so only the AddRange branch runs and rx_scnt
			// ends up as count default rows, one past the highest configured index, so
			// SetScntReport can store every configured row at its index.
			rx_scnt.Clear();
			// For indexes {8, 10} this gives 11; with no configured index DefaultIfEmpty makes it
			// 0, leaving rx_scnt empty.
			int count = GetStreamIndexs(cfg).Select(n => n + 1).DefaultIfEmpty(0).Max();
			if (rx_scnt.Count < count)
				rx_scnt.AddRange(new Report[count - rx_scnt.Count]);
			else
				if (rx_scnt.Count > count)
					rx_scnt.RemoveRange(count, rx_scnt.Count - count);
		}

		/// <summary>
		/// 清除cache
		/// </summary>
		public void ClearScntCache()
		{
			// Drops loss-event and latency history but keeps stream_map and the stored result
			// lists, unlike Reset.
			rx_scnts_cache.Clear();
			tx_scnts_cache.Clear();
		}

		/// <summary>
		/// 清除RxScnt之Latency Min Max Cache
		/// </summary>
		public void ClearScntLatencyMaxMin()
		{
			// Only min/max and the current value are zeroed; with MinMax_Latency_Available false,
			// the next accepted sample in set_latency becomes the new minimum and, via Math.Max
			// against 0, the new maximum.
			foreach (RxStreamCounterCache cache in rx_scnts_cache.Values)
			{
				cache.MinMax_Latency_Available = false;
				cache.Latency_Min = 0;
				cache.Latency_Max = 0;
				cache.last_latency = 0;
			}
		}

		/// <summary>
		/// 填入Rx of PORT_STREAM_COUNTERREPORT_T.Latency, 並具有比較 Min/Max Cache 功能
		/// </summary>
		/// <param name="index"></param>
		/// <param name="cur_rx_byte"></param>
		/// <param name="report_latency"></param>
		/// <param name="latency_offset"></param>
		/// <param name="gscnt"></param>
		public void set_latency(ushort index, ulong cur_rx_byte, uint report_latency, uint latency_offset, ref Report gscnt)
		{
			// Callers must have created the cache entry; without it the report's latency fields
			// stay at their defaults.
			if (!rx_scnts_cache.ContainsKey(index)) return;

			// A sample is taken only when the received byte count moved since the last sample, and
			// the raw value is strictly between 0 and 65535, unless no sample exists yet, in which
			// case any value is taken once.
			if (cur_rx_byte != rx_scnts_cache[index].RxByte_Prev && report_latency > 0 && report_latency < 65535 ||
				cur_rx_byte != rx_scnts_cache[index].RxByte_Prev && rx_scnts_cache[index].Latency_Count == 0)
			{
				//---counting latency min/max
				if (report_latency > latency_offset)
					report_latency -= latency_offset;
				else
					report_latency = 0;

				// Offset is subtracted first and floored at 0; for example a raw 1000 with offset
				// 200 gives 800 * 0.04 = 32 us.
				decimal latency = Convert.ToDecimal(report_latency) * 0.04M; //latency time, need to x 0.04 to change to us unit.

				if (rx_scnts_cache[index].Latency_Count == 0)
				{
					//---init min/max cache
					rx_scnts_cache[index].Latency_Max = latency;
					rx_scnts_cache[index].Latency_Min = latency;
					rx_scnts_cache[index].Latency_Avg = latency;
					rx_scnts_cache[index].Latency_Count = 1;
					rx_scnts_cache[index].Latency_Sum = latency;
					rx_scnts_cache[index].RxByte_Prev = cur_rx_byte;
				}
				else
				{
					//---process min/max cache
					rx_scnts_cache[index].Latency_Max = Math.Max(rx_scnts_cache[index].Latency_Max, latency);
					// After ClearScntLatencyMaxMin the flag is false, so the minimum restarts from
					// this sample instead of staying at the zeroed value.
					rx_scnts_cache[index].Latency_Min = rx_scnts_cache[index].MinMax_Latency_Available ? Math.Min(rx_scnts_cache[index].Latency_Min, latency) : latency;
					rx_scnts_cache[index].Latency_Count++;
					rx_scnts_cache[index].Latency_Sum += latency;
					// Avg is Sum / Count; samples 32 and 40 give 72 / 2 = 36.
					rx_scnts_cache[index].Latency_Avg = (decimal)(rx_scnts_cache[index].Latency_Sum / rx_scnts_cache[index].Latency_Count);
					rx_scnts_cache[index].RxByte_Prev = cur_rx_byte;
				}
				rx_scnts_cache[index].MinMax_Latency_Available = true;

				//---save current latency in us
				rx_scnts_cache[index].last_latency = latency;
			}

			// Outside an accepted sample the cached values are still copied, so each report shows
			// the last known latency statistics.
			gscnt.Latency_Available = rx_scnts_cache[index].Latency_Count != 0;
			gscnt.Latency_Cur = rx_scnts_cache[index].last_latency;

			gscnt.Latency_Max = rx_scnts_cache[index].Latency_Max;
			gscnt.Latency_Min = rx_scnts_cache[index].Latency_Min;
			gscnt.Latency_Avg = rx_scnts_cache[index].Latency_Avg;
			gscnt.MinMax_Latency_Available = rx_scnts_cache[index].MinMax_Latency_Available;
		}

		/// <summary>
		/// Builds one Report from a raw counter; speed and Line_Rate_Unit feed only Rx utilization
		/// and latency_offset only XTAG latency.
		/// </summary>
		Report ConvertToGenericScntNew(PORT_STREAM_COUNTERREPORT_T pscnt, uint latency_offset, ulong speed, uint Line_Rate_Unit)
		{
			Report gscnt = new Report();
			gscnt.cnt = pscnt;

			//XTAG or GENERAL in Rx side
			if (pscnt.type == 2 || pscnt.type == 4)
			{
				#region XTAG
				//count rx_scnts_cache [Line_Rate]
				gscnt.RxLineRate = (decimal)pscnt.rx_xtag_stream_cnt.RxRate / 1000000;  //Line Rate

				//count rx_scnts_cache [ SerialNum_Err x100%]
				ulong total_x = pscnt.rx_xtag_stream_cnt.RxSerialNumErr + pscnt.rx_xtag_stream_cnt.RxPkt;
				// Rate is errors / (errors + packets) * 100; 5 errors and 95 packets give 5, and
				// with both 0 the guard avoids a division by zero.
				if (total_x == 0)
					gscnt.RxSerialNumErrRate = 0;
				else
					gscnt.RxSerialNumErrRate = (decimal)((decimal)pscnt.rx_xtag_stream_cnt.RxSerialNumErr / (decimal)total_x) * 100;     //RxSerialNumErrate

				ushort index = pscnt.index;

				// Creates the cache entry before set_latency, which would otherwise skip the
				// stream.
				if (!rx_scnts_cache.ContainsKey(index))
					rx_scnts_cache.Add(index, new RxStreamCounterCache());

				//------------Rx LATENCY Min/Max/Avg----------------
				set_latency(index, pscnt.rx_xtag_stream_cnt.RxByte, pscnt.rx_xtag_stream_cnt.Latency, latency_offset, ref gscnt);

				//-----------Loss Event------------------
				if (pscnt.rx_xtag_stream_cnt.RxLostPkt != 0)
				{
					// Compared before LastRxLostPkt is overwritten, so only a growing lost count
					// moves Last_Loss_Event_Time.
					bool has_loss = rx_scnts_cache[index].LastRxLostPkt < pscnt.rx_xtag_stream_cnt.RxLostPkt;	//added since 20170405
					// Zero ticks is the default DateTime, so the first nonzero lost count stamps
					// both times.
					if (rx_scnts_cache[index].First_Loss_Event_Time.Ticks == 0)
					{
						rx_scnts_cache[index].First_Loss_Event_Time = DateTime.Now;
						rx_scnts_cache[index].Last_Loss_Event_Time = DateTime.Now;
					}
					if (has_loss)
						rx_scnts_cache[index].Last_Loss_Event_Time = DateTime.Now;
					rx_scnts_cache[index].LastRxLostPkt = pscnt.rx_xtag_stream_cnt.RxLostPkt;
				}
				gscnt.First_Loss_Event_Time = rx_scnts_cache[index].First_Loss_Event_Time;
				gscnt.Last_Loss_Event_Time = rx_scnts_cache[index].Last_Loss_Event_Time;
				#endregion
			}

			if (pscnt.type == 3 || pscnt.type == 5)
			{
				#region General
				gscnt.RxLineRate = (decimal)pscnt.rx_general_stream_cnt.RxRate / 1000000;  //Line Rate
				#endregion
			}

			if (pscnt.type == 1)
			{
				#region Tx
				if (!tx_scnts_cache.ContainsKey(pscnt.index))
					tx_scnts_cache.Add(pscnt.index, new TxStreamCounterCache()); 
				// Holds the latest Tx packet count per index for GetTxPacket.
				tx_scnts_cache[pscnt.index].TxPkt = pscnt.tx_stream_cnt.TxPkt;
				#endregion
			}
			else
			{
				#region Common for Rx
				//count Utilization
				gscnt.RxLineRate *= Line_Rate_Unit;
				// Line rate is RxRate / 1000000 times Line_Rate_Unit, then divided by speed; for
				// example RxRate 500000000, unit 1 and speed 1000 give 500 and 50. Any non-Tx type
				// runs this branch.
				if (speed == 0)
					gscnt.RxUtilization = 0;
				else
					gscnt.RxUtilization = (gscnt.RxLineRate / (decimal)speed) * 100;
				#endregion
			}

			// Total is taken before CalLossPacket, so the loss fields it sums are still defaults
			// here.
			gscnt.total = Report.CalTotal(gscnt);
			gscnt = CalLossPacket(gscnt);
			return gscnt;
		}

		/// <summary>
		/// Convert port's stream result(PORT_STREAM_COUNTERREPORT_T) to Generic Scnt(Rx side only so far).
		/// </summary>
		/// <param name="scnts"></param>
		/// <param name="latency_offset"></param>
		/// <param name="Line_Rate_Unit"></param>
		/// <returns></returns>
		public Report[] ConvertToGenericScntNew(PORT_STREAM_COUNTERREPORT_T[] scnts, uint latency_offset, ulong speed, uint Line_Rate_Unit)
		{
			List<Report> gscnts = new List<Report>();

			foreach (PORT_STREAM_COUNTERREPORT_T pscnt in scnts)
			{
				Report gscnt = ConvertToGenericScntNew(pscnt, latency_offset, speed, Line_Rate_Unit);
				gscnts.Add(gscnt);
			}
			return gscnts.ToArray();
		}


		public Report[] SetScntReport(PORT_STREAM_COUNTERREPORT_T[] scnts, uint latency_offset, ulong speed, uint Line_Rate_Unit)
		{
			List<Report> gscnts = new List<Report>();
			foreach (PORT_STREAM_COUNTERREPORT_T pscnt in scnts)
			{
				Report gscnt = ConvertToGenericScntNew(pscnt, latency_offset, speed, Line_Rate_Unit);

				// A row is stored only when its index fits the list sized earlier; otherwise it is
				// only returned.
				if (pscnt.type == 1)
				{
					//save Tx Scnt to scnts_tx
					if (pscnt.index < tx_scnt.Count)
						tx_scnt[pscnt.index] = gscnt;
				}
				else
				{
					if (pscnt.index < rx_scnt.Count)
					{
						//All other types to rx_scnts
						rx_scnt[pscnt.index] = gscnt;
					}
				}
				gscnts.Add(gscnt);
			}
			return gscnts.ToArray();
		}

		/// <summary>
		/// Set Other Port Scnt Report, only available for Rx side
		/// </summary>
		/// <param name="scnts"></param>
		/// <returns></returns>
		public Report[] SetOtherPortScntReport(PORT_STREAM_COUNTERREPORT_T[] scnts)
		{
			List<Report> gscnts = new List<Report>();
			foreach (PORT_STREAM_COUNTERREPORT_T pscnt in scnts)
			{
				if (pscnt.type == 1)  //Tx
				{
					// Finds every Rx stream mapped to this Tx port and index and recomputes its
					// loss from the stored Rx row, so the Tx report's own counters are not used,
					// only its port, board, id and index.
					uint tx_uid = CommonUse.PortBase.encodeUid(pscnt.chasid, pscnt.boardid, pscnt.portid);

					var rx_index_s = stream_map.Values.Where(n => n.tx_port_uid == tx_uid && n.tx_index == pscnt.index).ToList();
					if (rx_index_s != null && rx_index_s.Count != 0)
					{
						foreach (var rx_index in rx_index_s)
						{
							// Maps pointing past rx_scnt are skipped, so the result can hold fewer
							// rows than there are matching maps.
							if (rx_index.rx_index < rx_scnt.Count)
							{
								//ref to Rx last scnt value
								rx_scnt[rx_index.rx_index] = CalLossPacket(rx_scnt[rx_index.rx_index]);
								gscnts.Add(rx_scnt[rx_index.rx_index]);
							}
						}
					}
				}
			}
			return gscnts.ToArray();

		}


		/// <summary>
		/// Returns the report unchanged for Tx rows, unmapped streams or missing delegates;
		/// otherwise compares the mapped Tx stream's packet count with this row's received packets.
		/// </summary>
		public Report CalLossPacket(Report scnt)
		{
			if (scnt.cnt.type == 1) return scnt;

			if (!HasSettingMap(scnt))
			{
				return scnt;
			}

			ScntMap map = GetMapping(scnt);
			if (map == null)
			{
				return scnt;
			}

			if (GetTxStateFun == null)
			{
				return scnt;
			}

			if (GetTxScntCounterFun == null)
			{
				return scnt;
			}

			ushort chasid_tx;
			byte boardid_tx;
			byte portid_tx;
			CommonUse.PortBase.decodeUid(map.tx_port_uid, out chasid_tx, out boardid_tx, out portid_tx);

			NuDevice.Port.TxState tx_state = GetTxStateFun(chasid_tx, boardid_tx, portid_tx);
			// The Rx port's own transmit state is queried with the same delegate, for the
			// both-started test below.
			NuDevice.Port.TxState rx_state = GetTxStateFun(scnt.cnt.chasid, scnt.cnt.boardid, scnt.cnt.portid);
			ulong tx_pkt = GetTxScntCounterFun(chasid_tx, boardid_tx, portid_tx, map.tx_index).cnt.tx_stream_cnt.TxPkt;

			{
				if (scnt.cnt.type == 2 || scnt.cnt.type == 4)
				{
					#region XTAG
					//item : loss packet
					bool is_unstable = false;

					// The XTAG loss counts as unstable when any lost packet is reported, when both
					// ports are in the Start state, or when nothing was received yet.
					if (scnt.cnt.rx_xtag_stream_cnt.RxLostPkt > 0) //detect lost packet
						is_unstable = true;
					else
						if (rx_state == NuDevice.Port.TxState.Start && tx_state == NuDevice.Port.TxState.Start) //detect exam oscilation
							is_unstable = true;
					else
						if (scnt.cnt.rx_xtag_stream_cnt.RxPkt == 0)  //detect Rx = 0
							is_unstable = true;

					// Loss is Tx minus Rx packets, as a percentage of Tx; 1000 sent and 990
					// received give 10 lost and 1. When Tx is not above Rx, loss reads 0 but is
					// still marked available.
					if (is_unstable && tx_pkt > scnt.cnt.rx_xtag_stream_cnt.RxPkt)
					{
						scnt.Loss_Packet_Available = true;
						scnt.Loss_Packet = tx_pkt - scnt.cnt.rx_xtag_stream_cnt.RxPkt;
						scnt.Loss_Packet_Rate = ((decimal)scnt.Loss_Packet / (decimal)tx_pkt) * 100;
					}
					else
					{
						scnt.Loss_Packet_Available = true;
						scnt.Loss_Packet = 0;
						scnt.Loss_Packet_Rate = 0.00M;
					}
					#endregion
				}

				if (scnt.cnt.type == 3 || scnt.cnt.type == 5)
				{
					#region General
					// General streams skip the stability test and report loss whenever Tx packets
					// exceed Rx packets.
					if (tx_pkt > scnt.cnt.rx_general_stream_cnt.RxPkt)
					{
						scnt.Loss_Packet_Available = true;
						scnt.Loss_Packet = tx_pkt - scnt.cnt.rx_general_stream_cnt.RxPkt;
						scnt.Loss_Packet_Rate = ((decimal)scnt.Loss_Packet / (decimal)tx_pkt) * 100;
					}
					else
					{
						scnt.Loss_Packet_Available = true;
						scnt.Loss_Packet = 0;
						scnt.Loss_Packet_Rate = 0.00M;
					}
					#endregion
				}

			}

			return scnt;
		}

		public ulong GetTxPacket(ushort index)
		{
			// Returns 0 for an index never seen in a Tx report.
			if (!tx_scnts_cache.ContainsKey(index)) return 0;
			return tx_scnts_cache[index].TxPkt;
		}

		public bool HasSettingMap(Report scnt)
		{
			// Only types 2 to 5 can have a map; Tx and unknown types always give false.
			if (scnt.cnt.type == 2 || scnt.cnt.type == 4 ||
				scnt.cnt.type == 3 || scnt.cnt.type == 5)
			{
				ScntMap map = GetMapping(scnt);
				if (map == null) return false;
				return map.HasSettingMap();
			}
			return false;
		}

		public ScntMap GetMapping(Report scnt)
		{
			// Maps are looked up by the report's own stream index, which SetRxCntMap uses as the
			// key.
			if (!stream_map.ContainsKey(scnt.cnt.index))
				return null;
			return stream_map[scnt.cnt.index];
		}

		public void SetRxCntMap(ScntMap[] maps)
		{
			// A null or empty array leaves the current map in place instead of clearing it.
			if (maps == null)
				return;
			if (maps.Length == 0)
				return;

			// Replaces all maps, keyed by rx_index; two maps with the same rx_index make
			// Dictionary.Add throw.
			stream_map.Clear();
			for (int i = 0; i < maps.Length; i++)
				stream_map.Add((ushort)maps[i].rx_index, maps[i]);
		}

		public void SetTxScntCount(uint tx_port_uid, int tx_stream_count)
		{
			//clear tx mapping info
			int remain_index = tx_stream_count - 1;
			foreach (var m in stream_map.Values)
			{
				if (m.tx_port_uid == tx_port_uid &&
					m.tx_index > remain_index)
				{
					m.tx_port_uid = 0;
					m.tx_index = -1;
				}
			}
		}

		/// <summary>
		/// Clears both caches, the map and both result lists, so AddEntryEx, SetStreamCounter and
		/// SetRxCntMap are needed again before stored rows or loss values appear.
		/// </summary>
		public void Reset()
		{
			rx_scnts_cache.Clear();
			tx_scnts_cache.Clear();
			stream_map.Clear();
			tx_scnt.Clear();
			rx_scnt.Clear();
		}

		/// <summary>
		/// CalLossPacket reads only cnt.tx_stream_cnt.TxPkt from the returned Report.
		/// </summary>
		public delegate Report GetScntCounterDelegate(ushort cid, byte bid, byte pid, int index);
		public delegate NuDevice.Port.TxState GetTxStateDelegate(ushort cid, byte bid, byte pid);
		#endregion
	}
	#endregion
}
