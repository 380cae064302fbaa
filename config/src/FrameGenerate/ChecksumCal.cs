/*
 * Computes 16-bit ones'-complement Internet checksums for IPv4 headers, TCP and UDP segments over
 * IPv4 or IPv6, ICMP/IGMP, and ICMPv6. The methods share one pattern, and each skips the steps it
 * has no use for. They zero the checksum field in the caller's buffer, pad odd-length data with a
 * trailing zero byte through InsertNumber, and add each byte pair (passed through
 * Endian.SwapUInt16) into a 32-bit accumulator. Where the protocol uses one, they also add an IPv4
 * or IPv6 pseudo-header, then fold carries back into 16 bits and return the complement. The field
 * is zeroed in place, so the passed array is changed, but padding works on a copy and leaves its
 * length alone.
 */
using System;
using System.Collections.Generic;

namespace FrameGenerate
{
    /// <summary>
    /// Used to calculate checksum
    /// </summary>
    class ChecksumCal
    {
        /// <summary>
        /// Used to inset value at index of a and make it together into array
        /// </summary>
        /// <param name="a"> array to be check</param>
        /// <param name="value"> value to insert</param>
        /// <param name="index"> index of a to insert</param>
        /// <returns></returns>
        public static byte[] InsertNumber(byte[] a, byte value, int index)
        {
            // Returns a new array with value inserted before position index (index == a.Length
            // appends); a itself is not changed. An index outside 0..a.Length makes List.Insert
            // throw, and the exception is rethrown to the caller.
            try
            {
                List<Byte> tmpArray = new List<byte>(a);
                tmpArray.Insert(index, value);
                return tmpArray.ToArray();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region 累加和校验函数
        public static UInt16 cumulation_checksum_calc(byte[] data)
        {
            UInt16 section_16;
            UInt32 result = 0;
            // Odd input gets a zero byte appended on a copy, so the last byte still forms a full
            // 16-bit word. Empty input sums to 0 and returns 0xFFFF.
            if (data.Length % 2 == 1)
            {
                data = InsertNumber(data, 0, data.Length);
            }
            //累加和计算
            for (int i = 0; i < data.Length; i += 2)
            {
                section_16 = System.BitConverter.ToUInt16(data, i);
                section_16 = Endian.SwapUInt16(section_16);
                // The UInt32 accumulator can hold the unfolded sum of up to 65537 full words
                // before the fold below runs.
                result += section_16;
            }
            // Carries above bit 15 are added back in until none remain. E.g. result = 0x23456
            // becomes 0x3456 + 0x2 = 0x3458, and the complement cast to UInt16 returns 0xCBA7.
            while ((result >> 16) != 0)
            {
                result = (result & 0xffff) + (result >> 16);
            }
            result = ~result;
            return (UInt16)result;
        }
        #endregion

        #region ip checksum
        public static UInt16 ip_sum_calc(byte[] data)
        {
            UInt16 section_16;

            UInt32 result = 0;
            int length = data.Length;
            // Bytes 10–11 are the IPv4 header checksum field. They are zeroed in the caller's
            // array so the old value does not enter the sum. data must be at least 12 bytes and of
            // even length, since nothing pads it and ToUInt16 needs two bytes at every step.
            data[10] = 0x00;
            data[11] = 0x00;


            for (int i = 0; i < length; i += 2)
            {
                section_16 = System.BitConverter.ToUInt16(data, i);
                section_16 = Endian.SwapUInt16(section_16);
                result = result + section_16;
            }

            while ((result >> 16) != 0)
            {

                result = (result & 0xffff) + (result >> 16);

            }

            result = ~result;

            return (UInt16)result;
        }

        #endregion

        #region tcp checksum
        public static UInt16 tcp_sum_calc(byte[] ip, byte[] tcp)
        {

            UInt16 prtocol = 0x06;
            UInt16 placehold = 0;
            // The TCP checksum field sits at offset 16. It is cleared in the caller's array before
            // padding, and the padding then works on a copy.
            tcp[16] = 0x00; tcp[17] = 0x00;
            UInt16 section;
            UInt32 result;
            int tcp_length = tcp.Length;
            if (tcp_length % 2 == 1)
            {
                placehold = 1;
                tcp = InsertNumber(tcp, 0, tcp.Length);
            }

            result = 0;
            // tcp_length + placehold is the padded length, while the pseudo-header below uses the
            // unpadded tcp_length.
            for (int i = 0; i < tcp_length + placehold; i += 2)
            {
                section = System.BitConverter.ToUInt16(tcp, i);
                section = Endian.SwapUInt16(section);
                result = result + (UInt32)section;
            }

            byte[] src_ip_addr = new byte[4];
            // The IPv4 source and destination addresses sit at offsets 12 and 16 of the IP header,
            // so ip must hold at least 20 bytes.
            Array.Copy(ip, 12, src_ip_addr, 0, src_ip_addr.Length);

            byte[] dest_ip_addr = new byte[4];
            Array.Copy(ip, 16, dest_ip_addr, 0, dest_ip_addr.Length);

            for (int i = 0; i < 4; i += 2)
            {
                section = System.BitConverter.ToUInt16(src_ip_addr, i);
                section = Endian.SwapUInt16(section);
                result = result + section;
            }
            for (int i = 0; i < 4; i += 2)
            {
                section = System.BitConverter.ToUInt16(dest_ip_addr, i);
                section = Endian.SwapUInt16(section);
                result = result + section;
            }
            // Protocol 6 and the TCP segment length complete the pseudo-header; e.g. a 20-byte
            // segment adds 6 + 20 = 26.
            result = result + prtocol + (UInt32)tcp_length;

            while ((result >> 16) != 0)
            {

                result = (result & 0xffff) + (result >> 16);

            }

            result = ~result;

            return (UInt16)result;
        }
        #endregion

        #region tcp v6 checksum
        public static UInt16 tcpv6_sum_calc(byte[] ip, byte[] tcp)
        {
            UInt16 prtocol = 0x06;
            UInt16 placehold = 0;
            tcp[16] = 0x00; tcp[17] = 0x00;
            UInt16 section;
            UInt32 result;
            byte[] ip_src = new byte[32];
            // The 32 bytes from offset 8 cover the IPv6 source and destination addresses back to
            // back, so ip must hold at least 40 bytes.
            Array.Copy(ip, 8, ip_src, 0, ip_src.Length);
            int tcp_length = tcp.Length;
            if (tcp_length % 2 == 1)
            {
                placehold = 1;
                tcp = InsertNumber(tcp, 0, tcp.Length);
            }

            result = 0;
            for (int i = 0; i < tcp_length + placehold; i += 2)
            {
                section = System.BitConverter.ToUInt16(tcp, i);
                section = Endian.SwapUInt16(section);
                result = result + (UInt32)section;
            }
            int length = ip_src.Length;
            for (int i = 0; i < length; i += 2)
            {
                section = System.BitConverter.ToUInt16(ip_src, i);
                section = Endian.SwapUInt16(section);
                result = result + section;
            }
            // Next header 6 and the unpadded segment length complete the IPv6 pseudo-header sum.
            result = result + prtocol + (UInt32)tcp_length;

            while ((result >> 16) != 0)
            {

                result = (result & 0xffff) + (result >> 16);

            }

            result = ~result;

            return (UInt16)result;
        }
        #endregion

        #region udp checksum

        public static UInt16 udp_sum_calc(byte[] ip, byte[] udp)
        {
            UInt16 prtocol = 0x11;
            UInt16 placehold = 0;
            // UDP keeps its checksum at offset 6, and it is cleared in the caller's array.
            udp[6] = 0x00; udp[7] = 0x00;
            UInt16 section;
            UInt32 result;
            int udp_length = udp.Length;
            if (udp_length % 2 == 1)
            {
                placehold = 1;
                udp = InsertNumber(udp, 0, udp.Length);
            }

            result = 0;
            for (int i = 0; i < udp_length + placehold; i += 2)
            {
                section = System.BitConverter.ToUInt16(udp, i);
                section = Endian.SwapUInt16(section);
                result = result + (UInt32)section;
            }

            byte[] src_ip_addr = new byte[4];
            Array.Copy(ip, 12, src_ip_addr, 0, src_ip_addr.Length);

            byte[] dest_ip_addr = new byte[4];
            Array.Copy(ip, 16, dest_ip_addr, 0, dest_ip_addr.Length);

            for (int i = 0; i < 4; i += 2)
            {
                section = System.BitConverter.ToUInt16(src_ip_addr, i);
                section = Endian.SwapUInt16(section);
                result = result + section;
            }
            for (int i = 0; i < 4; i += 2)
            {
                section = System.BitConverter.ToUInt16(dest_ip_addr, i);
                section = Endian.SwapUInt16(section);
                result = result + section;
            }
            // The pseudo-header adds protocol 17 (0x11) and the unpadded UDP length.
            result = result + prtocol + (UInt32)udp_length;

            while ((result >> 16) != 0)
            {

                result = (result & 0xffff) + (result >> 16);

            }

            result = ~result;

            return (UInt16)result;
        }
        #endregion

        #region udp v6 checksum

        public static UInt16 udpv6_sum_calc(byte[] ip, byte[] udp)
        {

            UInt16 protocol = 0x11;
            UInt16 placehold = 0;
            udp[6] = 0x00; udp[7] = 0x00;
            UInt16 section;
            UInt32 result;
            byte[] ip_src = new byte[32];
            Array.Copy(ip, 8, ip_src, 0, ip_src.Length);

            int udp_length = udp.Length;
        
            if (udp_length % 2 == 1)
            {
                placehold = 1;
                udp = InsertNumber(udp, 0, udp.Length);
            }

            result = 0;
            for (int i = 0; i < udp_length + placehold; i += 2)
            {
                section = System.BitConverter.ToUInt16(udp, i);
                section = Endian.SwapUInt16(section);
                result = result + (UInt32)section;
            }

            int length = ip_src.Length;
            for (int i = 0; i < length; i += 2)
            {
                section = System.BitConverter.ToUInt16(ip_src, i);
                section = Endian.SwapUInt16(section);
                result = result + section;
            }

            // This is the same IPv6 pseudo-header as the TCP version, with protocol 17.
            result = result + protocol + (UInt32)udp_length;

            while ((result >> 16) != 0)
            {
                result = (result & 0xffff) + (result >> 16);
            }

            result = ~result;

            return (UInt16)result;
        }

        #endregion

        #region l4 checksum
        // calc L4 alone check sum, used in IGMP ICMP

        public static UInt16 l4_sum_calc(byte[] data)
        {
            UInt16 section_16;
            UInt32 result = 0;
            int length = data.Length;
            // No pseudo-header is used here: the sum covers only data, whose checksum field at
            // bytes 2–3 is cleared first. Input is not padded, so data must have even length.
            data[2] = 0x00; data[3] = 0x00;
            for (int i = 0; i < length; i += 2)
            {
                section_16 = System.BitConverter.ToUInt16(data, i);
                section_16 = Endian.SwapUInt16(section_16);
                result = result + section_16;
            }
            while ((result >> 16) != 0)
            {
                result = (result & 0xffff) + (result >> 16);
            }
            result = ~result;

            return (UInt16)result;
        }
        #endregion

        #region icmp v6 checksum

        public static UInt16 icmpv6_sum_calc(byte[] ip, byte[] data)
        {
            UInt16 protocol = 58;
            UInt16 placehold = 0;
            UInt16 section;
            UInt32 result = 0;
            // ICMPv6, unlike ICMP in l4_sum_calc, includes the IPv6 pseudo-header, here with next
            // header 58.
            data[2] = 0x00; data[3] = 0x00;
            byte[] ip_src = new byte[32];
            Array.Copy(ip, 8, ip_src, 0, ip_src.Length);
            int data_length = data.Length;
            if (data_length % 2 == 1)
            {
                placehold = 1;
                data = InsertNumber(data, 0, data.Length);
            }
            for (int i = 0; i < data_length + placehold; i += 2)
            {
                section = System.BitConverter.ToUInt16(data, i);
                section = Endian.SwapUInt16(section);
                result = result + (UInt32)section;
            }
            int length = ip_src.Length;
            for (int i = 0; i < length; i += 2)
            {
                section = System.BitConverter.ToUInt16(ip_src, i);
                section = Endian.SwapUInt16(section);
                result = result + section;
            }
            result = result + protocol + (UInt32)data_length;
            while ((result >> 16) != 0)
            {
                result = (result & 0xffff) + (result >> 16);
            }
            result = ~result;
            return (UInt16)result;
        }
        #endregion

    }
}
