/*
 * Reads and writes a 2-byte type field and keeps the header that follows it in a ProtocolHeads
 * chain consistent with that field. When building, SetProtocolFlagByTypeName sets e_type from the
 * class name of the next head, and getData writes it in network byte order. When parsing, setData
 * reads the two bytes and swaps them back, then SetType inserts the matching head or removes the
 * following ones. It then asks heads for the next head and passes it the rest of the data. e_type
 * is the state that all of these read or change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FrameGenerate;

namespace config.headers
{
    /// <summary>
    /// A 2-byte type field that says which header follows.
    /// </summary>
    [Serializable]
    public class Xns : protocol_head_base
    {
        public override string ProtocolName()
        {
            return "3COM XNS";
        }

        /// <summary>
        /// EtherType values of the header after XNS. Loop (0xFFFF) means no header follows; Loop2
        /// is the loopback protocol 0x9000.
        /// </summary>
        public enum Type : ushort
        {
            /// <summary>
            /// Each member takes its number from EthIIType, so the value written on the wire
            /// follows whatever EthIIType defines, and a change there changes this header too.
            /// </summary>
            Ipv4 = EthIIType.IPv4, Arp = EthIIType.ARP, Trill = EthIIType.TRILL, Isis = EthIIType.L2ISIS,
            Rarp = EthIIType.RARP, Ipx = EthIIType.IPX, Bpdu = EthIIType.BPDU, Ipv6 = EthIIType.IPv6,
            Pause = EthIIType.MACC, Slow = EthIIType.SLOW, Mplsunicast = EthIIType.MPLS_Unicast,
            Mplsmulticast = EthIIType.MPLS_Multicast, Pppoediscovery = EthIIType.PPPoE_Discovery,
            PppoeSession = EthIIType.PPPoE_Session, Goose = EthIIType.GOOSE, Sv = EthIIType.SV,
            Lldp = EthIIType.LLDP, Ptpv2 = EthIIType.PTPv2, Cfm = EthIIType.CFM, Fcoe = EthIIType.FCoE,
            Fip = EthIIType.FCoE_Initialization_Protocol, Ecp = EthIIType.ECP,
            Loop = EthIIType.Reserved, Loop2 = EthIIType.LOOP,
        }

        /// <summary>
        /// Holds the value in host byte order; getData swaps it when writing and setData swaps it
        /// back when reading. It starts at Loop, the same value setToDefault restores.
        /// </summary>
        public UInt16 e_type = (UInt16)Type.Loop;       

        /// <summary>
        /// Only the base settings and e_type are copied; the heads linked after this one in a
        /// ProtocolHeads chain are not part of the copy.
        /// </summary>
        public override protocol_head_base Clone()
        {
            Xns pro = new Xns();
            pro.enable_dscp = enable_dscp;
            pro.gen_error_ipcs = gen_error_ipcs;
            pro.packet_len = packet_len;
            pro.e_type = e_type;
            return pro;
        }

        /// <summary>
        /// The address and port parameters are not used; e_type goes back to Loop.
        /// </summary>
        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null,
            byte[] sipv4 = null, byte[] dipv6 = null, byte[] sipv6 = null, UInt16 tcp_dp = 0, UInt16 tcp_sp = 0, UInt16 udp_dp = 0, UInt16 udp_sp = 0)
        {
            e_type = (UInt16)Type.Loop;           
        }
        /// <summary>
        /// Written in network byte order. BitConverter follows the machine's byte order, so the
        /// value is swapped first.
        /// </summary>
        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> data = new List<byte>();
            UInt16 wValue;
            // Swapping first makes the output the same on any machine. Example: e_type 0x1234
            // always gives the bytes 12 34.
            wValue = Endian.SwapUInt16(e_type);
            data.AddRange(BitConverter.GetBytes(wValue));
            return data.ToArray();
        }
        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            // data must hold two bytes at offset or BitConverter throws. heads must not be null,
            // because GetNextHead is called on it right after.
            SetType(Endian.SwapUInt16(BitConverter.ToUInt16(data, offset)), heads);
            // SetType changes nothing for an unknown value, so a head already linked after this
            // one, if there is one, still receives the data that starts after the two type bytes.
            protocol_head_base next = heads.GetNextHead(this, true);
            if (next != null)
                next.setData(heads, data, offset + 2, length);
        }
        public override int getHeadLength(ProtocolHeads heads = null)
        {
            // Counts only the two type bytes; the heads that follow report their own lengths.
            int len = 2;            
            return len;
        }
        /// <summary>
        /// Maps the runtime type name of the next head to a type value. Names not in the list, and
        /// null, leave Loop. The names must match the class names exactly.
        /// </summary>
        public override void SetProtocolFlagByTypeName(object obj)
        {
            // The reset comes first so that a null or unmatched object ends at Loop instead of
            // keeping the previous type.
            e_type = (UInt16)Type.Loop;            
            if (obj == null) return;
            System.Type objtype = obj.GetType();
            switch (objtype.Name)
            {
                case "Ipv42": e_type = (UInt16)Type.Ipv4; break;
                case "Ipv62": e_type = (UInt16)Type.Ipv6; break;
                case "Arp": e_type = (UInt16)Type.Arp; break;
                case "Rarp": e_type = (UInt16)Type.Rarp; break;
                // The class names matched here, such as "Pause2" and "Ipv42", differ from the enum
                // member names. A class renamed or not listed falls through to Loop with no error.
                case "Pause2": e_type = (UInt16)Type.Pause; break;
                case "Ipx": e_type = (UInt16)Type.Ipx; break;
                case "Trill": e_type = (UInt16)Type.Trill; break;
                case "Isis": e_type = (UInt16)Type.Isis; break;
                case "Bpdu": e_type = (UInt16)Type.Bpdu; break;
                case "Slow": e_type = (UInt16)Type.Slow; break;
                case "Mplsmulticast": e_type = (UInt16)Type.Mplsmulticast; break;
                case "Mplsunicast": e_type = (UInt16)Type.Mplsunicast; break;
                case "Pppoediscovery": e_type = (UInt16)Type.Pppoediscovery; break;
                case "PppoeSession": e_type = (UInt16)Type.PppoeSession; break;
                case "Goose": e_type = (UInt16)Type.Goose; break;
                case "Sv": e_type = (UInt16)Type.Sv; break;
                case "Lldp": e_type = (UInt16)Type.Lldp; break;
                case "Ptpv2": e_type = (UInt16)Type.Ptpv2; break;
                case "Cfm": e_type = (UInt16)Type.Cfm; break;
                case "Fcoe": e_type = (UInt16)Type.Fcoe; break;
                case "Fip": e_type = (UInt16)Type.Fip; break;                
                default:
                    break;
            }
        }
        /// <summary>
        /// This list must stay in step with the cases in SetProtocolFlagByTypeName. Ecp and Loop
        /// appear in SetType but not here.
        /// </summary>
        public override bool IsNextHeadSupportable(object obj)
        {
            // A null object is never accepted as the head after this one.
            if (obj == null) return false;
            System.Type objtype = obj.GetType();
            switch (objtype.Name)
            {
                case "Ipv42":
                case "Ipv62":
                case "Arp":
                case "Rarp":
                case "Pause2":
                case "Ipx":
                case "Trill":
                case "Isis":
                case "Bpdu":
                case "Slow":
                case "Mplsmulticast":
                case "Mplsunicast":
                case "Pppoediscovery":
                case "PppoeSession":
                case "Goose":
                case "Sv":
                case "Lldp":
                case "Ptpv2":
                case "Cfm":
                case "Fcoe":
                case "Fip":
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// For each known type, the matching head is inserted after this one, and e_type changes
        /// only when the insert succeeds. Loop sets e_type and removes the following heads. Loop2
        /// inserts a Loop head. Unknown values change nothing.
        /// </summary>
        public void SetType(UInt16 value, ProtocolHeads heads)
        {
            switch (value)
            {
                case (UInt16)Type.Ipv4:               
                    // Every insert in this switch passes the same two true flags. e_type changes
                    // only when InsertNextHead returns true, so a failed insert keeps the previous
                    // e_type.
                    if (InsertNextHead(heads, typeof(Ipv42), true, true)) e_type = value;                
                    break;               
                case (UInt16)Type.Arp:   
                    if (InsertNextHead(heads, typeof(Arp), true, true)) e_type = value;              
                    break;
                case (UInt16)Type.Trill:
                    if (InsertNextHead(heads, typeof(Trill), true, true)) e_type = value;               
                    break;
                case (UInt16)Type.Isis:
                    if (InsertNextHead(heads, typeof(Isis), true, true)) e_type = value;
                    break;
                case (UInt16)Type.Rarp:
                    if (InsertNextHead(heads, typeof(Rarp), true, true)) e_type = value;
                    break;
                case (UInt16)Type.Ipx:
                    if (InsertNextHead(heads, typeof(Ipx), true, true)) e_type = value;
                    break;
                case (UInt16)Type.Bpdu:
                    if (InsertNextHead(heads, typeof(Bpdu), true, true)) e_type = value;
                    break;
                case (UInt16)Type.Ipv6:     
                    if (InsertNextHead(heads, typeof(Ipv62), true, true)) e_type = value;                
                    break;
                case (UInt16)Type.Pause:
                    if (InsertNextHead(heads, typeof(Pause2), true, true)) e_type = value;                    
                    break;                
                case (UInt16)Type.Slow:        
                    if (InsertNextHead(heads, typeof(Slow), true, true)) e_type = value;              
                    break;                
                case (UInt16)Type.Mplsunicast:
                    if (InsertNextHead(heads, typeof(Mplsunicast), true, true)) e_type = value;
                    break;
                case (UInt16)Type.Mplsmulticast:          
                    if (InsertNextHead(heads, typeof(Mplsmulticast), true, true)) e_type = value;                
                    break;               
                case (UInt16)Type.Pppoediscovery:
                    if (InsertNextHead(heads, typeof(Pppoediscovery), true, true)) e_type = value;
                    break;
                case (UInt16)Type.PppoeSession:
                    if (InsertNextHead(heads, typeof(PppoeSession), true, true)) e_type = value;
                    break;                
                case (UInt16)Type.Goose:
                    if (InsertNextHead(heads, typeof(Goose), true, true)) e_type = value;
                    break;
                case (UInt16)Type.Sv:
                    if (InsertNextHead(heads, typeof(Sv), true, true)) e_type = value;
                    break;
                case (UInt16)Type.Lldp:
                    if (InsertNextHead(heads, typeof(Lldp), true, true)) e_type = value;
                    break;
                case (UInt16)Type.Ptpv2:
                    if (InsertNextHead(heads, typeof(Ptpv2), true, true)) e_type = value;
                    break;
                case (UInt16)Type.Cfm:
                    if (InsertNextHead(heads, typeof(Cfm), true, true)) e_type = value;
                    break;
                case (UInt16)Type.Fcoe:
                    if (InsertNextHead(heads, typeof(Fcoe), true, true)) e_type = value;
                    break;
                case (UInt16)Type.Fip:      
                    if (InsertNextHead(heads, typeof(Fip), true, true)) e_type = value;                    
                    break;              
                case (UInt16)Type.Ecp:
                    if (InsertNextHead(heads, typeof(Ecp), true, true)) e_type = value;                   
                    break;                
                // Loop is the only value that always takes effect; the other types depend on
                // InsertNextHead succeeding.
                case (UInt16)Type.Loop:
                    e_type = value;
                    // Loop clears the following heads through RemoveNextHeads instead of inserting
                    // one, and e_type is set before the call whatever it does.
                    RemoveNextHeads(heads, true);
                    break;
                case (UInt16)Type.Loop2:
                    // Loop2 links a head of class Loop, which is a different thing from the Loop
                    // enum value; the Loop value takes the branch above, which clears the
                    // following heads.
                    if (InsertNextHead(heads, typeof(Loop), true, true)) e_type = value;                    
                    break;                
                // A value with no case, such as an unlisted type read by setData, leaves e_type
                // and the chain as they were. Example: if e_type is Ipv4 and an Ipv42 head is
                // linked, reading an unlisted value keeps both, so that head parses the data that
                // follows.
                default:
                    break;
            }
        }
    }
}
