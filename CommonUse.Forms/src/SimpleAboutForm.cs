using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonUse.Language;

namespace CommonUse.Forms
{
    /// <summary>
    /// The About box: application icon, name and version, the API version, the copyright line
    /// and, when given, the table of the system's modules.
    /// </summary>
    public class SimpleAboutForm : Form
    {
        readonly PictureBox pictureBox_icon = new PictureBox();
        readonly Label label_ap_name = new Label();
        readonly Label label_api_version = new Label();
        readonly Label label_copyright = new Label();
        readonly DataGridView dataGridView_system = new DataGridView();
        readonly Button button_ok = new Button();
        string company_name_ = string.Empty;
        int from_year_ = DateTime.Now.Year;
        int to_year_ = DateTime.Now.Year;

        public SimpleAboutForm()
        {
            pictureBox_icon.Location = new Point(12, 12);
            pictureBox_icon.Size = new Size(48, 48);
            pictureBox_icon.SizeMode = PictureBoxSizeMode.Zoom;
            foreach (Label l in new[] { label_ap_name, label_api_version, label_copyright })
                l.AutoSize = true;
            label_ap_name.Location = new Point(72, 14);
            label_api_version.Location = new Point(72, 36);
            label_copyright.Location = new Point(72, 58);
            dataGridView_system.Location = new Point(12, 86);
            dataGridView_system.Size = new Size(476, 160);
            dataGridView_system.ReadOnly = true;
            dataGridView_system.AllowUserToAddRows = false;
            dataGridView_system.RowHeadersVisible = false;
            dataGridView_system.Visible = false;
            button_ok.Text = "OK";
            button_ok.DialogResult = DialogResult.OK;
            AcceptButton = button_ok;
            CancelButton = button_ok;
            Controls.AddRange(new Control[] { pictureBox_icon, label_ap_name, label_api_version, label_copyright, dataGridView_system, button_ok });
            Text = "About";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ArrangeControls(false);
            Load += (s, e) => LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        public Icon APIcon
        {
            set
            {
                Icon = value;
                // A null icon clears the picture as well as the form icon.
                pictureBox_icon.Image = value == null ? null : value.ToBitmap();
            }
        }

        public string AP_Name { set { label_ap_name.Text = value; } }

        public string APIVersion { set { label_api_version.Text = "API " + value; } }

        public string Company_Name { set { company_name_ = value; ShowCopyright(); } }

        public int CopyRigth_From_Year { set { from_year_ = value; ShowCopyright(); } }

        public int CopyRigth_To_Year { set { to_year_ = value; ShowCopyright(); } }

        /// <summary>The modules of the system, shown under the copyright line.</summary>
        public DataTable SystemInfo
        {
            set
            {
                dataGridView_system.DataSource = value;
                ArrangeControls(value != null);
            }
        }

        void ShowCopyright()
        {
            // Equal years give a single year, otherwise the from and to years joined by a hyphen.
            // The company follows after a space, even while it is still empty.
            string years = from_year_ == to_year_ ? to_year_.ToString() : from_year_ + "-" + to_year_;
            label_copyright.Text = "Copyright (C) " + years + " " + company_name_;
        }

        void ArrangeControls(bool with_table)
        {
            dataGridView_system.Visible = with_table;
            // With the table shown, the bottom is the grid's, 86 + 160 = 246, so OK sits at y 256
            // and the client height is 290. Without it, OK sits at y 90 and the height is 124.
            int bottom = with_table ? dataGridView_system.Bottom : 80;
            // At x 413 a default 75-wide button ends at 488, the grid's right edge (12 + 476).
            button_ok.Location = new Point(413, bottom + 10);
            ClientSize = new Size(500, bottom + 44);
        }
    }
}
