/*
 * Reuses the Viscount i4T property set, then relabels it as card 222, Baron i4T, and marks it
 * unusable.
 */
using System.Windows.Forms;

namespace BrineTia
{
    class Properties_Baron_i4T : Properties_Viscount_i4T
    {
        /// <summary>
        /// Hides the base CardID, so its value has to stay equal to the CardTypeID written below.
        /// </summary>
        public static new ushort CardID { get { return 222; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_Viscount_i4T.GenProperty();

            p.CardTypeID = 222;
            p.CardName = "Baron i4T"; //Plan B Special

            p.CardUseable = false; //Non Operational

            return p;
        }
    }
}
