/*
 * Builds and parses an IS-IS PDU without TLVs: the 8-byte common header, then the fixed fields of
 * the PDU type in pdu_type. Body lays out those fields for getData, and when called with a dummy
 * length it gives getHeadLength its byte count. getData writes the getHeadLength result into both
 * the Length Indicator and the PDU Length field. setData reads the same offsets back for each PDU
 * type and parses nothing past the fixed part.
 */
using System;
using System.Collections.Generic;

namespace config.headers
{
    /// <summary>
    /// IS-IS PDU header (ISO 10589): the 8-byte common header and the fixed part of the PDU type
    /// (LAN or point-to-point Hello, LSP, CSNP, PSNP).
    /// </summary>
    [Serializable]
    public class Isis : protocol_head_base
    {
        /// <summary>
        /// The PDU Type values that Body and setData handle; any other pdu_type gets no fixed part.
        /// </summary>
        public enum PduType : byte { L1_LAN_Hello = 15, L2_LAN_Hello = 16, P2P_Hello = 17, L1_LSP = 18, L2_LSP = 20, L1_CSNP = 24, L2_CSNP = 25, L1_PSNP = 26, L2_PSNP = 27 }

        public byte version_protocol_id = 1;
        public byte system_id_length = 0;
        public byte pdu_type = (byte)PduType.L1_LAN_Hello;
        public byte version2 = 1;
        public byte max_area_address = 0;

        public byte circuit_type = 1;
        public byte[] system_id_of_sender = new byte[6];
        public ushort holding_timer = 30;
        public byte priority = 64;
        public byte[] system_id_of_designated_is = new byte[7];
        public byte local_circuit_id = 0;

        public ushort remaining_lifetime = 1200;
        public byte[] lsp_id = new byte[8];
        public byte[] sequence_number = new byte[4];
        public byte type_block = 3;

        public byte[] source_id = new byte[7];
        public byte[] start_lsp_id = new byte[8];
        public byte[] end_lsp_id = new byte[8];

        public override string ProtocolName()
        {
            return "IS-IS";
        }

        public override int getHeadLength(ProtocolHeads heads = null)
        {
            // The PDU length value does not change the byte count, so Body(0) is built only to
            // measure it. This gives LAN Hello 19 + 8 = 27, P2P Hello 20, LSP 27, CSNP 33, PSNP
            // 17, and 8 for any other type.
            return Body(0).Count + 8;
        }

        /// <summary>
        /// The PDU-specific fixed fields, with pdu_len in the PDU length field.
        /// </summary>
        List<byte> Body(int pdu_len)
        {
            List<byte> v = new List<byte>();
            // Big-endian PDU Length, placed at a different position for each PDU type.
            byte[] len = { (byte)(pdu_len >> 8), (byte)pdu_len };
            switch ((PduType)pdu_type)
            {
                case PduType.L1_LAN_Hello:
                case PduType.L2_LAN_Hello:
                case PduType.P2P_Hello:
                    v.Add(circuit_type);
                    v.AddRange(system_id_of_sender);
                    v.Add((byte)(holding_timer >> 8)); v.Add((byte)holding_timer);
                    v.AddRange(len);
                    // Point-to-point Hellos end with the local circuit ID, while LAN Hellos carry
                    // the priority and the 7-byte designated IS ID instead.
                    if (pdu_type == (byte)PduType.P2P_Hello)
                        v.Add(local_circuit_id);
                    else
                    {
                        v.Add(priority);
                        v.AddRange(system_id_of_designated_is);
                    }
                    break;
                case PduType.L1_LSP:
                case PduType.L2_LSP:
                    v.AddRange(len);
                    v.Add((byte)(remaining_lifetime >> 8)); v.Add((byte)remaining_lifetime);
                    v.AddRange(lsp_id);
                    v.AddRange(sequence_number);
                    // The two bytes after the sequence number are written as zero.
                    v.Add(0); v.Add(0);
                    v.Add(type_block);
                    break;
                case PduType.L1_CSNP:
                case PduType.L2_CSNP:
                    v.AddRange(len);
                    v.AddRange(source_id);
                    v.AddRange(start_lsp_id);
                    v.AddRange(end_lsp_id);
                    break;
                case PduType.L1_PSNP:
                case PduType.L2_PSNP:
                    v.AddRange(len);
                    v.AddRange(source_id);
                    break;
            }
            return v;
        }

        public override byte[] getData(ProtocolHeads heads = null)
        {
            int hlen = getHeadLength(heads);
            List<byte> v = new List<byte>();
            // Fixed first byte of every PDU this class writes; setData does not read it.
            v.Add(0x83);
            // The Length Indicator covers the whole fixed header, because this class writes no
            // TLVs.
            v.Add((byte)hlen);
            v.Add(version_protocol_id);
            v.Add(system_id_length);
            // Only the low 5 bits form the PDU type; the upper three are written as zero.
            v.Add((byte)(pdu_type & 0x1F));
            v.Add(version2);
            // Reserved byte, written as zero and skipped by setData.
            v.Add(0);
            v.Add(max_area_address);
            v.AddRange(Body(hlen));
            return v.ToArray();
        }

        public override void setData(ProtocolHeads heads, byte[] data, int offset, int length)
        {
            version_protocol_id = data[offset + 2];
            system_id_length = data[offset + 3];
            // Masked as in getData, so the switch sees only the 5-bit type. The Length Indicator
            // at byte 1 is not read.
            pdu_type = (byte)(data[offset + 4] & 0x1F);
            version2 = data[offset + 5];
            max_area_address = data[offset + 7];
            int i = offset + 8;
            switch ((PduType)pdu_type)
            {
                case PduType.L1_LAN_Hello:
                case PduType.L2_LAN_Hello:
                case PduType.P2P_Hello:
                    circuit_type = data[i];
                    Array.Copy(data, i + 1, system_id_of_sender, 0, 6);
                    // Bytes i+9 and i+10 hold the PDU Length and are skipped, so both Hello forms
                    // continue at i+11.
                    holding_timer = (ushort)((data[i + 7] << 8) | data[i + 8]);
                    if (pdu_type == (byte)PduType.P2P_Hello)
                        local_circuit_id = data[i + 11];
                    else
                    {
                        priority = data[i + 11];
                        Array.Copy(data, i + 12, system_id_of_designated_is, 0, 7);
                    }
                    break;
                case PduType.L1_LSP:
                case PduType.L2_LSP:
                    // Bytes i and i+1 are the PDU Length, and i+16 and i+17 after the sequence
                    // number are skipped before the byte at i+18.
                    remaining_lifetime = (ushort)((data[i + 2] << 8) | data[i + 3]);
                    Array.Copy(data, i + 4, lsp_id, 0, 8);
                    Array.Copy(data, i + 12, sequence_number, 0, 4);
                    type_block = data[i + 18];
                    break;
                case PduType.L1_CSNP:
                case PduType.L2_CSNP:
                    // CSNP and PSNP share a layout of length followed by the 7-byte source ID;
                    // CSNP adds the 8-byte start and end LSP IDs.
                    Array.Copy(data, i + 2, source_id, 0, 7);
                    Array.Copy(data, i + 9, start_lsp_id, 0, 8);
                    Array.Copy(data, i + 17, end_lsp_id, 0, 8);
                    break;
                case PduType.L1_PSNP:
                case PduType.L2_PSNP:
                    Array.Copy(data, i + 2, source_id, 0, 7);
                    break;
            }
        }
    }
}
