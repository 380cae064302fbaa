using System.Windows.Forms;

namespace CounterForm
{
    public partial class MainCounterForm : Form
    {


    }
}
