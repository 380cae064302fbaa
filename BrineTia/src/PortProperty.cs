using System;
using System.Linq;

namespace BrineTia
{
    /// <summary>
    /// All settings of one port, each settings group kept in its own object. bid, pid, CardTypeID
    /// and CardName are filled in by the owning port.
    /// </summary>
    public class PortProperty
    {
        //Device_Type
        public NuDevice.DeviceType Device_Type;
                                                                
        public int bid = -1;                    //NuPort will write the bid.
        public int pid = 1;                     //assume 1, then write in NuPort
        public int CardTypeID;                  //NuPort will write the CardTypeID.

        /// <summary>
        /// The total slots/ports on the chassis
        ///             Port number = this number * 2
        /// </summary>
        public int TotalSlotNumber = 8;
        public int SubCardSlotNumber = 7;		//For Black Diamond only
        public int TotalPortNumber = 2;			//1 Power Layer Port has two physical ports only.

        public string CardName;                 //NuPort will write the CardName

        public bool IsControlCard = false;

        public byte CtrlCardSlot = 1;
        public bool CtrlCardUseFPGA = false;
        public string ChassisName;

        public string BackboneName;
        public bool IsLiteCard;
        /// <summary>
        /// Null when no slots are listed.
        /// </summary>
        public byte[] NASlots = null;           //Cold card installed in Lite Card slots
         
        /// <summary>
        /// UI to display pidName. It has three kind of declaration, from auto generated to custom input.
        /// </summary>
        public bool Custom_pidName;
        public bool Custom_PortTag;
        public bool Custom_PortName;


        public string pidName = string.Empty;
        public string PortTag = string.Empty;
        public string PortName = string.Empty;

        public bool AllowFetchEEPROMInfo = true;
        public bool AllowFetchBoardStatus = true;
        public bool CardUseable = true;
        public bool AllowToCloseNuserver = true; // whether to close NuServer if we cannot connect to the card
        public Property_Lock Lock = new Property_Lock();
        public Property_MediaType Media = new Property_MediaType();
        public Property_PortConfig PortConfig = new Property_PortConfig();
        public Property_Capture Capture = new Property_Capture();
        public Property_SCnt SCnt = new Property_SCnt();
        public Property_TxStream TxStream = new Property_TxStream();
        public Property_ClockTest ClockTest = new Property_ClockTest();
        public Property_Counter Counter = new Property_Counter();
        public Property_Arp ARP = new Property_Arp();
        /// <summary>
        /// PhySetupEnable starts false, so the register sheet is not read until it is turned on.
        /// </summary>
        public Property_PhyRegister Phy = new Property_PhyRegister();
        public Property_Osc Osc = new Property_Osc();
        public Property_Nic Nic = new Property_Nic();
        public Property_Lrpg Lrpg = new Property_Lrpg();
        public Property_Loopback Loopback = new Property_Loopback();
        
        public Property_PhyBrief PhyBrief = new Property_PhyBrief();
        
        public Version Valid_Version_FPGA = new Version();
        public Version Valid_Version_FW = new Version();
        public Version Valid_Version_PROM = new Version();
    }
}
