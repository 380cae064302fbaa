using System.Windows.Forms;
using CommonUse.FinitFastCollection;
using CommonUse.Buffers;
using FarPoint.Win.Spread.CellType;
using FrameGenerate.Initial;


namespace FrameEditForm
{
    /// <summary>
    /// Adds nothing, so it keeps the MplsForm title "MPLS".
    /// </summary>
    public class MplsInIpForm : MplsForm
    {

      
    }

  
}
