/*
 * Stores, for one port, which chart lines are shown and in what colour, on top of the port
 * identity inherited from ConfigBase. The constructor creates one Line for each LineType value
 * below End, keyed by that value. The other members look lines up by the same integer key, or by
 * display name in one SetLineSelect overload. SetToDefault selects every line and assigns colours
 * drawn from a generator seeded by the port uid.
 */
using System;
using System.Collections.Generic;
using CommonUse;
using BrineTia;
using System.Drawing;

namespace Configuration
{
    [System.Serializable]
    public class PerPortChartConfig : ConfigBase
    {
        const int MAJOR_VERSION = 1;
        const int MINOR_VERSION = 0;
        private System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

        //---------------------------------

        public enum LineType
        {
            TxLineRate = 0,
            RxLineRate,

            /// <summary>
            /// End only marks the number of line types. The constructor creates lines for 0 up to
            /// End - 1, which here are Tx and Rx.
            /// </summary>
            End
        }

        [System.Serializable]
        public class Line
        {
            public int line_type;
            public Color line_clr;
            public string line_name;
            public bool select = true;
        }

        public const string TX_LINE_RATE = "Tx Line Rate";
        public const string RX_LINE_RATE = "Rx Line Rate";

        public Dictionary<int, Line> lines = new Dictionary<int, Line>();


        //---------------------------------

        public PerPortChartConfig()
        {
            for (int i = 0; i < (int)LineType.End; ++i)
            {
                Line line = new Line();
                line.line_type = i;
                line.line_name = GetLineName(i);

                this.lines.Add(i, line);
            }
        }

        public static string GetLineName(int line_type)
        {
            switch (line_type)
            {
                case (int)LineType.TxLineRate: return TX_LINE_RATE;
                case (int)LineType.RxLineRate: return RX_LINE_RATE;
                default: return string.Empty;
            }
        }

        public PerPortChartConfig Clone()
        {
            PerPortChartConfig clone = new PerPortChartConfig();

            clone.version = this.version;

            clone.cid = this.cid;
            clone.bid = this.bid;
            clone.pid = this.pid;

            clone.dirty = this.dirty;

            clone.CardType = this.CardType;
            clone.CardName = this.CardName;

            // Reading PortTag and PortName yields the fallback text when nothing explicit is set,
            // so the clone stores that text as an explicit value.
            clone.PortTag = this.PortTag;
            clone.PortName = this.PortName;

            for (int i = 0; i < this.lines.Count; ++i)
            {
                clone.lines[i].select = this.lines[i].select;
                clone.lines[i].line_type = this.lines[i].line_type;
                clone.lines[i].line_clr = this.lines[i].line_clr;
                clone.lines[i].line_name = this.lines[i].line_name;
            }

            return clone;
        }

        public override void SetToDefault()
        {
            dirty = true;

            // Seeding with the port uid makes the colours repeatable: the same cid, bid and pid
            // always get the same colours.
            Random randomizer = new Random((int)CommonUse.PortBase.encodeUid(cid, bid, pid));

            for (int i = 0; i < this.lines.Count; ++i)
            {
                lines[i].select = true;

                // Next returns a non-negative int, so the alpha byte it produces is below 128.
                // Only R, G and B are kept, and alpha is forced to 255 so each line is opaque.
                Color random_color = Color.FromArgb(randomizer.Next());
                lines[i].line_clr = Color.FromArgb(255, random_color.R, random_color.G, random_color.B);
            }
        }

        public override void Compatibility_Process(BrineTia.PortProperty portProperty)
        {
            string ver = this.version.ToString();

            this.version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

            if (ver == "1.0")
            {
                // 1.0 => 1.0
                return;
            }

            if (ver == "2.0")
            {
                // 2.0 => 1.0
                return;
            }

            if (ver == "3.0")
            {
                // 3.0 => 1.0
                return;
            }
        }

        /// <summary>
        /// Only the two name constants are matched, and any other string is ignored.
        /// </summary>
        public void SetLineSelect(string line_type, bool select)
        {
            switch ( line_type )
            {
                case TX_LINE_RATE:
                    this.lines[(int)LineType.TxLineRate].select = select;
                    break;
                case RX_LINE_RATE:
                    this.lines[(int)LineType.RxLineRate].select = select;
                    break;
            }
        }

        public void SetLineSelect(int line_type, bool select)
        {
            if (this.lines.ContainsKey(line_type))
                this.lines[line_type].select = select;
        }

        public void SetAllLineSelect(bool select)
        {
            foreach (Line line in this.lines.Values)
            {
                line.select = select;
            }
        }

        public void InvertAllLineSelecttion()
        {
            foreach (Line line in this.lines.Values)
            {
                line.select = !line.select;
            }
        }

        public void SetLineColor(int line_type, Color line_clr)
        {
            if (this.lines.ContainsKey(line_type))
                this.lines[line_type].line_clr = line_clr;
        }

        public Color GetLineColor(int line_type)
        {
            if (this.lines.ContainsKey(line_type))
                return this.lines[line_type].line_clr;

            return Color.White;
        }

        public int GetLineARGBColor(int line_type)
        {
            if (this.lines.ContainsKey(line_type))
                return (this.lines[line_type].line_clr.ToArgb() & 0x00ffffff);

            return (Color.White.ToArgb() & 0x00ffffff);
        }

        public bool IsLineSelect(int line_type)
        {
            // A line type that is not present reports as unselected.
            if (this.lines.ContainsKey(line_type))
                return this.lines[line_type].select;

            return false;
        }

    }

}
