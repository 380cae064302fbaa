/*
 * Builds the port properties for card type 0x0097 by starting from the RM882 defaults and
 * overriding its identity, usability, line-rate range and media speed options. The new modifiers
 * hide the base class's static CardID and GenProperty, so calls made through this class name get
 * these values.
 */
using static BrineTia.Property_PhyRegister;
using BrineTia;

namespace BrineTia
{
    class Properties_RM25EP : Properties_RM882
    {
        /// <summary>
        /// RegisterAllCards uses this value as the registry key for this card.
        /// </summary>
        public new static ushort CardID { get { return 0x0097; } }
        public new static PortProperty GenProperty() 
        {
            // Starts from a fresh base property and then overrides only what differs.
            PortProperty property = Properties_RM882.GenProperty();
            // Matches CardID, which GetAllUseableSubCards compares to drop duplicates.
            property.CardTypeID = 0x97;
            property.CardName = "XM-RM25EP";
            // Registered as unusable, so the card is left out of the version table and usable-card
            // arrays until a setter enables it.
            property.CardUseable = false;

            property.TxStream.MinLineRate = 100;
            property.TxStream.MaxLineRate = 2500;

            property.Media.MaxSpeed = 2500;
            // Auto-negotiation offers only 100M, 1G and 2.5G full duplex. Forced mode allows the
            // same three speeds.
            property.Media.UseAuto = true;
            property.Media.UseAuto10MH = false;
            property.Media.UseAuto10MF = false;
            property.Media.UseAuto100MH = false;
            property.Media.UseAuto100MF = true;
            property.Media.UseAuto1GH = false;
            property.Media.UseAuto1GF = true;
            property.Media.UseAuto2_5GH = false;
            property.Media.UseAuto2_5GF = true;
            property.Media.UseAuto5GH = false;
            property.Media.UseAuto5GF = false;
            property.Media.UseAuto10GF = false;
            property.Media.UseForce = true;
            property.Media.UseForce10MH = false;
            property.Media.UseForce10MF = false;
            property.Media.UseForce100MH = false;
            property.Media.UseForce100MF = true;
            property.Media.UseForce1GF = true;
            property.Media.UseForce2_5GH = false;
            property.Media.UseForce2_5GF = true;
            property.Media.UseForce5GH = false;
            property.Media.UseForce5GF = false;
            property.Media.UseForce10GF = false;

            return property;
        }
    }
}
