/*
 * Adds nothing to the MPLS editor, so the form keeps its "MPLS" title.
 */
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;


namespace FrameEditForm
{
    public class MplsInIpForm : MplsForm
    {

      
    }

  
}
