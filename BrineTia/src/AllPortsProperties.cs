/*
 * Keeps a static registry that maps card type numbers to lists of PortProperty entries, and lets
 * callers read and change those entries. RegisterAllCards fills the registry for one device type
 * by handing each card class's CardID and GenProperty result to RegisterCard. Lookups and setters
 * run against the same dictionary, so nothing is found or changed until registration has run. The
 * setters change the stored PortProperty objects in place, so every caller already holding one
 * from GetProperty or the GetAllUseable methods sees the new chassis name, valid versions or
 * usable flag. The usable and control-card flags decide which cards the version table and card
 * arrays include.
 */
using System.Data;

using System;
using System.Collections.Generic;
using System.Linq;
namespace BrineTia
{
    public static class AllPortsProperties
    {
        /// <summary>
        /// 註冊Port卡
        /// </summary>
        public static void RegisterAllCards(NuDevice.DeviceType device_type)
        {
            // Only NuStreams and Knight register anything; any other device type leaves the
            // registry as it was.
            if (NuDevice.DeviceType.NuStreams == device_type)
            {
                // If two classes report the same CardID, the one registered first is kept, because
                // RegisterCard ignores later keys. Calling this method again adds nothing new.
                AllPortsProperties.RegisterCard(Properties_XM2S10.CardID, Properties_XM2S10.GenProperty());
                AllPortsProperties.RegisterCard(Properties_XM2S10L.CardID, Properties_XM2S10L.GenProperty());
                AllPortsProperties.RegisterCard(Properties_XM2SEP.CardID, Properties_XM2SEP.GenProperty());
                AllPortsProperties.RegisterCard(Properties_XM2S8G.CardID, Properties_XM2S8G.GenProperty());
                AllPortsProperties.RegisterCard(Properties_XM2S8GL.CardID, Properties_XM2S8GL.GenProperty());
                AllPortsProperties.RegisterCard(Properties_XM2SGP.CardID, Properties_XM2SGP.GenProperty());
                AllPortsProperties.RegisterCard(Properties_XM3S3GS.CardID, Properties_XM3S3GS.GenProperty());
                AllPortsProperties.RegisterCard(Properties_MGM_3s3A.CardID, Properties_MGM_3s3A.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM661.CardID, Properties_RM661.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM671.CardID, Properties_RM671.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM681.CardID, Properties_RM681.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM731.CardID, Properties_RM731.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM751.CardID, Properties_RM751.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM751L.CardID, Properties_RM751L.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM761.CardID, Properties_RM761.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM761L.CardID, Properties_RM761L.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM781.CardID, Properties_RM781.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM781L.CardID, Properties_RM781L.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM76EP.CardID, Properties_RM76EP.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM78EP.CardID, Properties_RM78EP.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM881.CardID, Properties_RM881.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM881L.CardID, Properties_RM881L.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM8812.CardID, Properties_RM8812.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM8812L.CardID, Properties_RM8812L.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM88EP.CardID, Properties_RM88EP.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM882.CardID, Properties_RM882.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM8822.CardID, Properties_RM8822.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM882L.CardID, Properties_RM882L.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM82EP.CardID, Properties_RM82EP.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM25EP.CardID, Properties_RM25EP.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM891.CardID, Properties_RM891.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM891L.CardID, Properties_RM891L.GenProperty());
                AllPortsProperties.RegisterCard(Properties_RM7W1.CardID, Properties_RM7W1.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Viscount_x4T.CardID, Properties_Viscount_x4T.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Baron_x4T.CardID, Properties_Baron_x4T.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Bart_x4T.CardID, Properties_Bart_x4T.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Viscount_x4TB.CardID, Properties_Viscount_x4TB.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Baron_x4TB.CardID, Properties_Baron_x4TB.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Bart_x4TB.CardID, Properties_Bart_x4TB.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Viscount_ii4T.CardID, Properties_Viscount_ii4T.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Baron_ii4T.CardID, Properties_Baron_ii4T.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Bart_ii4T.CardID, Properties_Bart_ii4T.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Viscount_ii4TB.CardID, Properties_Viscount_ii4TB.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Baron_ii4TB.CardID, Properties_Baron_ii4TB.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Bart_ii4TB.CardID, Properties_Bart_ii4TB.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Viscount_x4S.CardID, Properties_Viscount_x4S.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Baron_x4S.CardID, Properties_Baron_x4S.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Bart_x4S.CardID, Properties_Bart_x4S.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Viscount_i4T.CardID, Properties_Viscount_i4T.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Baron_i4T.CardID, Properties_Baron_i4T.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Bart_i4T.CardID, Properties_Bart_i4T.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Viscount_i4S.CardID, Properties_Viscount_i4S.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Baron_i4S.CardID, Properties_Baron_i4S.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Bart_i4S.CardID, Properties_Bart_i4S.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Tap_x12T.CardID, Properties_Tap_x12T.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Tap_x12TB.CardID, Properties_Tap_x12TB.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Tap_x12S.CardID, Properties_Tap_x12S.GenProperty());  
                AllPortsProperties.RegisterCard(Properties_Abnormal.CardID, Properties_Abnormal.GenProperty());  
            }
            // A separate if rather than else-if, but device_type can match only one branch per
            // call.
            if (NuDevice.DeviceType.Knight == device_type)
            {
                AllPortsProperties.RegisterCard(Properties_Knight_x2D_PG_Server.CardID, Properties_Knight_x2D_PG_Server.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Knight_x2D_PG.CardID, Properties_Knight_x2D_PG.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Knight_x2D_TAP_Server.CardID, Properties_Knight_x2D_TAP_Server.GenProperty());
                AllPortsProperties.RegisterCard(Properties_Knight_x2D_TAP.CardID, Properties_Knight_x2D_TAP.GenProperty());
            }
        }
        /// <summary>
        /// 註冊新Port卡
        /// </summary>
        public static void RegisterCard(ushort card_type, List<PortProperty> ports)
        {
            // The first registration for a card type wins, and later calls with the same type are
            // silently dropped rather than replacing the entry.
            if (AllPortsProperties.properties.ContainsKey(card_type))
            {
                return;
            }
            else
            {
                // The ushort card type widens to the dictionary's int key, so lookups with the
                // same number find it.
                AllPortsProperties.properties.Add(card_type, ports);
            }
        }
        /// <summary>
        /// 註冊新Port卡
        /// </summary>
        public static void RegisterCard(ushort card_type, PortProperty port)
        {
            // Duplicates are ignored here too, so a card registered through either overload cannot
            // be overwritten.
            if (AllPortsProperties.properties.ContainsKey(card_type))
            {
                return;
            }
            else
            {
                // A single property is wrapped in a one-element list, so every lookup sees one
                // shape of value whatever overload was used.
                List<PortProperty> list = new List<PortProperty>();
                list.Add(port);
                AllPortsProperties.properties.Add(card_type, list);
                return;
            }
        }
        /// <summary>
        /// 取得Port卡屬性
        /// </summary>
        public static PortProperty GetProperty(int card_type)
        {
            // An unregistered card type gives null rather than throwing.
            if (!properties.ContainsKey(card_type)) return null;

            List<PortProperty> property_list = properties[card_type];
            // Without bid and pid the first entry stands in for the whole card. An empty list
            // gives null.
            if (property_list.Count != 0)
                return property_list[0];
            else
                return null;
        }
        /// <summary>
        /// 取得Port卡屬性
        /// </summary>
        public static PortProperty GetProperty(int card_type, byte bid, byte pid)
        {
            // Stays null when no entry matches either bid or pid.
            PortProperty result = null;
            
            if (!properties.ContainsKey(card_type))
                return null;

            List<PortProperty> property_list = properties[card_type];
            // With only one entry, that entry is returned whatever bid and pid were asked for.
            if (property_list.Count == 1)
                return property_list[0];

            // Matching falls back in order: bid and pid both, then bid alone, then pid alone. For
            // example, with entries (bid 0, pid 0), (0, 1) and (1, 0), asking for bid 1 and pid 1
            // finds no exact match, so the bid-only step returns (1, 0).
            if (property_list.Exists(new Predicate<PortProperty>(n => n.bid == bid && n.pid == pid)))
            {
                result = property_list.First(n => n.bid == bid && n.pid == pid);
                return result;
            }
            // Within each step, the earliest entry in list order wins if several match.
            if (property_list.Exists(new Predicate<PortProperty>(n => n.bid == bid)))
            {
                result = property_list.First(n => n.bid == bid);
                return result;
            }
            // Reached only when no entry has the requested bid.
            if (property_list.Exists(new Predicate<PortProperty>(n => n.pid == pid)))
            {
                result = property_list.First(n => n.pid == pid);
                return result;
            }
            // An empty list also ends here, since Count 0 skips the single-entry shortcut and
            // every Exists check fails.
            return result;
        }
        /// <summary>
        /// 確認卡號是否有效
        /// </summary>
        public static bool IsCardRegisted(int card_type)
        {
            return properties.ContainsKey(card_type);
        }
        /// <summary>
        /// 取得Port卡FW, FPGA, PROM規範的版本號
        /// </summary>
        public static DataTable GetRequirementVersion()
        {
            // Every column is a string, so version values are stored as their ToString text.
            DataTable dt = new DataTable();
            dt.Columns.Add("ModuleName", typeof(string));
            dt.Columns.Add("FWVersion", typeof(string));
            dt.Columns.Add("FPGAVersion", typeof(string));
            dt.Columns.Add("PROMVersion", typeof(string));
            // The first data row holds display labels, so consumers reading this table see the
            // captions before any card rows.
            DataRow row = dt.NewRow();
            row["ModuleName"] = "Module Name";
            row["FWVersion"] = "Firmware";
            row["FPGAVersion"] = "FPGA";
            row["PROMVersion"] = "PROM";
            dt.Rows.Add(row);
            // Row order follows the dictionary's enumeration of its values.
            foreach (List<PortProperty> list in properties.Values)
            {
                // Only the first entry of each card stands for that card, so cards with several
                // entries get a single row.
                PortProperty property = list[0];
                // Control cards and cards not marked usable are left out. For example, a card
                // whose GenProperty sets CardUseable false gets no row until SetCardUseable or
                // SetAllCardsUseable turns it on.
                if (!property.IsControlCard && property.CardUseable)
                {
                    row = dt.NewRow();
                    row["ModuleName"] = property.CardName;
                    row["FWVersion"] = property.Valid_Version_FW.ToString();
                    row["FPGAVersion"] = property.Valid_Version_FPGA.ToString();
                    row["PROMVersion"] = property.Valid_Version_PROM.ToString();
                    dt.Rows.Add(row);
                }
            }
            return dt;
        }
        /// <summary>
        /// 設定機框名稱
        /// </summary>
        public static void SetChassisName(int card_type, string chassis_name)
        {
            // Unknown card types are ignored without error, as in each setter below.
            if (!properties.ContainsKey(card_type))
                return;

            List<PortProperty> property_list = properties[card_type];
            if (property_list == null || property_list.Count == 0)
                return;

            // Every entry of the card gets the same chassis name, not only the first.
            foreach (PortProperty property in property_list)
            {
                property.ChassisName = chassis_name;
            }
        }
        /// <summary>
        /// 設定指定卡號的合法PROM版本
        /// </summary>
        public static void SetFROMValidVersion(int card_type, int major, int minor, int build)
        {
            // This writes the PROM valid version, the one GetRequirementVersion puts in its
            // PROMVersion column.
            if (!properties.ContainsKey(card_type))
                return;

            List<PortProperty> property_list = properties[card_type];
            if (property_list == null || property_list.Count == 0)
                return;

            foreach (PortProperty property in property_list)
            {
                // Fields are assigned on the stored object, so the new version shows through any
                // reference already handed out.
                property.Valid_Version_PROM.Major = major;
                property.Valid_Version_PROM.Minor = minor;
                property.Valid_Version_PROM.Build = build;
            }
        }
        /// <summary>
        /// 設定指定卡號的合法FW版本
        /// </summary>
        public static void SetFWValidVersion(int card_type, int major, int minor, int build)
        {
            // Same lookup and empty-list guard as the PROM setter, applied to the firmware valid
            // version.
            if (!properties.ContainsKey(card_type))
                return;

            List<PortProperty> property_list = properties[card_type];
            if (property_list == null || property_list.Count == 0)
                return;

            foreach (PortProperty property in property_list)
            {
                property.Valid_Version_FW.Major = major;
                property.Valid_Version_FW.Minor = minor;
                property.Valid_Version_FW.Build = build;
            }
        }
        /// <summary>
        /// 設定指定卡號的合法FPGA版本
        /// </summary>
        public static void SetFPGAValidVersion(int card_type, int major, int minor, int build)
        {
            // Same pattern again for the FPGA valid version.
            if (!properties.ContainsKey(card_type))
                return;

            List<PortProperty> property_list = properties[card_type];
            if (property_list == null || property_list.Count == 0)
                return;

            foreach (PortProperty property in property_list)
            {
                property.Valid_Version_FPGA.Major = major;
                property.Valid_Version_FPGA.Minor = minor;
                property.Valid_Version_FPGA.Build = build;
            }
        }
        /// <summary>
        /// 設定全部卡片為可使用功能
        /// </summary>
        public static void SetAllCardsUseable(bool useable)
        {
            // Covers every entry of every registered card, control cards included.
            foreach (List<PortProperty> list in properties.Values)
            {
                foreach (PortProperty property in list)
                {
                    property.CardUseable = useable;
                }
            }
        }
        /// <summary>
        /// 設定指定卡號是否為可使用功能
        /// </summary>
        public static void SetCardUseable(int card_type, bool useable)
        {
            // Changes only the named card type. An unknown type or empty list leaves everything
            // unchanged.
            if (!properties.ContainsKey(card_type))
                return;
            
            List<PortProperty> property_list = properties[card_type];
            if (property_list == null || property_list.Count == 0)
                return;

            foreach (PortProperty property in property_list)
            {
                property.CardUseable = useable;
            }
        }
        /// <summary>
        /// 取得全部可用的控制器Card
        /// </summary>
        public static PortProperty[] GetAllUseableCtrlCards()
        {
            // Control cards are not deduplicated, so a card with several usable control entries
            // contributes each of them.
            List<PortProperty> ctrl_list = new List<PortProperty>();
            
            foreach (List<PortProperty> list in properties.Values)
            {
                foreach (PortProperty property in list)
                {
                    // Both conditions must hold; a control card switched off by SetCardUseable is
                    // left out.
                    if (property.IsControlCard && property.CardUseable)
                    {
                        ctrl_list.Add(property);
                    }
                }
            }
            return ctrl_list.ToArray();
        }
        /// <summary>
        /// 取得全部可用的子模組Card
        /// </summary>
        public static PortProperty[] GetAllUseableSubCards()
        {
            // One entry per CardTypeID is kept, unlike the control-card list.
            List<PortProperty> subcards = new List<PortProperty>();

            foreach (List<PortProperty> list in properties.Values)
            {
                foreach (PortProperty property in list)
                {
                    // Deduplication compares CardTypeID, not the dictionary key, and the first
                    // entry seen for a type is the one kept.
                    if (!property.IsControlCard && property.CardUseable && !subcards.Exists
                        (new Predicate<PortProperty>(n => n.CardTypeID == property.CardTypeID)))
                    {
                        subcards.Add(property);
                    }
                }
            }
            return subcards.ToArray();
        }
        /// <summary>
        /// The key is the card type number. The list holds one or more entries, which GetProperty
        /// tells apart by bid and pid.
        /// </summary>
        private static Dictionary<int, List<PortProperty>> properties = 
            new Dictionary<int, List<PortProperty>>();
    }

}
