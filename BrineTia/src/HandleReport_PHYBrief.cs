/*
 * Keeps the latest PHY brief report and turns its 16-bit copper and fiber link partner ability
 * masks into ability enums and display strings. SetBoardStatus stores a report and marks it
 * available; until then the string getters return "n/a" and the array getters return null. All
 * decoding goes through GetLinkPartnerAbilityArray, and GetLinkPartnerAbilityStringArray names
 * each ability through Property_PhyBrief.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CommonUse;

namespace BrineTia
{
    public class HandleReport_PHYBrief
    {

        #region [****** PhyBrief Report Properties ******]
        /// <summary>
        /// PHY brief report status
        /// </summary>
        public RMModule_PHY_BRIEF_REPORT_T phy_brief_rpt;

        /// <summary>
        /// False until the first SetBoardStatus call; nothing in this class sets it back.
        /// </summary>
        public bool phy_brief_rpt_available;

        public void SetBoardStatus(RMModule_PHY_BRIEF_REPORT_T rpt, PortProperty property)
        {
            this.phy_brief_rpt = rpt;
            phy_brief_rpt_available = true;
        }

        public Property_PhyBrief.LinkPartnerAbility[] GetLinkPartnerAbilityArray(ushort Link_Partner_Ability)
        {
            // Tests the mask from bit 0 (0x0001) up to bit 15 (0x8000), so results come out in
            // that order. For example, 0x0028 gives _100MF then _1000MF, and 0 gives an empty
            // array.
            List<Property_PhyBrief.LinkPartnerAbility> LPA_List = new List<Property_PhyBrief.LinkPartnerAbility>();

            if ((Link_Partner_Ability & 0x0001) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._10MH);
            if ((Link_Partner_Ability & 0x0002) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._10MF);
            if ((Link_Partner_Ability & 0x0004) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._100MH);
            if ((Link_Partner_Ability & 0x0008) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._100MF);
            if ((Link_Partner_Ability & 0x0010) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._1000MH);
            if ((Link_Partner_Ability & 0x0020) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._1000MF);
            if ((Link_Partner_Ability & 0x0040) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._10GF);
            if ((Link_Partner_Ability & 0x0080) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._2_5GF);
            if ((Link_Partner_Ability & 0x0100) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._5GF);
            if ((Link_Partner_Ability & 0x0200) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._25GF);
            if ((Link_Partner_Ability & 0x0400) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._40GF);
            if ((Link_Partner_Ability & 0x0800) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._50GF);
            if ((Link_Partner_Ability & 0x1000) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._100GF);
            if ((Link_Partner_Ability & 0x2000) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._200GF);
            if ((Link_Partner_Ability & 0x4000) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._400GF);
            if ((Link_Partner_Ability & 0x8000) != 0) LPA_List.Add(Property_PhyBrief.LinkPartnerAbility._500GF);
            return LPA_List.ToArray();
        }
        
        public string[] GetLinkPartnerAbilityStringArray(ushort Link_Partner_Ability)
        {
            Property_PhyBrief.LinkPartnerAbility[] LPA_Array = GetLinkPartnerAbilityArray(Link_Partner_Ability);
            List<string> ability_list = new List<string>();
            // Keeps the enum array's order, one string per set bit.
            foreach (Property_PhyBrief.LinkPartnerAbility ability in LPA_Array)
                ability_list.Add(Property_PhyBrief.LinkPartnerAbilityToString(ability));
            return ability_list.ToArray();
        }

        /// <summary>
        /// Recomputed on every read from the stored report, so it reflects the latest
        /// SetBoardStatus.
        /// </summary>
        public string CopperLinkPartnerAbilityString
        {
            get
            {
                if (phy_brief_rpt_available)
                {
                    string[] LPA_Array = GetLinkPartnerAbilityStringArray(phy_brief_rpt.Copper_Link_Partner_Ability);
                    string s = string.Empty;
                    // Joins the names with ", " and trims the trailing separator. A zero mask
                    // leaves an empty string, not the "n/a" that means no report yet.
                    foreach (string ability in LPA_Array)
                        s += ability + ", ";
                    if (s.Length > 2) s = s.Substring(0, s.Length - 2);
                    return s;
                }else
                    return "n/a";
            }
        }

        public string FiberLinkPartnerAbilityString
        {
            get
            {
                if (phy_brief_rpt_available)
                {
                    string[] LPA_Array = GetLinkPartnerAbilityStringArray(phy_brief_rpt.Fiber_Link_Partner_Ability);
                    string s = string.Empty;
                    // Works like the copper string, but each name gets a "(Fiber)" suffix; the
                    // two-character trim removes only the trailing ", ".
                    foreach (string ability in LPA_Array)
                        s += ability + "(Fiber), ";
                    if (s.Length > 2) s = s.Substring(0, s.Length - 2);
                    return s;
                }
                return "n/a";
            }
        }

        public Property_PhyBrief.LinkPartnerAbility[] CopperLinkPartnerAbilityArray
        {
            get
            {
                // Null, rather than an empty array, signals that no report has arrived; an empty
                // array means the report has no abilities set.
                if (phy_brief_rpt_available)
                    return GetLinkPartnerAbilityArray(phy_brief_rpt.Copper_Link_Partner_Ability);
                return null;
            }
        }

        public Property_PhyBrief.LinkPartnerAbility[] FiberLinkPartnerAbilityArray
        {
            get
            {
                if (phy_brief_rpt_available)
                    return GetLinkPartnerAbilityArray(phy_brief_rpt.Fiber_Link_Partner_Ability);
                return null;
            }
        }

        public string[] GetCopperLinkPartnerAbilityStringArray()
        {
            // Uses the same null rule as the array properties, applied to the copper mask.
            if (phy_brief_rpt_available)
                return GetLinkPartnerAbilityStringArray(phy_brief_rpt.Copper_Link_Partner_Ability);
            return null;
        }

        public string[] GetFiberLinkPartnerAbilityStringArray()
        {
            if (phy_brief_rpt_available)
                return GetLinkPartnerAbilityStringArray(phy_brief_rpt.Fiber_Link_Partner_Ability);
            return null;
        }

        public string VersionString
        {
            get
            {
                // Gives "n/a" until a report is stored; after that the stored version bytes are
                // converted on every read.
                if (phy_brief_rpt_available)
                    return Utility.ByteArrToString(phy_brief_rpt.version);
                return "n/a";
            }
        }
        
        #endregion
    }
}
