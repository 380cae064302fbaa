using System.Windows.Forms;

namespace ConfigurationForm
{
    /// <summary>
    /// The batch traffic dialog that BSTxStreamConfigForm keeps a reference of
    /// (bs_traffic_config_dlg). Nothing opens it; the traffic flow set goes to the controller
    /// through the form's events.
    /// </summary>
    public class BSTrafficConfigForm : Form
    {
    }
}
