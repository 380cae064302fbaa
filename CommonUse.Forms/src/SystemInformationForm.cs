using System.Data;
using System.Windows.Forms;
using CommonUse.Language;

namespace CommonUse.Forms
{
    /// <summary>
    /// The system information of a chassis (Module Information): one row a property, its name then
    /// its value, as the controller's GetSystemInfo gives them.
    /// </summary>
    public class SystemInformationForm : Form
    {
        private readonly DataGridView grid_ = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, ColumnHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };

        public SystemInformationForm()
        {
            Text = LanguageManage.L("Module Information");
            Controls.Add(grid_);
        }

        public void SetSysInfoTable(DataTable dt)
        {
            grid_.DataSource = dt;
        }
    }
}
