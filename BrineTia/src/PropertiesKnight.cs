/*
 * Defines card property builders for tap variants of the Viscount and Knight cards. Each class
 * hides its base's CardID with a new id and gets its ports from a base builder. It then overwrites
 * the card type, name, usability, locking, per-port counter and capture flags, and the expected
 * FPGA, firmware and PROM versions. Port builders configure pids 1 to 4: pids 1 and 2 get Rx,
 * error and stream counters, and pids 3 and 4 keep Tx counting only. Server builders yield a
 * single control card property. Because these members are static, the id and builder that apply
 * depend on the class named at the call.
 */
using System.Collections.Generic;

namespace BrineTia
{
    /// <summary>
    /// Tap x12S card, id 234, built from four separately generated Viscount x4S port properties.
    /// </summary>
    class Properties_Tap_x12S : Properties_Viscount_x4S
    {
        /// <summary>
        /// Hides the Viscount x4S id; GenProperty writes the same 234 into CardTypeID.
        /// </summary>
        public new static ushort CardID { get { return 234; } }


        public static List<PortProperty> GenProperty()
        {
            List<PortProperty> property_list = new List<PortProperty>();

            // Properties_Viscount_x4S.GenProperty is called once per pid, so each of the four
            // ports is its own object with the Viscount defaults, which the rest of the loop
            // overrides.
            for (int pid = 1; pid <= 4; pid++)
            {
                PortProperty property = Properties_Viscount_x4S.GenProperty();
                property.CardTypeID = 234;
                property.pid = pid;
                property.CardName = "Tap x12S";
                // CardUseable is false for every tap port builder here, unlike the x2D PG server,
                // which sets it true.
                property.CardUseable = false;
                property.Custom_pidName = true;
                property.Custom_PortTag = false;
                property.Custom_PortName = false;
                // Board_Based locking is set on every port by each tap port builder in this file.
                property.Lock.Board_Based = true;

                // pids 1 and 2 are named A and B and allow port configuration; pids 3 and 4 are M0
                // and M1 and do not.
                switch (pid)
                {
                    case 1: 
                        property.pidName = "A";
                        property.PortConfig.EnablePortConfigSetting = true;
                        break;
                    case 2: 
                        property.pidName = "B";
                        property.PortConfig.EnablePortConfigSetting = true;
                        break;
                    case 3: 
                        property.pidName = "M0";
                        property.PortConfig.EnablePortConfigSetting = false;
                        break;
                    case 4: 
                        property.pidName = "M1";
                        property.PortConfig.EnablePortConfigSetting = false;
                        break;
                }

                // A and B get Tx, Rx, CRC error, drop and buffer-overwrite counters plus stream
                // counters; M0 and M1 count only transmitted packets. Capture is off on all four.
                switch (pid)
                {
                    case 1:
                    case 2:
                        property.Counter.Use_TxPkt = true;
                        property.Counter.Use_RxPkt = true;
                        property.Counter.Use_Impair_CRC_Error = true;
                        property.Counter.Use_Impair_Drop = true;
                        property.Counter.Use_Buffer_over_Write = true;
                        property.Capture.EnableCapture = false;
                        property.Capture.UseCapXTAG = false;
                        property.SCnt.EnableStreamCounter = true;
                        break;
                    case 3:
                    case 4:
                        property.Counter.Use_TxPkt = true;
                        property.Counter.Use_RxPkt = false;
                        property.Capture.EnableCapture = false;
                        property.SCnt.EnableStreamCounter = false;
                        break;
                }

                // Expected versions are FPGA 0.9.248, firmware 0.9.71 and PROM 1.0.19, the same as
                // Tap x12T and Tap c2ZQ.
                property.Valid_Version_FPGA.Major = 0;
                property.Valid_Version_FPGA.Minor = 9;
                property.Valid_Version_FPGA.Build = 248;
                property.Valid_Version_FW.Major = 0;
                property.Valid_Version_FW.Minor = 9;
                property.Valid_Version_FW.Build = 71;
                property.Valid_Version_PROM.Major = 1;
                property.Valid_Version_PROM.Minor = 0;
                property.Valid_Version_PROM.Build = 19;

                property_list.Add(property);
            }
            // Returns the four ports in pid order, each at index pid-1.
            return property_list;
        }
    }

    /// <summary>
    /// Server (control card) entry for the c2ZQ tap; it takes the c2ZQ PG server settings and only
    /// changes the card type and the expected versions.
    /// </summary>
    class Properties_Knight_c2ZQ_TAP_Server : Properties_Knight_c2ZQ_PG_Server
    {
        /// <summary>
        /// Returns 186, the c2ZQ tap server's own id; GenProperty sets CardTypeID to the same.
        /// </summary>
        public new static ushort CardID { get { return 186; } }
        /// <summary>
        /// Starts from the c2ZQ PG server property, so names and fetch flags come from there. The
        /// version values set here match that base's, so only CardTypeID actually differs.
        /// </summary>
        public static PortProperty GenProperty()
        {
            PortProperty property = Properties_Knight_c2ZQ_PG_Server.GenProperty();
            property.CardTypeID = 186;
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

    /// <summary>
    /// c2ZQ tap, card type 187: reuses the c2ZQ PG port list and changes each port in place.
    /// </summary>
    class Properties_Knight_c2ZQ_TAP : Properties_Knight_c2ZQ_PG
    {
        public new static ushort CardID { get { return 187; } }


        public static List<PortProperty> GenProperty()
        {
            // The base list comes from Properties_Knight_x2D_PG through the c2ZQ PG builder. Only
            // its first four entries are changed here, so it must hold at least four, and any
            // further entries keep card type 183.
            List<PortProperty> property_list = Properties_Knight_c2ZQ_PG.GenProperty();
            for (int pid = 1; pid <= 4; pid++)
            {
                PortProperty property = property_list[pid-1];
                property.CardTypeID = 187;
                property.pid = pid;
                property.CardName = "Tap c2ZQ";
                property.CardUseable = false;
                // Unlike the x12 taps, this card enables custom port tags and names and leaves
                // pidName as the base set it.
                property.Custom_PortTag = true;
                property.Custom_PortName = true;
                property.Lock.Board_Based = true;

                // pids 1 and 2 turn on Rx, CRC error, drop, buffer-overwrite and stream counters;
                // pids 3 and 4 count Tx only. Capture flags stay as the base set them.
                switch (pid)
                {
                    case 1:
                    case 2:
                        property.Counter.Use_RxPkt = true;
                        property.Counter.Use_RxPkt = true;
                        property.Counter.Use_Impair_CRC_Error = true;
                        property.Counter.Use_Impair_Drop = true;
                        property.Counter.Use_Buffer_over_Write = true;
                        property.SCnt.EnableStreamCounter = true;
                        break;
                    case 3:
                    case 4:
                        property.Counter.Use_TxPkt = true;
                        property.Counter.Use_RxPkt = false;
                        property.SCnt.EnableStreamCounter = false;
                        break;
                }
                property.Valid_Version_FPGA.Major = 0;
                property.Valid_Version_FPGA.Minor = 9;
                property.Valid_Version_FPGA.Build = 248;
                property.Valid_Version_FW.Major = 0;
                property.Valid_Version_FW.Minor = 9;
                property.Valid_Version_FW.Build = 71;
                property.Valid_Version_PROM.Major = 1;
                property.Valid_Version_PROM.Minor = 0;
                property.Valid_Version_PROM.Build = 19;
            }
            // Returns the same list object it got from the base builder, now edited.
            return property_list;
        }
    }

    class Properties_Knight_x2D_TAP_Server : Properties_Knight_x2D_PG_Server
    {
        public new static ushort CardID { get { return 184; } }
        /// <summary>
        /// Declared new to hide the x2D PG server builder. It keeps that builder's names and flags
        /// and sets CardTypeID 184, with version values equal to the base's.
        /// </summary>
        public new static PortProperty GenProperty()
        {
            PortProperty property = Properties_Knight_x2D_PG_Server.GenProperty();
            property.CardTypeID = 184;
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

    class Properties_Knight_x2D_TAP : Properties_Knight_x2D_PG
    {
        public new static ushort CardID { get { return 185; } }


        public static List<PortProperty> GenProperty()
        {
            // Edits the first four ports of the x2D PG list in place, and card type 185 is what
            // sets them apart from the base ports by id.
            List<PortProperty> property_list = Properties_Knight_x2D_PG.GenProperty();
            for (int pid = 1; pid <= 4; pid++)
            {
                PortProperty property = property_list[pid-1];
                property.CardTypeID = 185;
                property.pid = pid;
                property.CardName = "Knight x2D";
                property.CardUseable = false;
                property.Lock.Board_Based = true;
                
                // Only pids 1 and 2 allow port configuration, and the counter switch below follows
                // the same split as the x12 taps.
                switch (pid)
                {
                    case 1:
                    case 2:
                        property.PortConfig.EnablePortConfigSetting = true;
                        break;
                    case 3:
                    case 4:
                        property.PortConfig.EnablePortConfigSetting = false;
                        break;
                }

                switch (pid)
                {
                    case 1:
                    case 2:
                        property.Counter.Use_TxPkt = true;
                        property.Counter.Use_RxPkt = true;
                        property.Counter.Use_Impair_CRC_Error = true;
                        property.Counter.Use_Impair_Drop = true;
                        property.Counter.Use_Buffer_over_Write = true;
                        property.Capture.EnableCapture = false;
                        property.Capture.UseCapXTAG = false;
                        property.SCnt.EnableStreamCounter = true;
                        break;
                    case 3:
                    case 4:
                        property.Counter.Use_TxPkt = true;
                        property.Counter.Use_RxPkt = false;
                        property.Capture.EnableCapture = false;
                        property.SCnt.EnableStreamCounter = false;
                        break;
                }
                // This card expects 0.1.0 for FPGA, firmware and PROM alike, unlike the 0.9.248,
                // 0.9.71 and 1.0.19 set of the other tap port cards.
                property.Valid_Version_FPGA.Major = 0;
                property.Valid_Version_FPGA.Minor = 1;
                property.Valid_Version_FPGA.Build = 0;
                property.Valid_Version_FW.Major = 0;
                property.Valid_Version_FW.Minor = 1;
                property.Valid_Version_FW.Build = 0;
                property.Valid_Version_PROM.Major = 0;
                property.Valid_Version_PROM.Minor = 1;
                property.Valid_Version_PROM.Build = 0;
            }
            return property_list;
        }
    }

    /// <summary>
    /// Tap x12TB, id 208: the Tap x12T ports with a different card type, name and PHY setup.
    /// </summary>
    class Properties_Tap_x12TB : Properties_Tap_x12T
    {
        public new static ushort CardID { get { return 208; } }


        public new static List<PortProperty> GenProperty()
        {
            // Inherits everything from the x12T builder, including pid names A, B, M0 and M1,
            // counter flags and expected versions, and then changes every port.
            List<PortProperty> property_list = Properties_Tap_x12T.GenProperty();

            foreach (PortProperty property in property_list)
            {
                property.CardTypeID = 208;
                property.CardName = "Tap x12TB";
                property.CardUseable = false;
                property.Lock.Board_Based = true;
                // PHY setup is turned off, and the PHY type and name are both set to BCM84891L
                // with UseDeviceID enabled.
                property.Phy.PhySetupEnable = false;
                property.Phy.PhyType = Property_PhyRegister.PHYType.BCM84891L;
                property.Phy.PhyName = "BCM84891L";
                property.Phy.UseDeviceID = true;
            }
            return property_list;
        }
    }

    /// <summary>
    /// Tap x12T, id 207: same port layout as Tap x12S, but each port starts from a Viscount x4T
    /// property.
    /// </summary>
    class Properties_Tap_x12T : Properties_Viscount_x4T
    {
        public new static ushort CardID { get { return 207; } }


        public new static List<PortProperty> GenProperty()
        {
            List<PortProperty> property_list = new List<PortProperty>();

            for (int pid = 1; pid <= 4; pid++)
            {
                // Creates a fresh Viscount x4T property per pid, so ports share no state. The loop
                // then applies the same names, flags and versions as Tap x12S.
                PortProperty property = Properties_Viscount_x4T.GenProperty();
                property.CardTypeID = 207;
                property.pid = pid;
                property.CardName = "Tap x12T";
                property.CardUseable = false;
                property.Custom_pidName = true;
                property.Custom_PortTag = false;
                property.Custom_PortName = false;
                property.Lock.Board_Based = true;
                
                switch (pid)
                {
                    case 1: 
                        property.pidName = "A";
                        property.PortConfig.EnablePortConfigSetting = true;
                        break;
                    case 2: 
                        property.pidName = "B";
                        property.PortConfig.EnablePortConfigSetting = true;
                        break;
                    case 3: 
                        property.pidName = "M0";
                        property.PortConfig.EnablePortConfigSetting = false;
                        break;
                    case 4: 
                        property.pidName = "M1";
                        property.PortConfig.EnablePortConfigSetting = false;
                        break;
                }

                switch (pid)
                {
                    case 1:
                    case 2:
                        property.Counter.Use_TxPkt = true;
                        property.Counter.Use_RxPkt = true;
                        property.Counter.Use_Impair_CRC_Error = true;
                        property.Counter.Use_Impair_Drop = true;
                        property.Counter.Use_Buffer_over_Write = true;
                        property.Capture.EnableCapture = false;
                        property.Capture.UseCapXTAG = false;
                        property.SCnt.EnableStreamCounter = true;
                        break;
                    case 3:
                    case 4:
                        property.Counter.Use_TxPkt = true;
                        property.Counter.Use_RxPkt = false;
                        property.Capture.EnableCapture = false;
                        property.SCnt.EnableStreamCounter = false;
                        break;
                }

                property.Valid_Version_FPGA.Major = 0;
                property.Valid_Version_FPGA.Minor = 9;
                property.Valid_Version_FPGA.Build = 248;
                property.Valid_Version_FW.Major = 0;
                property.Valid_Version_FW.Minor = 9;
                property.Valid_Version_FW.Build = 71;
                property.Valid_Version_PROM.Major = 1;
                property.Valid_Version_PROM.Minor = 0;
                property.Valid_Version_PROM.Build = 19;

                // Each port is added only after its settings are complete, so the list runs from
                // pid 1 to 4.
                property_list.Add(property);
            }
            return property_list;
        }
    }
}
