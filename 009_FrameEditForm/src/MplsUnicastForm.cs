using System.Windows.Forms;
using CommonUse.FinitFastCollection;
using CommonUse.Buffers;
using FarPoint.Win.Spread.CellType;
using FrameGenerate.Initial;


namespace FrameEditForm
{
    /// <summary>
    /// Only the window title differs; everything else comes from MplsForm.
    /// </summary>
    public class MplsUnicastForm : MplsForm
    {

        public MplsUnicastForm()
            : base()
        {
            this.Text = "MPLS Unicast";
        }
    }
}
