/*
 * Defines the Knight x2D PG server property and the c2ZQ PG variants derived from it.
 * Properties_Knight_x2D_PG_Server builds the single control card property from scratch, and
 * Properties_Knight_c2ZQ_PG_Server starts from it and renames it. Properties_Knight_c2ZQ_PG starts
 * from the x2D PG port list and changes every port.
 */
using System.Collections.Generic;

namespace BrineTia
{
    class Properties_Knight_c2ZQ_PG_Server : Properties_Knight_x2D_PG_Server
    {
        public new static ushort CardID { get { return 182; } }
        public static PortProperty GenProperty()
        {
            // Of the values set below, only CardTypeID, CardName and ChassisName differ from the
            // x2D server base; the rest repeat its values.
            PortProperty property = Properties_Knight_x2D_PG_Server.GenProperty();
            property.CardTypeID = 182;
            property.CardName = "Knight c2ZQ";
            property.BackboneName = "None";
            property.ChassisName = "Knight c2ZQ";
            property.AllowFetchEEPROMInfo = true;
            property.AllowFetchBoardStatus = true;
            property.Valid_Version_FPGA.Major = 0;
            property.Valid_Version_FPGA.Minor = 1;
            property.Valid_Version_FPGA.Build = 0;
            property.Valid_Version_FW.Major = 0;
            property.Valid_Version_FW.Minor = 1;
            property.Valid_Version_FW.Build = 0;
            property.Valid_Version_PROM.Major = 1;
            property.Valid_Version_PROM.Minor = 6;
            property.Valid_Version_PROM.Build = 42;
            return property;
        }
    }

    class Properties_Knight_c2ZQ_PG : Properties_Knight_x2D_PG
    {
        public new static ushort CardID { get { return 183; } }


        public new static List<PortProperty> GenProperty()
        {
            List<PortProperty> property_list = Properties_Knight_x2D_PG.GenProperty();
            foreach (PortProperty property in property_list)
            {
                property.CardTypeID = 183;
                property.CardName = "Knight c2ZQ";
                // PG ports turn off EEPROM and board status fetching, which the server properties
                // keep on.
                property.AllowFetchEEPROMInfo = false;
                property.AllowFetchBoardStatus = false;
            }
            return property_list;
        }
    }

    class Properties_Knight_x2D_PG_Server
    {
        /// <summary>
        /// Returns 180, the same id written to CardTypeID; derived classes hide it with their own.
        /// </summary>
        public static ushort CardID { get { return 180; } }


        public static PortProperty GenProperty()
        {
            // The nested initializers for the version fields set Major, Minor and Build on the
            // existing Valid_Version members rather than assigning new ones.
            return new PortProperty()
            {
                Device_Type = NuDevice.DeviceType.Knight
                , CardTypeID = 180
                , CardName = "Knight x2D"
                , BackboneName = "None"
                , ChassisName = "Knight x2D"
                , TotalPortNumber = 1
                , IsControlCard = true
                , AllowToCloseNuserver = false
                , CardUseable = true
                , AllowFetchEEPROMInfo = true
                , AllowFetchBoardStatus = true
                , SubCardSlotNumber = 1
                , Valid_Version_FPGA = { Major = 0, Minor = 1, Build = 0 }
                , Valid_Version_FW = { Major = 0, Minor = 1, Build = 0 }
                , Valid_Version_PROM = { Major = 1, Minor = 6, Build = 42 }
            };
        }
    }
}
