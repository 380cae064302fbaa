/*
 * Reuses the MPLS label editor unchanged and only sets its title to "MPLS Unicast".
 */
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;


namespace FrameEditForm
{
    public class MplsUnicastForm : MplsForm
    {

        public MplsUnicastForm()
            : base()
        {
            this.Text = "MPLS Unicast";
        }
    }
}
