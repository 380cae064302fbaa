/*
 * Picks which Ethernet framing head follows this selector in a ProtocolHeads list, and keeps the
 * list in step with that choice. SetType records the chosen kind and asks InsertNextHead for a
 * head of the matching class. setData inspects a raw frame to make that choice, then hands the
 * same buffer to the head that now follows this one, starting at byte 0. The selector writes no
 * bytes of its own, so the frame bytes for this layer come from the head it placed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FrameGenerate;

namespace config.headers
{
    [Serializable]
    public class DataLinkLayer : protocol_head_base
    {
        /// <summary>
        /// Holds the kind that SetType last chose. Clone copies it, setToDefault resets it to None,
        /// and SetProtocolFlagByTypeName can derive it from an existing head.
        /// </summary>
        public DataLinkLayerType type = DataLinkLayerType.None;
        public enum DataLinkLayerType {None, EthII, EthSnap, Eth8022, UDF }

        /// <summary>
        /// Copies the three base fields and type into a new object that is not yet in any
        /// ProtocolHeads list.
        /// </summary>
        public override protocol_head_base Clone()
        {
            DataLinkLayer ret = new DataLinkLayer();

            ret.enable_dscp = this.enable_dscp;
            ret.gen_error_ipcs = this.gen_error_ipcs;
            ret.packet_len = this.packet_len;
            ret.type = this.type;

            return ret;
        }

        /// <summary>
        /// Matches on the simple runtime class name, not the namespace. Because type is reset
        /// first, a null object or an unlisted name leaves it at None.
        /// </summary>
        public override void SetProtocolFlagByTypeName(object obj)
        {
            type = DataLinkLayerType.None;
            if (obj == null) return;
            Type underlayer = obj.GetType();
            switch (underlayer.Name)
            {
                case "EthNone": type = DataLinkLayerType.None; break;
                case "EthII": type = DataLinkLayerType.EthII; break;
                case "EthSnap": type = DataLinkLayerType.EthSnap; break;
                case "Eth8022": type = DataLinkLayerType.Eth8022; break;
                case "Udf": type = DataLinkLayerType.UDF; break;
            }
        }

        /// <summary>
        /// 判断下一层协议是否可插入该层
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool IsNextHeadSupportable(object obj)
        {
            // Accepts exactly the five class names that SetProtocolFlagByTypeName maps, so the two
            // switches have to be changed together.
            if (obj == null) return false;
            Type underlayer = obj.GetType();
            switch (underlayer.Name)
            {
                case "EthNone":
                case "EthII":
                case "EthSnap":
                case "Eth8022":
                case "Udf":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only the five enum members act; any other cast value leaves both type and the list
        /// unchanged. EthII, EthSnap and Eth8022 pass true, true to InsertNextHead, while EthNone
        /// and Udf pass false, false. The bool that InsertNextHead returns is ignored, so type
        /// changes even when no head is placed.
        /// </summary>
        public void SetType(DataLinkLayerType value, ProtocolHeads heads)
        {
            switch (value)
            {
                case DataLinkLayerType.None:
                    this.type = value;
                    InsertNextHead(heads, typeof(EthNone), false, false);
                    break;
                case DataLinkLayerType.EthII:
                    this.type = value;
                    InsertNextHead(heads, typeof(EthII), true, true);
                    break;
                case DataLinkLayerType.EthSnap:
                    this.type = value;
                    InsertNextHead(heads, typeof(EthSnap), true, true);
                    break;
                case DataLinkLayerType.Eth8022:
                    this.type = value;
                    InsertNextHead(heads, typeof(Eth8022), true, true);
                    break;
                case DataLinkLayerType.UDF:
                    this.type = value;
                    InsertNextHead(heads, typeof(Udf), false, false);
                    break;
            }
        }
        
        #region 抽象类接口实现
        /// <summary>
        /// Resets the kind to None and ignores every address and port argument. The list is not
        /// touched.
        /// </summary>
        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null, byte[] sipv4 = null,
            byte[] dipv6 = null, byte[] sipv6 = null, UInt16 tcp_dp=0, UInt16 tcp_sp = 0, UInt16 udp_dp=0, UInt16 udp_sp=0)
        {
            type = DataLinkLayerType.None;
        }

        /// <summary>
        /// Returns an empty array, so this head adds no bytes to a built frame.
        /// </summary>
        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> data = new List<byte>();
            return data.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            // Bytes 12 to 15 are read below, so at least 16 bytes are needed; shorter input
            // returns without changing type or the list. All reads start at index 0 of data, not
            // at offset.
            if (length < 16) return;

            UInt16 length_or_eth_type = BitConverter.ToUInt16(data, 12);
            length_or_eth_type = Endian.SwapUInt16(length_or_eth_type);
            // dsap and ssap are the two bytes right after the length field. SNAP needs both to be
            // 0xAA, and 802.2 needs both to differ from 0xAA. A length of at most 1500 with only
            // one of them equal to 0xAA, or a value from 1501 to 0x05FF, falls through to UDF.
            UInt16 dsap = data[14], ssap = data[15];
            Byte[] da = new byte[6];
            Byte[] sa = new byte[6];
            Array.Copy(data, 0, da, 0, 6);
            Array.Copy(data, 6, sa, 0, 6);

            // A value of 0x0600 or above is taken as an EtherType; 1500 or below is an 802.3
            // length. Example: a frame with 0x0800 gives 2048, so Ethernet II.
            if (length_or_eth_type >= 0x0600)
                SetType(DataLinkLayerType.EthII, heads);
            else if(length_or_eth_type <= 1500 && dsap == 0xAA && ssap == 0xAA)
                SetType(DataLinkLayerType.EthSnap, heads);
            else if (length_or_eth_type <= 1500 && dsap != 0xAA && ssap != 0xAA)
                SetType(DataLinkLayerType.Eth8022, heads);
            else
                SetType(DataLinkLayerType.UDF, heads);

            // The next head, looked up with the true flag, receives the whole frame from offset 0
            // rather than 14, so it parses the addresses itself. If no head follows, parsing stops
            // here.
            protocol_head_base nextLayer = (heads.GetNextHead(this, true));
            if (nextLayer != null)
                nextLayer.setData(heads, data, 0, length);
        }
        #endregion

    }
}
