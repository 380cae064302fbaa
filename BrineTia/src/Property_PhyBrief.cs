/*
 * Describes PHY brief support for a card. It holds an Enable switch with a minimum firmware
 * version, copper and fiber link-partner ability words, and a PHY version string.
 * LinkPartnerAbility assigns one bit per speed, LinkPartnerAbilityToString names a single bit, and
 * IsEnable combines the switch with the version check.
 */
using System;

namespace BrineTia
{
    public class Property_PhyBrief
    {
        /// <summary>
        /// Whether phy brief is supported.
        /// </summary>
        public bool Enable = false;

        /// <summary>
        /// Minimal FW version to support phy brief
        /// </summary>
        public Version Min_FW_Version = new Version();

        /// <summary>
        /// Link Partner Ability
        /// </summary>
        public ushort Copper_Link_Partner_Ability = 0;
        /// <summary>
        /// Both ability words start at 0, which means no speed bit is set.
        /// </summary>
        public ushort Fiber_Link_Partner_Ability = 0;

        /// <summary>
        /// PHY Version information
        /// </summary>
        public string PHY_Version = null;

        /// <summary>
        /// Link Partner Ability bitmap
        /// </summary>
        /// <remarks>
        /// When model is XMS4G-2XX and XMS4X-4XX, for
        ///     bit_0: 10M Half
        ///     bit_1: 10M Full
        ///     bit_2: 100M Half
        ///     bit_3: 100M Full
        ///     bit_4: 1000M Half
        ///     bit_5: 1000M Full
        /// </remarks>
        public enum LinkPartnerAbility : int
        {
            /// <summary>
            /// Each value is a single bit within the low 16 bits, so several can be ORed into one
            /// ushort ability word.
            /// </summary>
            _10MH = 0x0001,
            _10MF = 0x0002,
            _100MH = 0x0004,
            _100MF = 0x0008,
            _1000MH = 0x0010,
            _1000MF = 0x0020,

            /// <summary>
            /// Bits 6 to 15 are full-duplex only and are not in speed order: 10G takes bit 6, ahead
            /// of 2.5G and 5G.
            /// </summary>
            _10GF = 0x0040,
            _2_5GF = 0x0080,
            _5GF = 0x0100,
            _25GF = 0x0200,
            _40GF = 0x0400,
            _50GF = 0x0800,
            _100GF = 0x1000,
            _200GF = 0x2000,
            _400GF = 0x4000,
            _500GF = 0x8000
        }

        /// <summary>
        /// This matches only an exact single flag. A combined word such as 0x0028 (100M Full plus
        /// 1000M Full) falls to the default, so bits must be tested and named one at a time.
        /// </summary>
        public static string LinkPartnerAbilityToString(LinkPartnerAbility ability)
        {
            switch (ability)
            {
                case Property_PhyBrief.LinkPartnerAbility._10MH:
                    return "10M Half";
                case Property_PhyBrief.LinkPartnerAbility._10MF:
                    return "10M Full";
                case Property_PhyBrief.LinkPartnerAbility._100MH:
                    return "100M Half";
                case Property_PhyBrief.LinkPartnerAbility._100MF:
                    return "100M Full";
                case Property_PhyBrief.LinkPartnerAbility._1000MH:
                    return "1000M Half";
                case Property_PhyBrief.LinkPartnerAbility._1000MF:
                    return "1000M Full";
                case Property_PhyBrief.LinkPartnerAbility._10GF:
                    return "10G Full";
                case Property_PhyBrief.LinkPartnerAbility._2_5GF:
                    return "2.5G Full";
                case Property_PhyBrief.LinkPartnerAbility._5GF:
                    return "5G Full";
                case Property_PhyBrief.LinkPartnerAbility._25GF:
                    return "25G Full";
                case Property_PhyBrief.LinkPartnerAbility._40GF:
                    return "40G Full";
                case Property_PhyBrief.LinkPartnerAbility._50GF:
                    return "50G Full";
                case Property_PhyBrief.LinkPartnerAbility._100GF:
                    return "100G Full";
                case Property_PhyBrief.LinkPartnerAbility._200GF:
                    return "200G Full";
                case Property_PhyBrief.LinkPartnerAbility._400GF:
                    return "400G Full";
                case Property_PhyBrief.LinkPartnerAbility._500GF:
                    return "500G Full";
                default:
                    // String.Empty stands for any value that is not exactly one known bit,
                    // including 0.
                    return String.Empty;
            }
        }


        public bool IsEnable(Version fw_version)
        {
            if (this.Enable)
            {
                // A null version counts as unsupported and is not passed to CompareTo.
                if (fw_version == null)
                    return false;

                // Equal versions pass, and with the default Min_FW_Version of 0.0 every non-null
                // version passes.
                return fw_version.CompareTo(this.Min_FW_Version) >= 0 ? true : false;
            }

            return false;
        }
    }
}
