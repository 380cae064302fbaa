using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;       

namespace CommonUse
{
    /// <summary>
    /// Static helpers that convert IPv4 and IPv6 addresses between text, byte arrays and numbers.
    /// Byte arrays are in network order, with the most significant octet first.
    /// </summary>
    public class Helper_IP
    {
        // Convert IP byte Array to string .
        //E.x: ip str = [“192.168.0.1”]，IP byte = [0xC0, 0xA8, 0x00, 0x01]
        public static string IPByteArrayToString(byte[] ip)
        {
            if (ip == null || ip.Length < 0)
            {
                return null;
            }

            // The array length picks the family: 4 bytes gives IPv4 and 16 gives IPv6. IPAddress
            // throws ArgumentException for any other length.
            IPAddress address = new IPAddress(ip);

            // ToUpper only changes IPv6 hex digits, so "fe80::1" comes back as "FE80::1".
            return address.ToString().ToUpper();
        }

        public static uint IPByteArrayToUInt32(byte[] ip)
        {
            if (ip == null || ip.Length < 0)
            {
                return 0;
            }

            //解決 BitConveter 只能支援小端 的問題

            Array.Reverse(ip);
            uint result = BitConverter.ToUInt32(ip, 0);

            //再翻轉回來
            Array.Reverse(ip);

            return result;
        }


        //E.x: ip str = [“192.168.0.1”]，Return = [0xC0, 0xA8, 0x00, 0x01]
        public static byte[] IPv4StringToByteArray(string ip)
        {
            if (ip == null || ip == string.Empty)
            {
                ip = "0.0.0.0";
            }

            IPAddress ip_address;

            //Check the ip address is in legal or not .
            if (!IPAddress.TryParse(ip, out ip_address))
            {
                // Unparsable text gives null. Any text IPAddress accepts passes, so IPv6 text
                // yields 16 bytes here.
                return null;
            }

            return ip_address.GetAddressBytes();
        }
        //E.x: netmask = [ 24]，Return = [0xFF, 0xFF, 0xFF, 0x00]
        public static byte[] IPv4NetmaskToIPv4Address(byte netmask)
        {
            byte[] results = new byte[4];

            // Sets the leading bits, high bit of each byte first: 20 gives FF FF F0 00 and 0 gives
            // all zeros. netmask must be 0 to 32, or the index runs past the 4-byte array.
            for(int i = 0; i < netmask; ++i)
            {
                int byte_offset = i / 8;
                int bit_ffset = 7 - (i % 8);
                results[byte_offset] |= ((byte)(1 << bit_ffset));
            }

            return results;
        }

        //將 IPv6 String Convert to Byte Array .
        public static byte[] IPv6StringToByteArray(string ip)
        {
            if (ip == null || ip == string.Empty)
            {
                // Null or empty text counts as the all-zero address, so 16 zero bytes come back.
                ip = "0000:0000:0000:0000:0000:0000:0000:0000";
            }

            IPAddress ip_address;
            //Check the ip address is in legal or not .
            if (!IPAddress.TryParse(ip, out ip_address))
            {
                return null;
            }

            return ip_address.GetAddressBytes();
        }

        //將 IPv4 String 陣列 Convert to Byte Array List.
        public static List<byte[]> IPv4StringArrToByteList(string[] ips)
        {
            // Null or empty input gives null, not an empty list. An entry that fails to parse
            // stays as a null element, so indexes still line up with the input.
            if (ips == null || ips.Length == 0)
            {
                return null;
            }

            List<byte[]> retList = new List<byte[]>();

            foreach (string one_ip in ips)
            {
                retList.Add(IPv4StringToByteArray(one_ip));
            }

            return retList;
        }

        //將 IPv4 Byte Array List Convert to String 陣列 Convert .
        public static List<string> IPv4ByteListToStringArrList(List<byte[]> ips)
        {
            // Entries map one to one with the input, and null or empty input gives null.
            if (ips == null || ips.Count == 0)
            {
                return null;
            }

            List<string> retList = new List<string>();

            foreach (byte[] one_ip in ips)
            {
                retList.Add(IPByteArrayToString(one_ip));
            }

            return retList;
        }

        //IPv4字節轉換成數字，再進行加1的操作，然後轉換成字節輸出
        public static byte[] IPByteArrayPlus1Byte(byte[] ip, byte addLastByte)
        {
            if (ip == null || ip.Length < 0)
            {
                return null;
            }

            // Sawp Byte
            uint org_val = Helper_Endian.SwapUInt32(BitConverter.ToUInt32(ip, 0));


            org_val += addLastByte;


            // Sawp Byte
            return BitConverter.GetBytes(Helper_Endian.SwapUInt32(org_val));
        }

        public static byte[] IPByteArraySubstract1Byte(byte[] ip, byte addLastByte)
        {
            if (ip == null || ip.Length < 0)
            {
                return null;
            }

            // Sawp Byte
            uint org_val = Helper_Endian.SwapUInt32(BitConverter.ToUInt32(ip, 0));


            org_val -= addLastByte;


            // Sawp Byte
            return BitConverter.GetBytes(Helper_Endian.SwapUInt32(org_val));
        }

        //將 IPv6 Byte Array String Convert .
        public static string IPv6ByteArrayToString(byte[] ip)
        {
            if (ip == null || ip.Length < 0)
            {
                return null;
            }

            // Every byte becomes two hex digits, with a colon after each pair and no zero
            // compression: a link-local address reads "FE80:0000:0000:...".
            StringBuilder sb = new StringBuilder();
            int ip6_count = 1;
            foreach (byte one in ip)
            {
                sb.Append(string.Format("{0:X2}", one));
                // The length check keeps a colon off the end of the last group.
                if ((ip6_count % 2) == 0 && ip6_count < ip.Length)
                {
                    sb.Append(":");
                }
                ip6_count++;
            }

            return sb.ToString();
        }

        //將 IPv6 String 陣列 Convert to Byte Array List.
        public static List<byte[]> IPv6StringArrToByteList(string[] ips)
        {
            if (ips == null || ips.Length == 0)
            {
                return null;
            }

            List<byte[]> retList = new List<byte[]>();

            foreach (string one_ip in ips)
            {
                retList.Add(IPv6StringToByteArray(one_ip));
            }

            return retList;
        }

        //將 IPv6 Byte Array List Convert to String 陣列 Convert .
        public static List<string> IPv6ByteListToStringArrList(List<byte[]> ips)
        {
            if (ips == null || ips.Count == 0)
            {
                return null;
            }

            List<string> retList = new List<string>();

            foreach (byte[] one_ip in ips)
            {
                retList.Add(IPv6ByteArrayToString(one_ip));
            }

            return retList;
        }

        //E.x: prefix = [ 64]，Return = [0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 00, 00, 00, 00, 00, 00, 00, 00]
        public static byte[] IPv6NetmaskIPv6Address(byte prefix)
        {
            byte[] results = new byte[16];

            // Same bit fill as the IPv4 mask, over 16 bytes. prefix must be 0 to 128.
            for (int i = 0; i < prefix; ++i)
            {
                int byte_offset = i / 8;
                int bit_ffset = 7 - (i % 8);
                results[byte_offset] |= ((byte)(1 << bit_ffset));
            }

            return results;
        }

        //檢查 IPv4 兩個 IP 以及 Mask 是否為同一網段
        public static bool IsTheSameSubnet(IPAddress ip1, IPAddress ip2, IPAddress subnetMask)
        {
            IPAddress addr1 = GetBroadcastAddress(ip1, subnetMask);
            IPAddress addr2 = GetBroadcastAddress(ip2, subnetMask);
            return addr1.Equals(addr2);
        }

        // Calculate the Broadcast Address v2
        // 利用 ip 與 mask 的邏輯運算來求得 廣播位址
        public static IPAddress GetBroadcastAddress(IPAddress ipAddress, IPAddress subnetMask)
        {
            byte[] ipByteArr = ipAddress.GetAddressBytes();
            byte[] subNetMaskArr = subnetMask.GetAddressBytes();

            // An IPv4 address paired with an IPv6 mask, or the reverse, differs in length.
            if (ipByteArr.Length != subNetMaskArr.Length)
            {
                throw new ArgumentException("Lengths of IP address and subnet mask do not match.");
            }
            byte[] broadCastIPAddressArr = new byte[ipByteArr.Length];
            for (int i = 0; i < broadCastIPAddressArr.Length; i++)
            {
                broadCastIPAddressArr[i] = (byte)(ipByteArr[i] | subNetMaskArr[i] ^ 255);
            }
            return new IPAddress(broadCastIPAddressArr);
        }
    }
}
