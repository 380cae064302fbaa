/*
 * Holds a single switch, EnableSetting, which is off by default.
 */
namespace BrineTia
{
    public class Property_Osc
    {
        public bool EnableSetting = false;
    }
}
