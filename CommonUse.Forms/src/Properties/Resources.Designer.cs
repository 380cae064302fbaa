namespace CommonUse.Forms.Properties
{
    /// <summary>The images of the CommonUse.Forms forms (Resources.resx).</summary>
    internal class Resources
    {
        static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("CommonUse.Forms.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap down
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("down", Culture); }
        }

        internal static global::System.Drawing.Bitmap not_available
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("not_available", Culture); }
        }

        internal static global::System.Drawing.Bitmap unuse
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("unuse", Culture); }
        }

        internal static global::System.Drawing.Bitmap up
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("up", Culture); }
        }
    }
}
