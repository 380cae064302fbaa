using System.Drawing;
using System.Windows.Forms;

namespace CommonUse.Spread9
{
    /// <summary>The address kinds whose cells SpGridCopyPasteMenu copies and pastes.</summary>
    public enum CellType
    {
        Null,
        MAC,
        IPv4,
        IPv6
    }

    /// <summary>Codes of SpGridHelper.CreateCellType, for the type column of GenColumns/GenRows tables.</summary>
    public enum SpreadCellType
    {
        TextCellType = 33,
        IntegerCellType = 64
    }

    /// <summary>The editor of PopupCellType: a text with a "..." button beside it.</summary>
    public class LableButtonCellCtrl : UserControl
    {
        public LableButtonCellCtrl()
        {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleLeft;
            Button button = new Button();
            button.Text = "...";
            button.Dock = DockStyle.Right;
            button.Width = 24;
            Controls.Add(label);
            Controls.Add(button);
        }
    }
}
