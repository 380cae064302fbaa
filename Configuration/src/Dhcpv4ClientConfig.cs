/*
 * Holds a port's DHCPv4 client settings, a six-byte address and a host name, and converts them to
 * a DHCPv4_Client_Config value. SetToDefault derives both from the port's cid, bid and pid, and
 * SetSA and SetHostName set them from strings.
 */
using CommonUse;
using CommonUse.APIDeclare;
using BrineTia;
using System;

namespace Configuration
{
    [Serializable]
	public class Dhcpv4ClientConfig: ConfigBase
	{
        private const int MAJOR_VERSION = 1;
        private const int MINOR_VERSION = 0;
        private System.Version version = new System.Version(1, 0);
        public byte[] sa = new byte[6];
        public string host_name = String.Empty;
		public Dhcpv4ClientConfig Clone()
		{
			Dhcpv4ClientConfig dhcpv4ClientConfig = new Dhcpv4ClientConfig();
			dhcpv4ClientConfig.version = this.version;
			dhcpv4ClientConfig.cid = this.cid;
			dhcpv4ClientConfig.bid = this.bid;
			dhcpv4ClientConfig.pid = this.pid;
			dhcpv4ClientConfig.dirty = this.dirty;
			dhcpv4ClientConfig.CardType = this.CardType;
			dhcpv4ClientConfig.CardName = this.CardName;
			dhcpv4ClientConfig.PortTag = this.PortTag;
			dhcpv4ClientConfig.PortName = this.PortName;
			// The array clone gives the copy its own address bytes.
			dhcpv4ClientConfig.sa = (byte[])this.sa.Clone();
			dhcpv4ClientConfig.host_name = (string)this.host_name.Clone();
			return dhcpv4ClientConfig;
		}
		public override void SetToDefault()
		{
			this.dirty = true;
			// Example: cid 1, bid 2, pid 3 gives bytes 0,34,162,1,2,3 and host name "Port_1_2_3";
			// cid keeps only its low eight bits.
			this.sa = new byte[]
			{
				0,
				34,
				162,
				(byte)this.cid,
				this.bid,
				this.pid
			};
			this.host_name = String.Format("Port_{0}_{1}_{2}", this.cid, this.bid, this.pid);
		}
		public override void Compatibility_Process(PortProperty portProperty)
		{
			this.version = new System.Version(1, 0);
		}
		public DHCPv4_Client_Config ToNSConfig()
		{
			DHCPv4_Client_Config result = default(DHCPv4_Client_Config);
			result.SA = new byte[6];
			result.Host_Name = new byte[256];
            // This replaces the array just allocated, so SA shares this object's array.
            result.SA = this.sa;
            byte[] array = Utility.StringToByteArr(this.host_name);
			Utility.CopyBytesTo(array, 0, ref result.Host_Name, 0, array.Length);
			return result;
		}
		public void SetSA(string value)
		{
			byte[] array = Helper_MAC.MACStringToByteArray(value);
			// If the helper returns null, the current address is kept.
			if (array == null)
			{
				return;
			}
			this.sa = array;
		}
		public void SetHostName(string value)
		{
			// Longer names are cut to their first 256 characters.
			this.host_name = value.Length > 256 ? value.Substring(0, 256) : value;
		}
	}
}
