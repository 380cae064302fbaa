/*
 * Relabels the XM-RM761 property set as card 145, XM-RM76EP, and marks it unusable; unlike RM761L,
 * it sets no lite flag.
 */
using System.Windows.Forms;

namespace BrineTia
{
    class Properties_RM76EP : Properties_RM761
    {
        public static new ushort CardID { get { return 145; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_RM761.GenProperty();

            p.CardTypeID = 145;
            p.CardName = "XM-RM76EP";
            p.CardUseable = false;

            return p;
        }
    }
}
