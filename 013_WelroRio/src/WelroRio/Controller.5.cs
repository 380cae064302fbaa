using CommonUse;
using CommonUse.SubUnit;
using System.Windows.Forms;
using BrineTia;

namespace WelroRio
{
    partial class Controller
    {
    }
}
