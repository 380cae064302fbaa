/*
 * Reuses the Viscount ii4TB property set and relabels it as card 215, Baron ii4TB, marked
 * unusable; every other setting stays as that set built it.
 */
using System.Windows.Forms;

namespace BrineTia
{
    class Properties_Baron_ii4TB : Properties_Viscount_ii4TB
    {
        public static new ushort CardID { get { return 215; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_Viscount_ii4TB.GenProperty();

            p.CardTypeID = 215;
            p.CardName = "Baron ii4TB"; //Plan B Special

            p.CardUseable = false; //Non Operational

            return p;
        }
    }
}
