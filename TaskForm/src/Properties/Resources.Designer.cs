namespace TaskForm.Properties
{
    /// <summary>
    /// The toolbar and button images of the task windows, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("TaskForm.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        private static System.Drawing.Bitmap Image(string name)
        {
            return (System.Drawing.Bitmap)ResourceManager.GetObject(name);
        }

        internal static System.Drawing.Bitmap LoadDef { get { return Image("LoadDef"); } }
        internal static System.Drawing.Bitmap Start { get { return Image("Start"); } }
        internal static System.Drawing.Bitmap StartAll { get { return Image("StartAll"); } }
        internal static System.Drawing.Bitmap Stop { get { return Image("Stop"); } }
        internal static System.Drawing.Bitmap StopAll { get { return Image("StopAll"); } }
        internal static System.Drawing.Bitmap add { get { return Image("add"); } }
        internal static System.Drawing.Bitmap apply_all_ping { get { return Image("apply_all_ping"); } }
        internal static System.Drawing.Bitmap clear { get { return Image("clear"); } }
        internal static System.Drawing.Bitmap del { get { return Image("del"); } }
        internal static System.Drawing.Bitmap down { get { return Image("down"); } }
        internal static System.Drawing.Bitmap get_dut_mac { get { return Image("get_dut_mac"); } }
        internal static System.Drawing.Bitmap keep_alive { get { return Image("keep_alive"); } }
        internal static System.Drawing.Bitmap keep_alive_grey { get { return Image("keep_alive_grey"); } }
        internal static System.Drawing.Bitmap ping { get { return Image("ping"); } }
        internal static System.Drawing.Bitmap resetport { get { return Image("resetport"); } }
        internal static System.Drawing.Bitmap selport { get { return Image("selport"); } }
        internal static System.Drawing.Bitmap set_dut_mac { get { return Image("set_dut_mac"); } }
        internal static System.Drawing.Bitmap start_off_enable { get { return Image("start_off_enable"); } }
        internal static System.Drawing.Bitmap start_on_enable { get { return Image("start_on_enable"); } }
        internal static System.Drawing.Bitmap stop_off_enable { get { return Image("stop_off_enable"); } }
        internal static System.Drawing.Bitmap stop_on_enable { get { return Image("stop_on_enable"); } }
        internal static System.Drawing.Bitmap up { get { return Image("up"); } }
    }
}
