/*
 * Runs a modal dialog that edits a port's media settings: speed by auto-negotiation or by forcing
 * one speed, plus link up/down, MDI mode, copper/fiber and master/slave. The caller must call
 * SetProperty and then SetConfig before the form loads. SetConfig keeps a clone in config_, and
 * GetConfig copies the controls back into a config object after the dialog closes. Every user
 * change goes through one of three handlers, which update config_ and then call
 * TransferDataToWindow. That method redraws the controls from config_ in ShowConfig and then
 * enables or disables groups in ChangeUI. The updating_config flag stops these redraws from
 * setting off the handlers again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrineTia;
using Configuration;
using CommonUse.Language;
using CommonUse.Forms;

namespace ConfigurationForm
{
    public partial class MediaTypeConfigForm : Form
    {
        /// <summary>
        /// Capabilities of the port, set by SetProperty. HideUnuseCtrol, ChangeUI and both mode
        /// handlers read its Media member without a null check, so it has to be set before
        /// SetConfig is called or the form loads.
        /// </summary>
        private PortProperty property_ = null;
        /// <summary>
        /// The result of config.Clone() from SetConfig. The handlers change this object and
        /// ShowConfig draws the screen from it, so it is the single model the controls mirror.
        /// </summary>
        private MediaTypeConfig config_ = null;
        /// <summary>
        /// Pending-work flag for TransferDataToWindow: when true, ShowConfig runs and the flag is
        /// cleared. Each caller in this class sets it together with update_ui just before calling
        /// TransferDataToWindow.
        /// </summary>
        private bool update_config = false;
        /// <summary>
        /// Pending-work flag for TransferDataToWindow: when true, ChangeUI runs and the flag is
        /// cleared right after.
        /// </summary>
        private bool update_ui = false;
        /// <summary>
        /// True only while ShowConfig is writing into the controls. Each Checked assignment there
        /// raises CheckedChanged, and UIValueChanged and the auto and manual handlers return early
        /// on this flag, so a half-written screen is not read back into config_ nor reset.
        /// </summary>
        private bool updating_config = false;

        public MediaTypeConfigForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Write-only property that puts the port name in front of the translated title, for both
        /// the heading label and the window caption. The format is "{name} {text}", so a name of
        /// Port1 gives "Port1 " followed by the translated "Media Type Setup".
        /// </summary>
        public string PortName
        {
            set
            {
                // The current label text is used as the translation key, so this has to run while
                // the label still holds its designer text.
                this.label_title.Text = string.Format("{0} {1}", value, CommonUse.Language.LanguageManage.L(this.label_title.Text));
                this.Text = string.Format("{0} {1}", value, CommonUse.Language.LanguageManage.L(this.Text));
            }
        }

        /// <summary>
        /// Shows the caller's text unchanged in the Current Speed box; the value is not parsed or
        /// checked.
        /// </summary>
        public void SetSpeed(string speed_str)
        {
            this.label_speed.Text = speed_str;
        }

        /// <summary>
        /// Stores a clone of the config, marks both the values and the enabled state as stale, and
        /// redraws at once. ChangeUI reads property_.Media here, so SetProperty must come first.
        /// </summary>
        public void SetConfig(MediaTypeConfig config)
        {
            this.config_ = config.Clone();
            this.update_config = true;
            this.update_ui = true;

            TransferDataToWindow();
        }

        /// <summary>
        /// Copies every control's state into the given object. Checkboxes map one to one onto the
        /// Enable_Auto fields. For each radio group, the checked button decides the stored enum
        /// value, cast to uint.
        /// </summary>
        public void GetConfig(ref MediaTypeConfig config)
        {
            config.Is_Auto = this.checkBox_auto.Checked;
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

            // The force radio buttons share one panel, so at most one of them is checked. If none
            // is checked, ForceType keeps whatever value the object already had.
            config.Is_Force = this.checkBox_force.Checked;
            if(this.radioButton_force_10MH.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_10_Half;
            }
            if(this.radioButton_force_10MF.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_10_Full;
            }
            if(this.radioButton_force_100MH.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_100_Half;
            }
            if(this.radioButton_force_100MF.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_100_Full;
            }
            if(this.radioButton_force_1GF.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_1000_Full;
            }
            if(this.radioButton_force_2_5GF.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_2_5G_Full;
            }
            if(this.radioButton_force_5GF.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_5G_Full;
            }
            if(this.radioButton_force_10GF.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_10G_Full;
            }

            if(this.radioButton_force_25GF.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_25G_Full;
            }
            if(this.radioButton_force_40GF.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_40G_Full;
            }
            if(this.radioButton_force_50GF.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_50G_Full;
            }
            if(this.radioButton_force_100GF.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_100G_Full;
            }
            if(this.radioButton_force_200GF.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_200G_Full;
            }
            if(this.radioButton_force_400GF.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_400G_Full;
            }
            if(this.radioButton_force_500GF.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_500G_Full;
            }
            if (this.radioButton_force_1000GF.Checked)
            {
                config.ForceType = (uint)MediaTypeConfig.EnumForceType.Force_1000G_Full;
            }

            // The link, MDI, copper/fiber and master/slave groups work the same way. Each group
            // sits in its own panel, so each keeps its own single checked button, and a group with
            // nothing checked leaves its field unchanged.
            if(this.radioButton_link_down.Checked)
            {
                config.LinkType = (uint)MediaTypeConfig.EnumLinkType.LinkDown;
            }
            if(this.radioButton_link_up.Checked)
            {
                config.LinkType = (uint)MediaTypeConfig.EnumLinkType.LinkUp;
            }

            if(this.radioButton_auto_mdix.Checked)
            {
                config.MDIType = (uint)MediaTypeConfig.EnumMDIType.Auto_MDI_X;
            }
            if(this.radioButton_force_mdi_ii.Checked)
            {
                config.MDIType = (uint)MediaTypeConfig.EnumMDIType.Force_MDI;
            }
            if(this.radioButton_force_mdi_x.Checked)
            {
                config.MDIType = (uint)MediaTypeConfig.EnumMDIType.Force_MDI_X;
            }

            if(this.radioButton_fiber.Checked)
            {
                config.CopperFiberType = (uint)MediaTypeConfig.EnumCopperFiberType.Fiber;
            }
            if(this.radioButton_copper.Checked)
            {
                config.CopperFiberType = (uint)MediaTypeConfig.EnumCopperFiberType.Copper;
            }

            if(this.radioButton_auto_detect.Checked)
            {
                config.MasterSlaveMode = (uint)MediaTypeConfig.EnumMasterSlaveMode.Detect;
            }
            if(this.radioButton_auto_master.Checked)
            {
                config.MasterSlaveMode = (uint)MediaTypeConfig.EnumMasterSlaveMode.Auto_Prefer_Master;
            }
            if(this.radioButton_auto_slave.Checked)
            {
                config.MasterSlaveMode = (uint)MediaTypeConfig.EnumMasterSlaveMode.Auto_Prefer_Slave;
            }
            if(this.radioButton_manual_master.Checked)
            {
                config.MasterSlaveMode = (uint)MediaTypeConfig.EnumMasterSlaveMode.Master;
            }
            if(this.radioButton_manual_slave.Checked)
            {
                config.MasterSlaveMode = (uint)MediaTypeConfig.EnumMasterSlaveMode.Slave;
            }
        }

        /// <summary>
        /// Keeps a reference to the port's capabilities, which decide which controls are shown and
        /// which are editable.
        /// </summary>
        public void SetProperty(PortProperty property)
        {
            this.property_ = property;
        }

        /// <summary>
        /// Runs on Load: first hides what the port cannot do, then syncs config_ with the screen.
        /// </summary>
        private void Init()
        {
            HideUnuseCtrol();

            // Called with null arguments to read the controls into config_ and redraw, so config_
            // and the enabled state match the screen before the user touches anything. config_
            // must already be set or GetConfig has no target.
            UIValueChanged(null, null);
        }

        /// <summary>
        /// Shows or hides controls to match property_.Media. If auto or force speed is not
        /// supported, that whole group is hidden and the other one is widened to fill the row.
        /// Otherwise each speed option is shown only if the port supports it.
        /// </summary>
        public void HideUnuseCtrol()
        {
	        if(false == this.property_.Media.UseAuto)
	        {
		        this.groupBox_auto.Visible = false;
		        // Widens the force group to the speed panel's width minus 5. With the designer
		        // width of 799, that gives 794.
		        this.groupBox_force.Size = new Size(this.flowLayoutPanel_speed_mode.Size.Width - 5, this.groupBox_force.Size.Height);
	        }
	        else
	        {
		        this.checkBox_auto_10MH.Visible = this.property_.Media.UseAuto10MH;
		        this.checkBox_auto_10MF.Visible = this.property_.Media.UseAuto10MF;
		        this.checkBox_auto_100MH.Visible = this.property_.Media.UseAuto100MH;
		        this.checkBox_auto_100MF.Visible = this.property_.Media.UseAuto100MF;
		        this.checkBox_auto_1GF.Visible = this.property_.Media.UseAuto1GF;
		        this.checkBox_auto_2_5GF.Visible = this.property_.Media.UseAuto2_5GF;
		        this.checkBox_auto_5GF.Visible = this.property_.Media.UseAuto5GF;
		        this.checkBox_auto_10GF.Visible = this.property_.Media.UseAuto10GF;

		        this.checkBox_auto_25GF.Visible = this.property_.Media.UseAuto25GF;
		        this.checkBox_auto_40GF.Visible = this.property_.Media.UseAuto40GF;
		        this.checkBox_auto_50GF.Visible = this.property_.Media.UseAuto50GF;
		        this.checkBox_auto_100GF.Visible = this.property_.Media.UseAuto100GF;
		        this.checkBox_auto_200GF.Visible = this.property_.Media.UseAuto200GF;
		        this.checkBox_auto_400GF.Visible = this.property_.Media.UseAuto400GF;
		        this.checkBox_auto_500GF.Visible = this.property_.Media.UseAuto500GF;
                this.checkBox_auto_1000GF.Visible = this.property_.Media.UseAuto1000GF;
	        }

	        if(false == this.property_.Media.UseForce)
	        {
		        this.groupBox_force.Visible = false;
		        // The height comes from the force group, and in the designer both groups are 188
		        // tall, so the auto group keeps its height and only gets wider.
		        this.groupBox_auto.Size = new Size(this.flowLayoutPanel_speed_mode.Size.Width - 5, this.groupBox_force.Size.Height);
	        }
	        else
	        {
		        this.radioButton_force_10MH.Visible = this.property_.Media.UseForce10MH;
		        this.radioButton_force_10MF.Visible = this.property_.Media.UseForce10MF;
		        this.radioButton_force_100MH.Visible = this.property_.Media.UseForce100MH;
		        this.radioButton_force_100MF.Visible = this.property_.Media.UseForce100MF;
		        this.radioButton_force_1GF.Visible = this.property_.Media.UseForce1GF;
		        this.radioButton_force_2_5GF.Visible = this.property_.Media.UseForce2_5GF;
		        this.radioButton_force_5GF.Visible = this.property_.Media.UseForce5GF;
		        this.radioButton_force_10GF.Visible = this.property_.Media.UseForce10GF;

		        this.radioButton_force_25GF.Visible = this.property_.Media.UseForce25GF;
		        this.radioButton_force_40GF.Visible = this.property_.Media.UseForce40GF;
		        this.radioButton_force_50GF.Visible = this.property_.Media.UseForce50GF;
		        this.radioButton_force_100GF.Visible = this.property_.Media.UseForce100GF;
		        this.radioButton_force_200GF.Visible = this.property_.Media.UseForce200GF;
		        this.radioButton_force_400GF.Visible = this.property_.Media.UseForce400GF;
		        this.radioButton_force_500GF.Visible = this.property_.Media.UseForce500GF;
                this.radioButton_force_1000GF.Visible = this.property_.Media.UseForce1000GF;
	        }

            // Each option group is shown or hidden as a whole, and for MDI and master/slave each
            // radio button is also shown or hidden on its own flag.
            this.groupBox_link.Visible = this.property_.Media.UseLinkUpDown;
            this.groupBox_mdi.Visible = this.property_.Media.UseMDIX;
	        this.radioButton_auto_mdix.Visible = this.property_.Media.UseAutoMDIX;
	        this.radioButton_force_mdi_ii.Visible = this.property_.Media.UseForceMDI_II;
	        this.radioButton_force_mdi_x.Visible = this.property_.Media.UseForceMDI_X;
            this.groupBox_copper_fiber.Visible = this.property_.Media.UseCopperFiber;

            this.groupBox_master_slave.Visible = this.property_.Media.UseMasterSlave;
	        this.radioButton_auto_detect.Visible = this.property_.Media.Use_AutoDetect;
	        this.radioButton_auto_master.Visible = this.property_.Media.Use_AutoMaster;
	        this.radioButton_auto_slave.Visible = this.property_.Media.Use_AutoSlave;
	        this.radioButton_manual_master.Visible = this.property_.Media.Use_ManualMaster;
	        this.radioButton_manual_slave.Visible = this.property_.Media.Use_ManualSlave;
        }

        /// <summary>
        /// Write-only property. Setting it to false hides the Link Partner Ability box and makes
        /// the form shorter by that box's height, so no empty space is left.
        /// </summary>
        public bool EnableLinkPartnerAbility
        {
            set
            {
                this.groupBox_link_partner_ability.Visible = value;
                if(false == value)
                {
                    // With the designer layout the box is 49 pixels tall, so a form 580 tall
                    // becomes 531. The subtraction happens on every assignment of false.
                    this.Size = new Size(this.Size.Width, this.Size.Height - this.groupBox_link_partner_ability.Height);
                }
            }
        }

        public void SetLinkPartnerAbility(string ability)
        {
            this.label_link_partner_ability.Text = ability;
        }


        /// <summary>
        /// Builds the layout for this port first, and only then runs the language switch over the
        /// finished form.
        /// </summary>
        private void MediaTypeConfigForm_Load(object sender, EventArgs e)
        {
            Init();

            // Runs after Init, so the translation pass sees the final visibility and text of the
            // controls.
            LanguageManage.ChangeLanguage(LanguageManage.LanguageType.AuotoChange, LanguageManage.CurrentLanguageType, this);
        }

        /// <summary>
        /// Carries out whichever refresh is pending. ShowConfig must come before ChangeUI, because
        /// ChangeUI decides enabled state from config_, and that should be judged against values
        /// the screen already shows.
        /// </summary>
        private void TransferDataToWindow()
        {
            if (this.update_config)
            {
                ShowConfig();
                this.update_config = false;
            }
            if (this.update_ui)
            {
                ChangeUI();
                this.update_ui = false;
            }
        }

        /// <summary>
        /// Writes config_ into every control. It returns without doing anything if SetConfig has
        /// not been called yet.
        /// </summary>
        public void ShowConfig()
        {
            if (null == this.config_)
            {
                return;
            }
            // Raised before any Checked assignment, because each assignment fires CheckedChanged
            // and would otherwise call GetConfig on a half-written screen, or make the mode
            // handlers reset config_.
            this.updating_config = true;

            this.checkBox_auto.Checked = this.config_.Is_Auto;

            this.checkBox_auto_10MH.Checked = this.config_.Enable_Auto10MH;
            this.checkBox_auto_10MF.Checked = this.config_.Enable_Auto10MF;
            this.checkBox_auto_100MH.Checked = this.config_.Enable_Auto100MH;
            this.checkBox_auto_100MF.Checked = this.config_.Enable_Auto100MF;
            this.checkBox_auto_1GF.Checked = this.config_.Enable_Auto1GF;
            this.checkBox_auto_2_5GF.Checked = this.config_.Enable_Auto2_5GF;
            this.checkBox_auto_5GF.Checked = this.config_.Enable_Auto5GF;
            this.checkBox_auto_10GF.Checked = this.config_.Enable_Auto10GF;

            this.checkBox_auto_25GF.Checked = this.config_.Enable_Auto25GF;
            this.checkBox_auto_40GF.Checked = this.config_.Enable_Auto40GF;
            this.checkBox_auto_50GF.Checked = this.config_.Enable_Auto50GF;
            this.checkBox_auto_100GF.Checked = this.config_.Enable_Auto100GF;
            this.checkBox_auto_200GF.Checked = this.config_.Enable_Auto200GF;
            this.checkBox_auto_400GF.Checked = this.config_.Enable_Auto400GF;
            this.checkBox_auto_500GF.Checked = this.config_.Enable_Auto500GF;
            this.checkBox_auto_1000GF.Checked = this.config_.Enable_Auto1000GF;

            this.checkBox_force.Checked = this.config_.Is_Force;
            // Each radio button is set to whether its enum value equals the stored one, so at most
            // one per group ends up checked. A stored value that matches no button leaves the
            // whole group unchecked.
            this.radioButton_force_10MH.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_10_Half);
            this.radioButton_force_10MF.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_10_Full);
            this.radioButton_force_100MH.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_100_Half);
            this.radioButton_force_100MF.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_100_Full);
            this.radioButton_force_1GF.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_1000_Full);
            this.radioButton_force_2_5GF.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_2_5G_Full);
            this.radioButton_force_5GF.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_5G_Full);
            this.radioButton_force_10GF.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_10G_Full);

            this.radioButton_force_25GF.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_25G_Full);
            this.radioButton_force_40GF.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_40G_Full);
            this.radioButton_force_50GF.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_50G_Full);
            this.radioButton_force_100GF.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_100G_Full);
            this.radioButton_force_200GF.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_200G_Full);
            this.radioButton_force_400GF.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_400G_Full);
            this.radioButton_force_500GF.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_500G_Full);
            this.radioButton_force_1000GF.Checked = (this.config_.ForceType == (uint)MediaTypeConfig.EnumForceType.Force_1000G_Full);

            this.radioButton_link_down.Checked = (this.config_.LinkType == (uint)MediaTypeConfig.EnumLinkType.LinkDown);
            this.radioButton_link_up.Checked = (this.config_.LinkType == (uint)MediaTypeConfig.EnumLinkType.LinkUp);

            this.radioButton_auto_mdix.Checked = (this.config_.MDIType == (uint)MediaTypeConfig.EnumMDIType.Auto_MDI_X);
            this.radioButton_force_mdi_ii.Checked = (this.config_.MDIType == (uint)MediaTypeConfig.EnumMDIType.Force_MDI);
            this.radioButton_force_mdi_x.Checked = (this.config_.MDIType == (uint)MediaTypeConfig.EnumMDIType.Force_MDI_X);

            this.radioButton_fiber.Checked = (this.config_.CopperFiberType == (uint)MediaTypeConfig.EnumCopperFiberType.Fiber);
            this.radioButton_copper.Checked = (this.config_.CopperFiberType == (uint)MediaTypeConfig.EnumCopperFiberType.Copper);

            this.radioButton_auto_detect.Checked = (this.config_.MasterSlaveMode == (uint)MediaTypeConfig.EnumMasterSlaveMode.Detect);
            this.radioButton_auto_master.Checked = (this.config_.MasterSlaveMode == (uint)MediaTypeConfig.EnumMasterSlaveMode.Auto_Prefer_Master);
            this.radioButton_auto_slave.Checked = (this.config_.MasterSlaveMode == (uint)MediaTypeConfig.EnumMasterSlaveMode.Auto_Prefer_Slave);
            this.radioButton_manual_master.Checked = (this.config_.MasterSlaveMode == (uint)MediaTypeConfig.EnumMasterSlaveMode.Master);
            this.radioButton_manual_slave.Checked = (this.config_.MasterSlaveMode == (uint)MediaTypeConfig.EnumMasterSlaveMode.Slave);

            // Cleared only after the last control is written, so user clicks are handled again
            // from here on.
            this.updating_config = false;
        }

        /// <summary>
        /// Enables or disables groups from config_ and the port's capabilities; it changes only
        /// Enabled, never Checked, so it raises no CheckedChanged. The speed groups are usable only
        /// while the link type is LinkUp, and their inner panels are further gated by
        /// Editable_AutoSpeed and Editable_ForceSpeed.
        /// </summary>
        public void ChangeUI()
        {
            // If Link Down is selected, both speed groups turn grey whatever the port supports.
            this.groupBox_auto.Enabled = (this.config_.LinkType == (uint)MediaTypeConfig.EnumLinkType.LinkUp);
            this.flowLayoutPanel_auto.Enabled = (this.config_.Editable_AutoSpeed(this.property_.Media));

            this.groupBox_force.Enabled = (this.config_.LinkType == (uint)MediaTypeConfig.EnumLinkType.LinkUp);
            this.flowLayoutPanel_force.Enabled = (this.config_.Editable_ForceSpeed(this.property_.Media));

            this.groupBox_mdi.Enabled = (this.config_.Editable_MDI(this.property_.Media));
            this.groupBox_copper_fiber.Enabled = (this.config_.Editable_CopperFiber(this.property_.Media));

            this.groupBox_master_slave.Enabled = (this.config_.Editable_MasterSlave(this.property_.Media));
            // Auto Detect gets its own check on top of the group's, so it can be greyed out while
            // the other master/slave choices stay enabled.
            this.radioButton_auto_detect.Enabled = (this.config_.Editable_MasterSlave_AutoDetect(this.property_.Media));
        }

        /// <summary>
        /// Shared CheckedChanged handler for every speed checkbox and every radio button. It reads
        /// the whole screen into config_ and then redraws, so the enabled state follows each change
        /// at once. It does nothing while ShowConfig is writing.
        /// </summary>
        public void UIValueChanged(object sender, EventArgs e)
        {
            if (this.updating_config)
            {
                return;
            }

            // config_ itself is passed, so the screen's state overwrites the model in place before
            // the redraw reads it back.
            GetConfig(ref this.config_);

            this.update_config = true;
            this.update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Handles clicks on the Auto Negotiation checkbox without reading the screen. config_ is
        /// already up to date because UIValueChanged runs on every other change. The checkbox is
        /// then redrawn from config_, so what it ends up showing is whatever SetToAuto or
        /// SetToForce leaves in Is_Auto.
        /// </summary>
        private void checkBox_auto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.updating_config)
            {
                return;
            }
            if (this.checkBox_auto.Checked)
            {
                this.config_.SetToAuto(this.property_.Media);
            }
            else
            {
                // When the port has no force mode, unchecking auto still calls SetToAuto, so auto
                // stays selected after the redraw.
                if(false == this.property_.Media.UseForce)
                {
                    this.config_.SetToAuto(this.property_.Media);
                }
                else
                {
                    this.config_.SetToForce(this.property_.Media);
                }
            }

            this.update_config = true;
            this.update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Works like the auto handler with the roles swapped. If the port has no auto mode,
        /// unchecking Manual Speed still calls SetToForce.
        /// </summary>
        private void checkBox_force_CheckedChanged(object sender, EventArgs e)
        {
            if (this.updating_config)
            {
                return;
            }
            if (this.checkBox_force.Checked)
            {
                this.config_.SetToForce(this.property_.Media);
            }
            else
            {
                if(false == this.property_.Media.UseAuto)
                {
                    this.config_.SetToForce(this.property_.Media);
                }
                else
                {
                    this.config_.SetToAuto(this.property_.Media);
                }
            }

            this.update_config = true;
            this.update_ui = true;
            TransferDataToWindow();
        }

        /// <summary>
        /// Apply button. When auto negotiation is on, at least one speed checkbox must be checked;
        /// otherwise a message is shown and the dialog stays open.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
	        if(true == this.checkBox_auto.Checked)
	        {
		        bool has_one = false;
		        // Goes through every CheckBox in the auto panel. A hidden checkbox that is checked
		        // still counts toward the one required.
		        foreach(Control c in this.flowLayoutPanel_auto.Controls)
		        {
			        CheckBox ccb = c as CheckBox;
			        if(null != ccb)
			        {
				        if(true == ccb.Checked)
				        {
					        has_one = true;
					        break;
				        }
			        }
		        }
		        if(false == has_one)
		        {
                    string title = CommonUse.Language.LanguageManage.L("Message");
                    CommonUse.Forms.MessageBoxForm.Show(CommonUse.Language.LanguageManage.L("Please select at lease one speed mode for \"Auto Negotiation Mode\"."),
                        title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
			        return;
		        }
	        }
	        // Setting DialogResult closes the form when it was opened with ShowDialog. The caller
	        // then reads the result with GetConfig.
	        this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes with Cancel and changes nothing outside config_, so the caller's object is left
        /// as it was.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
	        this.DialogResult = DialogResult.Cancel;
        }
    }
}
