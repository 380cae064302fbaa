/*
 * Converts an inter-frame gap, counted in bit times, between eleven equivalent measures for a
 * chosen link speed in Mbps and frame length in bytes: four time units, packets per second,
 * utilization, three bit rates, bit time and line rate. Every conversion passes through one
 * integer gap. cal_unit_all parses the rate typed in the selected unit, clamps it, turns it into a
 * gap with an X2IFG function, snaps the gap with CorrectIFG, then converts back so the box shows a
 * value the gap can actually produce. It then refreshes the cached text of every unit in vUnit
 * from that gap, so switching units shows a matching value without recalculating. vUnit, the unit
 * combo box items and the numeric case labels share one index order and must stay aligned; each
 * unit's delegate refills the rate dropdown with presets expressed in that unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonUse.Language;
using System.Drawing;

namespace CommonUse.Forms
{
    public partial class IFGConverterForm : Form
    {
        /// <summary>
        /// Pairs a unit's display name with its last computed value as text and the method that
        /// fills the rate dropdown with that unit's presets.
        /// </summary>
        class Unit
        {
            public delegate void UnitHandler();
            public string name;
            /// <summary>
            /// Cached rate in this unit for the current gap, written by cal_unit_all; it is null
            /// until the first successful calculation and is shown in the rate box whenever this
            /// unit is selected.
            /// </summary>
            public string value;
            public UnitHandler unit_init;
            public Unit(string name_, UnitHandler unit_init_)
            {
                name = name_;
                unit_init = unit_init_;
            }
        }

        /// <summary>
        /// Indexed 0 to 10 in the order of comboBox_unit's items; cal_unit_all, the event handlers
        /// and the context menu all address entries by that index.
        /// </summary>
        List<Unit> vUnit = new List<Unit>();

        public IFGConverterForm()
        {
            InitializeComponent();

            UIStyle.SetToDialogStyle(this);

            // Must run before the SelectedIndex assignments below, because selecting a speed
            // raises comboBox_speed_SelectedIndexChanged, which indexes vUnit and runs a full
            // calculation.
            InitUnit();
            // Index 2 is the 1000 Mbps item.
            comboBox_speed.SelectedIndex = 2;
            comboBox_unit.SelectedIndex = 5;

            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }
        private void InitUnit()
        {
            vUnit.Add(new Unit(LanguageManage.L("nsec"), init_unit_nsec));
            vUnit.Add(new Unit(LanguageManage.L("usec"), init_unit_usec));
            vUnit.Add(new Unit(LanguageManage.L("msec"), init_unit_msec));
            vUnit.Add(new Unit(LanguageManage.L("sec"), init_unit_sec));
            vUnit.Add(new Unit(LanguageManage.L("Packets/sec"), init_unit_pktsec));
            vUnit.Add(new Unit(LanguageManage.L("%Utilization"), init_unit_utilization));
            vUnit.Add(new Unit(LanguageManage.L("DataBits/sec"), init_unit_databits_sec));
            vUnit.Add(new Unit(LanguageManage.L("FrameBits/sec"), init_unit_framebits_sec));
            vUnit.Add(new Unit(LanguageManage.L("TotalBits/sec"), init_unit_totalbits_sec));
            vUnit.Add(new Unit(LanguageManage.L("Bit Time"), init_unit_bittime));
            vUnit.Add(new Unit(LanguageManage.L("Line Rate(Mbps)"), init_unit_linerate));
        }

        /// <summary>
        /// Models each packet as taking 96 bits (12 bytes) + gap + 8L bits on the line, with
        /// utilization = (192 + 8L) / (96 + gap + 8L), and solves that for the gap. Example with L
        /// = 60: 100% gives (672 − 576) / 1 = 96, and 50% gives (672 − 288) / 0.5 = 768. The cast
        /// truncates toward zero, and utilization must be above zero for a finite result.
        /// </summary>
        ulong Utilization2IFG(double pkt_length, double utilization)
        {
            double mac_length_byte = 12;
            double U = utilization / 100;
            double ifg = (mac_length_byte * 8 + 96 + pkt_length * 8 - U * (mac_length_byte * 8 + pkt_length * 8)) / U;
            ulong IFG = (ulong)ifg;
            return IFG;
        }

        /// <summary>
        /// Inverse of Utilization2IFG, with the extra 96 bits in the numerator so that a gap of 96
        /// gives exactly 100%; for example L = 60 and gap 768 give 672 / 1344 × 100 = 50.
        /// </summary>
        double IFG2Utilization(double pkt_length, ulong IFG)
        {
            double mac_length_byte = 12;
            double ifg = IFG;
            double U = (mac_length_byte * 8 + 96 + pkt_length * 8) / (mac_length_byte * 8 + ifg + pkt_length * 8) * 100;
            return U;
        }

        /// <summary>
        /// Speed is in Mbps and time in seconds, so the product is the number of bit times in that
        /// interval; 1000 Mbps over 96 ns gives 96. Fractions of a bit are dropped by the cast.
        /// </summary>
        ulong Time2IFG(double speed, double time)
        {
            double lReg = speed * 1e6 * time;
            ulong IFG = (ulong)(lReg);
            return IFG;
        }

        /// <summary>
        /// Seconds taken by IFG bit times at the given speed in Mbps; callers multiply by 1e9, 1e6
        /// or 1e3 for ns, µs or ms.
        /// </summary>
        double IFG2Time(double speed, ulong IFG)
        {
            double time = IFG / (speed * 1e6);
            return time;
        }

        /// <summary>
        /// Solves packets/sec = speed·1e6 / (96 + gap + 8L) for the gap, which is speed·1e6 / N −
        /// 96 − 8L. packet_num must be nonzero; cal_unit_all clamps it to at least 1 beforehand.
        /// </summary>
        ulong Packet2IFG(double speed, ulong packet_len, ulong packet_num)
        {
            double mac_length_byte = 12;
            double ifg = (speed * 1e6 - packet_num * mac_length_byte * 8 - (double)packet_num * (double)packet_len * 8) / packet_num;
            ulong IFG = (ulong)(ifg);
            return IFG;
        }

        /// <summary>
        /// Packets per second that fit when each takes 96 + gap + 8L bits; 1000 Mbps, L = 60 and
        /// gap 96 give 1e9 / 672, truncated to 1488095. Called with gap 96 to find the highest
        /// allowed rate.
        /// </summary>
        ulong IFG2Packet(double speed, ulong packet_len, ulong IFG)
        {
            double mac_length_byte = 12;
            double ifg = (speed * 1e6) / (mac_length_byte * 8 + IFG + packet_len * 8);
            ulong packets = (ulong)ifg;
            return packets;
        }

        /// <summary>
        /// Data bits per second equal packets/sec × 8L, so this solves D = speed·1e6·8L / (96 + gap
        /// + 8L) for the gap; databits must be nonzero.
        /// </summary>
        ulong DataBits2IFG(double speed, ulong packet_len, ulong databits)
        {
            double mac_length_byte = 12;
            double ifg = (speed * 1e6 * packet_len * 8 - databits * mac_length_byte * 8 - (double)databits * (double)packet_len * 8) / databits;
            ulong IFG = (ulong)(ifg);
            return IFG;
        }

        /// <summary>
        /// IFG2Packet's packet rate multiplied by 8 bits for each of the packet_len bytes.
        /// </summary>
        ulong IFG2DataBits(double speed, ulong packet_len, ulong IFG)
        {
            double mac_length_byte = 12;
            double databits = (speed * 1e6 * packet_len * 8) / (mac_length_byte * 8 + IFG + packet_len * 8);
            return (ulong)databits;
        }

        /// <summary>
        /// Same as DataBits2IFG but counts packet_len + 4 bytes per packet toward the rate, while
        /// the line time per packet still uses packet_len.
        /// </summary>
        ulong FrameBits2IFG(double speed, ulong packet_len, ulong framebits)
        {
            double mac_length_byte = 12;
            double ifg = (speed * 1e6 * (packet_len + 4) * 8 - framebits * mac_length_byte * 8 - (double)framebits * (double)packet_len * 8) / framebits;
            ulong IFG = (ulong)ifg;
            return IFG;
        }

        /// <summary>
        /// Packet rate multiplied by (packet_len + 4) × 8 bits.
        /// </summary>
        ulong IFG2FrameBits(double speed, ulong packet_len, ulong IFG)
        {
            double mac_length_byte = 12;
            double framebits = (speed * 1e6) / (mac_length_byte * 8 + IFG + packet_len * 8) * (packet_len + 4) * 8;
            return (ulong)framebits;
        }

        /// <summary>
        /// Same pattern, counting packet_len + 12 bytes per packet toward the rate.
        /// </summary>
        ulong TotalBits2IFG(double speed, ulong packet_len, ulong totalbits)
        {
            double mac_length_byte = 12;
            double ifg = (speed * 1e6 * (packet_len + 12) * 8 - totalbits * mac_length_byte * 8 - (double)totalbits * (double)packet_len * 8) / totalbits;
            ulong IFG = (ulong)ifg;
            return IFG;
        }

        /// <summary>
        /// Packet rate multiplied by (packet_len + 12) × 8 bits.
        /// </summary>
        ulong IFG2TotalBits(double speed, ulong packet_len, ulong IFG)
        {
            double mac_length_byte = 12;
            double totalbits = (speed * 1e6) / (mac_length_byte * 8 + IFG + packet_len * 8) * (packet_len + 12) * 8;
            return (ulong)totalbits;
        }

        /// <summary>
        /// Expresses the line rate in Mbps as a percentage of speed and reuses the utilization
        /// formula; 500 of 1000 Mbps becomes 50%.
        /// </summary>
        ulong Linerate2IFG(double speed, ulong packet_len, double linerate)
        {
            double utilization = linerate / speed * 100;
            ulong IFG = Utilization2IFG(packet_len, utilization);
            return IFG;
        }

        /// <summary>
        /// Reverse path: the gap's utilization applied as a fraction of speed, so a gap of 96
        /// yields the full speed.
        /// </summary>
        double IFG2Linerate(double speed, ulong packet_len, ulong IFG)
        {
            double utilization = IFG2Utilization(packet_len, IFG);
            double linerate = speed * utilization / 100;
            return linerate;
        }

        /// <summary>
        /// Snaps a raw gap to one the speed allows: at least 96, and a multiple of 4 bits, of 8 at
        /// 1000 Mbps, or of 64 at 10000 Mbps, where 96 itself is also accepted although it is not a
        /// multiple of 64. The result is never below 96.
        /// </summary>
        ulong CorrectIFG(double speed, ulong IFG)
        {
            if (IFG < 96)//IFG 最小 bit time值为96
                return 96;
            if ((speed == 10000) && (IFG == 96))//10G的ifg最小为96
                return IFG;

            ulong align_num = 4;
            ulong retIFG;
            ulong IFG1 = 0;
            ulong IFG2 = 0;
            if (speed == 1000)
                align_num = 8;
            if (speed == 10000)
                align_num = 64;

            if ((IFG % align_num) == 0)
                return IFG;//符合要求,对齐,直接返回
            //不对齐,强制对齐
            for (ulong i = 1; i < align_num; i++)
            {
                // Searches upward for the next multiple; because IFG is unaligned here, one is
                // found within align_num − 1 steps.
                IFG1 = IFG + i;
                if (0 == (IFG1 % align_num))
                    break;
            }
            for (ulong i = 1; i < align_num; i++)
            {
                // Downward search; IFG is at least 97 at this point, so IFG − i cannot wrap below
                // zero for any alignment up to 64.
                IFG2 = IFG - i;
                if (0 == (IFG2 % align_num))
                    break;
            }
            double x, y;
            x = System.Math.Abs((double)IFG - (double)IFG1);
            y = System.Math.Abs((double)IFG - (double)IFG2);

            // Ties go to the larger value, since the lower one wins only when strictly closer. At
            // 1000 Mbps, 100 is 4 from both 96 and 104 and becomes 104; at 10000 Mbps, 200 becomes
            // 192 rather than 256, and every gap from 97 to 127 becomes 128 because 64 is farther
            // away.
            retIFG = IFG1;
            if (x > y)
                retIFG = IFG2;

            return retIFG;
        }

        /// <summary>
        /// Recomputes all units from the current inputs and leaves the rate box showing the value
        /// the snapped gap achieves. A speed item must be selected, since SelectedItem is read
        /// without a check.
        /// </summary>
        private void cal_unit_all()
        {
            string str;
            double value_speed;
            double value_pkt_len;
            double value_convert;
            ulong value_ifg;
            str = comboBox_speed.SelectedItem.ToString();
            value_speed = System.Convert.ToDouble(str);
            value_pkt_len = System.Convert.ToDouble(numericUpDown_frame_len.Value);

            // Same bounds as the numeric box's Minimum and Maximum.
            if (value_pkt_len < 48)
            {
                value_pkt_len = 48;
                numericUpDown_frame_len.Value = 48;
            }
            if (value_pkt_len > 16300)
            {
                value_pkt_len = 16300;
                numericUpDown_frame_len.Value = 16300;
            }

            int nUnitIndex;//单位索引
            nUnitIndex = comboBox_unit.SelectedIndex;
            str = comboBox_rate.Text;
            // On unparsable text the box reverts to the unit's cached value and nothing is
            // recalculated, so every other cached value still matches the previous gap.
            if (!double.TryParse(str, out value_convert))
            {
                comboBox_rate.Text = vUnit[nUnitIndex].value;
                return;
            }


            //先做范围判断,然后再转成IFG
            switch (nUnitIndex)
            {
                // The largest packet rate is the one at the minimum gap of 96, for example 1488095
                // packets/sec at 1000 Mbps with 60-byte frames.
                case 4://pktsec
                    if (value_convert < 1)
                    {
                        value_convert = 1;
                        comboBox_rate.Text = "1";
                    }
                    {
                        ulong max_packets = IFG2Packet(value_speed, (ulong)value_pkt_len, 96);
                        if (value_convert > max_packets)
                        {
                            value_convert = max_packets;
                            comboBox_rate.Text = max_packets.ToString();
                        }
                    }
                    break;
                case 5://%utilization
                    //判断本包长下最小ifg对应的线速小于设置值
                    {
                        // The lowest utilization accepted is the one matching a 0.01 Mbps line
                        // rate at this speed and length, after that gap is truncated to an
                        // integer.
                        ulong ifg_min = Linerate2IFG(value_speed, (ulong)value_pkt_len, 0.01);
                        double min_utilization = IFG2Utilization(value_pkt_len, ifg_min);
                        if (value_convert < min_utilization)
                        {
                            value_convert = min_utilization;
                            // Below 0.1 the trailing zeros are stripped from the two-decimal text;
                            // otherwise the text keeps two decimals.
                            if (value_convert < 0.1)
                            {
                                str = Convert.ToDouble(value_convert).ToString("0.00");
                                str = RemoveEnd0(str);
                            }
                            else
                                str = Convert.ToDouble(value_convert).ToString("0.00");

                            comboBox_rate.Text = str;
                        }
                        // 100% is the ceiling, which corresponds to a gap of 96.
                        if (value_convert > 100)
                        {
                            value_convert = 100;
                            comboBox_rate.Text = "100";
                        }
                    }
                    break;
                case 6://DataBits/sec
                case 7://FrameBits/sec
                case 8://TotalBits/sec
                    if (value_convert < 1)
                    {
                        value_convert = 1;
                        comboBox_rate.Text = "1";
                    }
                    {
                        // The highest rate for the chosen bit measure is taken at the minimum gap
                        // of 96.
                        ulong max_bits = nUnitIndex == 6 ? IFG2DataBits(value_speed, (ulong)value_pkt_len, 96)
                            : nUnitIndex == 7 ? IFG2FrameBits(value_speed, (ulong)value_pkt_len, 96)
                            : IFG2TotalBits(value_speed, (ulong)value_pkt_len, 96);
                        if (value_convert > max_bits)
                        {
                            value_convert = max_bits;
                            comboBox_rate.Text = max_bits.ToString();
                        }
                    }
                    break;
                case 9://bit time
                    // 96 bit times is the smallest gap CorrectIFG allows.
                    if (value_convert < 96)
                    {
                        value_convert = 96;
                        comboBox_rate.Text = "96";
                    }
                    break;
                case 10://line rate
                    // Line rate is kept between 0.01 Mbps and the link speed itself.
                    if (value_convert < 0.01)
                    {
                        value_convert = 0.01;
                        comboBox_rate.Text = "0.01";
                    }
                    if (value_convert > value_speed)
                    {
                        value_convert = value_speed;
                        comboBox_rate.Text = value_speed.ToString();
                    }
                    break;
                default:
                    break;
            }

            nUnitIndex = comboBox_unit.SelectedIndex;
            // Starts at 96 so an index outside 0 to 10 still leaves a valid gap for the refresh
            // below. The time units 0 to 3 have no clamp above; a gap under 96 from them is raised
            // by CorrectIFG here.
            value_ifg = 96;
            switch (nUnitIndex)
            {
                // Each case converts the rate to a gap, snaps it, converts back and writes the
                // result to the box, so the shown value is one the snapped gap actually yields.
                case 0://nsec
                    value_ifg = Time2IFG(value_speed, value_convert / 1e9);
                    value_ifg = CorrectIFG(value_speed, value_ifg);
                    value_convert = IFG2Time(value_speed, value_ifg) * 1e9;
                    // Ten decimals are kept before trailing zeros are stripped, so small fractions
                    // survive.
                    str = value_convert.ToString("F10");
                    vUnit[0].value = RemoveEnd0(str);
                    comboBox_rate.Text = RemoveEnd0(str);
                    break;
                case 1://usec
                    value_ifg = Time2IFG(value_speed, value_convert / 1e6);
                    value_ifg = CorrectIFG(value_speed, value_ifg);
                    value_convert = IFG2Time(value_speed, value_ifg) * 1e6;
                    str = value_convert.ToString("F10");
                    vUnit[1].value = RemoveEnd0(str);
                    comboBox_rate.Text = RemoveEnd0(str);
                    break;
                case 2://msec
                    value_ifg = Time2IFG(value_speed, value_convert / 1e3);
                    value_ifg = CorrectIFG(value_speed, value_ifg);
                    value_convert = IFG2Time(value_speed, value_ifg) * 1e3;
                    str = value_convert.ToString("F10");
                    vUnit[2].value = RemoveEnd0(str);
                    comboBox_rate.Text = RemoveEnd0(str);
                    break;
                case 3://sec
                    value_ifg = Time2IFG(value_speed, value_convert);
                    value_ifg = CorrectIFG(value_speed, value_ifg);
                    value_convert = IFG2Time(value_speed, value_ifg);
                    str = value_convert.ToString("F10");
                    vUnit[3].value = RemoveEnd0(str);
                    comboBox_rate.Text = RemoveEnd0(str);
                    break;
                case 4://pktsec
                    value_ifg = Packet2IFG(value_speed, (ulong)value_pkt_len, (ulong)value_convert);
                    value_ifg = CorrectIFG(value_speed, value_ifg);
                    value_convert = IFG2Packet(value_speed, (ulong)value_pkt_len, value_ifg);
                    // Packet rates are shown as whole numbers.
                    str = value_convert.ToString("F0");
                    vUnit[4].value = str;
                    comboBox_rate.Text = str;
                    break;
                case 5://%utilization
                    value_ifg = Utilization2IFG(value_pkt_len, value_convert);
                    value_ifg = CorrectIFG(value_speed, value_ifg);
                    value_convert = IFG2Utilization(value_pkt_len, value_ifg);
                    // Below 0.1 the default format keeps full precision, so small values are not
                    // rounded to 0.00.
                    if (value_convert < 0.1)
                        str = string.Format("{0}", value_convert);
                    else
                        str = value_convert.ToString("F2");
                    str = RemoveEnd0(str);
                    vUnit[5].value = str;
                    comboBox_rate.Text = str;
                    break;
                case 6://DataBits/sec
                    value_ifg = DataBits2IFG(value_speed, (ulong)value_pkt_len, (ulong)value_convert);
                    value_ifg = CorrectIFG(value_speed, value_ifg);
                    value_convert = IFG2DataBits(value_speed, (ulong)value_pkt_len, value_ifg);
                    str = string.Format("{0:F0}", value_convert);
                    vUnit[6].value = str;
                    comboBox_rate.Text = str;
                    break;
                case 7://FrameBits/sec
                    value_ifg = FrameBits2IFG(value_speed, (ulong)value_pkt_len, (ulong)value_convert);
                    value_ifg = CorrectIFG(value_speed, value_ifg);
                    value_convert = IFG2FrameBits(value_speed, (ulong)value_pkt_len, value_ifg);
                    str = string.Format("{0:F0}", value_convert);
                    vUnit[7].value = str;
                    comboBox_rate.Text = str;
                    break;
                case 8://TotalBits/sec
                    value_ifg = TotalBits2IFG(value_speed, (ulong)value_pkt_len, (ulong)value_convert);
                    value_ifg = CorrectIFG(value_speed, value_ifg);
                    value_convert = IFG2TotalBits(value_speed, (ulong)value_pkt_len, value_ifg);
                    str = string.Format("{0:F0}", value_convert);
                    vUnit[8].value = str;
                    comboBox_rate.Text = str;
                    break;
                case 9://BitTime
                    // Bit time is the gap itself, so only snapping applies: at 1000 Mbps 100
                    // becomes 104, and at 100 Mbps 101 becomes 100.
                    value_ifg = (ulong)value_convert;
                    value_ifg = CorrectIFG(value_speed, value_ifg);
                    str = value_ifg.ToString();
                    vUnit[9].value = str;
                    comboBox_rate.Text = str;
                    break;
                case 10://LineRate
                    value_ifg = Linerate2IFG(value_speed, (ulong)value_pkt_len, value_convert);
                    value_ifg = CorrectIFG(value_speed, value_ifg);
                    value_convert = IFG2Linerate(value_speed, (ulong)value_pkt_len, value_ifg);
                    if (value_convert < 0.1)
                        str = string.Format("{0}", value_convert);
                    else
                        str = string.Format("{0:F2}", value_convert);
                    str = RemoveEnd0(str);
                    vUnit[10].value = str;
                    comboBox_rate.Text = str;
                    break;
                default:
                    break;
            }

            // Refreshes every unit's cached text from the final gap, rewriting the selected unit's
            // entry with the same value, so switching units or opening the menu shows figures that
            // all describe one gap.
            value_convert = IFG2Time(value_speed, value_ifg) * 1e9;
            str = string.Format("{0:F10}", value_convert);
            str = RemoveEnd0(str);
            vUnit[0].value = str;
            value_convert = IFG2Time(value_speed, value_ifg) * 1e6;
            str = string.Format("{0:F10}", value_convert);
            str = RemoveEnd0(str);
            vUnit[1].value = str;
            value_convert = IFG2Time(value_speed, value_ifg) * 1e3;
            str = string.Format("{0:F10}", value_convert);
            str = RemoveEnd0(str);
            vUnit[2].value = str;
            value_convert = IFG2Time(value_speed, value_ifg);
            str = string.Format("{0:F10}", value_convert);
            str = RemoveEnd0(str);
            vUnit[3].value = str;
            value_convert = IFG2Packet(value_speed, (ulong)value_pkt_len, value_ifg);
            str = string.Format("{0:F0}", value_convert);
            vUnit[4].value = str;
            value_convert = IFG2Utilization(value_pkt_len, value_ifg);
            if (value_convert < 0.1)
                str = string.Format("{0}", value_convert);
            else
                str = string.Format("{0:F2}", value_convert);
            str = RemoveEnd0(str);
            vUnit[5].value = str;
            value_convert = IFG2DataBits(value_speed, (ulong)value_pkt_len, value_ifg);
            str = string.Format("{0:F0}", value_convert);
            vUnit[6].value = str;
            value_convert = IFG2FrameBits(value_speed, (ulong)value_pkt_len, value_ifg);
            str = string.Format("{0:F0}", value_convert);
            vUnit[7].value = str;
            value_convert = IFG2TotalBits(value_speed, (ulong)value_pkt_len, value_ifg);
            str = string.Format("{0:F0}", value_convert);
            vUnit[8].value = str;
            // This entry is what the Get IFG Value button reports.
            str = value_ifg.ToString();
            vUnit[9].value = str;
            value_convert = IFG2Linerate(value_speed, (ulong)value_pkt_len, value_ifg);
            if (value_convert < 0.1)
                str = string.Format("{0}", value_convert);
            else
                str = string.Format("{0:F2}", value_convert);
            str = RemoveEnd0(str);
            vUnit[10].value = str;
        }
        /// <summary>
        /// Refills the rate dropdown with up to 20 presets: utilizations of 5%, 10% and so on up to
        /// 100% are each turned into a snapped gap and then shown in this unit. The box's text is
        /// left alone; callers set it afterwards.
        /// </summary>
        private void init_unit_nsec()
        {
            string str = comboBox_speed.SelectedItem.ToString();
            double value_speed = System.Convert.ToDouble(str);
            double value_pkt_len = System.Convert.ToDouble(numericUpDown_frame_len.Value);
            //nsec       
            comboBox_rate.Items.Clear();
            double value;
            ulong value_ifg;
            for (double dIndex = 5.0; dIndex <= 100; dIndex += 5)
            {
                value_ifg = Utilization2IFG(value_pkt_len, dIndex);
                value_ifg = CorrectIFG(value_speed, value_ifg);
                value = IFG2Time(value_speed, value_ifg) * 1e9;
                str = string.Format("{0:F10}", value);
                str = RemoveEnd0(str);
                // Neighbouring percentages can snap to the same gap and give the same text, so
                // exact duplicates are skipped.
                if (comboBox_rate.FindStringExact(str) == -1)
                    comboBox_rate.Items.Add(str);
            }
        }
        /// <summary>
        /// Same presets as init_unit_nsec, shown in microseconds.
        /// </summary>
        private void init_unit_usec()
        {
            string str = comboBox_speed.SelectedItem.ToString();
            double value_speed = System.Convert.ToDouble(str);
            double value_pkt_len = System.Convert.ToDouble(numericUpDown_frame_len.Value);
            //usec       
            comboBox_rate.Items.Clear();
            double value;
            ulong value_ifg;
            for (double dIndex = 5.0; dIndex <= 100; dIndex += 5)
            {
                value_ifg = Utilization2IFG(value_pkt_len, dIndex);
                value_ifg = CorrectIFG(value_speed, value_ifg);
                value = IFG2Time(value_speed, value_ifg) * 1e6;
                str = string.Format("{0:F10}", value);
                str = RemoveEnd0(str);
                if (comboBox_rate.FindStringExact(str) == -1)
                    comboBox_rate.Items.Add(str);
            }
        }
        /// <summary>
        /// Same presets, shown in milliseconds.
        /// </summary>
        private void init_unit_msec()
        {
            string str = comboBox_speed.SelectedItem.ToString();
            double value_speed = System.Convert.ToDouble(str);
            double value_pkt_len = System.Convert.ToDouble(numericUpDown_frame_len.Value);
            //msec   
            comboBox_rate.Items.Clear();
            double value;
            ulong value_ifg;
            for (double dIndex = 5.0; dIndex <= 100; dIndex += 5)
            {
                value_ifg = Utilization2IFG(value_pkt_len, dIndex);
                value_ifg = CorrectIFG(value_speed, value_ifg);
                value = IFG2Time(value_speed, value_ifg) * 1e3;
                str = string.Format("{0:F10}", value);
                str = RemoveEnd0(str);
                if (comboBox_rate.FindStringExact(str) == -1)
                    comboBox_rate.Items.Add(str);
            }
        }
        /// <summary>
        /// Same presets, shown in seconds.
        /// </summary>
        private void init_unit_sec()
        {
            string str = comboBox_speed.SelectedItem.ToString();
            double value_speed = System.Convert.ToDouble(str);
            double value_pkt_len = System.Convert.ToDouble(numericUpDown_frame_len.Value);
            //seconds       
            comboBox_rate.Items.Clear();
            double value;
            ulong value_ifg;
            for (double dIndex = 5.0; dIndex <= 100; dIndex += 5)
            {
                value_ifg = Utilization2IFG(value_pkt_len, dIndex);
                value_ifg = CorrectIFG(value_speed, value_ifg);
                value = IFG2Time(value_speed, value_ifg);
                str = string.Format("{0:F10}", value);
                str = RemoveEnd0(str);
                if (comboBox_rate.FindStringExact(str) == -1)
                    comboBox_rate.Items.Add(str);
            }
        }
        /// <summary>
        /// Same presets as packet rates, rounded to whole packets.
        /// </summary>
        private void init_unit_pktsec()
        {
            string str = comboBox_speed.SelectedItem.ToString();
            double value_speed = System.Convert.ToDouble(str);
            double value_pkt_len = System.Convert.ToDouble(numericUpDown_frame_len.Value);
            //Packets/sec       
            comboBox_rate.Items.Clear();
            double value;
            ulong value_ifg;
            for (double dIndex = 5.0; dIndex <= 100; dIndex += 5)
            {
                value_ifg = Utilization2IFG(value_pkt_len, dIndex);
                value_ifg = CorrectIFG(value_speed, value_ifg);
                value = IFG2Packet(value_speed, (ulong)value_pkt_len, value_ifg);
                str = string.Format("{0:F0}", value);
                if (comboBox_rate.FindStringExact(str) == -1)
                    comboBox_rate.Items.Add(str);
            }
        }
        /// <summary>
        /// The presets are the utilizations after snapping, so they can differ slightly from the
        /// round steps 5, 10 and so on up to 100.
        /// </summary>
        private void init_unit_utilization()
        {
            string str = comboBox_speed.SelectedItem.ToString();
            double value_speed = System.Convert.ToDouble(str);
            double value_pkt_len = System.Convert.ToDouble(numericUpDown_frame_len.Value);
            //%Utilization       
            comboBox_rate.Items.Clear();
            double value;
            ulong value_ifg;
            for (double dIndex = 5.0; dIndex <= 100; dIndex += 5)
            {
                value_ifg = Utilization2IFG(value_pkt_len, dIndex);
                value_ifg = CorrectIFG(value_speed, value_ifg);
                value = IFG2Utilization(value_pkt_len, value_ifg);
                str = string.Format("{0:F2}", value);
                str = RemoveEnd0(str);
                if (comboBox_rate.FindStringExact(str) == -1)
                    comboBox_rate.Items.Add(str);
            }
        }
        /// <summary>
        /// Same presets as data bit rates, as whole numbers.
        /// </summary>
        private void init_unit_databits_sec()
        {
            string str = comboBox_speed.SelectedItem.ToString();
            double value_speed = System.Convert.ToDouble(str);
            double value_pkt_len = System.Convert.ToDouble(numericUpDown_frame_len.Value);
            //DataBits/sec       
            comboBox_rate.Items.Clear();
            double value;
            ulong value_ifg;
            for (double dIndex = 5.0; dIndex <= 100; dIndex += 5)
            {
                value_ifg = Utilization2IFG(value_pkt_len, dIndex);
                value_ifg = CorrectIFG(value_speed, value_ifg);
                value = IFG2DataBits(value_speed, (ulong)value_pkt_len, value_ifg);
                str = string.Format("{0:F0}", value);
                if (comboBox_rate.FindStringExact(str) == -1)
                    comboBox_rate.Items.Add(str);
            }
        }
        /// <summary>
        /// Same presets as frame bit rates, as whole numbers.
        /// </summary>
        private void init_unit_framebits_sec()
        {
            string str = comboBox_speed.SelectedItem.ToString();
            double value_speed = System.Convert.ToDouble(str);
            double value_pkt_len = System.Convert.ToDouble(numericUpDown_frame_len.Value);
            //FrameBits/sec      
            comboBox_rate.Items.Clear();
            double value;
            ulong value_ifg;
            for (double dIndex = 5.0; dIndex <= 100; dIndex += 5)
            {
                value_ifg = Utilization2IFG(value_pkt_len, dIndex);
                value_ifg = CorrectIFG(value_speed, value_ifg);
                value = IFG2FrameBits(value_speed, (ulong)value_pkt_len, value_ifg);
                str = string.Format("{0:F0}", value);
                if (comboBox_rate.FindStringExact(str) == -1)
                    comboBox_rate.Items.Add(str);
            }
        }
        /// <summary>
        /// Same presets as total bit rates, as whole numbers.
        /// </summary>
        private void init_unit_totalbits_sec()
        {
            string str = comboBox_speed.SelectedItem.ToString();
            double value_speed = System.Convert.ToDouble(str);
            double value_pkt_len = System.Convert.ToDouble(numericUpDown_frame_len.Value);
            //TotalBits/sec       
            comboBox_rate.Items.Clear();
            double value;
            ulong value_ifg;
            for (double dIndex = 5.0; dIndex <= 100; dIndex += 5)
            {
                value_ifg = Utilization2IFG(value_pkt_len, dIndex);
                value_ifg = CorrectIFG(value_speed, value_ifg);
                value = IFG2TotalBits(value_speed, (ulong)value_pkt_len, value_ifg);
                str = string.Format("{0:F0}", value);
                if (comboBox_rate.FindStringExact(str) == -1)
                    comboBox_rate.Items.Add(str);
            }
        }
        /// <summary>
        /// The presets are the snapped gaps themselves; the 100% step gives 96.
        /// </summary>
        private void init_unit_bittime()
        {
            string str = comboBox_speed.SelectedItem.ToString();
            double value_speed = System.Convert.ToDouble(str);
            double value_pkt_len = System.Convert.ToDouble(numericUpDown_frame_len.Value);
            //Bit Time       
            comboBox_rate.Items.Clear();
            double value;
            ulong value_ifg;
            for (double dIndex = 5.0; dIndex <= 100; dIndex += 5)
            {
                value_ifg = Utilization2IFG(value_pkt_len, dIndex);
                value_ifg = CorrectIFG(value_speed, value_ifg);
                value = value_ifg;
                str = string.Format("{0:F0}", value);
                if (comboBox_rate.FindStringExact(str) == -1)
                    comboBox_rate.Items.Add(str);
            }
        }
        /// <summary>
        /// Same presets as line rates in Mbps, with at most two decimals.
        /// </summary>
        private void init_unit_linerate()
        {
            string str = comboBox_speed.SelectedItem.ToString();
            double value_speed = System.Convert.ToDouble(str);
            double value_pkt_len = System.Convert.ToDouble(numericUpDown_frame_len.Value);
            //Line Rate       
            comboBox_rate.Items.Clear();
            double value;
            ulong value_ifg;
            for (double dIndex = 5.0; dIndex <= 100; dIndex += 5)
            {
                value_ifg = Utilization2IFG(value_pkt_len, dIndex);
                value_ifg = CorrectIFG(value_speed, value_ifg);
                value = IFG2Linerate(value_speed, (ulong)value_pkt_len, value_ifg);
                str = value.ToString("F2");
                str = RemoveEnd0(str);
                if (comboBox_rate.FindStringExact(str) == -1)
                    comboBox_rate.Items.Add(str);
            }
        }

        /// <summary>
        /// Strips trailing '0' characters and then a trailing '.', so "12.5000000000" becomes
        /// "12.5" and "100.00" becomes "100". Callers pass text that has a decimal point; without
        /// one, an integer's own zeros would be removed too, turning "100" into "1".
        /// </summary>
        string RemoveEnd0(string str)
        {
            while (str.Last() == '0')
                str = str.Remove(str.Length - 1, 1);

            if (str.Last() == '.')
                str = str.Remove(str.Length - 1, 1);
            return str;
        }

        /// <summary>
        /// A speed change resets the view to 100% utilization and recalculates instead of keeping
        /// the rate from another unit. Setting the unit index raises
        /// comboBox_unit_SelectedIndexChanged when the index changes; the preset refill and text
        /// here come after it.
        /// </summary>
        private void comboBox_speed_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_unit.SelectedIndex = 5;
            vUnit[5].unit_init();
            comboBox_rate.Text = "100";

            cal_unit_all();
        }

        /// <summary>
        /// Only refills the presets and shows the cached value for the new unit; no recalculation
        /// is needed because cal_unit_all keeps every cached value in step with one gap.
        /// </summary>
        private void comboBox_unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            int unitIndex = comboBox_unit.SelectedIndex;

            vUnit[unitIndex].unit_init();
            comboBox_rate.Text = vUnit[unitIndex].value;
        }

        /// <summary>
        /// Choosing a preset recalculates from the new text, just as leaving the box does.
        /// </summary>
        private void comboBox_rate_SelectedIndexChanged(object sender, EventArgs e)
        {
            cal_unit_all();
        }

        private void comboBox_rate_Leave(object sender, EventArgs e)
        {
            cal_unit_all();
        }

        /// <summary>
        /// The frame length takes effect when focus leaves the box, not on each value change.
        /// </summary>
        private void numericUpDown_frame_len_Leave(object sender, EventArgs e)
        {
            cal_unit_all();
        }

        /// <summary>
        /// Shows vUnit[9], the cached gap in bit times from the last successful calculation.
        /// </summary>
        private void button_get_ifg_value_Click(object sender, EventArgs e)
        {
            textBox_result.Text = string.Format(LanguageManage.L("IFG Value(bit time)")+" = {0}", vUnit[9].value);
        }

        /// <summary>
        /// Shows the display name of the unit currently selected in the unit box.
        /// </summary>
        private void button_get_unit_type_Click(object sender, EventArgs e)
        {
            int unitIndex = comboBox_unit.SelectedIndex;

            textBox_result.Text = string.Format(LanguageManage.L("Unit Type") + " = {0}", vUnit[unitIndex].name);
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds a fresh menu on each click, with one item per unit tagged with that unit's cached
        /// value; the fixed height fits all items, 11 × 22 + 4 = 246 pixels.
        /// </summary>
        private void button_rate_menu_Click(object sender, System.EventArgs e)
        {
            Font myFont = new Font("Tahoma", 9F);
            ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
            int nCount = vUnit.Count;
            int unit_w = 300;
            int unit_h = 22;
            int unit_notch_h = 4;
            int unit_total_h = unit_h * nCount + unit_notch_h;

            //设置为vs下拉菜单样式
            contextMenuStrip.Renderer = new MyMenuItemRender();
            contextMenuStrip.Font = myFont;
            contextMenuStrip.AutoSize = false;
            contextMenuStrip.Width = unit_w;
            contextMenuStrip.Height = unit_total_h;
            for (int i = 0; i < nCount; i++)
            {
                ToolStripItem menu = contextMenuStrip.Items.Add(vUnit[i].name);
                menu.Text = vUnit[i].name;
                menu.Tag = vUnit[i].value;
                // ImageIndex carries the unit's position in vUnit, which
                // contextMenuStrip_ItemClicked reads back as the unit index.
                menu.ImageIndex = i;
                menu.Font = myFont;
                menu.AutoSize = false;
                menu.Width = unit_w;
                menu.Height = unit_h;
            }
            contextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(contextMenuStrip_ItemClicked);
            contextMenuStrip.Show(Cursor.Position);
        }

        /// <summary>
        /// Mirrors comboBox_unit_SelectedIndexChanged; setting the unit selection can raise that
        /// handler too, so the refill and text assignment may run twice with the same result.
        /// </summary>
        void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int unitIndex = Convert.ToInt32(e.ClickedItem.ImageIndex);
            comboBox_unit.SelectedIndex = unitIndex;
            vUnit[unitIndex].unit_init();
            comboBox_rate.Text = vUnit[unitIndex].value;
        }

        private void IFGConverterForm_Load(object sender, EventArgs e)
        {
            // Same language switch as in the constructor, applied again when the form loads.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }
    }
}
