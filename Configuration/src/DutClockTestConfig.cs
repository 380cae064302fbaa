/*
 * Holds one port's clock-test settings, which are a link speed chosen from SpeedMode and a
 * test_time value, and turns them into an RMModule_MEDIATYPE_T, a media-type code, or changes to a
 * MediaTypeConfig. SetToDefault and Compatibility_Process both read the speed flags in the port's
 * Property_ClockTest. The first picks the fastest allowed speed outright and resets test_time. The
 * second stamps the current version and, when the clock test is enabled, keeps the stored speed
 * only while it is still allowed. ToNSConfig, GetSpeedValue and CovertToMediaTypeConfig all switch
 * on speed, so a new SpeedMode member needs a case in each of them and a flag check in both
 * defaulting methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrineTia;

namespace Configuration
{
    /// <summary>
    /// Marked serializable so the fields can be stored and restored as object state, including the
    /// private version field; Compatibility_Process reads that restored version before replacing it
    /// with the current one.
    /// </summary>
    [Serializable]
    public class DutClockTestConfig : ConfigBase
    {
        //--------------------------------------------------------------------------------------
        private const int MAJOR_VERSION = 1;
        private const int MINOR_VERSION = 0;
        //--------------------------------------------------------------------------------------
        public enum SpeedMode 
        { 
            /// <summary>
            /// Pinned to 0, which makes default(SpeedMode) equal Speed_100M; the members that
            /// follow take 1 to 12 in declaration order.
            /// </summary>
            Speed_100M = 0, 
            Speed_1000M, 
            Speed_2_5G, 
            Speed_5G, 
            Speed_10G, 
            Speed_25G, 
            Speed_40G, 
            Speed_50G, 
            Speed_100G, 
            Speed_200G, 
            Speed_400G, 
            Speed_500G,
            /// <summary>
            /// Last and highest member, value 12. A member added after it is treated as the fastest
            /// only if its flag check is also placed last in SetToDefault and
            /// Compatibility_Process.
            /// </summary>
            Speed_1000G
        }
        //--------------------------------------------------------------------------------------
        private System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);
        /// <summary>
        /// Starting speed for a newly constructed object; SetToDefault and Compatibility_Process
        /// may replace it based on the port's flags.
        /// </summary>
        public DutClockTestConfig.SpeedMode speed = DutClockTestConfig.SpeedMode.Speed_1000M;
        /// <summary>
        /// SetToDefault writes the same 60 again, so changing the starting value means changing it
        /// in both places.
        /// </summary>
        public int test_time = 60;    
        //--------------------------------------------------------------------------------------
        public DutClockTestConfig Clone()
        {
            // Copies member by member through an object initializer: the cid, bid, pid, dirty,
            // CardType, CardName, PortTag and PortName members are inherited, since this class
            // does not declare them, and speed and test_time are its own. A member missing from
            // this list ends up with the new object's initial value instead of the source's; for
            // example, an added field would come back with its initializer value. version is
            // shared by reference, and System.Version is immutable, so neither copy can change it
            // for the other.
            return new DutClockTestConfig()
            {
                version = this.version,
				cid = this.cid,
				bid = this.bid,
				pid = this.pid,
				dirty = this.dirty,
                CardType = this.CardType,
                CardName = this.CardName,
				PortTag = this.PortTag,
				PortName = this.PortName,

                speed = this.speed,
                test_time = this.test_time
            };
        }
        /// <summary>
        /// Replaces speed and test_time with defaults taken from the port's ClockTest flags,
        /// without checking Enable as Compatibility_Process does. The checks are separate ifs, not
        /// else-ifs, so each true flag overwrites the previous choice and the fastest enabled speed
        /// wins. Example: Use1G and Use10G true and all others false gives Speed_1000M, then
        /// Speed_10G. If no flag is true, speed keeps whatever it held before the call.
        /// </summary>
        public override void SetToDefault(PortProperty portProperty)
        {
            // portProperty must be non-null, or reading ClockTest throws NullReferenceException
            // before any field changes.
            Property_ClockTest flap_property = portProperty.ClockTest;

            // Set unconditionally and before any speed choice, so the object is flagged even when
            // no flag below matches and speed stays the same.
            this.dirty = true;
 
            // First and slowest check; any later true flag replaces this result.
            if (flap_property.Use100M)
            {
                speed = SpeedMode.Speed_100M;
            }
            if (flap_property.Use1G)
            {
                speed = SpeedMode.Speed_1000M;
            }
            if (flap_property.Use2_5G)
            {
                speed = SpeedMode.Speed_2_5G;
            }
            if (flap_property.Use5G)
            {
                speed = SpeedMode.Speed_5G;
            }
            if (flap_property.Use10G)
            {
                speed = SpeedMode.Speed_10G;
            }
            if (flap_property.Use25G)
            {
                speed = SpeedMode.Speed_25G;
            }
            if (flap_property.Use40G)
            {
                speed = SpeedMode.Speed_40G;
            }
            if (flap_property.Use50G)
            {
                speed = SpeedMode.Speed_50G;
            }
            if (flap_property.Use100G)
            {
                speed = SpeedMode.Speed_100G;
            }
            if (flap_property.Use200G)
            {
                speed = SpeedMode.Speed_200G;
            }
            if (flap_property.Use400G)
            {
                speed = SpeedMode.Speed_400G;
            }
            if (flap_property.Use500G)
            {
                speed = SpeedMode.Speed_500G;
            }
            // Last and fastest check, so a true Use1000G overrides every other flag regardless of
            // what was set above.
            if (flap_property.Use1000G)
            {
                speed = SpeedMode.Speed_1000G;
            }           
            // test_time returns to 60 whatever the flags say and whatever it was before.
            this.test_time = 60;
        }
        /// <summary>
        /// Brings loaded settings up to date. It first records the stored version and stamps the
        /// current one. Then, only when the port's clock test is enabled, it rebuilds the list of
        /// allowed speeds from the ClockTest flags and moves speed to the fastest allowed entry if
        /// the stored speed is no longer in that list.
        /// </summary>
        public override void Compatibility_Process(PortProperty portProperty)
        {
            // Captured before the overwrite on the next line. Version(1, 0).ToString() yields
            // "1.0", the same text as the first case label in the switch below.
            string last_version = version.ToString();
            // Stamped before the Enable check, so a disabled clock test still leaves this object
            // marked with the current version.
            version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

            Property_ClockTest flap_property = portProperty.ClockTest;
            // With the clock test disabled, speed is left as loaded even if its flag is no longer
            // set.
            if (!flap_property.Enable)
            {
                return;
            }

            // Filled in the same ascending order as SpeedMode, so its last element is the fastest
            // allowed speed; at most one entry is added per flag, so there are no duplicates.
            List<DutClockTestConfig.SpeedMode> all_speed_list = new List<SpeedMode>();
            if (flap_property.Use100M)
            {
                all_speed_list.Add(SpeedMode.Speed_100M);
            }
            if (flap_property.Use1G)
            {
                all_speed_list.Add(SpeedMode.Speed_1000M);
            }
            if (flap_property.Use2_5G)
            {
                all_speed_list.Add(SpeedMode.Speed_2_5G);
            }
            if (flap_property.Use5G)
            {
                all_speed_list.Add(SpeedMode.Speed_5G);
            }
            if (flap_property.Use10G)
            {
                all_speed_list.Add(SpeedMode.Speed_10G);
            }
            if (flap_property.Use25G)
            {
                all_speed_list.Add(SpeedMode.Speed_25G);
            }
            if (flap_property.Use40G)
            {
                all_speed_list.Add(SpeedMode.Speed_40G);
            }
            if (flap_property.Use50G)
            {
                all_speed_list.Add(SpeedMode.Speed_50G);
            }            
            if (flap_property.Use100G)
            {
                all_speed_list.Add(SpeedMode.Speed_100G);
            }
            if (flap_property.Use200G)
            {
                all_speed_list.Add(SpeedMode.Speed_200G);
            }
            if (flap_property.Use400G)
            {
                all_speed_list.Add(SpeedMode.Speed_400G);
            }
            if (flap_property.Use500G)
            {
                all_speed_list.Add(SpeedMode.Speed_500G);
            }    
            if (flap_property.Use1000G)
            {
                all_speed_list.Add(SpeedMode.Speed_1000G);
            }

            // IndexOf uses enum equality and returns -1 only when speed is absent. Example: speed
            // is Speed_25G but only Use1G and Use10G are set, so the list is [Speed_1000M,
            // Speed_10G]; 25G is missing and speed becomes Speed_10G. A speed that is still
            // allowed is kept even when faster ones are also allowed.
            if (all_speed_list.IndexOf(this.speed) == -1) //现在的速率被去掉了脚本，有再添加的可能
            {
                // Last() gives the fastest allowed speed because of the ascending fill order. If
                // no flag is set the list is empty, and Enumerable.Last throws
                // InvalidOperationException here.
                speed = all_speed_list.Last();
            }

            switch (last_version)
            {
                case "1.0":
                    break;
                case "2.0":
                    break;
                case "3.0":
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Builds a new RMModule_MEDIATYPE_T for this port at the selected speed. The ids come from
        /// this object. The capability bits come from property.Media's auto flags, limited to rates
        /// at or below the selected speed. mediatype is the code for the selected speed, and
        /// manulmaster is property.ClockTest's per-speed master/slave value. Nothing on this object
        /// changes. property, its Media and its ClockTest must be non-null for any speed that
        /// reaches a case.
        /// </summary>
        public RMModule_MEDIATYPE_T ToNSConfig(PortProperty property)
        {
            // A fresh instance on each call, so results of earlier calls are not shared or
            // altered.
            RMModule_MEDIATYPE_T param = new RMModule_MEDIATYPE_T();

            // Copies the inherited cid, bid and pid into the structure's chasid, boardid and
            // portid.
            param.chasid = this.cid;
            param.boardid = this.bid;
            param.portid = this.pid;

            // These three fields start at 0 so the OR operations below build on an empty mask. If
            // speed holds a value outside the enum, no case matches and all three stay 0.
            param.capability = 0;
            param.mediatype = 0;
            param.manulmaster = 0;
            // From 1000M upward, each case repeats the previous case's capability checks and adds
            // one for its own rate. Example: Speed_2_5G with UseAuto10MF and UseAuto1GF true and
            // the rest false gives capability = FE_FULL_DUPLEX | GE_FULL_DUPLEX, mediatype 2_5GE,
            // and manulmaster from MasterSlave_2_5G.
            switch (this.speed)
            {
                // 100M case: only the two FE duplex bits, gated by the UseAuto10MH and UseAuto10MF
                // flags, can be set, and no per-speed master/slave value is read for this rate.
                case SpeedMode.Speed_100M:
                    if (property.Media.UseAuto10MH) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_HALF_DUPLEX;
                    if (property.Media.UseAuto10MF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX;
                    param.mediatype = (ushort)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_FE;
                    // manulmaster stays 0 for 100M, the same value it was given before the switch.
                    param.manulmaster = 0;
                    break;
                // 1000M case: the FE bits plus GE_FULL_DUPLEX. From here on, each case takes
                // manulmaster from ClockTest's field for its own rate.
                case SpeedMode.Speed_1000M:
                    if (property.Media.UseAuto10MH) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_HALF_DUPLEX;
                    if (property.Media.UseAuto10MF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX;
                    if (property.Media.UseAuto1GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_GE_FULL_DUPLEX;
                    param.mediatype = (ushort)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_GE;
                    // The ushort cast keeps the low 16 bits of MasterSlave_1G's numeric value,
                    // with no overflow check in the default unchecked context.
                    param.manulmaster = (ushort)property.ClockTest.MasterSlave_1G;
                    break;
                // 2.5G case: the 1000M checks plus the 2_5GE_FULL_DUPLEX bit from UseAuto2_5GF;
                // mediatype 2_5GE and master/slave from MasterSlave_2_5G.
                case SpeedMode.Speed_2_5G:
                    if (property.Media.UseAuto10MH) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_HALF_DUPLEX;
                    if (property.Media.UseAuto10MF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX;
                    if (property.Media.UseAuto1GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_GE_FULL_DUPLEX;
                    if (property.Media.UseAuto2_5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_2_5GE_FULL_DUPLEX;
                    param.mediatype = (ushort)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_2_5GE;
                    param.manulmaster = (ushort)property.ClockTest.MasterSlave_2_5G;
                    break;
                // 5G case: the 2.5G checks plus the 5GE_FULL_DUPLEX bit from UseAuto5GF; mediatype
                // 5GE and master/slave from MasterSlave_5G.
                case SpeedMode.Speed_5G:
                    if (property.Media.UseAuto10MH) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_HALF_DUPLEX;
                    if (property.Media.UseAuto10MF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX;
                    if (property.Media.UseAuto1GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_GE_FULL_DUPLEX;
                    if (property.Media.UseAuto2_5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_2_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_5GE_FULL_DUPLEX;
                    param.mediatype = (ushort)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_5GE;
                    param.manulmaster = (ushort)property.ClockTest.MasterSlave_5G;
                    break;
                // 10G case: the 5G checks plus the 10GE_FULL_DUPLEX bit; mediatype 10GE and
                // master/slave from MasterSlave_10G.
                case SpeedMode.Speed_10G:
                    if (property.Media.UseAuto10MH) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_HALF_DUPLEX;
                    if (property.Media.UseAuto10MF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX;
                    if (property.Media.UseAuto1GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_GE_FULL_DUPLEX;
                    if (property.Media.UseAuto2_5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_2_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto10GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_10GE_FULL_DUPLEX;
                    param.mediatype = (ushort)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_10GE;
                    param.manulmaster = (ushort)property.ClockTest.MasterSlave_10G;
                    break;
                // 25G case: the 10G checks plus the 25GE_FULL_DUPLEX bit; mediatype 25GE and
                // master/slave from MasterSlave_25G.
                case SpeedMode.Speed_25G:
                    if (property.Media.UseAuto10MH) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_HALF_DUPLEX;
                    if (property.Media.UseAuto10MF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX;
                    if (property.Media.UseAuto1GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_GE_FULL_DUPLEX;
                    if (property.Media.UseAuto2_5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_2_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto10GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_10GE_FULL_DUPLEX;
                    if (property.Media.UseAuto25GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_25GE_FULL_DUPLEX;
                    param.mediatype = (ushort)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_25GE;
                    param.manulmaster = (ushort)property.ClockTest.MasterSlave_25G;
                    break;
                // 40G case: the 25G checks plus the 40GE_FULL_DUPLEX bit; mediatype 40GE and
                // master/slave from MasterSlave_40G.
                case SpeedMode.Speed_40G:
                    if (property.Media.UseAuto10MH) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_HALF_DUPLEX;
                    if (property.Media.UseAuto10MF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX;
                    if (property.Media.UseAuto1GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_GE_FULL_DUPLEX;
                    if (property.Media.UseAuto2_5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_2_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto10GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_10GE_FULL_DUPLEX;
                    if (property.Media.UseAuto25GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_25GE_FULL_DUPLEX;
                    if (property.Media.UseAuto40GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_40GE_FULL_DUPLEX;
                    param.mediatype = (ushort)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_40GE;
                    param.manulmaster = (ushort)property.ClockTest.MasterSlave_40G;
                    break;
                // 50G case: the 40G checks plus the 50GE_FULL_DUPLEX bit; mediatype 50GE and
                // master/slave from MasterSlave_50G.
                case SpeedMode.Speed_50G:
                    if (property.Media.UseAuto10MH) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_HALF_DUPLEX;
                    if (property.Media.UseAuto10MF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX;
                    if (property.Media.UseAuto1GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_GE_FULL_DUPLEX;
                    if (property.Media.UseAuto2_5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_2_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto10GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_10GE_FULL_DUPLEX;
                    if (property.Media.UseAuto25GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_25GE_FULL_DUPLEX;
                    if (property.Media.UseAuto40GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_40GE_FULL_DUPLEX;
                    if (property.Media.UseAuto50GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_50GE_FULL_DUPLEX;
                    param.mediatype = (ushort)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_50GE;
                    param.manulmaster = (ushort)property.ClockTest.MasterSlave_50G;
                    break;
                // 100G case: the 50G checks plus the 100GE_FULL_DUPLEX bit; mediatype 100GE and
                // master/slave from MasterSlave_100G.
                case SpeedMode.Speed_100G:
                    if (property.Media.UseAuto10MH) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_HALF_DUPLEX;
                    if (property.Media.UseAuto10MF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX;
                    if (property.Media.UseAuto1GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_GE_FULL_DUPLEX;
                    if (property.Media.UseAuto2_5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_2_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto10GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_10GE_FULL_DUPLEX;
                    if (property.Media.UseAuto25GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_25GE_FULL_DUPLEX;
                    if (property.Media.UseAuto40GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_40GE_FULL_DUPLEX;
                    if (property.Media.UseAuto50GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_50GE_FULL_DUPLEX;
                    if (property.Media.UseAuto100GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_100GE_FULL_DUPLEX;
                    param.mediatype = (ushort)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_100GE;
                    param.manulmaster = (ushort)property.ClockTest.MasterSlave_100G;
                    break;
                // 200G case: the 100G checks plus the 200GE_FULL_DUPLEX bit; mediatype 200GE and
                // master/slave from MasterSlave_200G.
                case SpeedMode.Speed_200G:
                    if (property.Media.UseAuto10MH) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_HALF_DUPLEX;
                    if (property.Media.UseAuto10MF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX;
                    if (property.Media.UseAuto1GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_GE_FULL_DUPLEX;
                    if (property.Media.UseAuto2_5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_2_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto10GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_10GE_FULL_DUPLEX;
                    if (property.Media.UseAuto25GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_25GE_FULL_DUPLEX;
                    if (property.Media.UseAuto40GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_40GE_FULL_DUPLEX;
                    if (property.Media.UseAuto50GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_50GE_FULL_DUPLEX;
                    if (property.Media.UseAuto100GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_100GE_FULL_DUPLEX;
                    if (property.Media.UseAuto200GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_200GE_FULL_DUPLEX;
                    param.mediatype = (ushort)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_200GE;
                    param.manulmaster = (ushort)property.ClockTest.MasterSlave_200G;
                    break;
                // 400G case: the 200G checks plus the 400GE_FULL_DUPLEX bit; mediatype 400GE and
                // master/slave from MasterSlave_400G.
                case SpeedMode.Speed_400G:
                    if (property.Media.UseAuto10MH) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_HALF_DUPLEX;
                    if (property.Media.UseAuto10MF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX;
                    if (property.Media.UseAuto1GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_GE_FULL_DUPLEX;
                    if (property.Media.UseAuto2_5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_2_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto10GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_10GE_FULL_DUPLEX;
                    if (property.Media.UseAuto25GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_25GE_FULL_DUPLEX;
                    if (property.Media.UseAuto40GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_40GE_FULL_DUPLEX;
                    if (property.Media.UseAuto50GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_50GE_FULL_DUPLEX;
                    if (property.Media.UseAuto100GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_100GE_FULL_DUPLEX;
                    if (property.Media.UseAuto200GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_200GE_FULL_DUPLEX;
                    if (property.Media.UseAuto400GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_400GE_FULL_DUPLEX;
                    param.mediatype = (ushort)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_400GE;
                    param.manulmaster = (ushort)property.ClockTest.MasterSlave_400G;
                    break;
                // 500G case: the 400G checks plus the 500GE_FULL_DUPLEX bit; mediatype 500GE and
                // master/slave from MasterSlave_500G.
                case SpeedMode.Speed_500G:
                    if (property.Media.UseAuto10MH) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_HALF_DUPLEX;
                    if (property.Media.UseAuto10MF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX;
                    if (property.Media.UseAuto1GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_GE_FULL_DUPLEX;
                    if (property.Media.UseAuto2_5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_2_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto10GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_10GE_FULL_DUPLEX;
                    if (property.Media.UseAuto25GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_25GE_FULL_DUPLEX;
                    if (property.Media.UseAuto40GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_40GE_FULL_DUPLEX;
                    if (property.Media.UseAuto50GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_50GE_FULL_DUPLEX;
                    if (property.Media.UseAuto100GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_100GE_FULL_DUPLEX;
                    if (property.Media.UseAuto200GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_200GE_FULL_DUPLEX;
                    if (property.Media.UseAuto400GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_400GE_FULL_DUPLEX;
                    if (property.Media.UseAuto500GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_500GE_FULL_DUPLEX;
                    param.mediatype = (ushort)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_500GE;
                    param.manulmaster = (ushort)property.ClockTest.MasterSlave_500G;
                    break;
                // 1000G case: every capability check in the method, including the
                // 1000GE_FULL_DUPLEX bit; mediatype 1000GE and master/slave from
                // MasterSlave_1000G.
                case SpeedMode.Speed_1000G:
                    if (property.Media.UseAuto10MH) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_HALF_DUPLEX;
                    if (property.Media.UseAuto10MF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_FE_FULL_DUPLEX;
                    if (property.Media.UseAuto1GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_GE_FULL_DUPLEX;
                    if (property.Media.UseAuto2_5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_2_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto5GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_5GE_FULL_DUPLEX;
                    if (property.Media.UseAuto10GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_10GE_FULL_DUPLEX;
                    if (property.Media.UseAuto25GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_25GE_FULL_DUPLEX;
                    if (property.Media.UseAuto40GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_40GE_FULL_DUPLEX;
                    if (property.Media.UseAuto50GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_50GE_FULL_DUPLEX;
                    if (property.Media.UseAuto100GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_100GE_FULL_DUPLEX;
                    if (property.Media.UseAuto200GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_200GE_FULL_DUPLEX;
                    if (property.Media.UseAuto400GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_400GE_FULL_DUPLEX;
                    if (property.Media.UseAuto500GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_500GE_FULL_DUPLEX;
                    if (property.Media.UseAuto1000GF) param.capability |= (ushort)RMModuleFPGA_MEDIATYPE_CAPABILITY.RMModuleFPGA_ABILITY_1000GE_FULL_DUPLEX;
                    param.mediatype = (ushort)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_1000GE;
                    param.manulmaster = (ushort)property.ClockTest.MasterSlave_1000G;
                    break;
            }
            // Written after the switch, so every call returns 0xFFFF (65535) here, whatever the
            // speed and even when no case matched.
            param.fiberdelay = 0XFFFF;
            return param;
        }
        /// <summary>
        /// Returns the RMModuleFPGA_MEDIATYPE code for the selected speed as an int. The mapping
        /// matches the mediatype that ToNSConfig writes for the same speed, so the two stay
        /// consistent only while both switches are edited together.
        /// </summary>
        public int GetSpeedValue()
        {
            // Starts at the FE code, so a speed value outside the enum, such as (SpeedMode)99,
            // returns the FE code. In that case ToNSConfig leaves mediatype at 0 instead.
            int value = (int)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_FE;
            switch (this.speed)
            {
                case SpeedMode.Speed_100M:
                    value = (int)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_FE;
                    break;
                case SpeedMode.Speed_1000M:
                    value = (int)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_GE;
                    break;
                case SpeedMode.Speed_2_5G:
                    value = (int)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_2_5GE;
                    break;
                case SpeedMode.Speed_5G:
                    value = (int)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_5GE;
                    break;
                case SpeedMode.Speed_10G:
                    value = (int)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_10GE;
                    break;
                case SpeedMode.Speed_25G:
                    value = (int)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_25GE;
                    break;
                case SpeedMode.Speed_40G:
                    value = (int)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_40GE;
                    break;
                case SpeedMode.Speed_50G:
                    value = (int)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_50GE;
                    break;
                case SpeedMode.Speed_100G:
                    value = (int)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_100GE;
                    break;
                case SpeedMode.Speed_200G:
                    value = (int)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_200GE;
                    break;
                case SpeedMode.Speed_400G:
                    value = (int)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_400GE;
                    break;
                case SpeedMode.Speed_500G:
                    value = (int)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_500GE;
                    break;
                case SpeedMode.Speed_1000G:
                    value = (int)RMModuleFPGA_MEDIATYPE.RMModuleFPGA_MEDIATYPE_1000GE;
                    break;
            }
            return value;
        }
        /// <summary>
        /// Changes the caller's media_type toward auto-negotiation at the selected speed. It acts
        /// only when the clock test is enabled, auto mode is selected, and the property's
        /// full-duplex auto flag for the selected rate is set; otherwise media_type is left exactly
        /// as passed. Enable flags for the selected rate and slower ones are only ever set to true,
        /// never cleared, so a flag already true on media_type stays true. Flags for faster rates
        /// are forced to false.
        /// </summary>
        public void CovertToMediaTypeConfig(Property_ClockTest clock_property, ref MediaTypeConfig media_type, Property_MediaType media_type_property)
        {
            //如果使能只Clock Test
            if (clock_property.Enable == false)
            {
                // Returning here leaves every field of media_type as the caller passed it,
                // including any earlier forced or auto settings.
                return;
            }
            //没有选择自协商
            if (media_type_property.UseAuto == false)
            {
                // Also returns with media_type untouched, even when the clock test itself is
                // enabled.
                return;
            }

            // Each case is guarded by the property's auto flag for its own rate. If that flag is
            // false, or speed is outside the enum, nothing is written.
            switch (this.speed)
            {
                case SpeedMode.Speed_100M:
                    {
                        // Entry requires UseAuto100MF; UseAuto100MH alone does not enter, so a
                        // 100M half-duplex-only selection changes nothing.
                        if (media_type_property.UseAuto100MF == true)
                        {
                            // Is_Auto and Is_Force are written as a pair in every case that passes
                            // its guard, so the two never both stay true from this method's
                            // writes.
                            media_type.Is_Auto = true;
                            media_type.Is_Force = false;

                            // Each of these lines only sets true; a false property flag leaves the
                            // existing media_type value in place. The last line of the group is
                            // always true here, because the guard already required UseAuto100MF.
                            if (media_type_property.UseAuto10MH == true) media_type.Enable_Auto10MH = true;
                            if (media_type_property.UseAuto10MF == true) media_type.Enable_Auto10MF = true;
                            if (media_type_property.UseAuto100MH == true) media_type.Enable_Auto100MH = true;
                            if (media_type_property.UseAuto100MF == true) media_type.Enable_Auto100MF = true;
                            // This case is the only one that clears Enable_Auto1GH; the other
                            // cases never write that field.
                            media_type.Enable_Auto1GH = false;
                            media_type.Enable_Auto1GF = false;
                            media_type.Enable_Auto2_5GH = false;
                            media_type.Enable_Auto2_5GF = false;
                            media_type.Enable_Auto5GH = false;
                            media_type.Enable_Auto5GF = false;
                            media_type.Enable_Auto10GF = false;
                            media_type.Enable_Auto25GF = false;
                            media_type.Enable_Auto40GF = false;
                            media_type.Enable_Auto50GF = false;
                            media_type.Enable_Auto100GF = false;
                            media_type.Enable_Auto200GF = false;
                            media_type.Enable_Auto400GF = false;
                            media_type.Enable_Auto500GF = false;
                            media_type.Enable_Auto1000GF = false;
                            // LinkType is set to 1 in every case that passes its guard; the method
                            // never writes any other value to it.
                            media_type.LinkType = 1;

                            // CopperFiberType is set only in the 100M and 1000M cases, and only to
                            // 1 when UseCopperFiber is true; otherwise it keeps its previous value
                            // and is not reset.
                            if (media_type_property.UseCopperFiber)
                            {
                                media_type.CopperFiberType = 1;
                            }
                        }
                    }
                    break;
                case SpeedMode.Speed_1000M:
                    {
                        // Entry requires UseAuto1GF, so the Enable_Auto1GF line below always sets
                        // true.
                        if (media_type_property.UseAuto1GF == true)
                        {
                            media_type.Is_Auto = true;
                            media_type.Is_Force = false;
                            // MasterSlaveMode is copied only when both the per-rate flag and
                            // Use_ManualSlave_With_Auto are true; otherwise it keeps its previous
                            // value. The 1G, 2.5G, 5G and 10G cases are the only ones with this
                            // step.
                            if (media_type_property.Use_MasterSlave_With_1G && media_type_property.Use_ManualSlave_With_Auto)
                            {
                                media_type.MasterSlaveMode = (ushort)clock_property.MasterSlave_1G;
                            }

                            if (media_type_property.UseAuto10MH == true) media_type.Enable_Auto10MH = true;
                            if (media_type_property.UseAuto10MF == true) media_type.Enable_Auto10MF = true;
                            if (media_type_property.UseAuto100MH == true) media_type.Enable_Auto100MH = true;
                            if (media_type_property.UseAuto100MF == true) media_type.Enable_Auto100MF = true;                            
                            // Only the full-duplex 1G flag is raised. No case reads a 1G
                            // half-duplex property flag, and this case leaves Enable_Auto1GH as it
                            // was.
                            if (media_type_property.UseAuto1GF == true) media_type.Enable_Auto1GF = true;                         
                            // Every rate above 1G is cleared, starting from 2.5G half duplex.
                            media_type.Enable_Auto2_5GH = false;
                            media_type.Enable_Auto2_5GF = false;
                            media_type.Enable_Auto5GH = false;
                            media_type.Enable_Auto5GF = false;
                            media_type.Enable_Auto10GF = false;
                            media_type.Enable_Auto25GF = false;
                            media_type.Enable_Auto40GF = false;
                            media_type.Enable_Auto50GF = false;
                            media_type.Enable_Auto100GF = false;
                            media_type.Enable_Auto200GF = false;
                            media_type.Enable_Auto400GF = false;
                            media_type.Enable_Auto500GF = false;
                            media_type.Enable_Auto1000GF = false;
                            media_type.LinkType = 1;
                            if (media_type_property.UseCopperFiber)
                            {
                                media_type.CopperFiberType = 1;
                            }
                        }
                    }
                    break;
                case SpeedMode.Speed_2_5G:
                    {
                        // Entry requires UseAuto2_5GF. The 2.5G half- and full-duplex flags are
                        // both raised from the property in this case.
                        if (media_type_property.UseAuto2_5GF == true)
                        {
                            media_type.Is_Auto = true;
                            media_type.Is_Force = false;
                            // Same two-flag rule as the 1G case, reading MasterSlave_2_5G instead.
                            if (media_type_property.Use_MasterSlave_With_2_5G && media_type_property.Use_ManualSlave_With_Auto)
                            {
                                media_type.MasterSlaveMode = (ushort)clock_property.MasterSlave_2_5G;
                            }

                            if (media_type_property.UseAuto10MH == true) media_type.Enable_Auto10MH = true;
                            if (media_type_property.UseAuto10MF == true) media_type.Enable_Auto10MF = true;
                            if (media_type_property.UseAuto100MH == true) media_type.Enable_Auto100MH = true;
                            if (media_type_property.UseAuto100MF == true) media_type.Enable_Auto100MF = true;
                            if (media_type_property.UseAuto1GF == true) media_type.Enable_Auto1GF = true;                        
                            if (media_type_property.UseAuto2_5GH == true) media_type.Enable_Auto2_5GH = true;
                            if (media_type_property.UseAuto2_5GF == true) media_type.Enable_Auto2_5GF = true;
                            // Everything from 5G upward is cleared; CopperFiberType is not touched
                            // from this case onward.
                            media_type.Enable_Auto5GH = false;
                            media_type.Enable_Auto5GF = false;
                            media_type.Enable_Auto10GF = false;
                            media_type.Enable_Auto25GF = false;
                            media_type.Enable_Auto40GF = false;
                            media_type.Enable_Auto50GF = false;
                            media_type.Enable_Auto100GF = false;
                            media_type.Enable_Auto200GF = false;
                            media_type.Enable_Auto400GF = false;
                            media_type.Enable_Auto500GF = false;
                            media_type.Enable_Auto1000GF = false;
                            media_type.LinkType = 1;
                        }
                    }
                    break;                
                case SpeedMode.Speed_5G:
                    {
                        // Entry requires UseAuto5GF. This case adds the 5G half- and full-duplex
                        // enables to the 2.5G set.
                        if (media_type_property.UseAuto5GF == true)
                        {
                            media_type.Is_Auto = true;
                            media_type.Is_Force = false;
                            // Same two-flag rule, reading MasterSlave_5G.
                            if (media_type_property.Use_MasterSlave_With_5G && media_type_property.Use_ManualSlave_With_Auto)
                            {
                                media_type.MasterSlaveMode = (ushort)clock_property.MasterSlave_5G;
                            }
                             
                            if (media_type_property.UseAuto10MH == true) media_type.Enable_Auto10MH = true;
                            if (media_type_property.UseAuto10MF == true) media_type.Enable_Auto10MF = true;
                            if (media_type_property.UseAuto100MH == true) media_type.Enable_Auto100MH = true;
                            if (media_type_property.UseAuto100MF == true) media_type.Enable_Auto100MF = true;
                            if (media_type_property.UseAuto1GF == true) media_type.Enable_Auto1GF = true;                          
                            if (media_type_property.UseAuto2_5GH == true) media_type.Enable_Auto2_5GH = true;
                            if (media_type_property.UseAuto2_5GF == true) media_type.Enable_Auto2_5GF = true;                        
                            if (media_type_property.UseAuto5GH == true) media_type.Enable_Auto5GH = true;
                            if (media_type_property.UseAuto5GF == true) media_type.Enable_Auto5GF = true;
                            // Clears 10G and every rate above it.
                            media_type.Enable_Auto10GF = false;
                            media_type.Enable_Auto25GF = false;
                            media_type.Enable_Auto40GF = false;
                            media_type.Enable_Auto50GF = false;
                            media_type.Enable_Auto100GF = false;
                            media_type.Enable_Auto200GF = false;
                            media_type.Enable_Auto400GF = false;
                            media_type.Enable_Auto500GF = false;
                            media_type.Enable_Auto1000GF = false;
                            media_type.LinkType = 1;
                        }
                    }
                    break;
                case SpeedMode.Speed_10G:
                    {
                        // Entry requires UseAuto10GF. From this rate upward, the property offers
                        // only full-duplex flags.
                        if (media_type_property.UseAuto10GF == true)
                        {
                            media_type.Is_Auto = true;
                            media_type.Is_Force = false;
                            // Last case with a master/slave step, reading MasterSlave_10G; no
                            // faster case writes MasterSlaveMode.
                            if (media_type_property.Use_MasterSlave_With_10G && media_type_property.Use_ManualSlave_With_Auto)
                            {
                                media_type.MasterSlaveMode = (ushort)clock_property.MasterSlave_10G;
                            }
                            
                            if (media_type_property.UseAuto10MH == true) media_type.Enable_Auto10MH = true;
                            if (media_type_property.UseAuto10MF == true) media_type.Enable_Auto10MF = true;
                            if (media_type_property.UseAuto100MH == true) media_type.Enable_Auto100MH = true;
                            if (media_type_property.UseAuto100MF == true) media_type.Enable_Auto100MF = true;
                            if (media_type_property.UseAuto1GF == true) media_type.Enable_Auto1GF = true;                            
                            if (media_type_property.UseAuto2_5GH == true) media_type.Enable_Auto2_5GH = true;
                            if (media_type_property.UseAuto2_5GF == true) media_type.Enable_Auto2_5GF = true;
                            if (media_type_property.UseAuto5GH == true) media_type.Enable_Auto5GH = true;
                            if (media_type_property.UseAuto5GF == true) media_type.Enable_Auto5GF = true;
                            if (media_type_property.UseAuto10GF == true) media_type.Enable_Auto10GF = true;
                            // Clears 25G and every rate above it.
                            media_type.Enable_Auto25GF = false;
                            media_type.Enable_Auto40GF = false;
                            media_type.Enable_Auto50GF = false;
                            media_type.Enable_Auto100GF = false;
                            media_type.Enable_Auto200GF = false;
                            media_type.Enable_Auto400GF = false;
                            media_type.Enable_Auto500GF = false;
                            media_type.Enable_Auto1000GF = false;
                            media_type.LinkType = 1;
                        }
                    }
                    break;
                case SpeedMode.Speed_25G:
                    {
                        // 25G case: same pattern with no master/slave step, so MasterSlaveMode
                        // keeps its previous value.
                        if (media_type_property.UseAuto25GF == true)
                        {
                            media_type.Is_Auto = true;
                            media_type.Is_Force = false;
                            
                            if (media_type_property.UseAuto10MH == true) media_type.Enable_Auto10MH = true;
                            if (media_type_property.UseAuto10MF == true) media_type.Enable_Auto10MF = true;
                            if (media_type_property.UseAuto100MH == true) media_type.Enable_Auto100MH = true;
                            if (media_type_property.UseAuto100MF == true) media_type.Enable_Auto100MF = true;
                            if (media_type_property.UseAuto1GF == true) media_type.Enable_Auto1GF = true;                         
                            if (media_type_property.UseAuto2_5GH == true) media_type.Enable_Auto2_5GH = true;
                            if (media_type_property.UseAuto2_5GF == true) media_type.Enable_Auto2_5GF = true;
                            if (media_type_property.UseAuto5GH == true) media_type.Enable_Auto5GH = true;
                            if (media_type_property.UseAuto5GF == true) media_type.Enable_Auto5GF = true;
                            if (media_type_property.UseAuto10GF == true) media_type.Enable_Auto10GF = true;
                            if (media_type_property.UseAuto25GF == true) media_type.Enable_Auto25GF = true;
                            // Clears 40G and every rate above it.
                            media_type.Enable_Auto40GF = false;
                            media_type.Enable_Auto50GF = false;
                            media_type.Enable_Auto100GF = false;
                            media_type.Enable_Auto200GF = false;
                            media_type.Enable_Auto400GF = false;
                            media_type.Enable_Auto500GF = false;
                            media_type.Enable_Auto1000GF = false;
                            media_type.LinkType = 1;
                        }
                    }
                    break;
                case SpeedMode.Speed_40G:
                    {
                        // 40G case: the 25G enables plus Enable_Auto40GF, with 50G and above
                        // cleared.
                        if (media_type_property.UseAuto40GF == true)
                        {
                            media_type.Is_Auto = true;
                            media_type.Is_Force = false;

                            if (media_type_property.UseAuto10MH == true) media_type.Enable_Auto10MH = true;
                            if (media_type_property.UseAuto10MF == true) media_type.Enable_Auto10MF = true;
                            if (media_type_property.UseAuto100MH == true) media_type.Enable_Auto100MH = true;
                            if (media_type_property.UseAuto100MF == true) media_type.Enable_Auto100MF = true;
                            if (media_type_property.UseAuto1GF == true) media_type.Enable_Auto1GF = true;                            
                            if (media_type_property.UseAuto2_5GH == true) media_type.Enable_Auto2_5GH = true;
                            if (media_type_property.UseAuto2_5GF == true) media_type.Enable_Auto2_5GF = true;
                            if (media_type_property.UseAuto5GH == true) media_type.Enable_Auto5GH = true;
                            if (media_type_property.UseAuto5GF == true) media_type.Enable_Auto5GF = true;
                            if (media_type_property.UseAuto10GF == true) media_type.Enable_Auto10GF = true;
                            if (media_type_property.UseAuto25GF == true) media_type.Enable_Auto25GF = true;
                            if (media_type_property.UseAuto40GF == true) media_type.Enable_Auto40GF = true;
                            media_type.Enable_Auto50GF = false;
                            media_type.Enable_Auto100GF = false;
                            media_type.Enable_Auto200GF = false;
                            media_type.Enable_Auto400GF = false;
                            media_type.Enable_Auto500GF = false;
                            media_type.Enable_Auto1000GF = false;
                            media_type.LinkType = 1;
                        }
                    }
                    break;
                case SpeedMode.Speed_50G:
                    {
                        // 50G case: the 40G enables plus Enable_Auto50GF, with 100G and above
                        // cleared.
                        if (media_type_property.UseAuto50GF == true)
                        {
                            media_type.Is_Auto = true;
                            media_type.Is_Force = false;

                            if (media_type_property.UseAuto10MH == true) media_type.Enable_Auto10MH = true;
                            if (media_type_property.UseAuto10MF == true) media_type.Enable_Auto10MF = true;
                            if (media_type_property.UseAuto100MH == true) media_type.Enable_Auto100MH = true;
                            if (media_type_property.UseAuto100MF == true) media_type.Enable_Auto100MF = true;
                            if (media_type_property.UseAuto1GF == true) media_type.Enable_Auto1GF = true;                            
                            if (media_type_property.UseAuto2_5GH == true) media_type.Enable_Auto2_5GH = true;
                            if (media_type_property.UseAuto2_5GF == true) media_type.Enable_Auto2_5GF = true;
                            if (media_type_property.UseAuto5GH == true) media_type.Enable_Auto5GH = true;
                            if (media_type_property.UseAuto5GF == true) media_type.Enable_Auto5GF = true;
                            if (media_type_property.UseAuto10GF == true) media_type.Enable_Auto10GF = true;
                            if (media_type_property.UseAuto25GF == true) media_type.Enable_Auto25GF = true;
                            if (media_type_property.UseAuto40GF == true) media_type.Enable_Auto40GF = true;
                            if (media_type_property.UseAuto50GF == true) media_type.Enable_Auto50GF = true;
                            media_type.Enable_Auto100GF = false;
                            media_type.Enable_Auto200GF = false;
                            media_type.Enable_Auto400GF = false;
                            media_type.Enable_Auto500GF = false;
                            media_type.Enable_Auto1000GF = false;
                            media_type.LinkType = 1;
                        }                      
                    }
                    break;
                case SpeedMode.Speed_100G:
                    {
                        // 100G case: the guard tests the bool directly instead of comparing with
                        // true, which behaves the same way. It adds Enable_Auto100GF.
                        if (media_type_property.UseAuto100GF)
                        {
                            media_type.Is_Auto = true;
                            media_type.Is_Force = false;

                            if (media_type_property.UseAuto10MH == true) media_type.Enable_Auto10MH = true;
                            if (media_type_property.UseAuto10MF == true) media_type.Enable_Auto10MF = true;
                            if (media_type_property.UseAuto100MH == true) media_type.Enable_Auto100MH = true;
                            if (media_type_property.UseAuto100MF == true) media_type.Enable_Auto100MF = true;
                            if (media_type_property.UseAuto1GF == true) media_type.Enable_Auto1GF = true;                          
                            if (media_type_property.UseAuto2_5GH == true) media_type.Enable_Auto2_5GH = true;
                            if (media_type_property.UseAuto2_5GF == true) media_type.Enable_Auto2_5GF = true;
                            if (media_type_property.UseAuto5GH == true) media_type.Enable_Auto5GH = true;
                            if (media_type_property.UseAuto5GF == true) media_type.Enable_Auto5GF = true;
                            if (media_type_property.UseAuto10GF == true) media_type.Enable_Auto10GF = true;
                            if (media_type_property.UseAuto25GF == true) media_type.Enable_Auto25GF = true;
                            if (media_type_property.UseAuto40GF == true) media_type.Enable_Auto40GF = true;
                            if (media_type_property.UseAuto50GF == true) media_type.Enable_Auto50GF = true;
                            if (media_type_property.UseAuto100GF == true) media_type.Enable_Auto100GF = true;
                            // Clears 200G, 400G, 500G and 1000G.
                            media_type.Enable_Auto200GF = false;
                            media_type.Enable_Auto400GF = false;
                            media_type.Enable_Auto500GF = false;
                            media_type.Enable_Auto1000GF = false;
                            media_type.LinkType = 1;
                        }
                    }
                    break;
                case SpeedMode.Speed_200G:
                    {
                        // 200G case: the 100G enables plus Enable_Auto200GF, with 400G and above
                        // cleared.
                        if (media_type_property.UseAuto200GF)
                        {
                            media_type.Is_Auto = true;
                            media_type.Is_Force = false;
                            
                            if (media_type_property.UseAuto10MH == true) media_type.Enable_Auto10MH = true;
                            if (media_type_property.UseAuto10MF == true) media_type.Enable_Auto10MF = true;
                            if (media_type_property.UseAuto100MH == true) media_type.Enable_Auto100MH = true;
                            if (media_type_property.UseAuto100MF == true) media_type.Enable_Auto100MF = true;
                            if (media_type_property.UseAuto1GF == true) media_type.Enable_Auto1GF = true;                            
                            if (media_type_property.UseAuto2_5GH == true) media_type.Enable_Auto2_5GH = true;
                            if (media_type_property.UseAuto2_5GF == true) media_type.Enable_Auto2_5GF = true;
                            if (media_type_property.UseAuto5GH == true) media_type.Enable_Auto5GH = true;
                            if (media_type_property.UseAuto5GF == true) media_type.Enable_Auto5GF = true;
                            if (media_type_property.UseAuto10GF == true) media_type.Enable_Auto10GF = true;
                            if (media_type_property.UseAuto25GF == true) media_type.Enable_Auto25GF = true;
                            if (media_type_property.UseAuto40GF == true) media_type.Enable_Auto40GF = true;
                            if (media_type_property.UseAuto50GF == true) media_type.Enable_Auto50GF = true;
                            if (media_type_property.UseAuto100GF == true) media_type.Enable_Auto100GF = true;
                            if (media_type_property.UseAuto200GF == true) media_type.Enable_Auto200GF = true;
                            media_type.Enable_Auto400GF = false;
                            media_type.Enable_Auto500GF = false;
                            media_type.Enable_Auto1000GF = false;
                            media_type.LinkType = 1;
                        }
                    }
                    break;
                case SpeedMode.Speed_400G:
                    {
                        // 400G case: the 200G enables plus Enable_Auto400GF, with 500G and 1000G
                        // cleared.
                        if (media_type_property.UseAuto400GF)
                        {
                            media_type.Is_Auto = true;
                            media_type.Is_Force = false;

                            if (media_type_property.UseAuto10MH == true) media_type.Enable_Auto10MH = true;
                            if (media_type_property.UseAuto10MF == true) media_type.Enable_Auto10MF = true;
                            if (media_type_property.UseAuto100MH == true) media_type.Enable_Auto100MH = true;
                            if (media_type_property.UseAuto100MF == true) media_type.Enable_Auto100MF = true;
                            if (media_type_property.UseAuto1GF == true) media_type.Enable_Auto1GF = true;                           
                            if (media_type_property.UseAuto2_5GH == true) media_type.Enable_Auto2_5GH = true;
                            if (media_type_property.UseAuto2_5GF == true) media_type.Enable_Auto2_5GF = true;
                            if (media_type_property.UseAuto5GH == true) media_type.Enable_Auto5GH = true;
                            if (media_type_property.UseAuto5GF == true) media_type.Enable_Auto5GF = true;
                            if (media_type_property.UseAuto10GF == true) media_type.Enable_Auto10GF = true;
                            if (media_type_property.UseAuto25GF == true) media_type.Enable_Auto25GF = true;
                            if (media_type_property.UseAuto40GF == true) media_type.Enable_Auto40GF = true;
                            if (media_type_property.UseAuto50GF == true) media_type.Enable_Auto50GF = true;
                            if (media_type_property.UseAuto100GF == true) media_type.Enable_Auto100GF = true;
                            if (media_type_property.UseAuto200GF == true) media_type.Enable_Auto200GF = true;
                            if (media_type_property.UseAuto400GF == true) media_type.Enable_Auto400GF = true;
                            media_type.Enable_Auto500GF = false;
                            media_type.Enable_Auto1000GF = false;
                            media_type.LinkType = 1;
                        }
                    }
                    break;
                case SpeedMode.Speed_500G:
                    {
                        // 500G case: the 400G enables plus Enable_Auto500GF. Only
                        // Enable_Auto1000GF is cleared.
                        if (media_type_property.UseAuto500GF)
                        {
                            media_type.Is_Auto = true;
                            media_type.Is_Force = false;

                            if (media_type_property.UseAuto10MH == true) media_type.Enable_Auto10MH = true;
                            if (media_type_property.UseAuto10MF == true) media_type.Enable_Auto10MF = true;
                            if (media_type_property.UseAuto100MH == true) media_type.Enable_Auto100MH = true;
                            if (media_type_property.UseAuto100MF == true) media_type.Enable_Auto100MF = true;
                            if (media_type_property.UseAuto1GF == true) media_type.Enable_Auto1GF = true;                           
                            if (media_type_property.UseAuto2_5GH == true) media_type.Enable_Auto2_5GH = true;
                            if (media_type_property.UseAuto2_5GF == true) media_type.Enable_Auto2_5GF = true;
                            if (media_type_property.UseAuto5GH == true) media_type.Enable_Auto5GH = true;
                            if (media_type_property.UseAuto5GF == true) media_type.Enable_Auto5GF = true;
                            if (media_type_property.UseAuto10GF == true) media_type.Enable_Auto10GF = true;
                            if (media_type_property.UseAuto25GF == true) media_type.Enable_Auto25GF = true;
                            if (media_type_property.UseAuto40GF == true) media_type.Enable_Auto40GF = true;
                            if (media_type_property.UseAuto50GF == true) media_type.Enable_Auto50GF = true;
                            if (media_type_property.UseAuto100GF == true) media_type.Enable_Auto100GF = true;
                            if (media_type_property.UseAuto200GF == true) media_type.Enable_Auto200GF = true;
                            if (media_type_property.UseAuto400GF == true) media_type.Enable_Auto400GF = true;
                            if (media_type_property.UseAuto500GF == true) media_type.Enable_Auto500GF = true;
                            media_type.Enable_Auto1000GF = false;
                            media_type.LinkType = 1;
                        }
                    }
                    break;
                case SpeedMode.Speed_1000G:
                    {
                        // 1000G case: there is no faster rate, so nothing is cleared. Every enable
                        // the property marks true is raised, and any enable already true on
                        // media_type stays true.
                        if (media_type_property.UseAuto1000GF)
                        {
                            media_type.Is_Auto = true;
                            media_type.Is_Force = false;

                            if (media_type_property.UseAuto10MH == true) media_type.Enable_Auto10MH = true;
                            if (media_type_property.UseAuto10MF == true) media_type.Enable_Auto10MF = true;
                            if (media_type_property.UseAuto100MH == true) media_type.Enable_Auto100MH = true;
                            if (media_type_property.UseAuto100MF == true) media_type.Enable_Auto100MF = true;
                            if (media_type_property.UseAuto1GF == true) media_type.Enable_Auto1GF = true;                            
                            if (media_type_property.UseAuto2_5GH == true) media_type.Enable_Auto2_5GH = true;
                            if (media_type_property.UseAuto2_5GF == true) media_type.Enable_Auto2_5GF = true;
                            if (media_type_property.UseAuto5GH == true) media_type.Enable_Auto5GH = true;
                            if (media_type_property.UseAuto5GF == true) media_type.Enable_Auto5GF = true;
                            if (media_type_property.UseAuto10GF == true) media_type.Enable_Auto10GF = true;
                            if (media_type_property.UseAuto25GF == true) media_type.Enable_Auto25GF = true;
                            if (media_type_property.UseAuto40GF == true) media_type.Enable_Auto40GF = true;
                            if (media_type_property.UseAuto50GF == true) media_type.Enable_Auto50GF = true;
                            if (media_type_property.UseAuto100GF == true) media_type.Enable_Auto100GF = true;
                            if (media_type_property.UseAuto200GF == true) media_type.Enable_Auto200GF = true;
                            if (media_type_property.UseAuto400GF == true) media_type.Enable_Auto400GF = true;
                            if (media_type_property.UseAuto500GF == true) media_type.Enable_Auto500GF = true;
                            if (media_type_property.UseAuto1000GF == true) media_type.Enable_Auto1000GF = true;
                            // Set last in this case as in the others, after all enable flags are
                            // written.
                            media_type.LinkType = 1;
                        }
                    }
                    break;
            }
        }
    }
}
