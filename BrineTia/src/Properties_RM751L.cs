/*
 * Reuses all four RM751 port entries and relabels each one as card 57, XM-RM751L, marked unusable
 * and flagged as a lite card; every other per-port setting stays as RM751 built it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BrineTia
{
    class Properties_RM751L : Properties_RM751
    {
        public static new ushort CardID { get { return 57; } }
        public new static List<PortProperty> GenProperty()
        {
            List<PortProperty> list = Properties_RM751.GenProperty();

            for (int i = 0; i < list.Count; i++) 
            { 
                list[i].CardTypeID = 57;
                list[i].CardName = "XM-RM751L";                
                list[i].CardUseable = false;

                list[i].IsLiteCard = true;
            }

            return list;
        }
    }
}
