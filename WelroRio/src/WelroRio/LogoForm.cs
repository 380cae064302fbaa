/*
 * Splash panel showing an application-name image and a localized caption "Generic Control Panel
 * for {0} System", where ChassisName fills in {0}. On load it greys the panel, replaces the
 * designer image with app_name.png, and applies the current language to the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Language;

namespace WelroRio
{
    public partial class LogoForm : Form
    {
        private string chassis_name = string.Empty;
        /// <summary>
        /// Write-only. Setting "NuStreams" reproduces the designer's caption once the localized
        /// template is formatted.
        /// </summary>
        public string ChassisName
        {
            set
            {
                this.chassis_name = value;
                string info = LanguageManage.L("Generic Control Panel for {0} System");
                label1.Text = string.Format(info, this.chassis_name);
            }
        }

        public LogoForm()
        {
            InitializeComponent();
        }

        private void LogoForm_Load(object sender, EventArgs e)
        {
            panel1.BackColor = Color.FromArgb(196, 196, 196);

            // Replaces the designer's grey image with the app_name.png file found under the Icon
            // folder of the application path.
            Image image = Image.FromStream(System.IO.File.OpenRead(SysFunction.GetAPPath() + "\\Icon\\app_name.png"));
            if (image != null)
            {
                pictureBox_ap_name.Image = image;
            }

            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.Default,
                LanguageManage.CurrentLanguageType, this);
        }

        /// <summary>
        /// Rebuilds the caption from the stored chassis name, so it survives a language switch.
        /// Before ChassisName is set, {0} becomes empty.
        /// </summary>
        public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
        {
            string info = LanguageManage.L("Generic Control Panel for {0} System");
            label1.Text = string.Format(info, this.chassis_name);
        }
    }
}
