/*
 * Describes card type 202 by taking the Viscount x4T port property and overriding its type id, its
 * name and CardUseable, which is set to false.
 */
namespace BrineTia
{
    class Properties_Baron_x4T : Properties_Viscount_x4T
    {
        public static new ushort CardID { get { return (ushort)202; } }

        public static new PortProperty GenProperty()
        {
            PortProperty property = Properties_Viscount_x4T.GenProperty();
            property.CardTypeID = CardID;
            property.CardName = "Baron x4T";
            property.CardUseable = false;
            return property;
        }
    }
}
