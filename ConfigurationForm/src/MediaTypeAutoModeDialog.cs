/*
 * Lets the user choose which link speeds are enabled for auto negotiation, using sixteen check
 * boxes in a top-down flow panel. A caller hides unsupported speeds with SetProperty, loads
 * current flags with SetConfig, shows the dialog, and after an OK result reads the boxes back with
 * GetConfig. Apply sets an OK result only when at least one box still in the panel is checked.
 * Otherwise it shows a message and leaves the result unchanged. Boxes hidden by SetProperty keep
 * whatever Checked value SetConfig gave them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrineTia;
using CommonUse.Language;
using CommonUse.Forms;

namespace ConfigurationForm
{
    public partial class MediaTypeAutoModeDialog : Form
    {
        public MediaTypeAutoModeDialog()
        {
            InitializeComponent();
        }

        private void MediaTypeAutoModeDialog_Load(object sender, EventArgs e)
        {
            // Translates the form's control texts from English into the current language. It runs
            // on Load, so InitializeComponent has already set the English texts it starts from.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.English, LanguageManage.CurrentLanguageType, this);
        }

        /// <summary>
        /// Copies each enable flag into its matching box. Call it before showing the dialog so the
        /// boxes start from the stored configuration.
        /// </summary>
        public void SetConfig(Configuration.MediaTypeConfig config)
        {
            this.checkBox_auto_10MH.Checked = config.Enable_Auto10MH;
            this.checkBox_auto_10MF.Checked = config.Enable_Auto10MF;
            this.checkBox_auto_100MH.Checked = config.Enable_Auto100MH;
            this.checkBox_auto_100MF.Checked = config.Enable_Auto100MF;
            this.checkBox_auto_1GF.Checked = config.Enable_Auto1GF;
            this.checkBox_auto_2_5GF.Checked = config.Enable_Auto2_5GF;
            this.checkBox_auto_5GF.Checked = config.Enable_Auto5GF;
            this.checkBox_auto_10GF.Checked = config.Enable_Auto10GF;
            this.checkBox_auto_25GF.Checked = config.Enable_Auto25GF;
            this.checkBox_auto_40GF.Checked = config.Enable_Auto40GF;
            this.checkBox_auto_50GF.Checked = config.Enable_Auto50GF;
            this.checkBox_auto_100GF.Checked = config.Enable_Auto100GF;
            this.checkBox_auto_200GF.Checked = config.Enable_Auto200GF;
            this.checkBox_auto_400GF.Checked = config.Enable_Auto400GF;
            this.checkBox_auto_500GF.Checked = config.Enable_Auto500GF;
            this.checkBox_auto_1000GF.Checked = config.Enable_Auto1000GF;
        }

        /// <summary>
        /// Writes all sixteen boxes back into the config, including boxes that SetProperty removed.
        /// Those return the values SetConfig gave them, because the user could not change them.
        /// </summary>
        public void GetConfig(ref Configuration.MediaTypeConfig config)
        {
            config.Enable_Auto10MH = this.checkBox_auto_10MH.Checked;
            config.Enable_Auto10MF = this.checkBox_auto_10MF.Checked;
            config.Enable_Auto100MH = this.checkBox_auto_100MH.Checked;
            config.Enable_Auto100MF = this.checkBox_auto_100MF.Checked;
            config.Enable_Auto1GF = this.checkBox_auto_1GF.Checked;
            config.Enable_Auto2_5GF = this.checkBox_auto_2_5GF.Checked;
            config.Enable_Auto5GF = this.checkBox_auto_5GF.Checked;
            config.Enable_Auto10GF = this.checkBox_auto_10GF.Checked;
            config.Enable_Auto25GF = this.checkBox_auto_25GF.Checked;
            config.Enable_Auto40GF = this.checkBox_auto_40GF.Checked;
            config.Enable_Auto50GF = this.checkBox_auto_50GF.Checked;
            config.Enable_Auto100GF = this.checkBox_auto_100GF.Checked;
            config.Enable_Auto200GF = this.checkBox_auto_200GF.Checked;
            config.Enable_Auto400GF = this.checkBox_auto_400GF.Checked;
            config.Enable_Auto500GF = this.checkBox_auto_500GF.Checked;
            config.Enable_Auto1000GF = this.checkBox_auto_1000GF.Checked;
        }

        /// <summary>
        /// Write-only; sets the window caption that the designer set to "Auto Negotiation Mode".
        /// </summary>
        public string Title
        {
            set
            {
                this.Text = value;
            }

        }

        /// <summary>
        /// Hides each speed whose Use flag is false. Later calls never restore a box, because a
        /// removed box is not added back to the panel.
        /// </summary>
        public void SetProperty(Property_MediaType property)
        {
            if (!property.UseAuto10MH)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_10MH);
            }
            if (!property.UseAuto10MF)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_10MF);
            }
            if (!property.UseAuto100MH)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_100MH);
            }
            if (!property.UseAuto100MF)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_100MF);
            }
            if (!property.UseAuto1GF)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_1GF);
            }
            if (!property.UseAuto2_5GF)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_2_5GF);
            }
            if (!property.UseAuto5GF)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_5GF);
            }
            if (!property.UseAuto10GF)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_10GF);
            }
            if (!property.UseAuto25GF)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_25GF);
            }
            if (!property.UseAuto40GF)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_40GF);
            }
            if (!property.UseAuto50GF)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_50GF);
            }
            if (!property.UseAuto100GF)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_100GF);
            }
            if (!property.UseAuto200GF)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_200GF);
            }
            if (!property.UseAuto400GF)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_400GF);
            }
            if (!property.UseAuto500GF)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_500GF);
            }
            if (!property.UseAuto1000GF)
            {
                HideTableRow(this.flowLayoutPanel_auto, this.checkBox_auto_1000GF);
            }
        }

        /// <summary>
        /// The box is taken out of the panel as well as hidden. The flow panel then closes the gap,
        /// and the Apply check no longer counts the box.
        /// </summary>
        private void HideTableRow(FlowLayoutPanel tablepanel, Control ctrl)
        {
            ctrl.Visible = false;
            tablepanel.Controls.Remove(ctrl);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // Only boxes still in the panel are checked here. For example, if 10G Full is the only
            // checked speed but SetProperty hid it, no box qualifies and the message is shown.
            foreach (Control t in this.flowLayoutPanel_auto.Controls)
            {
                CheckBox ctrl = t as CheckBox;
                if (ctrl != null)
                {
                    if (ctrl.Checked)
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }

            // With nothing checked, DialogResult keeps its earlier value, normally None. A modal
            // dialog therefore stays open so the user can pick a speed.
            if (this.DialogResult != DialogResult.OK)
            {
                string title = LanguageManage.L("Message");
                MessageBoxForm.Show(LanguageManage.L("Please select at lease one speed mode for \"Auto Negotiation Mode\"."), title, MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        /// <summary>
        /// A Cancel result closes a modal dialog, so the caller should not read the boxes back with
        /// GetConfig.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
