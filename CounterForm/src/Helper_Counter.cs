/*
 * Assigns each counter item a display format in a FarPoint Spread sheet: a cell type that controls
 * how the value is shown, plus horizontal and vertical alignment. CreateCellType builds one shared
 * instance of each cell type in static fields, and SetCellType hands those same instances to every
 * cell it formats. CreateCellType must run before SetCellType; otherwise the fields are still null
 * and null is assigned as the cell type. Items fall into five display groups: left-aligned text,
 * whole numbers, two-decimal numbers, eight-decimal numbers and a general number type. Any item
 * not listed leaves its cell untouched.
 */
using System;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using CommonUse.Controls;
using CommonUse.Spread9;
using Configuration;

namespace CounterForm
{
    public class Helper_Counter
    {
        //cell type
        static GrapeCity.Win.Spread.InputMan.CellType.GcNumberCellType cell_type_UInt64;
        /// <summary>
        /// Two-decimal type shared by throughput, rate, utilization and signal-level items; missing
        /// values show as "-".
        /// </summary>
        static NumberCellType cell_type_rate;
        /// <summary>
        /// Eight-decimal type for loss values, which are too small for two places: 0.00001234 would
        /// show as 0.00 with two places but keeps its digits here.
        /// </summary>
        static NumberCellType cell_type_loss_pkt_rate;
        /// <summary>
        /// General numeric type from the helper, held as the ICellType interface because no
        /// type-specific settings are made on it here.
        /// </summary>
        static ICellType cell_type_latency;
        /// <summary>
        /// Plain text type for string-valued items; missing values show as "-".
        /// </summary>
        static GeneralCellType cell_text;

        /// <summary>
        /// Builds the static cell types once, so later calls reuse the same instances. Because the
        /// types are shared, any property change made to one of them affects every cell that
        /// already uses it.
        /// </summary>
        public static void CreateCellType()
        {
            // A non-null whole-number type means an earlier call already ran, so this call does
            // nothing. The other fields are assigned after it in the same pass.
            if (null != cell_type_UInt64)
                return;

            //Rate
            cell_type_UInt64 = SpGridHelper.CreateNumberCellType_UInt64() as GrapeCity.Win.Spread.InputMan.CellType.GcNumberCellType;
            cell_type_UInt64.AlternateText.DisplayNull.Text = "-";

            cell_type_rate = SpGridHelper.CreateNumberCellType_Double() as NumberCellType;
            // Values show with two places. For example, 12.3456 displays with two digits after the
            // point.
            cell_type_rate.DecimalPlaces = 2;
            cell_type_rate.NullDisplay = "-";

            //Loss Ratio
            cell_type_loss_pkt_rate = SpGridHelper.CreateNumberCellType_Double() as NumberCellType;
            // Eight places are kept so that very small loss ratios stay visible instead of showing
            // as zero.
            cell_type_loss_pkt_rate.DecimalPlaces = 8;
            cell_type_loss_pkt_rate.NullDisplay = "-";

            //Latency
            cell_type_latency = SpGridHelper.CreateNumberCellType_General();

            //text
            cell_text = new GeneralCellType();
            cell_text.NullDisplay = "-";
        }

        /// <summary>
        /// Chooses a shared cell type from counter_item and applies it, together with alignment, to
        /// the single cell at row and col. Text is left-aligned, numbers are right-aligned, and
        /// every matched item is vertically centered. Items that match no case return without
        /// changing the cell, so its earlier type and alignment remain.
        /// </summary>
        public static void SetCellType( SheetView fpSheet, int row, int col, CustomCounterConfig.CounterItem counter_item )
        {
            // Several labels stack on each body, and each group of labels ends in break. Only the
            // CS setup labels have no body of their own.
            switch ( counter_item )
            {
                #region CBI String
                case CustomCounterConfig.CounterItem.Item_1725021021157506:// "CBI TG ID":
                case CustomCounterConfig.CounterItem.Item_1725013903000009:// "Modle":
                case CustomCounterConfig.CounterItem.Item_1725021021000214:// "TAG":
                    {
                        // The cell receives a reference to the shared text type, not its own copy.
                        fpSheet.Cells[row, col].CellType = cell_text;
                        fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Left;
                        fpSheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
                    }
                    break;
                #endregion

                #region WCOM Status Matrix
                // These status items are shown as left-aligned text, the same way as the CBI
                // string items above.
                case CustomCounterConfig.CounterItem.Item_1725021021157000:// "WCOM-Iuant Bearer (PS)":
                case CustomCounterConfig.CounterItem.Item_1725021021157002:// "WCOM-Iuant RNL Session (PS)":
                    {
                        fpSheet.Cells[row, col].CellType = cell_text;
                        fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Left;
                        fpSheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
                    }
                    break;

                #region WCOM Status Matrix #Int
                // These IDs and association values are shown as right-aligned whole numbers, with
                // "-" for missing values.
                case CustomCounterConfig.CounterItem.Item_1725013903000001:// "LTE-S1 SCTP Association":
                case CustomCounterConfig.CounterItem.Item_1725020626350100:// "TG-Huawei eNodeB ID":
                case CustomCounterConfig.CounterItem.Item_1726084646000100:// "U TG":
                    {
                        fpSheet.Cells[row, col].CellType = cell_type_UInt64;
                        fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right;
                        fpSheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
                    }
                    break;
                #endregion
                #endregion

                #region Cell_Tput_Mbps Output 2 decimal places.
                // Throughput values use the two-decimal type. For example, a throughput of 3.14159
                // shows with two places.
                case CustomCounterConfig.CounterItem.Item_1726084646000101:// "DCH Net Tput":
                case CustomCounterConfig.CounterItem.Item_1726084646000109:// "HSUPA Net Tput":
                case CustomCounterConfig.CounterItem.Item_1726084646000300:// "Cell Tput":
                case CustomCounterConfig.CounterItem.Item_1726084646000301:// "Cell Tput (UL)":
                    {
                        fpSheet.Cells[row, col].CellType = cell_type_rate;
                        fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right;
                        fpSheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
                    }
                    break;
                #endregion

                #region NI
                // Utilization and occupation averages are fractional, so they use the two-decimal
                // type rather than the whole-number type.
                case CustomCounterConfig.CounterItem.Item_1725082500001403:// "LTE Radio Prb Utilization Down/PRB# (1/100 Avg)":
                case CustomCounterConfig.CounterItem.Item_1725082500001404:// "LTE PDCCH Occupation Rate (Avg)":
                case CustomCounterConfig.CounterItem.Item_1725082500001405:// "LTE Radio Prb Utilization Up/PRB# (1/100 Avg)":
                case CustomCounterConfig.CounterItem.Item_1725020626350014:// "PRB/PDCCH Utilization(CBI)":
                    {
                        fpSheet.Cells[row, col].CellType = cell_type_rate;
                        fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right;
                        fpSheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
                    }
                    break;
                // Average and maximum counts and the scanned-ID item use the whole-number type,
                // even though they sit in the same region as the utilization rates above.
                case CustomCounterConfig.CounterItem.Item_1725020626350015:// "Average Number of PRB/PDCCH":
                case CustomCounterConfig.CounterItem.Item_1725020626350016:// "Maximum Number of PRB/PDCCH":
                case CustomCounterConfig.CounterItem.Item_1725021021157507:// "CBI TG ID Scaned" :
                    {
                        fpSheet.Cells[row, col].CellType = cell_type_UInt64;
                        fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right;
                        fpSheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
                    }
                    break;
                #endregion

                #region S
                case CustomCounterConfig.CounterItem.Item_1703000100161700:// "Avg Power(dBm)":
                case CustomCounterConfig.CounterItem.Item_1703000100161701:// "Max Power(dBm)":
                case CustomCounterConfig.CounterItem.Item_1703000100WG161702:// "Avg EcNO":
                case CustomCounterConfig.CounterItem.Item_1703000100161703:// "Max EcNo":
                case CustomCounterConfig.CounterItem.Item_1703000100161704:// "Avg RSCP":
                case CustomCounterConfig.CounterItem.Item_1703000100161705:// "Max RSCP":
                    {
                        // Power, EcNo and RSCP are signed decimals, shown with two decimal places.
                        fpSheet.Cells[row, col].CellType = cell_type_rate;
                        fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right;
                        fpSheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
                    }
                    break;
                #endregion

                #region WCOM Setup Success Rate(CS)
                // The CS labels have no body, so they fall through to the same whole-number
                // block as the PS items.
                case CustomCounterConfig.CounterItem.Item_1703000100177000:// "Service Setup Attempts (CS)":
                case CustomCounterConfig.CounterItem.Item_1703000100177001:// "Service Setup Failures (CS)":
                case CustomCounterConfig.CounterItem.Item_1703000100177002:// "Service Setup Successes (CS)":
                case CustomCounterConfig.CounterItem.Item_1703000100177003:// "Signaling Failures (CS)":
                case CustomCounterConfig.CounterItem.Item_1703000100177004:// "RU Refused (CS)":
                case CustomCounterConfig.CounterItem.Item_1703000100177005:// "RRC Setup Failed (CS)":
                case CustomCounterConfig.CounterItem.Item_1703000100177006:// "Radio Link Failure (CS)":
                case CustomCounterConfig.CounterItem.Item_1703000100177007:
                case CustomCounterConfig.CounterItem.Item_1703000100177008:
                case CustomCounterConfig.CounterItem.Item_1703000100177009:
                case CustomCounterConfig.CounterItem.Item_1703000100177010:
                case CustomCounterConfig.CounterItem.Item_1703000100177011:
                case CustomCounterConfig.CounterItem.Item_1703000100177012:
                case CustomCounterConfig.CounterItem.Item_1703000100177013:
                case CustomCounterConfig.CounterItem.Item_1703000100177014:
                case CustomCounterConfig.CounterItem.Item_1703000100177015:
                case CustomCounterConfig.CounterItem.Item_1703000100177016:
                case CustomCounterConfig.CounterItem.Item_1703000100177017:
                case CustomCounterConfig.CounterItem.Item_1703000100177018:
                case CustomCounterConfig.CounterItem.Item_1703000100177019:
                case CustomCounterConfig.CounterItem.Item_1703000100177020:
                #endregion

                #region WCOM Setup Success Rate(PS)
                // These PS labels and the CS labels above them all reach the single whole-number
                // body below.
                case CustomCounterConfig.CounterItem.Item_1703000100177100:// "Service Setup Attempts (PS)":
                case CustomCounterConfig.CounterItem.Item_1703000100177101:// "Service Setup Failures (PS)":
                case CustomCounterConfig.CounterItem.Item_1703000100177102:// "Service Setup Successes (PS)":
                case CustomCounterConfig.CounterItem.Item_1703000100177103:// "Signaling Failures (PS)":
                case CustomCounterConfig.CounterItem.Item_1703000100177104:// "RU Refused (PS)":
                case CustomCounterConfig.CounterItem.Item_1703000100177105:// "RRC Setup Failed (PS)":
                case CustomCounterConfig.CounterItem.Item_1703000100177106:// "Radio Link Failure (PS)":
                case CustomCounterConfig.CounterItem.Item_1703000100177107:
                case CustomCounterConfig.CounterItem.Item_1703000100177108:
                case CustomCounterConfig.CounterItem.Item_1703000100177109:
                case CustomCounterConfig.CounterItem.Item_1703000100177110:
                case CustomCounterConfig.CounterItem.Item_1703000100177111:
                case CustomCounterConfig.CounterItem.Item_1703000100177112:
                case CustomCounterConfig.CounterItem.Item_1703000100177113:
                case CustomCounterConfig.CounterItem.Item_1703000100177114:
                case CustomCounterConfig.CounterItem.Item_1703000100177115:
                case CustomCounterConfig.CounterItem.Item_1703000100177116:
                case CustomCounterConfig.CounterItem.Item_1703000100177117:
                case CustomCounterConfig.CounterItem.Item_1703000100177118:
                case CustomCounterConfig.CounterItem.Item_1703000100177119:
                    {
                        // This is the only body for the CS and PS label groups stacked above
                        // it, so all of those items are shown as whole numbers.
                        fpSheet.Cells[row, col].CellType = cell_type_UInt64;
                        fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right;
                        fpSheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
                    }
                    break;

                #endregion

                #region Call Setup Success Rate
                // The success rate is shown with two decimals, in the same format as the blocking
                // rates below.
                case CustomCounterConfig.CounterItem.Item_1703000100166600:// "Call Setup Success Rate":
                    {
                        fpSheet.Cells[row, col].CellType = cell_type_rate;
                        fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right;
                        fpSheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
                    }
                    break;
                #endregion

                #region Access
                // All three blocking rates share the two-decimal type.
                case CustomCounterConfig.CounterItem.Item_1703000100166100:// "CS Blocking Rate":
                case CustomCounterConfig.CounterItem.Item_1703000100166200:// "Call Blocking Rate":
                case CustomCounterConfig.CounterItem.Item_1703000100166300:// "PS Blocking Rate":
                    {
                        fpSheet.Cells[row, col].CellType = cell_type_rate;
                        fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right;
                        fpSheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
                    }
                    break;
                #endregion

                #region WCOM Data
                // Packet counts, both transmitted and lost, are whole numbers. The order of the
                // labels does not matter in a switch, so 602 listed before 601 has no effect.
                case CustomCounterConfig.CounterItem.Item_1709000100300200:// "Downlink packets transmitted":
                case CustomCounterConfig.CounterItem.Item_1709000100300201:// "Uplink packets transmitted":
                case CustomCounterConfig.CounterItem.Item_1709000100300602:// "Downlink PS Bearer Loss Packets":
                case CustomCounterConfig.CounterItem.Item_1709000100300601:// "Uplink PS Bearer Loss Packets":
                    {
                        fpSheet.Cells[row, col].CellType = cell_type_UInt64;
                        fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right;
                        fpSheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
                    }
                    break;
                #endregion

                #region WCOM Latency
                // These four items use the general type from the helper instead of a fixed decimal
                // count, so their number formatting comes from that helper.
                case CustomCounterConfig.CounterItem.Item_1710000100_350_1_01:// "Abnormal Intra-RAN Relining Success":
                case CustomCounterConfig.CounterItem.Item_1710000100_350_1_02:// "Abnormal Intra-RAN Relining Failure":
                case CustomCounterConfig.CounterItem.Item_1710000100_350_1_03:
                case CustomCounterConfig.CounterItem.Item_1710000100_350_1_04:
                    {
                        fpSheet.Cells[row, col].CellType = cell_type_latency;
                        fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right;
                        fpSheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
                    }
                    break;
                #endregion


                // This dropped-packet item is the only one that uses the eight-decimal type, so
                // its value is shown with eight places rather than as a whole count.
                case CustomCounterConfig.CounterItem.Item_1709000100300207:// "Downlink packets dropped(ps bearer)":
                    {
                        fpSheet.Cells[row, col].CellType = cell_type_loss_pkt_rate;
                        fpSheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right;
                        fpSheet.Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
                    }
                    break;

                // Items not listed reach this point and exit without changes. The cell keeps its
                // current type and alignment, which may be the sheet default or a format set
                // earlier.
                default:
                    {
                        return;
                    }
            }


        }

    }
}
