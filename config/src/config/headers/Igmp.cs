/*
 * Builds and parses IGMP headers in one of three byte layouts chosen by versionNo_. getData writes
 * the type field kept for the current version, a second byte that is the max response time for
 * version 2 and v0_code_ otherwise, a zero checksum placeholder and the version's address fields,
 * then fills in the checksum through CalChecksum_Layer4 when heads is given. setData goes the
 * other way: it infers the version from the type byte and, for 0x11, from the max response byte.
 * It then sets typeNo_ and the matching type field, and copies the checksum and address fields.
 * typeNo_ is an index within a version's type list, not a wire value, and
 * ConvertVersionAndTypeToNew turns a version and index back into the three type fields, which
 * CopyFrom relies on.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace config.headers
{
    /// <summary>
    /// IGMP header for versions 0 to 2. Version 0 is 20 bytes with ident, group and key; versions 1
    /// and 2 are 8 bytes.
    /// </summary>
    [Serializable()]
    public class Igmp : protocol_head_base
    {
        /// <summary>
        /// Version 0 types run from 1 to 8, so typeNo_ is the type minus 1.
        /// </summary>
        public enum V0_TYPE { Create_Group_Request = 1, Create_Group_Reply, Join_Group_Request, Join_Group_Reply
                              , Leave_Group_Request, Leave_Group_Reply, Confirm_Group_Request, Confirm_Group_Reply
                            };
        /// <summary>
        /// Group_Membership_Query has the same value 0x11 as in V2_TYPE, so a 0x11 type byte alone
        /// does not reveal the version.
        /// </summary>
        public enum V1_TYPE { Group_Membership_Query = 0x11, IGMPv1_Membership_Report = 0x12, DVMRP = 0x13 }
        /// <summary>
        /// Unnamed members follow their predecessor: Multicast_Traceroute is 0x1f and the router
        /// entries are 0x30 to 0x32.
        /// </summary>
        public enum V2_TYPE { Group_Membership_Query = 0x11, PIMv1 = 0x14, Cisco_Trace_Messages = 0x15, IGMPv2_Membership_Report = 0x16, IGMPv2_Leave_Group = 0x17, Multicast_Traceroute_Response = 0x1e, Multicast_Traceroute, Multicast_Router_Advertisement = 0x30, Multicast_Router_Solicitation, Multicast_Router_Termination };
        /// <summary>
        /// These values are what versionNo_ and the version_no argument hold; for any other number
        /// getData's type switch writes no type byte.
        /// </summary>
        public enum Version { Version0 = 0, Version1, Version2 };

        /// <summary>
        /// Selects the layout used by getData, setData and getHeadLength; setToDefault also returns
        /// it to version 2.
        /// </summary>
        public int versionNo_ = (int)Igmp.Version.Version2;
        /// <summary>
        /// Position within the current version's type list, e.g. version 2 type 0x16 gives 3; it is
        /// not the byte sent.
        /// </summary>
        public int typeNo_ = 0;
        /// <summary>
        /// Only version 2 writes this value, and setData updates it only for a version 2 packet
        /// that is not a zero-valued 0x11 query.
        /// </summary>
        public int maxRT_ = 8;
        /// <summary>
        /// setData stores the raw received type byte here; getData never reads it and writes
        /// v0_type, v1_type or v2_type instead.
        /// </summary>
        public byte[] type_ = new byte[1];        

        /// <summary>
        /// Second byte of the header for versions 0 and 1; setData reads that byte but does not
        /// store it here.
        /// </summary>
        public byte v0_code_ = 0;

        /// <summary>
        /// setData keeps the received checksum here, while getData ignores it and either computes a
        /// fresh one or leaves zeros.
        /// </summary>
        public byte[] igmpcs_ = new byte[2];

        /// <summary>
        /// Present only in the version 0 layout, right after the checksum.
        /// </summary>
        public byte[] v0_ident_ = new byte[4];

        /// <summary>
        /// The one field every layout carries; in version 0 it sits between the ident and the key.
        /// </summary>
        public byte[] grp_addr_ = new byte[4];

        /// <summary>
        /// Final 8 bytes of the version 0 layout.
        /// </summary>
        public byte[] v0_key_ = new byte[8];

        /// <summary>
        /// One type field per version is kept so switching versions does not lose the others; only
        /// the one matching versionNo_ is written.
        /// </summary>
        public byte v0_type = 0x1;
        public byte v1_type = (byte)Igmp.V1_TYPE.Group_Membership_Query;
        public byte v2_type = (byte)Igmp.V2_TYPE.Group_Membership_Query;

        public Igmp()
        {
        }

        public override string ProtocolName()
        {
            return "IGMP";
        }

        /// <summary>
        /// The byte arrays are shared with the clone, not duplicated.
        /// </summary>
        public override protocol_head_base Clone()
        {
            Igmp igmp = new Igmp();

            igmp.enable_dscp = this.enable_dscp;
            igmp.gen_error_ipcs = this.gen_error_ipcs;
            igmp.packet_len = this.packet_len;
            igmp.versionNo_ = this.versionNo_;
            igmp.typeNo_ = this.typeNo_;
            igmp.maxRT_ = this.maxRT_;
            igmp.type_ = this.type_;
            igmp.v0_code_ = this.v0_code_;
            igmp.igmpcs_ = this.igmpcs_;
            igmp.v0_ident_ = this.v0_ident_;
            igmp.grp_addr_ = this.grp_addr_;
            igmp.v0_key_ = this.v0_key_;
            igmp.v0_type = this.v0_type;
            igmp.v1_type = this.v1_type;
            igmp.v2_type = this.v2_type;

            return igmp;
        }

        /// <summary>
        /// All address and port parameters are ignored. New arrays are allocated rather than
        /// cleared, so a clone still sharing the old arrays keeps its contents.
        /// </summary>
        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null, byte[] sipv4 = null, byte[] dipv6 = null, byte[] sipv6 = null, ushort tcp_dp = 0000, ushort tcp_sp = 0000, ushort udp_dp = 0000, ushort udp_sp = 0000)
        {
            versionNo_ = (int)Igmp.Version.Version2;
            typeNo_ = 0;
            maxRT_ = 8;
            type_ = new byte[1];
            v0_code_ = 0;
            igmpcs_ = new byte[2];
            v0_ident_ = new byte[4];
            grp_addr_ = new byte[4];
            v0_key_ = new byte[8];
            v0_type = 0x1;
            v1_type = (byte)Igmp.V1_TYPE.Group_Membership_Query;
            v2_type = (byte)Igmp.V2_TYPE.Group_Membership_Query;
        }

        /// <summary>
        /// Only the type field for the current version is written; the other two are kept but
        /// ignored.
        /// </summary>
        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> v = new List<byte>();

            switch (versionNo_)
            {
                case (int)Version.Version0:
                    v.Add(v0_type);
                    break;
                case (int)Version.Version1:
                    v.Add(v1_type);
                    break;
                case (int)Version.Version2:
                    v.Add(v2_type);
                    break;
            }

            // Version 2 sends the max response time in the second byte, keeping its low 8 bits;
            // e.g. 300 becomes 44.
            if (versionNo_ == (int)Igmp.Version.Version2)
            {
                v.Add((byte)(maxRT_ & 0x0FF));
            }
            else
            {
                v.Add(v0_code_);
            }
            // Two zero bytes hold the checksum place at offsets 2 and 3, so the sum is taken over
            // a zeroed checksum field.
            v.AddRange(new byte[2]);

            // Version 0 gives 4 + 4 + 4 + 8 = 20 bytes, the other versions 4 + 4 = 8, matching
            // getHeadLength.
            if (versionNo_ == (int)Igmp.Version.Version0)
            {
                v.AddRange(v0_ident_);
                v.AddRange(grp_addr_);
                v.AddRange(v0_key_);
            }
            else
            {
                v.AddRange(grp_addr_);
            }

            if (heads != null)
            {
                // The last argument is false only for version 0; its meaning is set in
                // CalChecksum_Layer4.
                ushort cs = CalChecksum_Layer4(heads, v.ToArray(), versionNo_ != (int)Igmp.Version.Version0);
                // The checksum is stored high byte first, e.g. 0xABCD gives 0xAB then 0xCD.
                v[2] = (byte)((cs >> 8) & 0x0FF);
                v[3] = (byte)(cs & 0x0FF);
            }

            // Without heads the checksum bytes stay zero.
            return v.ToArray();
        }

        /// <summary>
        /// The version is taken from the type byte. Unknown types leave versionNo_ as it was before
        /// the call.
        /// </summary>
        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            byte ty = data[offset];
            offset += 1;
            // Writes into the existing type_ array, so any Igmp made by Clone that shares this
            // array sees the new byte too.
            type_[0] = ty;
            switch (ty)
            {
                case (byte)Igmp.V0_TYPE.Create_Group_Request:
                case (byte)Igmp.V0_TYPE.Create_Group_Reply:
                case (byte)Igmp.V0_TYPE.Join_Group_Request:
                case (byte)Igmp.V0_TYPE.Join_Group_Reply:
                case (byte)Igmp.V0_TYPE.Leave_Group_Request:
                case (byte)Igmp.V0_TYPE.Leave_Group_Reply:
                case (byte)Igmp.V0_TYPE.Confirm_Group_Request:
                case (byte)Igmp.V0_TYPE.Confirm_Group_Reply:
                    versionNo_ = (int)Igmp.Version.Version0;
                    break;

                // 0x11 is absent here because it is shared by versions 1 and 2; it falls to the
                // version 2 case and is sorted out by the max response byte below.
                case (byte)Igmp.V1_TYPE.IGMPv1_Membership_Report:
                case (byte)Igmp.V1_TYPE.DVMRP:
                    versionNo_ = (int)Igmp.Version.Version1;
                    break;
 
                case (byte)Igmp.V2_TYPE.Group_Membership_Query:
                case (byte)Igmp.V2_TYPE.PIMv1:
                case (byte)Igmp.V2_TYPE.Cisco_Trace_Messages:
                case (byte)Igmp.V2_TYPE.IGMPv2_Membership_Report:
                case (byte)Igmp.V2_TYPE.IGMPv2_Leave_Group:
                case (byte)Igmp.V2_TYPE.Multicast_Traceroute_Response:
                case (byte)Igmp.V2_TYPE.Multicast_Traceroute:
                case (byte)Igmp.V2_TYPE.Multicast_Router_Advertisement:
                case (byte)Igmp.V2_TYPE.Multicast_Router_Solicitation:
                case (byte)Igmp.V2_TYPE.Multicast_Router_Termination:
                    versionNo_ = (int)Igmp.Version.Version2;
                    break;

                default:
                    break;
            }

            // The second byte is always consumed to keep the offset right; for versions 0 and 1 it
            // is then dropped rather than stored in v0_code_.
            byte maxRT = data[offset];
            offset += 1;
            // A 0x11 query with a zero max response time is treated as version 1, which is
            // how a 0x11 query from version 1 is told apart.
            if (versionNo_ == (int)Igmp.Version.Version2)
            {
                // E.g. type 0x11 with second byte 0 becomes version 1 with typeNo_ 0 and v1_type
                // 0x11, while second byte 100 stays version 2 with maxRT_ 100.
                if (maxRT == 0 && ty == (byte)Igmp.V2_TYPE.Group_Membership_Query)
                    versionNo_ = (int)Igmp.Version.Version1;
                else
                    maxRT_ = maxRT;
            }

            // For a type byte with no case, versionNo_ and typeNo_ keep their old values but the
            // current version's type field still receives the byte, e.g. 0x40 under version 2 sets
            // v2_type to 0x40.
            switch (versionNo_)
            {
                case (int)Igmp.Version.Version0:
                    switch (ty)
                    {
                        case (byte)Igmp.V0_TYPE.Create_Group_Request:
                            typeNo_ = (int)Igmp.V0_TYPE.Create_Group_Request - 1;
                            break;
                        case (byte)Igmp.V0_TYPE.Create_Group_Reply:
                            typeNo_ = (int)Igmp.V0_TYPE.Create_Group_Reply - 1;
                            break;
                        case (byte)Igmp.V0_TYPE.Join_Group_Request:
                            typeNo_ = (int)Igmp.V0_TYPE.Join_Group_Request - 1;
                            break;
                        case (byte)Igmp.V0_TYPE.Join_Group_Reply:
                            typeNo_ = (int)Igmp.V0_TYPE.Join_Group_Reply - 1;
                            break;
                        case (byte)Igmp.V0_TYPE.Leave_Group_Request:
                            typeNo_ = (int)Igmp.V0_TYPE.Leave_Group_Request - 1;
                            break;
                        case (byte)Igmp.V0_TYPE.Leave_Group_Reply:
                            typeNo_ = (int)Igmp.V0_TYPE.Leave_Group_Reply - 1;
                            break;
                        case (byte)Igmp.V0_TYPE.Confirm_Group_Request:
                            typeNo_ = (int)Igmp.V0_TYPE.Confirm_Group_Request - 1;
                            break;
                        case (byte)Igmp.V0_TYPE.Confirm_Group_Reply:
                            typeNo_ = (int)Igmp.V0_TYPE.Confirm_Group_Reply - 1;
                            break;
                        default:
                            break;
                    }
                    // Storing the raw byte lets getData write back exactly the type that was read.
                    v0_type = ty;
                    break;
                case (int)Igmp.Version.Version1:
                    switch (ty)
                    {
                        case (byte)Igmp.V1_TYPE.Group_Membership_Query:
                            // Version 1 numbers are the type minus 0x11: 0x11, 0x12, 0x13 give 0,
                            // 1, 2.
                            typeNo_ = (int)Igmp.V1_TYPE.Group_Membership_Query - 0x11;
                            break;
                        case (byte)Igmp.V1_TYPE.IGMPv1_Membership_Report:
                            typeNo_ = (int)Igmp.V1_TYPE.IGMPv1_Membership_Report - 0x11;
                            break;
                        case (byte)Igmp.V1_TYPE.DVMRP:
                            typeNo_ = (int)Igmp.V1_TYPE.DVMRP - 0x11;
                            break;

                        default:
                            break;
                    }
                    v1_type = ty;
                    break;

                // Version 2 numbers follow the order of ConvertVersionAndTypeToNew; keep both
                // lists matched.
                case (int)Igmp.Version.Version2:
                    switch (ty)
                    {
                        case (byte)Igmp.V2_TYPE.Group_Membership_Query:
                            typeNo_ = 0;
                            break;
                        case (byte)Igmp.V2_TYPE.PIMv1:
                            typeNo_ = 1;
                            break;
                        case (byte)Igmp.V2_TYPE.Cisco_Trace_Messages:
                            typeNo_ = 2;
                            break;
                        case (byte)Igmp.V2_TYPE.IGMPv2_Membership_Report:
                            typeNo_ = 3;
                            break;
                        case (byte)Igmp.V2_TYPE.IGMPv2_Leave_Group:
                            typeNo_ = 4;
                            break;
                        case (byte)Igmp.V2_TYPE.Multicast_Traceroute_Response:
                            typeNo_ = 5;
                            break;
                        case (byte)Igmp.V2_TYPE.Multicast_Traceroute:
                            typeNo_ = 6;
                            break;
                        case (byte)Igmp.V2_TYPE.Multicast_Router_Advertisement:
                            typeNo_ = 7;
                            break;
                        case (byte)Igmp.V2_TYPE.Multicast_Router_Solicitation:
                            typeNo_ = 8;
                            break;
                        case (byte)Igmp.V2_TYPE.Multicast_Router_Termination:
                            typeNo_ = 9;
                            break;
                        default:
                            break;
                    }
                    v2_type = ty;
                    break;
                default:
                    break;
            }

            // Reads 2 checksum bytes, then 12 more bytes for version 0 or 4 for the others, so
            // data must hold 20 or 8 bytes.
            Array.Copy(data, offset, igmpcs_, 0, igmpcs_.Length);
            offset += igmpcs_.Length;

            if (versionNo_ == (int)Igmp.Version.Version0)
            {
                // Ident, group and key are read in the same order getData writes them.
                Array.Copy(data, offset, v0_ident_, 0, v0_ident_.Length);
                offset += v0_ident_.Length;
                Array.Copy(data, offset, grp_addr_, 0, grp_addr_.Length);
                offset += grp_addr_.Length;
                Array.Copy(data, offset, v0_key_, 0, v0_key_.Length);
                offset += v0_key_.Length;
            }
            else
            {
                Array.Copy(data, offset, grp_addr_, 0, grp_addr_.Length);
                offset += grp_addr_.Length;
            }
        }

        /// <summary>
        /// 4 fixed bytes plus 16 for version 0 (ident 4, group 4, key 8) or 4 for the group.
        /// </summary>
        public override int getHeadLength(ProtocolHeads heads = null)
        {
            int hd = 4;
            if (versionNo_ == (int)Igmp.Version.Version0)
            {
                hd += 16;
            }
            else
            {
                hd += 4;
            }
            return hd;
        }

        /// <summary>
        /// Sets the type field of the chosen version and resets the other two to their first type.
        /// Unknown numbers leave the chosen field unchanged.
        /// </summary>
        public void ConvertVersionAndTypeToNew(int version_no, int type_no)
        {
            // A version_no outside 0 to 2 changes none of the three type fields.
            switch (version_no)
            {
                case (int)Igmp.Version.Version0:
                    // Indexes 0 to 7 are the V0_TYPE values minus 1, the inverse of setData's
                    // version 0 mapping.
                    switch (type_no)
                    {
                        case 0:
                            v0_type = (byte)Igmp.V0_TYPE.Create_Group_Request;
                            break;
                        case 1:
                            v0_type = (byte)Igmp.V0_TYPE.Create_Group_Reply;
                            break;
                        case 2:
                            v0_type = (byte)Igmp.V0_TYPE.Join_Group_Request;
                            break;
                        case 3:
                            v0_type = (byte)Igmp.V0_TYPE.Join_Group_Reply;
                            break;
                        case 4:
                            v0_type = (byte)Igmp.V0_TYPE.Leave_Group_Request;
                            break;
                        case 5:
                            v0_type = (byte)Igmp.V0_TYPE.Leave_Group_Reply;
                            break;
                        case 6:
                            v0_type = (byte)Igmp.V0_TYPE.Confirm_Group_Request;
                            break;
                        case 7:
                            v0_type = (byte)Igmp.V0_TYPE.Confirm_Group_Reply;
                            break;
                        default:
                            break;
                    }
                    v1_type = (byte)Igmp.V1_TYPE.Group_Membership_Query;
                    v2_type = (byte)Igmp.V2_TYPE.Group_Membership_Query;
                    break;
                case (int)Igmp.Version.Version1:
                    // Indexes 0 to 2 are the V1_TYPE values minus 0x11, the inverse of setData's
                    // version 1 mapping.
                    switch (type_no)
                    {
                        case 0:
                            v1_type = (byte)Igmp.V1_TYPE.Group_Membership_Query;
                            break;
                        case 1:
                            v1_type = (byte)Igmp.V1_TYPE.IGMPv1_Membership_Report;
                            break;
                        case 2:
                            v1_type = (byte)Igmp.V1_TYPE.DVMRP;
                            break;
                        default:
                            break;
                    }
                    v0_type = (byte)Igmp.V0_TYPE.Create_Group_Request;
                    v2_type = (byte)Igmp.V2_TYPE.Group_Membership_Query;
                    break;
                case (int)Igmp.Version.Version2:
                    switch (type_no)
                    {
                        case 0:
                            v2_type = (byte)Igmp.V2_TYPE.Group_Membership_Query;
                            break;
                        case 1:
                            v2_type = (byte)Igmp.V2_TYPE.PIMv1;
                            break;
                        case 2:
                            v2_type = (byte)Igmp.V2_TYPE.Cisco_Trace_Messages;
                            break;
                        case 3:
                            v2_type = (byte)Igmp.V2_TYPE.IGMPv2_Membership_Report;
                            break;
                        case 4:
                            v2_type = (byte)Igmp.V2_TYPE.IGMPv2_Leave_Group;
                            break;
                        case 5:
                            v2_type = (byte)Igmp.V2_TYPE.Multicast_Traceroute_Response;
                            break;
                        case 6:
                            v2_type = (byte)Igmp.V2_TYPE.Multicast_Traceroute;
                            break;
                        case 7:
                            v2_type = (byte)Igmp.V2_TYPE.Multicast_Router_Advertisement;
                            break;
                        case 8:
                            v2_type = (byte)Igmp.V2_TYPE.Multicast_Router_Solicitation;
                            break;
                        case 9:
                            v2_type = (byte)Igmp.V2_TYPE.Multicast_Router_Termination;
                            break;

                        default:
                            break;
                    }
                    v0_type = (byte)Igmp.V0_TYPE.Create_Group_Request;
                    v1_type = (byte)Igmp.V1_TYPE.Group_Membership_Query;
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Deep copies the arrays, then rebuilds the three type fields from version and type
        /// number.
        /// </summary>
        public void CopyFrom(Igmp igmp)
        {
            this.versionNo_ = igmp.versionNo_;

            this.enable_dscp = igmp.enable_dscp;
            this.gen_error_ipcs = igmp.gen_error_ipcs;
            this.packet_len = igmp.packet_len;

            this.versionNo_ = igmp.versionNo_;
            this.typeNo_ = igmp.typeNo_;
            this.maxRT_ = igmp.maxRT_;
            // Array.Clone gives this object its own arrays, unlike Clone which shares them; a null
            // array in the source would throw here.
            this.type_ = (byte[])igmp.type_.Clone();
            this.v0_code_ = igmp.v0_code_;
            this.igmpcs_ = (byte[])igmp.igmpcs_.Clone();
            this.v0_ident_ = (byte[])igmp.v0_ident_.Clone();
            this.grp_addr_ = (byte[])igmp.grp_addr_.Clone();
            this.v0_key_ = (byte[])igmp.v0_key_.Clone();

            // Because the type fields are rebuilt from typeNo_, a type byte that setData stored
            // without a matching typeNo_ is not carried over; the source's index maps to a listed
            // type or leaves the field unchanged.
            ConvertVersionAndTypeToNew(igmp.versionNo_, igmp.typeNo_);
        }
    }
}
