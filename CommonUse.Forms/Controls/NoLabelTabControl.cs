using System.Drawing;
using System.Windows.Forms;

namespace CommonUse.Controls
{
    /// <summary>A TabControl whose tab headers are not shown; the owner switches pages in code.</summary>
    public class NoLabelTabControl : TabControl
    {
        public NoLabelTabControl()
        {
            Appearance = TabAppearance.FlatButtons;
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new Size(0, 1);
        }
    }
}
