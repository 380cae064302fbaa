namespace BrineTia
{
    /// <summary>
    /// Viscount ii4T (ID 211): the 2.5G copper card of the ii4TB profile.
    /// </summary>
    class Properties_Viscount_ii4T : Properties_Viscount_ii4TB
    {
        public static new ushort CardID { get { return (ushort)CardType.Viscount_ii4T; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_Viscount_ii4TB.GenProperty();
            p.CardTypeID = CardID;
            p.CardName = "Viscount ii4T";
            return p;
        }
    }

    /// <summary>
    /// Special variant (ID 212) of the Viscount ii4T, marked not usable.
    /// </summary>
    class Properties_Baron_ii4T : Properties_Viscount_ii4T
    {
        public static new ushort CardID { get { return (ushort)CardType.Baron_ii4T; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_Viscount_ii4T.GenProperty();
            p.CardTypeID = CardID;
            p.CardName = "Baron ii4T"; //Plan B Special
            p.CardUseable = false; //Non Operational
            return p;
        }
    }

    /// <summary>
    /// Special variant (ID 213) of the Viscount ii4T, marked not usable.
    /// </summary>
    class Properties_Bart_ii4T : Properties_Viscount_ii4T
    {
        public static new ushort CardID { get { return (ushort)CardType.Bart_ii4T; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_Viscount_ii4T.GenProperty();
            p.CardTypeID = CardID;
            p.CardName = "Bart ii4T"; //Plan B Special
            p.CardUseable = false; //Non Operational
            return p;
        }
    }
}
