namespace BrineTia
{
    /// <summary>
    /// XM-2S8G (ID 48): the control card of a NuStreams chassis of 18 slots. It sits in the last
    /// one, after the sub card slots, and has one port of its own.
    /// </summary>
    class Properties_XM2S8G
    {
        public static ushort CardID { get { return (ushort)CardType.XM_2S8G; } }
        public static PortProperty GenProperty()
        {
            return new PortProperty
            {
                CardTypeID = (ushort)CardType.XM_2S8G,
                CardName = "XM-2S8G",
                ChassisName = "XM-2S8G",
                BackboneName = "XM-2S8G",
                IsControlCard = true,
                CtrlCardSlot = 18,
                TotalSlotNumber = 18,
                TotalPortNumber = 1,
            };
        }
    }

    /// <summary>
    /// XM-2S8GL (ID 0x32): a chassis control card laid out as the XM-2S8G, as a lite card.
    /// </summary>
    class Properties_XM2S8GL : Properties_XM2S8G
    {
        public static new ushort CardID { get { return (ushort)CardType.XM_2S8GL; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_XM2S8G.GenProperty();
            p.CardTypeID = CardID;
            p.CardName = "XM-2S8GL";
            p.ChassisName = "XM-2S8GL";
            p.BackboneName = "XM-2S8GL";
            p.IsLiteCard = true;
            return p;
        }
    }

    /// <summary>
    /// XM-2S10 (ID 0x31): a chassis control card laid out as the XM-2S8G.
    /// </summary>
    class Properties_XM2S10 : Properties_XM2S8G
    {
        public static new ushort CardID { get { return (ushort)CardType.XM_2S10; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_XM2S8G.GenProperty();
            p.CardTypeID = CardID;
            p.CardName = "XM-2S10";
            p.ChassisName = "XM-2S10";
            p.BackboneName = "XM-2S10";
            return p;
        }
    }

    /// <summary>
    /// XM-2S10L (ID 0x33): a chassis control card laid out as the XM-2S10, as a lite card.
    /// </summary>
    class Properties_XM2S10L : Properties_XM2S10
    {
        public static new ushort CardID { get { return (ushort)CardType.XM_2S10L; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_XM2S10.GenProperty();
            p.CardTypeID = CardID;
            p.CardName = "XM-2S10L";
            p.ChassisName = "XM-2S10L";
            p.BackboneName = "XM-2S10L";
            p.IsLiteCard = true;
            return p;
        }
    }

    /// <summary>
    /// XM-2SEP (ID 0x80): a chassis control card laid out as the XM-2S8G.
    /// </summary>
    class Properties_XM2SEP : Properties_XM2S8G
    {
        public static new ushort CardID { get { return (ushort)CardType.XM_2SEP; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_XM2S8G.GenProperty();
            p.CardTypeID = CardID;
            p.CardName = "XM-2SEP";
            p.ChassisName = "XM-2SEP";
            p.BackboneName = "XM-2SEP";
            return p;
        }
    }

    /// <summary>
    /// XM-2SGP (ID 0x81): a chassis control card laid out as the XM-2S8G.
    /// </summary>
    class Properties_XM2SGP : Properties_XM2S8G
    {
        public static new ushort CardID { get { return (ushort)CardType.XM_2SGP; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_XM2S8G.GenProperty();
            p.CardTypeID = CardID;
            p.CardName = "XM-2SGP";
            p.ChassisName = "XM-2SGP";
            p.BackboneName = "XM-2SGP";
            return p;
        }
    }

    /// <summary>
    /// XM-3S3GS (ID 0x5F): a chassis control card laid out as the XM-2S8G.
    /// </summary>
    class Properties_XM3S3GS : Properties_XM2S8G
    {
        public static new ushort CardID { get { return (ushort)CardType.XM_3S3GS; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_XM2S8G.GenProperty();
            p.CardTypeID = CardID;
            p.CardName = "XM-3S3GS";
            p.ChassisName = "XM-3S3GS";
            p.BackboneName = "XM-3S3GS";
            return p;
        }
    }

    /// <summary>
    /// MGM-3s3A (ID 0x60): a chassis control card laid out as the XM-2S8G.
    /// </summary>
    class Properties_MGM_3s3A : Properties_XM2S8G
    {
        public static new ushort CardID { get { return (ushort)CardType.MGM_3s3A; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_XM2S8G.GenProperty();
            p.CardTypeID = CardID;
            p.CardName = "MGM-3s3A";
            p.ChassisName = "MGM-3s3A";
            p.BackboneName = "MGM-3s3A";
            return p;
        }
    }
}
