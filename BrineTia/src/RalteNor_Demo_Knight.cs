/*
 * Knight demo backend: with customized demo_cards it defers to the base; otherwise it resets the
 * port lists to one chassis port and one sub port. Version numbers are filled in by
 * RalteNor_Knight.
 */
using CommonUse;

namespace BrineTia
{
    class RalteNor_Demo_Knight : RalteNor_Demo
    {
        public override void CreateDemoPorts()
        {
            // ****** use customized info #1
            if (demo_cards != null) 
            { 
                base.CreateDemoPorts(); 
                return; 
            }

            // ****** create default demo port
            Contrl_Ports.Clear();
            Sub_Ports.Clear();
            AddChassidPort(0, 1, 180);
            AddSubPort(0, 2, 181);
        }

        public override void Nu_SYS_GetVerNum(byte[] version)
        {
            RalteNor_Knight.Nu_Knight_GetVerNum(version);
        }
    }
}
