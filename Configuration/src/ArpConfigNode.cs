/*
 * Holds one ARP/address setup for a port: enable flags, MAC, IPv4 and IPv6 addresses with masks
 * and gateways, and VLAN settings. Default addresses are built from the cid, bid and pid inherited
 * from ConfigBase, so SetToDefault gives each port its own address. Clone makes an independent
 * copy, including separate byte arrays, and Compatibility_Process restamps the serialised version
 * after loading.
 */
using System;

namespace Configuration
{
    [Serializable]
    public class ArpConfigNode : ConfigBase
    {
        private System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

        private const int MAJOR_VERSION = 2;
        private const int MINOR_VERSION = 0;

        /// <summary>
        /// Starts at -1 until set.
        /// </summary>
        public int index = -1;

        public bool enable = false;

        public bool enable_v4 = true;
        public bool enable_v6 = false;
        /// <summary>
        /// Six-byte MAC; the last three bytes are overwritten from cid, bid and pid by
        /// SetToDefault.
        /// </summary>
        public byte[] mymac = new byte[] { 0x00, 0x22, 0xA2, 0x00, 0x00, 0x00 };

        public byte[] network_v4 = new byte[] { 192, 168, 0, 1 };
        public byte[] network_v6 = new byte[16];
        public byte[] gateway_v4 = new byte[] { 192, 168, 0, 250 };
        public byte[] gateway_v6 = new byte[16];
        public byte mask_v4 = 24;
        public byte mask_v6 = 64;

        /// <summary>
        /// Stored as an int holding a VLANType value.
        /// </summary>
        public int vlan_type = (int)VLANType.Disable;
        public enum VLANType
        {
            Disable = 0,
            VLAN = 1,
            QinQ = 2,
        }

        public ushort vid1 = 0;
        public ushort vid2 = 0;

        public ArpConfigNode()
            : base()
        {
            // Runs when cid, bid and pid still hold whatever ConfigBase sets them to before any
            // caller assigns them.
            SetToDefault();
        }

        public ArpConfigNode Clone()
        {
            ArpConfigNode result = new ArpConfigNode();

            result.version = this.version;
            result.cid = this.cid;
            result.bid = this.bid;
            result.pid = this.pid;
            result.index = this.index;
            result.enable = this.enable;
            result.enable_v4 = this.enable_v4;
            result.enable_v6 = this.enable_v6;
            // Array.Clone gives the copy its own byte buffers, so editing one node's addresses
            // does not change the other.
            result.mymac = (byte[])this.mymac.Clone();
            result.network_v4 = (byte[])this.network_v4.Clone();
            result.network_v6 = (byte[])this.network_v6.Clone();
            result.gateway_v4 = (byte[])this.gateway_v4.Clone();
            result.gateway_v6 = (byte[])this.gateway_v6.Clone();
            result.mask_v4 = this.mask_v4;
            result.mask_v6 = this.mask_v6;

            result.vlan_type = this.vlan_type;
            result.vid1 = this.vid1;
            result.vid2 = this.vid2;

            return result;
        }

        public override void SetToDefault()
        {
            enable = false;
            enable_v4 = true;
            enable_v6 = false;
            mymac = CommonUse.Helper_MAC.MACStringToByteArray("00-22-A2-00-00-00");
            network_v4 = CommonUse.Helper_IP.IPv4StringToByteArray("192.168.0.1");
            network_v6 = CommonUse.Helper_IP.IPv6StringToByteArray("0000:0000:0000:0000:0000:0000:C0A8:0001");
            gateway_v4 = CommonUse.Helper_IP.IPv4StringToByteArray("192.168.0.250");
            gateway_v6 = CommonUse.Helper_IP.IPv6StringToByteArray("0000:0000:0000:0000:0000:0000:C0A8:00FA");
            mask_v4 = 24;
            mask_v6 = 64;

            vlan_type = (int)VLANType.Disable;
            vid1 = 0;
            vid2 = 0;

            // The byte cast keeps only the low 8 bits of cid.
            mymac[3] = (byte)cid;
            mymac[4] = bid;
            mymac[5] = pid;
            network_v4[2] = bid;
            network_v4[3] = pid;
            gateway_v4[2] = bid;
            network_v6[14] = bid;
            network_v6[15] = pid;
            gateway_v6[14] = bid;
        }

        /// <summary>
        /// Restamps the version so a later save records the current format; no case here changes
        /// any field.
        /// </summary>
        public void Compatibility_Process()
        {
            string old_version = version.ToString();
            version = new Version(MAJOR_VERSION, MINOR_VERSION);//after serialize, we must reset the version.


            switch (old_version)
            {
                case "1.0":
                    break;
                case "2.0":
                    break;
                case "3.0":
                    break;

            }
        }
    }//end of class ArpConfigNode
}
