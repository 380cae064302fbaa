/*
 * Holds a port's media settings: either auto-negotiation with a flag per offered speed, or one
 * forced speed stored as an EnumForceType index. SetToDefault picks auto or force from the port's
 * capabilities and copies them through SetToAuto or SetToForce. The Editable_ methods decide what
 * may be changed from both the port's capabilities and the current mode. ToNSConfig maps the
 * chosen speeds onto three parallel tables indexed in EnumForceType order, so those tables,
 * ForceUse and the enum must keep the same order and length.
 */
using System;
using BrineTia;

namespace Configuration
{
    /// <summary>
    /// The media type of a port: auto-negotiation with the speeds it offers, or one forced speed;
    /// link up or down, MDI, copper or fiber and the master/slave choice.
    /// </summary>
    [Serializable]
    public class MediaTypeConfig : ConfigBase
    {
        public enum EnumForceType
        {
            Force_10_Half, Force_10_Full, Force_100_Half, Force_100_Full, Force_1000_Full, Force_2_5G_Full, Force_5G_Full,
            Force_10G_Full, Force_25G_Full, Force_40G_Full, Force_50G_Full, Force_100G_Full, Force_200G_Full, Force_400G_Full,
            Force_500G_Full, Force_1000G_Full,
        }
        public enum EnumLinkType { LinkDown = 0, LinkUp = 1 }
        public enum EnumMDIType { Auto_MDI_X = 0, Force_MDI = 1, Force_MDI_X = 2 }
        public enum EnumCopperFiberType { Copper = 0, Fiber = 1 }
        /// <summary>Same values as Property_MediaType.MasterSlave.</summary>
        public enum EnumMasterSlaveMode { Detect = 0, Master = 1, Slave = 2, Auto_Prefer_Master = 3, Auto_Prefer_Slave = 4 }

        /// <summary>
        /// SetToAuto and SetToForce always set Is_Auto and Is_Force together, so exactly one of
        /// them is true after either call.
        /// </summary>
        public bool Is_Auto = true;
        public bool Is_Force = false;
        public bool Enable_Auto10MH, Enable_Auto10MF, Enable_Auto100MH, Enable_Auto100MF, Enable_Auto1GH, Enable_Auto1GF,
                    Enable_Auto2_5GH, Enable_Auto2_5GF, Enable_Auto5GH, Enable_Auto5GF, Enable_Auto10GF, Enable_Auto25GF,
                    Enable_Auto40GF, Enable_Auto50GF, Enable_Auto100GF, Enable_Auto200GF, Enable_Auto400GF, Enable_Auto500GF,
                    Enable_Auto1000GF;
        /// <summary>
        /// An index into EnumForceType and the tables below; the default 4 is Force_1000_Full.
        /// </summary>
        public uint ForceType = (uint)EnumForceType.Force_1000_Full;
        public uint LinkType = (uint)EnumLinkType.LinkUp;
        public uint MDIType = (uint)EnumMDIType.Auto_MDI_X;
        public uint CopperFiberType = (uint)EnumCopperFiberType.Copper;
        public uint MasterSlaveMode = (uint)EnumMasterSlaveMode.Detect;

        public MediaTypeConfig Clone()
        {
            return (MediaTypeConfig)this.MemberwiseClone();
        }

        /// <summary>Auto-negotiation offering every speed the port has, link up, auto MDI.</summary>
        public override void SetToDefault(PortProperty property)
        {
            dirty = true;
            LinkType = (uint)EnumLinkType.LinkUp;
            MDIType = (uint)EnumMDIType.Auto_MDI_X;
            CopperFiberType = (uint)EnumCopperFiberType.Copper;
            MasterSlaveMode = (uint)property.Media.Default_MasterSlaveMode_Setting;
            // Auto is chosen when the port supports it or when it supports no forcing, so a port
            // with neither capability still ends up in auto mode with whatever speeds its UseAuto
            // flags give.
            if (property.Media.UseAuto || !property.Media.UseForce)
                SetToAuto(property.Media);
            else
                SetToForce(property.Media);
        }

        public void SetToAuto(Property_MediaType p)
        {
            Is_Auto = true;
            Is_Force = false;
            Enable_Auto10MH = p.UseAuto10MH; Enable_Auto10MF = p.UseAuto10MF; Enable_Auto100MH = p.UseAuto100MH;
            Enable_Auto100MF = p.UseAuto100MF; Enable_Auto1GH = p.UseAuto1GH; Enable_Auto1GF = p.UseAuto1GF;
            Enable_Auto2_5GH = p.UseAuto2_5GH; Enable_Auto2_5GF = p.UseAuto2_5GF; Enable_Auto5GH = p.UseAuto5GH;
            Enable_Auto5GF = p.UseAuto5GF; Enable_Auto10GF = p.UseAuto10GF; Enable_Auto25GF = p.UseAuto25GF;
            Enable_Auto40GF = p.UseAuto40GF; Enable_Auto50GF = p.UseAuto50GF; Enable_Auto100GF = p.UseAuto100GF;
            Enable_Auto200GF = p.UseAuto200GF; Enable_Auto400GF = p.UseAuto400GF; Enable_Auto500GF = p.UseAuto500GF;
            Enable_Auto1000GF = p.UseAuto1000GF;
        }

        /// <summary>Forces the fastest speed the port can be forced to.</summary>
        public void SetToForce(Property_MediaType p)
        {
            Is_Auto = false;
            Is_Force = true;
            bool[] use = ForceUse(p);
            // Scans from the fastest speed downward and keeps the first one the port allows; for a
            // port allowing 100M full and 1G full, the loop stops at index 4, Force_1000_Full. If
            // no speed is allowed, ForceType keeps its previous value.
            for (int i = use.Length - 1; i >= 0; i--)
            {
                if (use[i])
                {
                    ForceType = (uint)i;
                    break;
                }
            }
        }

        private static bool[] ForceUse(Property_MediaType p)
        {
            // Entries follow EnumForceType order, so index i here and ForceType i name the same
            // speed.
            return new bool[] { p.UseForce10MH, p.UseForce10MF, p.UseForce100MH, p.UseForce100MF, p.UseForce1GF, p.UseForce2_5GF,
                                p.UseForce5GF, p.UseForce10GF, p.UseForce25GF, p.UseForce40GF, p.UseForce50GF, p.UseForce100GF,
                                p.UseForce200GF, p.UseForce400GF, p.UseForce500GF, p.UseForce1000GF };
        }

        /// <summary>
        /// Speed editing needs both port support for the mode and that mode being selected; MDI,
        /// copper/fiber and master/slave depend only on the port.
        /// </summary>
        public bool Editable_AutoSpeed(Property_MediaType p) { return p.UseAuto && Is_Auto; }
        public bool Editable_ForceSpeed(Property_MediaType p) { return p.UseForce && Is_Force; }
        public bool Editable_MDI(Property_MediaType p) { return p.UseMDIX; }
        public bool Editable_CopperFiber(Property_MediaType p) { return p.UseCopperFiber; }
        public bool Editable_MasterSlave(Property_MediaType p) { return p.UseMasterSlave; }
        public bool Editable_MasterSlave_AutoDetect(Property_MediaType p) { return p.UseMasterSlave && p.Use_AutoDetect; }

        /// <summary>
        /// The media type for each EnumForceType index; the four 10M and 100M entries all map to
        /// the FE type.
        /// </summary>
        private static readonly RMModuleFPGA_MEDIATYPE[] force_media =
        {
            RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_FE, RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_FE,
            RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_FE, RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_FE,
            RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_GE, RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_2_5GE,
            RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_5GE, RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_10GE,
            RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_25GE, RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_40GE,
            RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_50GE, RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_100GE,
            RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_200GE, RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_400GE,
            RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_500GE, RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_1000GE,
        };

        /// <summary>
        /// The capability bit for each index; 10M and 100M half duplex share the FE half duplex
        /// bit, and their full duplex entries share the FE full duplex bit.
        /// </summary>
        private static readonly RMModuleFPGA_MEDIATYPE_CAPABILITY[] force_ability =
        {
            RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_HALF_DUPLEX, RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX,
            RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_HALF_DUPLEX, RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX,
            RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_GE_FULL_DUPLEX, RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_2_5GE_FULL_DUPLEX,
            RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_5GE_FULL_DUPLEX, RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_10GE_FULL_DUPLEX,
            RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_25GE_FULL_DUPLEX, RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_40GE_FULL_DUPLEX,
            RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_50GE_FULL_DUPLEX, RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_100GE_FULL_DUPLEX,
            RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_200GE_FULL_DUPLEX, RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_400GE_FULL_DUPLEX,
            RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_500GE_FULL_DUPLEX, RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_1000GE_FULL_DUPLEX,
        };

        /// <summary>The link status code of each forced speed, in EnumForceType order.</summary>
        private static readonly HandleReport_LinkStatus.MediaSpeed[] force_code =
        {
            HandleReport_LinkStatus.MediaSpeed.Force_10MH, HandleReport_LinkStatus.MediaSpeed.Force_10MF,
            HandleReport_LinkStatus.MediaSpeed.Force_100MH, HandleReport_LinkStatus.MediaSpeed.Force_100MF,
            HandleReport_LinkStatus.MediaSpeed.Force_1000MF, HandleReport_LinkStatus.MediaSpeed.Force_2_5GF,
            HandleReport_LinkStatus.MediaSpeed.Force_5GF, HandleReport_LinkStatus.MediaSpeed.Force_10GF,
            HandleReport_LinkStatus.MediaSpeed.Force_25GF, HandleReport_LinkStatus.MediaSpeed.Force_40GF,
            HandleReport_LinkStatus.MediaSpeed.Force_50GF, HandleReport_LinkStatus.MediaSpeed.Force_100GF,
            HandleReport_LinkStatus.MediaSpeed.Force_200GF, HandleReport_LinkStatus.MediaSpeed.Force_400GF,
            HandleReport_LinkStatus.MediaSpeed.Force_500GF, HandleReport_LinkStatus.MediaSpeed.Force_1000GF,
        };

        /// <summary>
        /// In auto mode the capability has one bit for each offered speed and the media type is the
        /// auto code of the fastest of them; a forced speed gives its own bit and force code. A
        /// link set down sends no capability.
        /// </summary>
        public RMModule_MEDIATYPE_T ToNSConfig(Property_MediaType property)
        {
            RMModule_MEDIATYPE_T r = new RMModule_MEDIATYPE_T();
            r.chasid = cid;
            r.boardid = bid;
            r.portid = pid;
            // The master/slave choice is filled in before the early return, so it is sent even
            // when the link is set down.
            r.manulmaster = (ushort)MasterSlaveMode;
            if (LinkType == (uint)EnumLinkType.LinkDown)
                return r;
            if (Is_Force)
            {
                // A ForceType beyond the last index is clamped to it, so 20 becomes 15 and sends
                // Force_1000GF with the 1000GE full duplex bit.
                int i = (int)Math.Min(ForceType, (uint)force_media.Length - 1);
                // In force mode, mediatype carries the link status code from force_code, while
                // auto mode below carries an entry of force_media.
                r.mediatype = (ushort)force_code[i];
                r.capability = (ushort)force_ability[i];
                return r;
            }
            // Built in table order: 10M and 100M half share slot 0 and their full duplex flags
            // share slot 1. Slots 2 and 3 are never set, and each half/full pair from 1G to 5G
            // folds into one full duplex slot.
            bool[] on = { Enable_Auto10MH || Enable_Auto100MH, Enable_Auto10MF || Enable_Auto100MF, false, false,
                          Enable_Auto1GF || Enable_Auto1GH, Enable_Auto2_5GF || Enable_Auto2_5GH, Enable_Auto5GF || Enable_Auto5GH,
                          Enable_Auto10GF, Enable_Auto25GF, Enable_Auto40GF, Enable_Auto50GF, Enable_Auto100GF, Enable_Auto200GF,
                          Enable_Auto400GF, Enable_Auto500GF, Enable_Auto1000GF };
            // Each set slot ORs its capability bit in, and mediatype is overwritten each time, so
            // it ends as the force_media entry of the highest set slot. For 100M full and 1G full
            // that gives FE_FULL | GE_FULL with type GE. If no slot is set, the loop touches
            // neither field.
            for (int i = 0; i < on.Length; i++)
            {
                if (!on[i])
                    continue;
                r.capability |= (ushort)force_ability[i];
                r.mediatype = (ushort)force_media[i];
            }
            return r;
        }
    }
}
