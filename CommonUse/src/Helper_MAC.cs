/*
 * Converts MAC-48 addresses between byte arrays and text, moves an address up or down by a small
 * amount as one 48-bit number, and derives an IPv6 link-local address from it. The list methods
 * apply the single-address converters to each element, so a bad entry shows up as null at its own
 * position. The link-local path calls MacToID_EUI_64 to build the 8-byte interface ID, puts the
 * fe80::/64 prefix in front, and formats the 16 bytes with Helper_IP.IPv6ByteArrayToString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CommonUse
{
    public class Helper_MAC
    {
        //E.x: MAC byte = [0x00,0x01, 0x65, 0x22, 0xDD, 0x22]，Return = [00-01-65-22-DD-22]
        public static string MACByteArrayToString(byte[] mac)
        {
            if (mac == null || mac.Length < 0)
            {
                return null;
            }
            // BitConverter joins the bytes as uppercase hex pairs separated by hyphens; an empty
            // array gives an empty string.
            return  BitConverter.ToString(mac);
        }


        //Exam: mac str = [“00-01-65-22-DD-22”]，Return = [0x00,0x01, 0x65, 0x22, 0xDD, 0x22]
        public static byte[] MACStringToByteArray(string mac)
        {
            if (mac == null || mac == string.Empty)
            {
                mac = "00-00-00-00-00-00";
            }

            // Remove extra delimiter if any
            mac = mac.Replace("-", "");
            // Hyphen, colon and underscore separators are all removed, so "00:01:65:22:dd:22" and
            // "000165-22DD22" both become twelve hex digits. Any other leftover character either
            // makes the length check fail or makes int.Parse throw on a non-hex pair.
            mac = mac.Replace(":", "");
            mac = mac.Replace("_", "");

            if (mac == null || mac.Length != 12)
            {
                return null;
            }

            // Prepare the Byte Array to return
            byte[] bytes = new byte[6];
            int byteIndex = 0;
            for (int i = 0; i < 6; ++i)
            {
                string toParse = mac.Substring(i*2, 2);
                bytes[byteIndex++] = (byte)int.Parse(toParse, System.Globalization.NumberStyles.HexNumber);
            }

            return bytes;
        }

        //將 MAC String 陣列 Convert to Byte Array List.
        public static List<byte[]> MACStringArrToByteList(string[] macs)
        {
            if (macs == null || macs.Length == 0)
            {
                return null;
            }

            List<byte[]> retList = new List<byte[]>();

            foreach (string one_mac in macs)
            {
                retList.Add(MACStringToByteArray(one_mac));
            }

            return retList;
        }

        //將 MAC Byte Array List Convert to String 陣列 Convert .
        public static List<string> MACByteListToStringArrList(List<byte[]> macs)
        {
            if (macs == null || macs.Count == 0)
            {
                return null;
            }

            List<string> retList = new List<string>();

            foreach (byte[] one_mac in macs)
            {
                retList.Add(MACByteArrayToString(one_mac));
            }

            return retList;
        }

        //MAC字節轉換成數字，再進行加1的操作，然後轉換成字節輸出
        public static byte[] MACByteArrayPlus1Byte(byte[] mac, byte addByte)
        {
            if (mac == null || mac.Length != 6)
            {
                return null;
            }

            // +2 byte zero for tranfer byte to ulong type var
            List<byte> temp_byte_list = new List<byte>();
            // The two zero bytes in front let the eight bytes be read as one ulong. After the swap
            // the MAC's last byte is the least significant, so an add carries toward the front:
            // 00-01-65-22-DD-FF plus 1 gives 00-01-65-22-DE-00.
            temp_byte_list.InsertRange(0, new byte[2]); // Insert 2 bytes to front
            temp_byte_list.AddRange(mac);               // Append mac to end of byte list



            ulong org_val = System.BitConverter.ToUInt64(temp_byte_list.ToArray(), 0);

            // Sawp Byte
            org_val = Helper_Endian.SwapUInt64(org_val);

            org_val += addByte;

            // Sawp Byte
            org_val = Helper_Endian.SwapUInt64(org_val);


            // Clear list .
            temp_byte_list.Clear();

            temp_byte_list.AddRange(BitConverter.GetBytes(org_val));
            // Dropping the first two bytes removes the padding and any carry past 48 bits, so
            // FF-FF-FF-FF-FF-FF plus 1 wraps to 00-00-00-00-00-00.
            temp_byte_list.RemoveRange(0, 2);


            return temp_byte_list.ToArray();
        }

        public static byte[] MACByteArraySubstract1Byte(byte[] mac, byte sub_byte)
        {
            if (mac == null || mac.Length != 6)
            {
                return null;
            }

            // +2 byte zero for tranfer byte to ulong type var
            List<byte> temp_byte_list = new List<byte>();
            temp_byte_list.InsertRange(0, new byte[2]);
            temp_byte_list.AddRange(mac);

            // Uses the same layout as the add path, in one expression. A borrow below zero wraps
            // the ulong, so 00-00-00-00-00-00 minus 1 comes back as FF-FF-FF-FF-FF-FF once the
            // padding is removed.
            ulong org_val = Helper_Endian.SwapUInt64(System.BitConverter.ToUInt64(temp_byte_list.ToArray(), 0)) - sub_byte;

            temp_byte_list.Clear();
            temp_byte_list.AddRange(BitConverter.GetBytes(Helper_Endian.SwapUInt64(org_val)));
            temp_byte_list.RemoveRange(0, 2);

            return temp_byte_list.ToArray();
        }

        // MAC-48 轉 EUI-64 Link Local Address
        public static byte[] MacToID_EUI_64(byte[] mac)
        {
            List<byte> EUI_64_IDs = new List<byte>();

            // Any length other than 6 returns an empty array, not null.
            if (mac.Length != 6) { return EUI_64_IDs.ToArray(); }

            EUI_64_IDs.AddRange(mac);

            // Inserting FF at index 3 and then FE at index 4 splits the MAC between its third and
            // fourth bytes: 00-01-65-22-DD-22 becomes 00-01-65-FF-FE-22-DD-22 before the first
            // byte is changed.
            EUI_64_IDs.Insert(3, 0xFF);

            EUI_64_IDs.Insert(4, 0xFE);

            // Invert First byte bit1 ~ bit1
            EUI_64_IDs[0] = Helper_Bit.InvertBits_UInt8(EUI_64_IDs[0], 1, 1);

            return EUI_64_IDs.ToArray();
        }

        // Link Local Address
        // fe80::xxxx:xxxx:xxxx:xxxx
        public static byte[] Mac_To_Link_Local_Address_EUI_64(byte[] mac)
        {
            List<byte> link_local_address = new List<byte>();

            // A wrong length returns an empty array here too, and the string method then formats
            // it as an empty string.
            if (mac.Length != 6) { return link_local_address.ToArray(); }

            // The eight bytes are fe80:0000:0000:0000; appending the 8-byte ID gives the full
            // 16-byte address.
            byte[] prefix_header = { 0xFE, 0x80, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            byte[] EUI_64_ID = MacToID_EUI_64(mac);

            link_local_address.AddRange(prefix_header);
            link_local_address.AddRange(EUI_64_ID);

            return link_local_address.ToArray();
        }

        // fe80::xxxx:xxxx:xxxx:xxxx
        public static string Mac_To_Link_Local_Address_String(byte[] mac)
        {        
            // Each 2-byte group prints as four uppercase hex digits, with no zero compression, as
            // in FE80:0000:0000:0000:xxxx:xxFF:FExx:xxxx.
            return Helper_IP.IPv6ByteArrayToString(Mac_To_Link_Local_Address_EUI_64(mac));
        }


    }
}
