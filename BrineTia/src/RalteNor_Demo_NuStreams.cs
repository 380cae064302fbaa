/*
 * NuStreams demo backend: with customized demo_cards it defers to the base; otherwise it rebuilds
 * the default port set. Version numbers come from Nu_SYS_API.
 */
using CommonUse;

namespace BrineTia
{
    class RalteNor_Demo_NuStreams : RalteNor_Demo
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
            // Adds one chassis port with second argument 18, then sixteen sub ports with second
            // arguments 2 through 17 across this and the next three lines.
            AddChassidPort(0, 18, 48); AddSubPort(0, 2, 55); AddSubPort(0, 3, 54); AddSubPort(0, 4, 52); AddSubPort(0, 5, 53);
            AddSubPort(0, 6, 66); AddSubPort(0, 7, 68); AddSubPort(0, 8, 88); AddSubPort(0, 9, 84);
            AddSubPort(0, 10, 147); AddSubPort(0, 11, 148); AddSubPort(0, 12, 221); AddSubPort(0, 13, 241);
            AddSubPort(0, 14, 211); AddSubPort(0, 15, 201); AddSubPort(0, 16, 204); AddSubPort(0, 17, 231);
        }

        public override void Nu_SYS_GetVerNum(byte[] version)
        {
            Nu_SYS_API.Nu_SYS_GetVerNum(version);
        }
    }
}
