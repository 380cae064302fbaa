/*
 * Reuses the Viscount ii4TB property set and relabels it as card 216, Bart ii4TB, marked unusable;
 * all other settings are inherited.
 */
using System.Windows.Forms;

namespace BrineTia
{
    class Properties_Bart_ii4TB : Properties_Viscount_ii4TB
    {
        public static new ushort CardID { get { return 216; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_Viscount_ii4TB.GenProperty();

            p.CardTypeID = 216;
            p.CardName = "Bart ii4TB"; //Plan B Special

            p.CardUseable = false; //Non Operational

            return p;
        }
    }
}
