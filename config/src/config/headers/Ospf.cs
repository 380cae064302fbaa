/*
 * Builds and parses an OSPFv2 packet, with a full body only for Link State Update packets. The
 * packet owns an Lsu holding a list of LSA headers. Each header owns an AdditionHeader that keeps
 * one body object per LSA kind and uses only the one its type selects. getData goes from packet to
 * LSA header to body, each level computing its length from what the level below returned, and
 * takes the packet checksum last. setData walks the same levels, bounding every read by the end of
 * the packet and of each LSA.
 */
using System;
using System.Collections.Generic;
using System.Net;
using FrameGenerate;

namespace config.headers
{
    /// <summary>
    /// OSPFv2 packet (RFC 2328): the 24-byte header and, for a Link State Update, its LSAs
    /// (router, network, summary, AS external and NSSA bodies).
    /// </summary>
    [Serializable]
    public class Ospf : protocol_head_base
    {
        public byte version = 2;
        /// <summary>
        /// Only type 4, Link State Update, gets a body in getData and setData; other types carry
        /// just the 24-byte header.
        /// </summary>
        public byte type = 4;
        public byte[] router_id = new byte[4];
        public byte[] area_id = new byte[4];
        public ushort autype = 0;
        public byte[] authentication = new byte[8];
        public Lsu lsu = new Lsu();

        /// <summary>
        /// Accepts only IPv4 text. A parse failure or an IPv6 address returns old, so a bad entry
        /// leaves the field unchanged.
        /// </summary>
        static byte[] ParseIPv4(string s, byte[] old)
        {
            IPAddress a;
            if (IPAddress.TryParse(s, out a) && a.GetAddressBytes().Length == 4)
                return a.GetAddressBytes();
            return old;
        }

        static void Put(List<byte> v, uint value, int n)
        {
            // Writes the low n bytes of value, most significant first: Put(v, 0x010203, 3) appends
            // 01 02 03, and any higher bytes are dropped.
            for (int i = n - 1; i >= 0; i--)
                v.Add((byte)(value >> (8 * i)));
        }

        static uint Get(byte[] d, int i, int n)
        {
            uint value = 0;
            for (int k = 0; k < n; k++)
                value = (value << 8) | d[i + k];
            return value;
        }

        static byte[] Bytes(byte[] d, int i, int n)
        {
            byte[] b = new byte[n];
            // Copies rather than aliases, so parsed fields do not share the input array.
            Array.Copy(d, i, b, 0, n);
            return b;
        }

        [Serializable]
        public class Lsu
        {
            public List<Lsuheader> lsas = new List<Lsuheader>();

            [Serializable]
            public class Lsuheader
            {
                public ushort ls_age = 1;
                public byte options = 0x02;
                public byte[] link_state_id = new byte[4];
                public byte[] advertising_router = new byte[4];
                public uint sequence_number = 0x80000001;
                public AdditionHeader addition = new AdditionHeader();

                [Serializable]
                public class AdditionHeader
                {
                    /// <summary>
                    /// Selects which body object getData and setData use: 1 router, 2 network, 3
                    /// summary, 4 summary_asbr, 5 asexteranl, 7 nssaexteranl. Any other value gives
                    /// an empty body.
                    /// </summary>
                    public byte type = 1;
                    public Router router = new Router();
                    public Network network = new Network();
                    public Summary summary = new Summary();
                    public Summary summary_asbr = new Summary();
                    public ASExternal asexteranl = new ASExternal();
                    public ASExternal nssaexteranl = new ASExternal();

                    [Serializable]
                    public class Router
                    {
                        /// <summary>
                        /// Written as bits 2, 1 and 0 of the first body byte.
                        /// </summary>
                        public bool v, e, b;
                        public List<Linkinfo> link_infos = new List<Linkinfo>();

                        [Serializable]
                        public class Linkinfo
                        {
                            [Serializable]
                            public class Metric
                            {
                                public byte tos = 0;
                                public ushort metric = 0;
                            }

                            public byte[] link_id = new byte[4];
                            public byte[] link_data = new byte[4];
                            public byte type = 1;
                            /// <summary>
                            /// Metric for TOS 0, written after the TOS count; metrics holds the
                            /// extra TOS entries.
                            /// </summary>
                            public ushort tos_0_metric = 1;
                            public List<Metric> metrics = new List<Metric>();

                            public string getLinkIDString() { return new IPAddress(link_id).ToString(); }
                            public string getLinkDataString() { return new IPAddress(link_data).ToString(); }
                            public void setLinkIDString(string s) { link_id = ParseIPv4(s, link_id); }
                            public void setLinkDataString(string s) { link_data = ParseIPv4(s, link_data); }
                        }

                        public void AppendLinkInfo(int n) { for (int i = 0; i < n; i++) link_infos.Add(new Linkinfo()); }
                        public void RemoveLinkInfo(int n) { link_infos.RemoveRange(Math.Max(0, link_infos.Count - n), Math.Min(n, link_infos.Count)); }
                    }

                    [Serializable]
                    public class Network
                    {
                        [Serializable]
                        public class AttachRouter
                        {
                            public byte[] address = new byte[4];
                            public string getAddressString() { return new IPAddress(address).ToString(); }
                            public void setAddressString(string s) { address = ParseIPv4(s, address); }
                        }

                        public byte[] netmask = new byte[] { 255, 255, 255, 0 };
                        public List<AttachRouter> attachrouters = new List<AttachRouter>();

                        public void AppendIP(int n) { for (int i = 0; i < n; i++) attachrouters.Add(new AttachRouter()); }
                        public void RemoveIP(int n) { attachrouters.RemoveRange(Math.Max(0, attachrouters.Count - n), Math.Min(n, attachrouters.Count)); }
                    }

                    [Serializable]
                    public class Summary
                    {
                        [Serializable]
                        public class TosMetric
                        {
                            public byte tos = 0;
                            public ushort metric = 0;
                        }

                        public byte[] netmask = new byte[] { 255, 255, 255, 0 };
                        /// <summary>
                        /// Written as a 3-byte field, so only its low 24 bits reach the frame.
                        /// </summary>
                        public uint metric = 1;
                        public List<TosMetric> metrics = new List<TosMetric>();

                        public void AppendMetric(int n) { for (int i = 0; i < n; i++) metrics.Add(new TosMetric()); }
                        public void RemoveMetric(int n) { metrics.RemoveRange(Math.Max(0, metrics.Count - n), Math.Min(n, metrics.Count)); }
                    }

                    [Serializable]
                    public class ASExternal
                    {
                        [Serializable]
                        public class RouterInfo
                        {
                            public bool E = false;
                            public byte tos = 0;
                            public uint metric = 1;
                            public byte[] forwarding_address = new byte[4];
                            public uint external_route_tag = 0;

                            public string getForwardAddressString() { return new IPAddress(forwarding_address).ToString(); }
                            public void setForwardAddressString(string s) { forwarding_address = ParseIPv4(s, forwarding_address); }
                        }

                        public byte[] netmask = new byte[] { 255, 255, 255, 0 };
                        /// <summary>
                        /// The first 12-byte entry after the netmask; router_infos holds any
                        /// further entries, written after it.
                        /// </summary>
                        public RouterInfo router_info = new RouterInfo();
                        public List<RouterInfo> router_infos = new List<RouterInfo>();

                        public void AppendRouter(int n) { for (int i = 0; i < n; i++) router_infos.Add(new RouterInfo()); }
                        public void RemoveRouter(int n) { router_infos.RemoveRange(Math.Max(0, router_infos.Count - n), Math.Min(n, router_infos.Count)); }
                    }

                    public List<byte> getData()
                    {
                        List<byte> v = new List<byte>();
                        switch (type)
                        {
                            case 1:
                                // A flag byte and a zero byte, then the 2-byte link count taken
                                // from link_infos.
                                v.Add((byte)((router.v ? 4 : 0) | (router.e ? 2 : 0) | (router.b ? 1 : 0)));
                                v.Add(0);
                                Put(v, (uint)router.link_infos.Count, 2);
                                foreach (Router.Linkinfo l in router.link_infos)
                                {
                                    v.AddRange(l.link_id);
                                    v.AddRange(l.link_data);
                                    v.Add(l.type);
                                    // The TOS count comes from metrics, so it always matches the
                                    // entries that follow the TOS 0 metric. Each link is 12 bytes
                                    // plus 4 per entry.
                                    v.Add((byte)l.metrics.Count);
                                    Put(v, l.tos_0_metric, 2);
                                    foreach (Router.Linkinfo.Metric m in l.metrics)
                                    {
                                        v.Add(m.tos); v.Add(0); Put(v, m.metric, 2);
                                    }
                                }
                                break;
                            case 2:
                                v.AddRange(network.netmask);
                                foreach (Network.AttachRouter r in network.attachrouters)
                                    v.AddRange(r.address);
                                break;
                            case 3:
                            case 4:
                                // Types 3 and 4 share one layout but keep separate objects, so
                                // editing one leaves the other unchanged.
                                Summary s = type == 3 ? summary : summary_asbr;
                                v.AddRange(s.netmask);
                                // A zero byte precedes the 3-byte metric; with no TOS entries the
                                // body is 8 bytes.
                                v.Add(0);
                                Put(v, s.metric, 3);
                                foreach (Summary.TosMetric m in s.metrics)
                                {
                                    v.Add(m.tos); Put(v, m.metric, 3);
                                }
                                break;
                            case 5:
                            case 7:
                                ASExternal x = type == 5 ? asexteranl : nssaexteranl;
                                v.AddRange(x.netmask);
                                // router_info is always written first, so an AS external or NSSA
                                // body is at least 4 + 12 = 16 bytes.
                                List<ASExternal.RouterInfo> all = new List<ASExternal.RouterInfo> { x.router_info };
                                all.AddRange(x.router_infos);
                                foreach (ASExternal.RouterInfo r in all)
                                {
                                    // The E flag goes in the top bit and the TOS in the low 7
                                    // bits.
                                    v.Add((byte)((r.E ? 0x80 : 0) | (r.tos & 0x7F)));
                                    Put(v, r.metric, 3);
                                    v.AddRange(r.forwarding_address);
                                    Put(v, r.external_route_tag, 4);
                                }
                                break;
                        }
                        return v;
                    }

                    /// <summary>
                    /// Reads a body from i up to end, the LSA end as the caller bounds it. Each
                    /// loop stops once a whole entry no longer fits before end.
                    /// </summary>
                    public void setData(byte[] d, int i, int end)
                    {
                        switch (type)
                        {
                            case 1:
                                router.v = (d[i] & 4) != 0; router.e = (d[i] & 2) != 0; router.b = (d[i] & 1) != 0;
                                // The link count comes from bytes 2 and 3; fewer links are read if
                                // the body ends first.
                                int links = (int)Get(d, i + 2, 2);
                                i += 4;
                                router.link_infos.Clear();
                                for (int n = 0; n < links && i + 12 <= end; n++)
                                {
                                    Router.Linkinfo l = new Router.Linkinfo();
                                    l.link_id = Bytes(d, i, 4);
                                    l.link_data = Bytes(d, i + 4, 4);
                                    l.type = d[i + 8];
                                    int tos = d[i + 9];
                                    l.tos_0_metric = (ushort)Get(d, i + 10, 2);
                                    i += 12;
                                    // Reads as many TOS entries as the link declares, again
                                    // stopping at end.
                                    for (int k = 0; k < tos && i + 4 <= end; k++, i += 4)
                                        l.metrics.Add(new Router.Linkinfo.Metric { tos = d[i], metric = (ushort)Get(d, i + 2, 2) });
                                    router.link_infos.Add(l);
                                }
                                break;
                            case 2:
                                network.netmask = Bytes(d, i, 4);
                                network.attachrouters.Clear();
                                // There is no count field, so every remaining 4-byte slot before
                                // end becomes an attached router.
                                for (i += 4; i + 4 <= end; i += 4)
                                    network.attachrouters.Add(new Network.AttachRouter { address = Bytes(d, i, 4) });
                                break;
                            case 3:
                            case 4:
                                Summary s = type == 3 ? summary : summary_asbr;
                                s.netmask = Bytes(d, i, 4);
                                // Byte i+4 is the zero byte before the 3-byte metric.
                                s.metric = Get(d, i + 5, 3);
                                s.metrics.Clear();
                                for (i += 8; i + 4 <= end; i += 4)
                                    s.metrics.Add(new Summary.TosMetric { tos = d[i], metric = (ushort)Get(d, i + 1, 3) });
                                break;
                            case 5:
                            case 7:
                                ASExternal x = type == 5 ? asexteranl : nssaexteranl;
                                x.netmask = Bytes(d, i, 4);
                                x.router_infos.Clear();
                                bool first = true;
                                for (i += 4; i + 12 <= end; i += 12)
                                {
                                    ASExternal.RouterInfo r = new ASExternal.RouterInfo
                                    {
                                        E = (d[i] & 0x80) != 0, tos = (byte)(d[i] & 0x7F), metric = Get(d, i + 1, 3),
                                        forwarding_address = Bytes(d, i + 4, 4), external_route_tag = Get(d, i + 8, 4)
                                    };
                                    // The first entry replaces router_info and the rest refill
                                    // router_infos. With no complete entry, router_info keeps its
                                    // previous value.
                                    if (first) x.router_info = r; else x.router_infos.Add(r);
                                    first = false;
                                }
                                break;
                        }
                    }
                }

                public List<byte> getData()
                {
                    // The body is built first because the LSA length field needs its size.
                    List<byte> body = addition.getData();
                    List<byte> v = new List<byte>();
                    Put(v, ls_age, 2);
                    v.Add(options);
                    v.Add(addition.type);
                    v.AddRange(link_state_id);
                    v.AddRange(advertising_router);
                    Put(v, sequence_number, 4);
                    // The LS checksum bytes are written as zero.
                    v.Add(0); v.Add(0);
                    // Length covers the 20-byte LSA header and its body: a router LSA with one
                    // link and no TOS entries is 20 + 4 + 12 = 36.
                    Put(v, (uint)(20 + body.Count), 2);
                    v.AddRange(body);
                    return v;
                }
            }
        }

        public override string ProtocolName()
        {
            return "OSPFv2";
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> body = new List<byte>();
            if (type == 4)
            {
                Put(body, (uint)lsu.lsas.Count, 4);
                foreach (Lsu.Lsuheader l in lsu.lsas)
                    body.AddRange(l.getData());
            }
            List<byte> v = new List<byte>();
            v.Add(version);
            v.Add(type);
            // Packet length is the 24-byte header plus the body.
            Put(v, (uint)(24 + body.Count), 2);
            v.AddRange(router_id);
            v.AddRange(area_id);
            // The checksum bytes at 12 and 13 stay zero until the sum over the whole packet is
            // known.
            v.Add(0); v.Add(0);
            Put(v, autype, 2);
            // The authentication field is zeroed while the checksum is computed; the real bytes
            // are copied in afterwards.
            v.AddRange(new byte[8]);
            v.AddRange(body);
            ushort cs = ChecksumCal.cumulation_checksum_calc(v.ToArray());
            v[12] = (byte)(cs >> 8);
            v[13] = (byte)cs;
            // The authentication bytes go in only after the checksum, so the checksum does not
            // cover them.
            for (int i = 0; i < 8; i++)
                v[16 + i] = authentication[i];
            return v.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            version = data[offset];
            type = data[offset + 1];
            // end is the smaller of length, used as an end position in data, and the packet length
            // field, so LSAs past either are ignored.
            int end = Math.Min(length, offset + (int)Get(data, offset + 2, 2));
            router_id = Bytes(data, offset + 4, 4);
            area_id = Bytes(data, offset + 8, 4);
            autype = (ushort)Get(data, offset + 14, 2);
            authentication = Bytes(data, offset + 16, 8);
            lsu.lsas.Clear();
            // The LSA list is cleared for every packet type, so a non-update packet parses to an
            // empty list.
            if (type != 4) return;
            int count = (int)Get(data, offset + 24, 4);
            int i = offset + 28;
            // Each LSA needs its full 20-byte header before end, and the advertised count also
            // stops the loop.
            for (int n = 0; n < count && i + 20 <= end; n++)
            {
                Lsu.Lsuheader l = new Lsu.Lsuheader();
                l.ls_age = (ushort)Get(data, i, 2);
                l.options = data[i + 2];
                l.addition.type = data[i + 3];
                l.link_state_id = Bytes(data, i + 4, 4);
                l.advertising_router = Bytes(data, i + 8, 4);
                l.sequence_number = Get(data, i + 12, 4);
                // The LSA length is at bytes 18 and 19; the checksum at 16 and 17 is not read.
                int len = (int)Get(data, i + 18, 2);
                // The body ends at the LSA length or at the packet end, whichever comes first.
                l.addition.setData(data, i + 20, Math.Min(end, i + len));
                lsu.lsas.Add(l);
                // A length below 20 still moves past the header, so the loop always advances.
                i += Math.Max(20, len);
            }
        }
    }
}
