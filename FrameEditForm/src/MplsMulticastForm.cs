/*
 * Reuses the MPLS label editor unchanged and only sets its title to "MPLS Multicast".
 */
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;


namespace FrameEditForm
{
    public class MplsMulticastForm : MplsForm
    {

        public MplsMulticastForm()
            : base()
        {
            this.Text = "MPLS Multicast";
        }
    }
}
