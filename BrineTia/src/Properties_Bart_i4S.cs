/*
 * Takes the Viscount i4S property set and relabels it as card 243, Bart i4S; the unusable flag
 * repeats the value Viscount i4S already sets.
 */
using System;
using System.Windows.Forms;

namespace BrineTia
{
    class Properties_Bart_i4S : Properties_Viscount_i4S
    {      
        #region New Version
        public static new ushort CardID { get { return 243; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_Viscount_i4S.GenProperty();

            p.CardTypeID = 243;
            p.CardName = "Bart i4S"; //Plan B Special

            p.CardUseable = false; //Non Operational

            return p;
        }
        #endregion
    }
}
