using System;
using System.Collections.Generic;
using System.Linq;

namespace CommonUse
{
    /// <summary>
    /// Identity of one tester port: chassis (cid), board/slot (bid) and port (pid) plus its display
    /// data. cid, bid and pid are fields because callers pass them as out arguments; uid is always
    /// encodeUid(cid, bid, pid), by which ports sort.
    /// </summary>
    [Serializable]
    public class PortBase : IComparable<PortBase>
    {
        public ushort cid;
        public byte bid;
        public byte pid;

        public int CardType { get; set; }
        public string CardName { get; set; } = string.Empty;
        public string pidName { get; set; } = string.Empty;
        public string PortTag { get; set; } = string.Empty;
        public string PortName { get; set; } = string.Empty;

        public uint uid
        {
            get { return encodeUid(cid, bid, pid); }
        }

        public PortBase()
        {
        }

        public PortBase(ushort cid, byte bid, byte pid)
        {
            this.cid = cid;
            this.bid = bid;
            this.pid = pid;
        }

        public PortBase(ushort cid, byte bid, byte pid, int card_type, string card_name, string pid_name, string port_tag, string port_name)
        {
            Init(cid, bid, pid, card_type, card_name, pid_name, port_tag, port_name);
        }

        public void Init(ushort cid, byte bid, byte pid, int card_type, string card_name, string pid_name, string port_tag, string port_name)
        {
            this.cid = cid;
            this.bid = bid;
            this.pid = pid;
            this.CardType = card_type;
            this.CardName = card_name;
            this.pidName = pid_name;
            this.PortTag = port_tag;
            this.PortName = port_name;
        }

        /// <summary>
        /// A copy with the same field values, of the same type when that type is serialisable (a
        /// PortAddress stays one), else a PortBase, so a saved configuration can hold it.
        /// </summary>
        public PortBase Clone()
        {
            return GetType().IsSerializable ? (PortBase)MemberwiseClone() : new PortBase(cid, bid, pid, CardType, CardName, pidName, PortTag, PortName);
        }

        /// <summary>cid in bits 16..31, bid in bits 8..15, pid in bits 0..7, so uids sort by chassis, board, port.</summary>
        public static uint encodeUid(ushort cid, byte bid, byte pid)
        {
            return ((uint)cid << 16) | ((uint)bid << 8) | pid;
        }

        public static void decodeUid(uint uid, out ushort cid, out byte bid, out byte pid)
        {
            cid = (ushort)(uid >> 16);
            bid = (byte)(uid >> 8);
            pid = (byte)uid;
        }

        public int CompareTo(PortBase other)
        {
            return uid.CompareTo(other.uid);
        }

        public override string ToString()
        {
            return PortName;
        }
    }

    /// <summary>Orders ports by uid, i.e. by chassis, board, then port.</summary>
    public class PortUIDSorter : IComparer<PortBase>
    {
        public int Compare(PortBase a, PortBase b)
        {
            return a.uid.CompareTo(b.uid);
        }
    }

    /// <summary>Which address of a port a traffic-flow endpoint shows.</summary>
    public enum ShowAddress
    {
        Hide,
        PhysicalAddress,
        LoginAddress,
        LoginIPv4Address,
        LoginIPv6Address,
    }

    /// <summary>Endpoint of a traffic-flow pair: a port plus the index of one of its addresses.</summary>
    [Serializable]
    public class PortAddress : PortBase
    {
        public int index;
        public int AddressID;
        public ShowAddress show_address = ShowAddress.Hide;
        /// <summary>The address text shown unless show_address is Hide.</summary>
        public string Address = string.Empty;

        public string IndexAndAddressString()
        {
            return show_address == ShowAddress.Hide ? (index + 1).ToString() : string.Format("{0}: {1}", index + 1, Address);
        }

        public override string ToString()
        {
            return show_address == ShowAddress.Hide ? PortName : string.Format("{0} [{1}]", PortName, Address);
        }
    }

    [Serializable]
    public class PortAddressPair
    {
        public bool twoway;
        public PortAddress left_port;
        public PortAddress right_port;

        public PortAddressPair()
        {
        }

        public PortAddressPair(bool twoway, PortAddress left, PortAddress right)
        {
            this.twoway = twoway;
            this.left_port = left;
            this.right_port = right;
        }

        /// <summary>A copy that holds copies of both endpoints.</summary>
        public PortAddressPair Clone()
        {
            return new PortAddressPair(twoway, (PortAddress)left_port?.Clone(), (PortAddress)right_port?.Clone());
        }

        public override string ToString()
        {
            return string.Format("{0} {1} {2}", left_port, twoway ? "<->" : "->", right_port);
        }
    }

    /// <summary>One module (card) of a chassis. Its module id (mid) is encodeMid(cid, bid).</summary>
    [Serializable]
    public class Board
    {
        public ushort cid;
        public byte bid;
        public int CardType { get; set; }
        public string CardName { get; set; } = string.Empty;
        public string BoardName { get; set; } = string.Empty;

        public Board()
        {
        }

        public Board(ushort cid, byte bid, int card_type, string card_name, string board_name)
        {
            this.cid = cid;
            this.bid = bid;
            this.CardType = card_type;
            this.CardName = card_name;
            this.BoardName = board_name;
        }

        public static uint encodeMid(ushort cid, byte bid)
        {
            return ((uint)cid << 8) | bid;
        }

        public static void decodeMid(uint mid, out ushort cid, out byte bid)
        {
            cid = (ushort)(mid >> 8);
            bid = (byte)mid;
        }
    }

    public class Helper_Port
    {
        /// <summary>The ports of all_ports whose uid is not among sel_ports.</summary>
        public static PortBase[] GetUnselectPorts(PortBase[] all_ports, PortBase[] sel_ports)
        {
            HashSet<uint> sel = new HashSet<uint>(sel_ports.Select(n => n.uid));
            return all_ports.Where(n => !sel.Contains(n.uid)).ToArray();
        }

        /// <summary>Port names for a message, comma separated.</summary>
        public static string PortsArrayToString(PortBase[] ports)
        {
            return string.Join(", ", ports.Select(n => n.PortName));
        }

        /// <summary>Port names with their ( cid, bid, pid ) for the log.</summary>
        public static string PortsArrayToLongString(PortBase[] ports)
        {
            return string.Join(", ", ports.Select(n => string.Format("{0}( {1}, {2}, {3} )", n.PortName, n.cid, n.bid, n.pid)));
        }
    }
}
