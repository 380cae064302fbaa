/*
 * Holds an untyped Ethernet header: getData emits the destination address, the source address and
 * a fixed 0xFFFF type. getHeadLength reports 14 to match two six-byte addresses. The class maps no
 * type values and its getData ignores heads, so it serves as a plain address-only header below
 * DataLinkLayer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FrameGenerate;

namespace config.headers
{
    [Serializable]
    public class EthNone : protocol_head_base
    {
        public Byte[] da = new Byte[6], sa = new Byte[6];

        #region 抽象类接口实现
        /// <summary>
        /// 获得协议的名称，用于文件命名
        /// </summary>
        /// <returns></returns>
        public override string ProtocolName()
        {
            return "None";
        }

        /// <summary>
        /// The copy gets its own address arrays, so the clone and this head share nothing.
        /// </summary>
        public override protocol_head_base Clone()
        {
            EthNone ret = new EthNone();

            ret.enable_dscp = this.enable_dscp;
            ret.gen_error_ipcs = this.gen_error_ipcs;
            ret.packet_len = this.packet_len;

            ret.da = (byte[])this.da.Clone();
            ret.sa = (byte[])this.sa.Clone();

            return ret;
        }

      
        public override void setToDefault(byte[] da = null, byte[] sa = null, byte[] dipv4 = null, byte[] sipv4 = null,
            byte[] dipv6 = null, byte[] sipv6 = null, UInt16 tcp_dp = 0, UInt16 tcp_sp = 0, UInt16 udp_dp = 0, UInt16 udp_sp = 0)
        {
            ProtocolHead.SetValueToByteArray(ref this.sa, sa);
            ProtocolHead.SetValueToByteArray(ref this.da, da);
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            List<byte> data = new List<byte>();
            data.AddRange(da);
            data.AddRange(sa);
            // The type is always 0xFFFF, the same value as the 65535 no-protocol marker that EthII
            // and EthSnap use.
            data.AddRange(new Byte[] { 0xFF, 0xFF });
            return data.ToArray();
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            return 14;
        }

        #region set 方法
        /// <summary>
        /// Stores a copy. A null value throws when Clone is called, and an array whose length is
        /// not six changes the emitted header size.
        /// </summary>
        public void SetDA(Byte[] value)
        {
            this.da = (byte[])value.Clone();
        }

        public void SetSA(Byte[] value)
        {
            this.sa = (byte[])value.Clone();
        }
        #endregion

        #endregion
    }
}
