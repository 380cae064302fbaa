/*
 * Takes the XM-RM761 property set and relabels it as card 58, XM-RM761L, marked unusable and
 * flagged as a lite card.
 */
using System.Windows.Forms;

namespace BrineTia
{
    class Properties_RM761L : Properties_RM761
    {
        public static new ushort CardID { get { return 58; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_RM761.GenProperty();

            p.CardTypeID = 58;
            p.CardName = "XM-RM761L";
            p.CardUseable = false;

            p.IsLiteCard = true;

            return p;
        }
    }
}
