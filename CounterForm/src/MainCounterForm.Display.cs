/*
 * Fills and refreshes a spreadsheet of per-port counters, with one column per selected port, a
 * summary column after them, counter rows 7–69 and time rows 70–74. TransferDataToWindow is the
 * entry point: it checks a set of dirty flags, runs the matching refresh step and clears each
 * flag. A change of port selection runs SetColFormat first, which then forces the Tx, capture and
 * group-id button refreshes. The summary column sums most counter rows with spreadsheet formulas.
 * Its utilization and time rows are computed in code from the Report each port returns through
 * GetCounterFun. Small helpers at the end filter or test Port arrays by Tx state, capture state or
 * group id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrineTia;
using CommonUse;
using FarPoint.Win.Spread;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using CommonUse.Forms;
using Report = BrineTia.HandleReport_MainCounter.Report;
using CommonUse.Language;
using CommonUse.Spread9;
using Configuration;
using ChartDirector;

namespace CounterForm
{
	public partial class MainCounterForm : System.Windows.Forms.Form
	{
		//----------------------------------------------------------
		private void SetColFormula_Summary(int col)
		{
			// 注意: 第 1 欄為名字欄, 所以應該從第 2 欄開始
			int start_col = 1;
			// The last port column equals the port count, so with 3 ports the sums span columns 1
			// through 3.
			int end_col = sel_ports_.Count;
			int la_col = col;
			// With no ports selected there is no range to sum, so the column is filled with zeros
			// and blanks instead of formulas.
			if (sel_ports_.Count > 0)
			{
				for (int i = 7; i <= 69; i++)
				{
					// Rows 13 and 20 also get no formula because ShowCounter_SummaryCounter writes
					// them as a ratio of sums. A SUM of per-port percentages would be wrong there.
					if (i == 13 || i == 20 || i == 21 || i == 26	// 百分比
									|| i == 43 || i == 49 || i == 61) continue;// 標題
					// Each row sums only its own row, so the start and end rows are both i.
					cFpSpread1.ActiveSheet.Cells[i, la_col].Formula = GetSumFormula(cFpSpread1.ActiveSheet, start_col, i, end_col, i);
				}
			}
			else
			{
				for (int i = 7; i <= 69; i++)
				{
					// In this branch rows 13, 20 and 26 are zeroed as well; only row 21 and the
					// heading rows are left alone.
					if (i == 21	// 百分比
									|| i == 43 || i == 49 || i == 61) continue;// 標題
					cFpSpread1.ActiveSheet.Cells[i, la_col].Formula = string.Empty;
					cFpSpread1.ActiveSheet.Cells[i, la_col].Value = 0;
				}
				// Rows 70–74 hold times and a duration, so they are set to null and left blank
				// rather than showing 0.
				for (int i = 70; i <= 74; i++)
				{
					cFpSpread1.ActiveSheet.Cells[i, la_col].Formula = string.Empty;
					cFpSpread1.ActiveSheet.Cells[i, la_col].Value = null;
				}
			}
		}
		//----------------------------------------------------------
		private string GetSumFormula(FarPoint.Win.Spread.SheetView fpSheet, int start_col, int start_row, int end_col, int end_row)
		{
			// The text ToString gives for each corner cell is used as the reference, with every
			// '$' removed. For example, texts "B8" and "D8" give "SUM(B8:D8)".
			string s = fpSheet.Cells[start_row, start_col].ToString();
			s = s.Replace("$", "");
			string e = fpSheet.Cells[end_row, end_col].ToString();
			e = e.Replace("$", "");
			return "SUM(" + s + ":" + e + ")";
		}
		//----------------------------------------------------------
		private void ResetColFormat(int col)
		{
			// An out-of-range index returns at once, so callers may pass columns past the sheet's
			// end.
			if (col < 0 || col > cFpSpread1_Sheet1.ColumnCount - 1)
			{
				return;
			}
			// Clearing Tag makes SetColFormat treat this column as unformatted the next time it
			// compares Tag with a port uid.
			cFpSpread1_Sheet1.Columns[col].Tag = null;
			cFpSpread1_Sheet1.Columns[col].ResetVerticalAlignment();
			cFpSpread1_Sheet1.Columns[col].ResetHorizontalAlignment();
			// Rows 0–74 are the whole fixed layout of a column.
			for (int i = 0; i < 75; i++)
			{
				cFpSpread1.ActiveSheet.Cells[i, col].ResetHorizontalAlignment();
				cFpSpread1.ActiveSheet.Cells[i, col].ResetVerticalAlignment();
			}
			// tx ctrl
			MultiButtonCellType mbct2 = cFpSpread1_Sheet1.Cells[2, col].CellType as MultiButtonCellType;
			// The Click handler is removed before Release and Dispose, so the discarded cell type
			// no longer calls back into this form.
			if (mbct2 != null)
			{
				mbct2.Click -= new CommonUse.Spread9.MultiButtonCellType.ClickEventHandler(OnTxCtrlCellButtonClick);
				mbct2.Release();
				mbct2.Dispose();
			}
			// cap ctrl
			MultiButtonCellType mbct3 = cFpSpread1_Sheet1.Cells[3, col].CellType as MultiButtonCellType;
			if (mbct3 != null)
			{
				mbct3.Click -= new CommonUse.Spread9.MultiButtonCellType.ClickEventHandler(OnCapCtrlCellButtonClick);
				mbct3.Release();
				mbct3.Dispose();
			}
			// gid ctrl
			GroupIDSelectCellType gidsct = cFpSpread1_Sheet1.Cells[6, col].CellType as GroupIDSelectCellType;
			if (gidsct != null)
			{
				gidsct.SelectChanged -= new CommonUse.Spread9.GroupIDSelectCellType.SelectChangedHandler(this.OnGroupIDSelectCellSelectChanged);
				gidsct.Release();
				gidsct.Dispose();
			}
			// These helpers act only on rows 0–74 of this single column.
			SpGridHelper.ResetCellLocked(cFpSpread1_Sheet1, 0, col, 74, col);
			SpGridHelper.ClearCellsFormula(cFpSpread1_Sheet1, 0, col, 74, col);
			SpGridHelper.ResetCellsType(cFpSpread1_Sheet1, 0, col, 74, col);
			SpGridHelper.ResetCellCellBackColor(cFpSpread1_Sheet1, 0, col, 74, col);
			SpGridHelper.ClearCellsValue(cFpSpread1_Sheet1, 0, col, 74, col);
		}
		//----------------------------------------------------------
		private void SetColFormat()
		{
			// reset from last col to the new col.
			for (int i = sel_ports_.Count + 1; i < last_col_count; i++)
			{
				// Columns from the old layout that are now beyond the ports are reset. For
				// example, 5 ports earlier left last_col_count at 7; with 3 ports now, columns 4,
				// 5 and 6 are reset. Column 4 is reset again below as the new summary column.
				ResetColFormat(i);
			}
			// Count + 2 covers the name column, the port columns and the summary column, and
			// becomes the upper bound for the next call.
			last_col_count = sel_ports_.Count + 2;

			// only format new tag
			bool use_sdfr = false;
			foreach (Port port in sel_ports_)
			{
				int col = PortColIndex(port);
				// A column whose Tag already matches this port's uid keeps its formatting. Only
				// new or changed ports are reset and rebuilt.
				if ((cFpSpread1_Sheet1.Columns[col].Tag == null) || (Convert.ToUInt32(cFpSpread1_Sheet1.Columns[col].Tag) != port.uid))
				{
					ResetColFormat(col);
					SetColFormat_Port(col, port.uid);
				}
				// Every selected port, rebuilt or not, sets the flag passed to the summary column.
				if (port.property.Use_SDFR)
				{
					use_sdfr = true;
				}
			}

			// set summary column
			int la_col = SummaryColIndex();
			// The summary column is rebuilt on every call, because its setup depends on the
			// current port count and on use_sdfr across all ports.
			ResetColFormat(la_col);
			SetColFormat_Summary(la_col, use_sdfr);

			// reset view port 
			cFpSpread1.SetViewportTopRow(0, 0);
			cFpSpread1.SetViewportLeftColumn(0, 0);
		}
		//----------------------------------------------------------
		private void SetCellGroupID()
		{
			foreach (Port port in sel_ports_)
			{
				// Each port has its own flag, cleared after the cell is redrawn, so only changed
				// ports are touched.
				if (port.update_group_id_cell)
				{
					SetCellGroupID(port.cid, port.bid, port.pid);
					port.update_group_id_cell = false;
				}
			}
		}
		//----------------------------------------------------------
		private void TransferDataToWindow()
		{
			// Nothing is drawn until the form has finished initializing.
			if (inited == false) return;

			bool port_updated = false;
			// Rebuilding columns recreates the button cell types, so the Tx, capture and group-id
			// refreshes below are forced for this pass.
			if (update_port)
			{
				SetColFormat();
				update_port = false;
				update_tx_button = true;
				update_cap_button = true;
				update_group_id_button = true;
				port_updated = true;
			}
			if (update_group_id_button)
			{
				ChangeUI_GroupID_Button();
				update_group_id_button = false;
			}
			if (update_tx_button)
			{
				ChangeUI_Tx_Button();
				foreach (Port port in sel_ports_)
				{
					// After a rebuild, port_updated redraws every port's grid button, even ports
					// whose own state flag is not set.
					if (port.update_tx_state || port_updated)
					{
						ChangeUI_Grid_Tx_Button(port.cid, port.bid, port.pid);
						port.update_tx_state = false;
					}
				}
				update_tx_button = false;
			}
			if (update_cap_button)
			{
				ChangeUI_Cap_Button();
				foreach (Port port in sel_ports_)
				{
					if (port.update_cap_state || port_updated)
					{
						ChangeUI_Grid_Cap_Button(port.cid, port.bid, port.pid);
						port.update_cap_state = false;
					}
				}
				update_cap_button = false;
			}
			if (update_gcnumber_celltype)
			{
				SetHexGcNumberCellShowMode();
				update_gcnumber_celltype = false;
			}
			if (update_group_id_cell)
			{
				SetCellGroupID();
				update_group_id_cell = false;
			}
			if (update_speed)
			{
				ShowSpeed();
				update_speed = false;
			}
			if (update_toolbar)
			{
				ChangeUI_ToolBar();
				update_toolbar = false;
			}
			if (update_counter)
			{
				UpdateCounter();
				update_counter = false;
			}
			if (update_config)
			{
				ShowConfig();
				update_config = false;
			}
		}
		//----------------------------------------------------------
		public void UpdateCounter()
		{
			// Without a counter source the grid keeps its current values.
			if (GetCounterFun == null)
			{
				return;
			}
			ShowCounter_PortsCounter();
			ShowCounter_SummaryCounter();

			// Hiding runs after the summary values are written, because it reads the summary
			// column.
			if (hide_zero_cnt_) HideZeroRow();
		}
		//----------------------------------------------------------
		public void ShowSpeed()
		{
			foreach (Port port in sel_ports_)
			{
				// Only ports flagged for a speed change get their link and speed text rows
				// rewritten.
				if (port.update_speed)
				{
					int col = PortColIndex(port);
					ShowPerPortSpeed(cFpSpread1.ActiveSheet, col, port.speed, port.link_string, port.speed_string);
				}
			}
		}
		//----------------------------------------------------------
		void HideZeroRow()
		{
			cFpSpread1.SuspendLayout();
			// Reads column sel_ports_.Count + 1, the column just past the last port column.
			int col = sel_ports_.Count + 1;
			bool show_cnt_row = false;
			for (int i = 7; i <= 69; i++)
			{
				// Rows the control does not allow to be shown are left untouched.
				if (cFpSpread1.IsRowEnableShow(i))
				{
					// A "-" cell counts as non-zero and stays visible. Convert.ToDecimal turns a
					// null cell value into 0, so empty cells hide their row.
					if (cFpSpread1.ActiveSheet.Cells[i, col].Text == "-")
						show_cnt_row = true;
					else
						show_cnt_row = Convert.ToDecimal(cFpSpread1.ActiveSheet.Cells[i, col].Value) > 0 ? true : false;

					// Visible is assigned only when it would change.
					if (cFpSpread1.ActiveSheet.Rows[i].Visible != show_cnt_row)
						cFpSpread1.ActiveSheet.Rows[i].Visible = show_cnt_row;
				}
			}
			cFpSpread1.ResumeLayout();
		}
		//----------------------------------------------------------
		private UInt64 GetSummmaryValue_Speed()
		{
			UInt64 value = 0;
			foreach (Port port in sel_ports_)
			{
				// Speeds of all selected ports are added up; an empty selection gives 0.
				value += port.speed;
			}
			return value;
		}
		//----------------------------------------------------------
		private double GetSummmaryValue_TxDataRate()
		{
			// Without a counter source the sum is 0.
			if (GetCounterFun == null) return 0;
			double value = 0;
			foreach (Port port in sel_ports_)
			{
				value += GetCounterFun.Invoke(port.cid, port.bid, port.pid).TxL2PayloadRate;
			}
			return value;
		}
		//----------------------------------------------------------
		private double GetSummmaryValue_TxLineRate()
		{
			if (GetCounterFun == null) return 0;
			double value = 0;
			foreach (Port port in sel_ports_)
			{
				value += GetCounterFun.Invoke(port.cid, port.bid, port.pid).TxLineRate;
			}
			return value;
		}
		//----------------------------------------------------------
		private double GetSummmaryValue_RxLineRate()
		{
			if (GetCounterFun == null) return 0;
			double value = 0;
			foreach (Port port in sel_ports_)
			{
				value += GetCounterFun.Invoke(port.cid, port.bid, port.pid).RxLineRate;
			}
			return value;
		}
		//----------------------------------------------------------
		private DateTime GetSummmaryValue_StartTime()
		{
			// A default DateTime has Ticks 0, which these methods use to mean "no time".
			DateTime rt_value = new DateTime();

			if (GetCounterFun == null) return rt_value;

			foreach (Port port in sel_ports_)
			{
				Report port_cnt = GetCounterFun.Invoke(port.cid, port.bid, port.pid);

				// Ports that never started are skipped. The first real time is taken, then any
				// earlier one replaces it. For example, 0, 10:05 and 10:02 give 10:02.
				if (port_cnt.StartTxTime.Ticks != 0)
				{
					if (rt_value.Ticks == 0)
					{
						rt_value = port_cnt.StartTxTime;
					}
					else
					{
						if (port_cnt.StartTxTime < rt_value)
						{
							rt_value = port_cnt.StartTxTime;
						}
					}
				}
			}
			return rt_value;
		}
		//----------------------------------------------------------
		private DateTime GetSummmaryValue_StopTime()
		{
			DateTime rt_value = new DateTime();

			if (GetCounterFun == null) return rt_value;

			foreach (Port port in sel_ports_)
			{
				Report port_cnt = GetCounterFun.Invoke(port.cid, port.bid, port.pid);

				// Same scheme as the start time, but keeps the latest stop time.
				if (port_cnt.StopTxTime.Ticks != 0)
				{
					if (rt_value.Ticks == 0)
					{
						rt_value = port_cnt.StopTxTime;
					}
					else
					{
						if (port_cnt.StopTxTime > rt_value)
						{
							rt_value = port_cnt.StopTxTime;
						}
					}
				}
			}
			return rt_value;
		}
		//----------------------------------------------------------
		private DateTime GetSummmaryValue_FirstErrorTime()
		{
			DateTime rt_value = new DateTime();
			if (GetCounterFun == null) return rt_value;

			foreach (Port port in sel_ports_)
			{
				Report port_cnt = GetCounterFun.Invoke(port.cid, port.bid, port.pid);
				// Keeps the earliest non-zero first-error time across ports.
				if (port_cnt.FirstErrorTime.Ticks != 0)
				{
					if (rt_value.Ticks == 0)
					{
						rt_value = port_cnt.FirstErrorTime;
					}
					else
					{
						if (port_cnt.FirstErrorTime < rt_value)
						{
							rt_value = port_cnt.FirstErrorTime;
						}
					}
				}
			}
			return rt_value;
		}
		//----------------------------------------------------------
		private DateTime GetSummmaryValue_LastErrorTime()
		{
			DateTime rt_value = new DateTime();
			if (GetCounterFun == null) return rt_value;

			foreach (Port port in sel_ports_)
			{
				Report port_cnt = GetCounterFun.Invoke(port.cid, port.bid, port.pid);
				// Keeps the latest non-zero last-error time across ports.
				if (port_cnt.LastErrorTime.Ticks != 0)
				{
					if (rt_value.Ticks == 0)
					{
						rt_value = port_cnt.LastErrorTime;
					}
					else
					{
						if (port_cnt.LastErrorTime > rt_value)
						{
							rt_value = port_cnt.LastErrorTime;
						}
					}
				}
			}
			return rt_value;
		}
		//----------------------------------------------------------
		private void ShowPerPortSpeed(FarPoint.Win.Spread.SheetView fpSheet, int col, ulong speed, string link_string, string speed_string)
		{
			// Row 4 gets the link text and row 5 gets the speed text.
			fpSheet.Cells[4, col].Value = link_string;
			fpSheet.Cells[5, col].Value = speed_string;
		}
		//----------------------------------------------------------
		private void ShowCounter_PortsCounter()
		{
			foreach (Port port in sel_ports_)
			{
				// GetCounterFun is not checked here; UpdateCounter returns before this call when
				// it is null.
				if (port.update_cnt)
				{
					int col = PortColIndex(port);
					Report mcnt = GetCounterFun.Invoke(port.cid, port.bid, port.pid);
					ShowCounter_PerPort(cFpSpread1.ActiveSheet, col, mcnt, port.property);
				}
			}
		}
		//----------------------------------------------------------
		private void ShowCounter_PerPort(FarPoint.Win.Spread.SheetView fpSheet, int col, Report mcnt, Property_Counter property)
		{
			// Each counter goes to a fixed row. Rows 21, 26, 34, 43, 49 and 61 are not written
			// here.
			fpSheet.Cells[7, col].Value = mcnt.cnt.TxPkt;
			fpSheet.Cells[8, col].Value = mcnt.cnt.TxByte;
			fpSheet.Cells[9, col].Value = mcnt.cnt.TxRate;
			fpSheet.Cells[10, col].Value = mcnt.TxL2PayloadRate;
			fpSheet.Cells[11, col].Value = mcnt.TxDatagramRate;
			fpSheet.Cells[12, col].Value = mcnt.TxLineRate;
			fpSheet.Cells[13, col].Value = mcnt.TxUtilization;
			fpSheet.Cells[14, col].Value = mcnt.cnt.RxGoodpkt;
			fpSheet.Cells[15, col].Value = mcnt.cnt.RxByte;
			fpSheet.Cells[16, col].Value = mcnt.cnt.RxRate;
			fpSheet.Cells[17, col].Value = mcnt.RxL2PayloadRate;
			fpSheet.Cells[18, col].Value = mcnt.RxDatagramRate;
			fpSheet.Cells[19, col].Value = mcnt.RxLineRate;
			fpSheet.Cells[20, col].Value = mcnt.RxUtilization;

			fpSheet.Cells[22, col].Value = mcnt.cnt.TxTotalCol;
			fpSheet.Cells[23, col].Value = mcnt.cnt.TxCol;
			fpSheet.Cells[24, col].Value = mcnt.cnt.TxMultiCol;
			fpSheet.Cells[25, col].Value = mcnt.cnt.TxExcCol;

			fpSheet.Cells[27, col].Value = mcnt.cnt.RxDribbleErr;
			fpSheet.Cells[28, col].Value = mcnt.cnt.RxAlignErr;
			fpSheet.Cells[29, col].Value = mcnt.cnt.RxCRCErr;
			fpSheet.Cells[30, col].Value = mcnt.cnt.RxDIErr;
			fpSheet.Cells[31, col].Value = mcnt.cnt.RxIPChkSumErr;

			// Optional counters are set to null when the port's property disables them, so the
			// cell shows blank.
			if (property.Use_Bert_Error)
			{
				fpSheet.Cells[32, col].Value = mcnt.cnt.RxBertErr;
			}
			else
			{
				fpSheet.Cells[32, col].Value = null;
			}

			if (property.Use_Over_Size_CRC_Error)
			{
				fpSheet.Cells[33, col].Value = mcnt.cnt.RxOversizeCRCErr;
			}
			else
			{
				fpSheet.Cells[33, col].Value = null;
			}

			fpSheet.Cells[35, col].Value = mcnt.cnt.RxUnderSize;
			fpSheet.Cells[36, col].Value = mcnt.cnt.Rx64;
			fpSheet.Cells[37, col].Value = mcnt.cnt.Rx65_127;
			fpSheet.Cells[38, col].Value = mcnt.cnt.Rx128_255;
			fpSheet.Cells[39, col].Value = mcnt.cnt.Rx256_511;
			fpSheet.Cells[40, col].Value = mcnt.cnt.Rx512_1023;
			fpSheet.Cells[41, col].Value = mcnt.cnt.Rx1024_1522;
			fpSheet.Cells[42, col].Value = mcnt.cnt.RxOverSize;

			fpSheet.Cells[44, col].Value = mcnt.cnt.RxBcast;
			fpSheet.Cells[45, col].Value = mcnt.cnt.RxMcast;
			fpSheet.Cells[46, col].Value = mcnt.cnt.RxUnicast;
			fpSheet.Cells[47, col].Value = mcnt.cnt.RxVLAN;
			fpSheet.Cells[48, col].Value = mcnt.cnt.RxPause;

			fpSheet.Cells[50, col].Value = mcnt.cnt.RxIPV4;
			fpSheet.Cells[51, col].Value = mcnt.cnt.RxIPv4Fragment;
			fpSheet.Cells[52, col].Value = mcnt.cnt.RxIPv4Extension;
			fpSheet.Cells[53, col].Value = mcnt.cnt.TxICMPRequest;
			fpSheet.Cells[54, col].Value = mcnt.cnt.TxICMPReply;
			fpSheet.Cells[55, col].Value = mcnt.cnt.RxICMPRequest;
			fpSheet.Cells[56, col].Value = mcnt.cnt.RxICMPReply;
			fpSheet.Cells[57, col].Value = mcnt.cnt.TxARPRequest;
			fpSheet.Cells[58, col].Value = mcnt.cnt.TxARPReply;
			fpSheet.Cells[59, col].Value = mcnt.cnt.RxARPRequest;
			fpSheet.Cells[60, col].Value = mcnt.cnt.RxARPReply;

			// The SDFR rows 62–68 are filled only for ports whose property enables them.
			if (property.Use_SDFR)
			{
				fpSheet.Cells[62, col].Value = mcnt.cnt.SDFR_DA;
				fpSheet.Cells[63, col].Value = mcnt.cnt.SDFR_SA;
				fpSheet.Cells[64, col].Value = mcnt.cnt.SDFR_VID;
				fpSheet.Cells[65, col].Value = mcnt.cnt.SDFR_SIP;
				fpSheet.Cells[66, col].Value = mcnt.cnt.SDFR_DIP;
				fpSheet.Cells[67, col].Value = mcnt.cnt.SDFR_DP;
				fpSheet.Cells[68, col].Value = mcnt.cnt.SDFR_SP;
			}
			else
			{
				fpSheet.Cells[61, col].Value = null;
				fpSheet.Cells[62, col].Value = null;
				fpSheet.Cells[63, col].Value = null;
				fpSheet.Cells[64, col].Value = null;
				fpSheet.Cells[65, col].Value = null;
				fpSheet.Cells[66, col].Value = null;
				fpSheet.Cells[67, col].Value = null;
				fpSheet.Cells[68, col].Value = null;
			}
			fpSheet.Cells[69, col].Value = mcnt.cnt.RxXtag;

			// A zero-tick time is shown as a blank cell, not as the minimum date.
			if (mcnt.StartTxTime.Ticks == 0)
			{
				fpSheet.Cells[70, col].Value = null;
			}
			else
			{
				fpSheet.Cells[70, col].Value = mcnt.StartTxTime;
			}

			if (mcnt.StopTxTime.Ticks == 0)
			{
				fpSheet.Cells[71, col].Value = null;
			}
			else
			{
				fpSheet.Cells[71, col].Value = mcnt.StopTxTime;
			}
			if (mcnt.FirstErrorTime.Ticks == 0)
			{
				fpSheet.Cells[73, col].Value = null;
			}
			else
			{
				fpSheet.Cells[73, col].Value = mcnt.FirstErrorTime;
			}
			if (mcnt.LastErrorTime.Ticks == 0)
			{
				fpSheet.Cells[74, col].Value = null;
			}
			else
			{
				fpSheet.Cells[74, col].Value = mcnt.LastErrorTime;
			}
			// Row 72 shows the Tx duration, or "-" when Tx never started.
			if (mcnt.StartTxTime.Ticks == 0)
			{
				fpSheet.Cells[72, col].Value = "-";
			}
			else
			{
				TimeSpan duration = mcnt.TxDuration;
				// Days are folded into the hours, so 1 day 2 h 3 min 4 s shows as "26:03:04".
				string str = String.Format("{0:D2}:{1:D2}:{2:D2}", duration.Days * 24 + duration.Hours, duration.Minutes, duration.Seconds);
				fpSheet.Cells[72, col].Value = str;
			}
		}
		//----------------------------------------------------------
		private void ShowCounter_SummaryCounter()
		{
			// The summary is not written until the form has been initialized.
			if (inited == false) return;
			int col = SummaryColIndex();
			// speed
			UInt64 sum_speed = GetSummmaryValue_Speed();
			double sum_tx_line_rate = GetSummmaryValue_TxLineRate();
			double sum_rx_line_rate = GetSummmaryValue_RxLineRate();
			// 數值 Tx Utilization
			double sum_tx_uti = sum_speed != 0 ? ((sum_tx_line_rate / sum_speed) * 100) : 0;
			cFpSpread1.ActiveSheet.Cells[13, col].Value = sum_tx_uti;
			// 數值 Rx Utilization
			double sum_rx_uti = sum_speed != 0 ? ((sum_rx_line_rate / sum_speed) * 100) : 0;

			cFpSpread1.ActiveSheet.Cells[20, col].Value = sum_rx_uti;

			// Start and first-error times take the earliest port value; stop and last-error times
			// take the latest.
			DateTime min_start_time = GetSummmaryValue_StartTime();
			DateTime max_stop_time = GetSummmaryValue_StopTime();
			DateTime min_first_error_time = GetSummmaryValue_FirstErrorTime();
			DateTime max_last_error_time = GetSummmaryValue_LastErrorTime();
			if (min_start_time.Ticks == 0)
			{
				cFpSpread1.ActiveSheet.Cells[70, col].Value = null;
			}
			else
			{
				cFpSpread1.ActiveSheet.Cells[70, col].Value = min_start_time;
			}
			if (max_stop_time.Ticks == 0)
			{
				cFpSpread1.ActiveSheet.Cells[71, col].Value = null;
			}
			else
			{
				cFpSpread1.ActiveSheet.Cells[71, col].Value = max_stop_time;
			}
			if (min_first_error_time.Ticks == 0)
			{
				cFpSpread1.ActiveSheet.Cells[73, col].Value = null;
			}
			else
			{
				cFpSpread1.ActiveSheet.Cells[73, col].Value = min_first_error_time;
			}
			if (max_last_error_time.Ticks == 0)
			{
				cFpSpread1.ActiveSheet.Cells[74, col].Value = null;
			}
			else
			{
				cFpSpread1.ActiveSheet.Cells[74, col].Value = max_last_error_time;
			}
		}
		//----------------------------------------------------------
		private void ShowConfig()
		{
			// Columns whose width is reset below fall back to this configured default width.
			cFpSpread1.ActiveSheet.Columns.Default.Width = config.col_width;

			// c runs from 1 through sel_ports_.Count + 1, covering the port columns and the column
			// after them.
			for (int i = sel_ports_.Count + 2, c = 1; c < i; c++)
			{
				cFpSpread1.ActiveSheet.Columns[c].ResetWidth();
				// Rows 10–13 and 17–20 get a double cell type with the configured number of
				// decimal places, passing "-" as well.
				SpGridHelper.SetCellType_Double(cFpSpread1.ActiveSheet, 10, c, 13, c, "-", config.decimal_places);
				SpGridHelper.SetCellType_Double(cFpSpread1.ActiveSheet, 17, c, 20, c, "-", config.decimal_places);
			}
		}
		//----------------------------------------------------------
		private bool AllPortsHaveTheSameTxState(Port[] ports, NuDevice.Port.TxState tx_state)
		{
			// An empty array returns true, since no port differs.
			foreach (Port port in ports)
			{
				if (port.tx_state != tx_state)
				{
					return false;
				}
			}

			return true;
		}
		//----------------------------------------------------------
		private bool AllPortsHaveTheSameCapState(Port[] ports, NuDevice.Port.CapState cap_state)
		{
			// Same test as the Tx check, applied to capture state; an empty array returns true.
			foreach (Port port in ports)
			{
				if (port.cap_state != cap_state)
				{
					return false;
				}
			}

			return true;
		}
		//----------------------------------------------------------
		private bool SomePortsHasTheTxState(Port[] ports, NuDevice.Port.TxState tx_state)
		{
			// Returns on the first match; an empty array returns false.
			foreach (Port port in ports)
			{
				if (port.tx_state == tx_state)
				{
					return true;
				}
			}

			return false;
		}
		//----------------------------------------------------------
		private Port[] GetPortsByTheTxState(Port[] ports, NuDevice.Port.TxState tx_state)
		{
			// Matching ports keep their order from the input array.
			List<Port> list = new List<Port>();

			foreach (Port port in ports)
			{
				if (port.tx_state == tx_state)
				{
					list.Add(port);
				}
			}

			return list.ToArray();
		}
		//----------------------------------------------------------
		private bool OneOfThePortsHasTheCapState(Port[] ports, NuDevice.Port.CapState cap_state)
		{
			// Same test as SomePortsHasTheTxState, applied to capture state.
			foreach (Port port in ports)
			{
				if (port.cap_state == cap_state)
				{
					return true;
				}
			}

			return false;
		}
		//----------------------------------------------------------
		private bool GroupIDSelected(Port[] ports, int group_id)
		{
			// True as soon as any port has this group id; false for an empty array.
			foreach (Port port in ports)
			{
				if (port.group_id == group_id)
				{
					return true;
				}
			}

			return false;
		}
		//----------------------------------------------------------
		private Port[] FetchPortsByGroupID(Port[] ports, int group_id)
		{
			// Returns the ports with this group id in input order, or an empty array if none
			// match.
			List<Port> list = new List<Port>();

			foreach (Port port in ports)
			{
				if (port.group_id == group_id)
				{
					list.Add(port);
				}
			}
			return list.ToArray();
		}
		//----------------------------------------------------------
	}
}
