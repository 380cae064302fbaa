/*
 * Takes the Viscount x4S property set and relabels it as card 232, Baron x4S, marked unusable;
 * every speed, latency and version setting is inherited unchanged.
 */
using System;
using System.Windows.Forms;

namespace BrineTia
{
    class Properties_Baron_x4S : Properties_Viscount_x4S
    { 
        #region New Version
        public static new ushort CardID { get { return 232; } }
        public new static PortProperty GenProperty()
        {
            PortProperty p = Properties_Viscount_x4S.GenProperty();

            p.CardTypeID = 232;
            p.CardName = "Baron x4S"; //Plan B Special

            p.CardUseable = false; //Non Operational

            return p;
        }
        #endregion
    }
}
