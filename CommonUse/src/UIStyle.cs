using System.Windows.Forms;

namespace CommonUse
{
    /// <summary>Common window styles.</summary>
    public class UIStyle
    {
        /// <summary>A fixed dialog: no resize, no minimize/maximize, not in the taskbar, centred on its owner.</summary>
        public static void SetToDialogStyle(Form f)
        {
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.MaximizeBox = false;
            f.MinimizeBox = false;
            f.ShowInTaskbar = false;
            f.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>A normal resizable window.</summary>
        public static void SetToFormStyle(Form f)
        {
            f.FormBorderStyle = FormBorderStyle.Sizable;
            f.MaximizeBox = true;
            f.MinimizeBox = true;
        }
    }
}
