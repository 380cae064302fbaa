/*
 * Runs the application's main window. On load it builds the language menu, creates a Controller
 * and connects through it, and only on a non-zero result does it show the window, with a function
 * tree docked on the left and a logo page on the right. Menu and toolbar clicks are dispatched by
 * control name to Controller methods. The Controller answers through numbered events that dock,
 * float, retitle or remove forms and refresh the menu and toolbar state. While the progress bar is
 * up, the menu, toolbar and both docks are disabled, closing is refused and listed window commands
 * are blanked before default handling.
 */
using Knight_Dashboard.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using CommonUse;
using CommonUse.APIDeclare;
using CommonUse.COne;
using CommonUse.Forms;
using CommonUse.Language;
using ConfigurationForm;
using C1.Win.C1Command;
using ProgressBar = CommonUse.Forms.ProgressBar;
using LogoForm = WelroRio.LogoForm;

namespace Knight_Dashboard
{
	/// <summary>
	/// Shell window with a left dock for the tree form and a right docking tab holding one feature
	/// form per page. Every handler that reads a page takes Controls[0] as its form. A logo page
	/// fills the right tab whenever it would otherwise be empty.
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>
		/// Created in Form1_Load and never replaced. Every menu and toolbar command forwards to it,
		/// and its EventHandler feeds OnControlerEvent, so no handler that uses it may run before
		/// Load assigns it.
		/// </summary>
		private Controller controller_;

		/// <summary>
		/// Built once by CreateForm_Logo during a successful Load. ChangeLanguage calls it without
		/// a null check, so it must exist before a language switch.
		/// </summary>
		private LogoForm logo_form_;

		/// <summary>
		/// Created on first use by FloatForm and created again if it has been disposed.
		/// RestoreFloatForm skips it while it is still null.
		/// </summary>
		private WelroRio.FloatForm float_form_;

		/// <summary>
		/// Disposed in Dispose only when it is not null.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// OnProgressFormEvent disables this together with the toolbar and both docks while a task
		/// runs.
		/// </summary>
		private MenuStrip menuStrip1;

		private ToolStripMenuItem fileToolStripMenuItem;

		/// <summary>
		/// ChangeUI_Menu enables this, like loading and saving, only when the controller reports
		/// locked ports.
		/// </summary>
		private ToolStripMenuItem ToolStripMenuItem_load_default;

		private ToolStripMenuItem viewToolStripMenuItem;

		private ToolStripMenuItem controlToolStripMenuItem;

		private ToolStripMenuItem statisticsToolStripMenuItem;

		private ToolStripMenuItem toolToolStripMenuItem;

		/// <summary>
		/// Its drop-down is filled at run time by InitLanguage. ChangeUI_Menu casts every drop-down
		/// entry to ToolStripMenuItem, so only menu items may be added here.
		/// </summary>
		private ToolStripMenuItem languageToolStripMenuItem;

		private ToolStripMenuItem helpToolStripMenuItem;

		private ToolStripMenuItem ToolStripMenuItem_loadConfigurations;

		private ToolStripMenuItem ToolStripMenuItem_saveConfigurations;

		private ToolStripMenuItem ToolStripMenuItem_group_txsc_col_view_setting;

		private ToolStripMenuItem ToolStripMenuItem_about;

		private ToolStripMenuItem ToolStripMenuItem_system_requirments;

		private ToolStripSeparator toolStripSeparator1;

		/// <summary>
		/// Load sets its text to the configured short name plus " Web", passed through
		/// LanguageManage.L. A click opens the configured website string.
		/// </summary>
		private ToolStripMenuItem ToolStripMenuItem_bririvel_Web;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel toolStripStatusLabel1;

		private ToolStripStatusLabel toolStripStatusLabel2;

		private ToolStripStatusLabel toolStripStatusLabel3;

		private ToolStripProgressBar toolStripProgressBar1;

		private ToolStripMenuItem ToolStripMenuItem_ifg_converter;

		private ToolStripMenuItem ToolStripMenuItem_reserve_release_ports;

		private ToolStripMenuItem ToolStripMenuItem_force_release_ports;

		private ToolStripMenuItem ToolStripMenuItem_main_counter;

		private ToolStripMenuItem ToolStripMenuItem_scnt_summary;

		private ToolStripSeparator toolStripSeparator5;

		private ToolStripMenuItem ToolStripMenuItem_exit;

		/// <summary>
		/// Its check mark mirrors controller_.Enabled_DSCP. A click writes the inverse to the
		/// controller, and ChangeUI_Menu reads the value back.
		/// </summary>
		private ToolStripMenuItem ToolStripMenuItem_diffserv_of_ipv4;

		private ToolStripSeparator toolStripSeparator6;

		private ToolStripMenuItem ToolStripMenuItem_funtion_view;

		private Panel panel1;

		/// <summary>
		/// The designer starts it on the DEMO resource. SetToolBarLicModeBitmap replaces that image
		/// only for the three known modes.
		/// </summary>
		private PictureBox pictureBox_lic_mode;

		/// <summary>
		/// OnControlerEvent sets it to the run image on type 0 and the stop image on type 1.
		/// </summary>
		private PictureBox pictureBox_tx_state;

		private ToolStrip toolStrip1;

		private ToolStripButton toolStrip_reseve_release_port;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripButton toolStrip_load_config;

		private ToolStripButton toolStrip_save_config;

		private ToolStripSeparator toolStripSeparator3;

		/// <summary>
		/// Like the stop and pause buttons, its Tag holds the last enabled state, so
		/// ChangeUI_ToolBar swaps the on and off image only when that state changes.
		/// </summary>
		private ToolStripButton toolStrip_start_tx_all;

		private ToolStripButton toolStrip_stop_tx_all;

		private ToolStripSeparator toolStripSeparator4;

		private ToolStripButton toolStrip_main_counter;

		private ToolStripButton toolStrip_chart;

		private ToolStripButton toolStripButton_stream_counter_summary;

		private ToolStripSeparator toolStripSeparator7;

		private ToolStripButton toolStrip_ping_ipv4;

		private ToolStripButton toolStrip_ping_ipv6;

		private ToolStripButton toolStripButton_dut_clock;

		private ToolStripButton toolStripButton_get_dut_mac;

		private ToolStripButton toolStripButton_router_nat;

		/// <summary>
		/// Hosts c1DockingTab_left. ShowForm_Left adds the tab back if it is missing and resets the
		/// dock to 300 by 588 on the left.
		/// </summary>
		private C1.Win.C1Command.C1CommandDock c1CommandDock_left;

		private C1.Win.C1Command.C1DockingTab c1DockingTab_left;

		private ToolStripButton toolStripButton_tx_scnt;

		private ToolStripButton toolStripButton_rx_scnt;

		private ToolStripButton toolStripButton_capture_buff;

		private ToolStripMenuItem ToolStripMenuItem_module_info;

		private ToolStripMenuItem ToolStripMenuItem_tx_scnt;

		private ToolStripMenuItem ToolStripMenuItem_rx_scnt;

		private ToolStripSeparator toolStripSeparator8;

		private ToolStripButton toolStripButton_stream_config;

		private ToolStripButton toolStripButton_media_config;

		private ToolStripButton toolStripButton_port_config;

		private ToolStripButton toolStripButton_capture_config;

		private ToolStripButton toolStripButton_arp_config;

		private ToolStripButton toolStripButton_stream_counter_config;

		private ToolStripButton toolStripButton_group_setup;

		private ToolStripButton toolStrip_pause;

		private ToolStripButton toolStripButton_loopback_config;

		private ToolStripButton toolStrip_dhcpv4_server;

		private ToolStripButton toolStrip_dhcpv6_server;

		private ToolStripButton toolStrip_dhcpv4_client;

		private ToolStripButton toolStrip_dhcpv6_client;

		/// <summary>
		/// Each page holds its form as Controls[0]. TabPageClosing, SelectedIndexChanging,
		/// TabChangeCheck and ChangeLanguage all read the form from there.
		/// </summary>
		private C1DockingTab c1DockingTab_right;

		private ToolStripButton toolStripButton_send_message;

		private ToolStripButton toolStripButton_low_rate_pg;

		private ToolStripButton toolStripButton_traffic_flow_configuration;

		private ToolStripButton toolStripButton_custom_counter;

		private ToolStripMenuItem ToolStripMenuItem_custom_counter;

		/// <summary>
		/// Only designer setup and the global visibility flags run here. The controller does not
		/// exist until Load, so nothing that needs it can be called yet.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
			// Optional features are shown or hidden from global settings before the form loads.
			ToolStripMenuItem_custom_counter.Visible = Global_Data.use_custom_counter;
			toolStripButton_custom_counter.Visible = Global_Data.use_custom_counter;
			toolStripButton_traffic_flow_configuration.Visible = Global_Data.use_global_traffic;
		}

		/// <summary>
		/// Order matters here. Language items come first, then progress wiring, then the
		/// controller, logging and connection. Window layout and UI state follow only when the
		/// connection returns a non-zero mode.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			// Language items must exist before the first translation pass and ChangeUI_Menu.
			InitLanguage();
			// Passes Unicode as the old type and the current type as the new one, so the designer
			// texts are translated once from their base form.
			LanguageManage.ChangeLanguage(LanguageManage.LanguageType.Unicode, LanguageManage.CurrentLanguageType, this);
			// The main form receives progress bar events and owns the progress window.
			ProgressBar.Handler += OnProgressFormEvent;
			ProgressBar.OwnerForm = this;
			// Publishes this window through a shared global so code elsewhere can reach the main
			// form.
			Global_Data.Main_Window = this;
			// The window stays hidden until the server connection succeeds. FormClosing relies on
			// this hidden state to skip the quit prompt.
			Visible = false;
			// The controller receives this form, and its first calls below read the application
			// configuration.
			controller_ = new Controller(this);
			// The setting must parse as a byte. Only the value 1 turns on file logging, and
			// InitLogFile must run before the first WriteLog.
			if (Convert.ToByte(controller_.GetAPPConfigString(Resources.String_save_log)) == 1)
			{
				LogFile.InitLogFile();
				LogFile.EnableLog = true;
			}
			// Written after the optional InitLogFile, so with logging on this is the first entry.
			LogFile.WriteLog("Starting program ...");
			// The configured name is joined with " Web" before translation, so the whole phrase is
			// looked up.
			ToolStripMenuItem_bririvel_Web.Text = LanguageManage.L(controller_.GetAPPConfigString(Resources.String_company_short_name) + " Web");
			// Subscribed before connecting, so events raised during the connection are handled.
			controller_.EventHandler += OnControlerEvent;
			// The returned mode decides between closing and continuing, picks the license image
			// and is written to the log.
			Controller.ConnServerReturn connServerReturn = controller_.connectNuServerandFetchInfo();
			// A return of 0 ends the program before any UI is set up.
			if (connServerReturn == (Controller.ConnServerReturn)0)
			{
				// Visible is still false here, so FormClosing returns at once without a prompt,
				// and FormClosed then releases the language and log resources.
				Close();
			}
			else
			{
				// The mode chooses the license image. For example, EnterDemoMode with no DEMO.png
				// beside the program falls back to Resources.DEMO.
				SetToolBarLicModeBitmap(connServerReturn);
				// The tree is docked first, then the logo is created and shown on the right, so
				// neither area is empty when the window appears.
				ShowForm_LeftTree();
				CreateForm_Logo();
				ShowForm_Logo();
				statusStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
				toolStripStatusLabel2.Alignment = ToolStripItemAlignment.Right;
				// Both status labels move to the right end of the strip. Their designer Visible is
				// false, so they take no space until something shows them.
				toolStripStatusLabel1.Alignment = ToolStripItemAlignment.Right;
				// Centres on the primary working area. For example, width 1920 and Width 1000 give
				// Left = 960 - 500 = 460.
				Left = Convert.ToInt32((double)Screen.PrimaryScreen.WorkingArea.Width * 0.5) - Width / 2;
				Top = Convert.ToInt32((double)Screen.PrimaryScreen.WorkingArea.Height * 0.5) - Height / 2;
				// The same configured name also appears in the quit prompt in FormClosing.
				Text = controller_.GetAPPConfigString(Resources.String_ap_name);
				// Read from the Icon folder under the program path, the same folder the license
				// images are tried from.
				Icon = new Icon(SysFunction.GetAPPath() + "\\Icon\\app_icon.ico");
				// From here on FormClosing treats a close as a user quit and asks for
				// confirmation.
				Visible = true;
				LogFile.WriteLog("Show Mainform, Mode = " + connServerReturn.ToString());
				ChangeUI_Menu();
				// The first call finds every toolbar Tag null, so all three transmit buttons get
				// their images assigned.
				ChangeUI_ToolBar();
			}
		}

      /// <summary>
      /// Adds one menu item per entry in AllLanguageType, in that order. Each click goes to
      /// menuStrip1_Item_Click, which recognises the item by name and reads the language from its
      /// Tag.
      /// </summary>
      private void InitLanguage()
		{
			LanguageManage.LanguageType[] allLanguageType = LanguageManage.AllLanguageType;
			foreach (LanguageManage.LanguageType language_type in allLanguageType)
			{
				string languageText = LanguageManage.GetLanguageText(language_type);
				ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
				languageToolStripMenuItem.DropDownItems.Add(toolStripMenuItem);
				// The name prefix is what menuStrip1_Item_Click matches. Spaces are stripped so
				// the name is a single token.
				toolStripMenuItem.Name = "ToolStripMenuItem_Language_" + languageText.Replace(" ", "");
				toolStripMenuItem.Size = new Size(182, 22);
				toolStripMenuItem.Text = languageText;
				// menuStrip1_Item_Click casts this Tag back to LanguageType, so it must stay an
				// enum value.
				toolStripMenuItem.Tag = language_type;
				toolStripMenuItem.Click += menuStrip1_Item_Click;
				toolStripMenuItem.Enabled = true;
			}
		}

		/// <summary>
		/// Also used by the Function View item and ResetWindow to bring the tree back, because
		/// ShowForm_Left reuses an existing page instead of adding a second one.
		/// </summary>
		private void ShowForm_LeftTree()
		{
			// When this returns null, ShowForm_Left returns without touching the dock.
			Form form = controller_.CreateForm_MainTree();
			ShowForm_Left(form);
		}

		private void CreateForm_Logo()
		{
			// Created once; later calls reuse the same logo form.
			if (logo_form_ == null)
			{
				LogoForm logoForm = new LogoForm();
				// The chassis name comes from configuration and is set before the form is docked.
				logoForm.ChassisName = controller_.GetAPPConfigString(Resources.String_chassis_short_name);
				logo_form_ = logoForm;
				// Borderless, non top-level and filling its page so it can sit inside a docking
				// tab.
				logo_form_.FormBorderStyle = FormBorderStyle.None;
				logo_form_.TopLevel = false;
				logo_form_.Dock = DockStyle.Fill;
			}
		}

		/// <summary>
		/// Called from Load, FloatForm and the ControlRemoved handler. Because ShowForm_Right
		/// reuses an existing page, calling it while the logo is already docked only reselects it.
		/// </summary>
		private void ShowForm_Logo()
		{
			// The logo page is shown without a tab header while it is alone.
			ShowForm_Right(logo_form_);
			c1DockingTab_right.ShowSingleTab = false;
		}

		/// <summary>
		/// Used before a real form is docked, both for event type 8 and in RestoreFloatForm.
		/// </summary>
		private void HideForm_Logo()
		{
			// Removing the logo can leave the right tab empty, and the ControlRemoved handler
			// would then show the logo again at once. The handler is unhooked for the removal and
			// rehooked afterwards.
			c1DockingTab_right.ControlRemoved -= c1DockingTab_right_ControlRemoved;
			RemoveForm_Right(logo_form_);
			// With the logo gone, a lone real page keeps its tab visible; ShowForm_Logo sets this
			// back to false.
			c1DockingTab_right.ShowSingleTab = true;
			c1DockingTab_right.ControlRemoved += c1DockingTab_right_ControlRemoved;
		}

		/// <summary>
		/// Finds or creates the form's page and selects it, then makes sure the tab sits in the
		/// left dock. It resets the dock to 300 by 588, which is what lets ResetWindow restore the
		/// default width.
		/// </summary>
		private void ShowForm_Left(Form form)
		{
			if (form == null) return;
			// AutoHiding is turned off so the left panel is pinned open when a form is shown.
			if (c1DockingTab_left.AutoHiding)
			{
				c1DockingTab_left.AutoHiding = false;
			}
			// 檢查是否有存在的 Tab
			C1DockingTabPage tabPage = Helper_C1DockingTab.FindTabPage(form, c1DockingTab_left);
			if (tabPage == null)
			{
				tabPage = Helper_C1DockingTab.CreateTabPage(form.Text);
				Helper_C1DockingTab.AddFormToTabPage(form, tabPage);
				Helper_C1DockingTab.AddTabPageToTab(tabPage, c1DockingTab_left);
			}
			// Runs for both new and reused pages, so showing an already docked form brings it
			// forward.
			Helper_C1DockingTab.SelectPage(tabPage, c1DockingTab_left);
			// 是否已經在 C1CommandDock.Controls 上
			if (!c1CommandDock_left.Controls.Contains(c1DockingTab_left))
				c1CommandDock_left.Controls.Add(c1DockingTab_left);
			c1CommandDock_left.Size = new Size(300, 588);
			c1CommandDock_left.Dock = DockStyle.Left;
		}

		/// <summary>
		/// A form already on a page is only selected. Show is called only when its page is first
		/// created.
		/// </summary>
		private void ShowForm_Right(Form form)
		{
			if (form == null)
			{
				return;
			}
			C1DockingTabPage c1DockingTabPage = Helper_C1DockingTab.FindTabPage(form, c1DockingTab_right);
			if (c1DockingTabPage == null)
			{
				c1DockingTabPage = Helper_C1DockingTab.CreateTabPage(form.Text);
				Helper_C1DockingTab.AddFormToTabPage(form, c1DockingTabPage);
				Helper_C1DockingTab.AddTabPageToTab(c1DockingTabPage, c1DockingTab_right);
				form.Show();
			}
			Helper_C1DockingTab.SelectPage(c1DockingTabPage, c1DockingTab_right);
		}

		/// <summary>
		/// Unlike HideForm_Logo, this keeps the ControlRemoved handler hooked. Removing the last
		/// real page therefore brings the logo back.
		/// </summary>
		private void RemoveForm_Right(Form form)
		{
			if (form == null)
			{
				return;
			}
			bool enabled = c1DockingTab_right.Enabled;
			// The right tab may be disabled while the progress bar is up. It is enabled just for
			// the removal, then restored to its previous state.
			c1DockingTab_right.Enabled = true;
			Helper_C1DockingTab.RemoveTabPageFromTab(Helper_C1DockingTab.FindTabPage(form, c1DockingTab_right), c1DockingTab_right);
			c1DockingTab_right.Enabled = enabled;
		}

		/// <summary>
		/// Only the three listed modes change the image. The designer image, DEMO, stays for any
		/// other value.
		/// </summary>
		private void SetToolBarLicModeBitmap(Controller.ConnServerReturn ap_mode)
		{
			Image image = null;
			// An image file beside the program overrides the embedded resource. Any other mode
			// leaves the current image unchanged.
			switch (ap_mode)
			{
			case Controller.ConnServerReturn.EnterDemoMode:
				image = LoadImageFile(SysFunction.GetAPPath() + "\\Icon\\DEMO.png");
				if (image == null)
				{
					image = Resources.DEMO;
				}
				break;
			case Controller.ConnServerReturn.EnterEvalutionMode:
				image = LoadImageFile(SysFunction.GetAPPath() + "\\Icon\\Evaluation.png");
				if (image == null)
				{
					image = Resources.Evaluation;
				}
				break;
			case Controller.ConnServerReturn.EnterNormalMode:
				image = LoadImageFile(SysFunction.GetAPPath() + "\\Icon\\Normal.gif");
				if (image == null)
				{
					image = Resources.Normal;
				}
				break;
			}
			if (image != null)
			{
				pictureBox_lic_mode.Image = image;
			}
		}

		private static Image LoadImageFile(string path)
		{
			// Returns null when the file is absent, which lets the caller fall back to the
			// embedded image. Read through a stream, so the file system maps the path's backslashes
			// where it needs to (MONO_IOMAP), which Image.FromFile bypasses.
			return File.Exists(path) ? Image.FromStream(File.OpenRead(path)) : null;
		}

		/// <summary>
		/// Shared Click handler for every designer menu item and every language item. Names
		/// matching no case fall to the default branch, which acts only on the language prefix.
		/// </summary>
		private void menuStrip1_Item_Click(object sender, EventArgs e)
		{
			// Senders that are not menu items are ignored.
			ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
			if (toolStripMenuItem == null)
			{
				return;
			}
			// Dispatch is by control Name. Renaming a menu item in the designer silently breaks
			// its case here.
			string name = toolStripMenuItem.Name;
			switch (name)
			{
			// 檔案
			case "ToolStripMenuItem_load_default":
				controller_.LoadDefaultConfiguration();
				break;
			case "ToolStripMenuItem_loadConfigurations":
				controller_.LoadConfiguration();
				break;
			case "ToolStripMenuItem_saveConfigurations":
				controller_.SaveConfiguration();
				break;
			case "ToolStripMenuItem_exit":
				// Goes through FormClosing, which shows the quit prompt because the window is
				// visible by then.
				Close();
				break;
			// 檢視
			case "ToolStripMenuItem_group_txsc_col_view_setting":
				controller_.ShowDialog_GroupTxStreamColViewSetting();
				break;
			case "ToolStripMenuItem_diffserv_of_ipv4":
				// The new value is the inverse of the current check mark. ChangeUI_Menu then
				// re-syncs the check from the controller.
				controller_.Enabled_DSCP = !(ToolStripMenuItem_diffserv_of_ipv4.CheckState == CheckState.Checked);
				ChangeUI_Menu();
				break;
			case "ToolStripMenuItem_funtion_view":
				// Reopens the tree if its page was closed, or selects it if it is still docked.
				ShowForm_LeftTree();
				break;
			case "ToolStripMenuItem_module_info":
				ushort[] chassisIDs = controller_.GetChassisIDs();
				// Only the first chassis is used. A null or empty list does nothing.
				if (chassisIDs != null && chassisIDs.Length != 0)
				{
					controller_.CreateForm_ModuleInformation(chassisIDs[0]);
				}
				break;
			// 控制
			case "ToolStripMenuItem_reserve_release_ports":
				controller_.ShowDialog_ReservReleasePorts();
				break;
			case "ToolStripMenuItem_force_release_ports":
				controller_.ShowDialog_ForceReleasePorts();
				break;
			case "ToolStripMenuItem_options":
				controller_.ShowDialog_Options();
				break;
			// 統計數據
			case "ToolStripMenuItem_main_counter":
				controller_.CreateForm_MainCounter();
				break;
			case "ToolStripMenuItem_tx_scnt":
				controller_.CreateForm_TxScnt();
				break;
			case "ToolStripMenuItem_rx_scnt":
				controller_.CreateForm_RxScnt();
				break;
			case "ToolStripMenuItem_scnt_summary":
				controller_.CreateForm_ScntSummary();
				break;
			case "ToolStripMenuItem_custom_counter":
				controller_.CreateForm_CustomCounter();
				break;
			case "toolStripButton_capture_buff":
				controller_.CreateForm_CaptureBuffer();
				break;
			// 工具
			case "ToolStripMenuItem_ifg_converter":
				controller_.ShowDialog_IFGConverter();
				break;

			case "ToolStripMenuItem_reset_window_layout":
				ResetWindow();
				break;
			// 支援
			case "ToolStripMenuItem_about":
				controller_.ShowDialog_About();
				break;
			case "ToolStripMenuItem_system_requirments":
				controller_.ShowDialog_SystemRequirement();
				break;
			// 網頁
			case "ToolStripMenuItem_bririvel_Web":
				try
				{
					// The website string is read from configuration when clicked. Any exception
					// from starting it is shown in a message box rather than escaping the handler.
					System.Diagnostics.Process.Start(controller_.GetAPPConfigString(Resources.String_website));
				}
				catch (Exception ex)
				{
					MessageBoxForm.Show(ex.Message);
				}
				break;
			default:
				// 語系
				if (toolStripMenuItem.Name.Contains("ToolStripMenuItem_Language_"))
				{
					LanguageManage.LanguageType language_type = (LanguageManage.LanguageType)toolStripMenuItem.Tag;
					LanguageManage.LanguageType currentLanguageType = LanguageManage.CurrentLanguageType;
					// The language is set first and then compared with the saved one, so clicking
					// the language already in use changes nothing.
					LanguageManage.SetLanguageType(language_type);
					// Nothing is retranslated or saved unless the language actually changed.
					// ChangeLanguage needs both the old and the new type.
					if (LanguageManage.CurrentLanguageType != currentLanguageType)
					{
						// Both the old and new types are passed so every form can translate from
						// one to the other.
						ChangeLanguage(currentLanguageType, LanguageManage.CurrentLanguageType);
						ChangeUI_Menu();
						// The chosen language is stored in the user settings and saved at once.
						Settings.Default.Language = LanguageManage.CurrentLanguageString;
						Settings.Default.Save();
					}
				}
				break;
		  }
		}

		/// <summary>
		/// Single ItemClicked handler for the whole toolbar, dispatched by item name. Separators
		/// and names with no case do nothing.
		/// </summary>
		private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			string name = e.ClickedItem.Name;
			switch (name)
			{
			// 工具列
			case "toolStrip_reseve_release_port":
				controller_.ShowDialog_ReservReleasePorts();
				break;
			case "toolStrip_load_config":
				controller_.LoadConfiguration();
				break;
			case "toolStrip_save_config":
				controller_.SaveConfiguration();
				break;
			case "toolStrip_start_tx_all":
				controller_.StartTxAllLockedPorts();
				break;
			case "toolStrip_stop_tx_all":
				controller_.StopTxAllLockedPorts();
				break;
			case "toolStrip_pause":
				controller_.PauseOrResumeAllLockedPorts();
				break;
			case "toolStripButton_traffic_flow_configuration":
				controller_.ShowDialog_TrafficFlowConfig();
				break;
			case "toolStripButton_stream_config":
				controller_.CreateForm_BsTxStreamConfig();
				break;
			case "toolStripButton_media_config":
				controller_.CreateForm_BsMediaConfig();
				break;
			case "toolStripButton_port_config":
				controller_.CreateForm_BsPortConfig();
				break;
			case "toolStripButton_capture_config":
				controller_.CreateForm_BsCaptureConfig();
				break;
			case "toolStripButton_arp_config":
				controller_.CreateForm_BsArpConfig();
				break;
			case "toolStripButton_stream_counter_config":
				controller_.CreateForm_BsStreamCounterConfig();
				break;
			case "toolStripButton_loopback_config":
				controller_.CreateForm_BsLoopbackConfig();
				break;
			case "toolStripButton_group_setup":
				controller_.CreateForm_GroupSetup();
				break;
			case "toolStrip_main_counter":
				controller_.CreateForm_MainCounter();
				break;
			case "toolStripButton_tx_scnt":
				controller_.CreateForm_TxScnt();
				break;
			case "toolStripButton_rx_scnt":
				controller_.CreateForm_RxScnt();
				break;
			case "toolStripButton_stream_counter_summary":
				controller_.CreateForm_ScntSummary();
				break;
			case "toolStripButton_custom_counter":
				controller_.CreateForm_CustomCounter();
				break;
			case "toolStripButton_send_message":
				controller_.CreateForm_SendMessage();
				break;
			case "toolStripButton_capture_buff":
				controller_.CreateForm_CaptureBuffer();
				break;
			case "toolStrip_chart":
				controller_.CreateForm_Chart();
				break;
			case "toolStripButton_dut_clock":
				controller_.ShowDialog_DutClockTest();
				break;
			case "toolStrip_ping_ipv4":
				controller_.CreateForm_PingIPv4();
				break;
			case "toolStrip_ping_ipv6":
				controller_.CreateForm_PingIPv6();
				break;
			case "toolStrip_dhcpv4_server":
				controller_.CreateForm_Dhcpv4Server();
				break;
			case "toolStrip_dhcpv6_server":
				controller_.CreateForm_Dhcpv6Server();
				break;
			case "toolStrip_dhcpv4_client":
				controller_.CreateForm_Dhcpv4Client();
				break;
			case "toolStrip_dhcpv6_client":
				controller_.CreateForm_Dhcpv6Client();
				break;
			case "toolStripButton_get_dut_mac":
				controller_.CreateForm_GetDutMac();
				break;
			case "toolStripButton_router_nat":
				controller_.CreateForm_RouterNat();
				break;
			case "toolStripButton_low_rate_pg":
				controller_.CreateForm_LowRatePacketGen();
				break;
			}
		}

		/// <summary>
		/// Dispatches controller notifications by e.type. e.data carries a form, a progress
		/// parameter or a title. Only type 13 uses the sender, and types not listed are ignored.
		/// </summary>
		private void OnControlerEvent(object sender, CommonUseEventArgs e)
		{
			switch (e.type)
			{
			case 0:
				pictureBox_tx_state.Image = Resources.control_run;
				break;
			case 1:
				pictureBox_tx_state.Image = Resources.control_stop;
				break;
			case 2:
				// Cast with as, so a payload of another type reaches ShowProgressBar as null.
				ShowProgressBar(e.data as ProgressBar.Parameter);
				break;
			case 3:
				HideProgressBar();
				break;
			case 4:
			{
				Form form2 = e.data as Form;
				// The menu is refreshed because docking a left form can change controller state
				// shown in the menu.
				ShowForm_Left(form2);
				ChangeUI_Menu();
				break;
			}
			case 8:
			{
				Form form = e.data as Form;
				// The logo is removed before a real form is docked on the right.
				HideForm_Logo();
				ShowForm_Right(form);
				ChangeUI_Menu();
				break;
			}
			case 9:
			{
				Form form3 = e.data as Form;
				// With ControlRemoved still hooked, removing the last page here brings the logo
				// back.
				RemoveForm_Right(form3);
				ChangeUI_Menu();
				break;
			}
			case 10:
				// Type 10 refreshes both the toolbar and the menu, while type 11 refreshes only
				// the toolbar.
				ChangeUI_ToolBar();
				ChangeUI_Menu();
				break;
			case 11:
				ChangeUI_ToolBar();
				break;
			case 13:
			{
				// Retitles the tab of the sending form. Both the text and a Form sender are
				// required.
				if (e.data == null)
				{
					break;
				}
				Form form4 = sender as Form;
				if (form4 == null)
				{
					break;
				}
				C1DockingTabPage c1DockingTabPage = Helper_C1DockingTab.FindTabPage(form4, c1DockingTab_right);
				if (c1DockingTabPage != null)
				{
					// Only a page already in the right tab is renamed. A sender docked elsewhere
					// or floating is left alone.
					c1DockingTabPage.Text = e.data.ToString();
				}
				break;
			}
			case 6:
			{
				Form form5 = e.data as Form;
				if (form5 == null)
				{
					break;
				}
				// Type 6 undocks the form into a floating window; type 7 docks it back.
				FloatForm(form5);
				break;
			}
			case 7:
			{
				Form form6 = e.data as Form;
				if (form6 != null)
				{
					RestoreFloatForm(form6);
				}
				break;
			}
			}
		}

		/// <summary>
		/// Takes the form's page out of the right tab, keeps the logo there if the tab became
		/// empty, then moves the form into the float window, creating that window when needed.
		/// </summary>
		private void FloatForm(Form form)
		{
			Helper_C1DockingTab.RemoveFormAndTabPage(form, c1DockingTab_right);
			// If floating removed the last page, the logo fills the empty tab.
			if (c1DockingTab_right.TabPages.Count == 0)
			{
				ShowForm_Logo();
			}
			// The form floats as a page of the program's float window, a top-level window of its
			// own: a docked form made top-level itself stays inside a hidden window under Mono.
			if (float_form_ == null || float_form_.IsDisposed)
			{
				float_form_ = new WelroRio.FloatForm();
				// The position below is set only when the window is created. A reused float window
				// keeps wherever the user left it.
				float_form_.Width = 900;
				float_form_.Height = 600;
				// Centres the 900x600 float window over this window using integer division. For
				// example, a 1000x700 window at (100,50) gives (150,100).
				int num = Location.X + (Size.Width - float_form_.Width) / 2;
				int num2 = Location.Y + (Size.Height - float_form_.Height) / 2;
				float_form_.StartPosition = FormStartPosition.Manual;
				float_form_.Location = new Point(num, num2);
			}
			// Every floated form becomes a page of the same window, which is then raised above the
			// others.
			float_form_.AddPage(form);
			float_form_.BringToFront();
		}

		/// <summary>
		/// Reverses FloatForm. The float window gives the form up, then the form is docked on the
		/// right without the logo next to it.
		/// </summary>
		private void RestoreFloatForm(Form form)
		{
			// The float window gives the form up, and hides once it holds no page.
			if (float_form_ != null)
			{
				float_form_.DelPage(form);
			}
			// The logo is taken out before and after the form is docked.
			HideForm_Logo();
			ShowForm_Right(form);
			HideForm_Logo();
		}

		/// <summary>
		/// Subscribed in Load through ProgressBar.Handler. Types 1 and 2 must come in pairs, or the
		/// main controls stay disabled.
		/// </summary>
		private void OnProgressFormEvent(object sender, CommonUseEventArgs e)
		{
			switch (e.type)
			{
			// Type 1 locks the menu, toolbar and both docking areas during a task; type 2 unlocks
			// them.
			case 1:
				menuStrip1.Enabled = false;
				toolStrip1.Enabled = false;
				c1CommandDock_left.Enabled = false;
				// RemoveForm_Right briefly enables this tab so pages can still be removed while it
				// is locked.
				c1DockingTab_right.Enabled = false;
				break;
			case 2:
				menuStrip1.Enabled = true;
				toolStrip1.Enabled = true;
				c1CommandDock_left.Enabled = true;
				c1DockingTab_right.Enabled = true;
				break;
			case 0:
				// Type 0 asks the controller to stop the running task.
				controller_.StopTask();
				break;
			}
		}

		/// <summary>
		/// Recomputes the enabled state of load, save, start, stop and pause from the controller. A
		/// button's image is replaced only when its cached state in Tag differs.
		/// </summary>
		private void ChangeUI_ToolBar()
		{
			// Loading and saving a configuration need at least one locked port.
			toolStrip_save_config.Enabled = controller_.HasLockedPorts();
			toolStrip_load_config.Enabled = controller_.HasLockedPorts();
			// With no locked ports, && skips the per-port queries and all three transmit buttons
			// are disabled.
			bool flag = controller_.HasLockedPorts() && controller_.SomeLockedPortsNotStartTx();
			bool flag2 = controller_.HasLockedPorts() && controller_.SomeLockedPortsNotStopTx();
			bool flag3 = controller_.HasLockedPorts() && controller_.SomeLockedPortsStartTxorPause();
			toolStrip_start_tx_all.Enabled = flag;
			toolStrip_stop_tx_all.Enabled = flag2;
			toolStrip_pause.Enabled = flag3;
		 // Tag caches the last enabled state, so the image is replaced only when that state
		 // changes. A null Tag forces the first assignment.
		 if (toolStrip_start_tx_all.Tag == null || (toolStrip_start_tx_all.Tag != null && Convert.ToBoolean(toolStrip_start_tx_all.Tag) != flag))
			{
				if (flag)
				{
					toolStrip_start_tx_all.Image = Resources.start_on;
				}
				else
				{
					toolStrip_start_tx_all.Image = Resources.start_off;
				}
				toolStrip_start_tx_all.Tag = flag;
			}
			if (toolStrip_stop_tx_all.Tag == null || (toolStrip_stop_tx_all.Tag != null && Convert.ToBoolean(toolStrip_stop_tx_all.Tag) != flag2))
			{
				if (flag2)
				{
					toolStrip_stop_tx_all.Image = Resources.stop_on;
				}
				else
				{
					toolStrip_stop_tx_all.Image = Resources.stop_off;
				}
				toolStrip_stop_tx_all.Tag = flag2;
			}
			if (toolStrip_pause.Tag == null || (toolStrip_pause.Tag != null && Convert.ToBoolean(toolStrip_pause.Tag) != flag3))
			{
				if (flag3)
				{
					toolStrip_pause.Image = Resources.pause_on;
				}
				else
				{
					toolStrip_pause.Image = Resources.pause_off;
				}
				toolStrip_pause.Tag = flag3;
			}
		}

		/// <summary>
		/// Also runs whenever the View menu is clicked, so that menu shows current controller state
		/// when opened.
		/// </summary>
		private void ChangeUI_Menu()
		{
			ToolStripMenuItem_load_default.Enabled = controller_.HasLockedPorts();
			ToolStripMenuItem_loadConfigurations.Enabled = controller_.HasLockedPorts();
			ToolStripMenuItem_saveConfigurations.Enabled = controller_.HasLockedPorts();
			// Always overwritten from the controller, so a click on the item only toggles through
			// Enabled_DSCP.
			ToolStripMenuItem_diffserv_of_ipv4.CheckState = (controller_.Enabled_DSCP ? CheckState.Checked : CheckState.Unchecked);
			// Force release is offered only when other locked ports exist.
			ToolStripMenuItem_force_release_ports.Enabled = controller_.HasOtherLockedPorts();
			ToolStripMenuItem_group_txsc_col_view_setting.Enabled = controller_.HasLockedPorts();
			// Every drop-down item is cast to ToolStripMenuItem. InitLanguage adds only menu items
			// here.
			foreach (ToolStripMenuItem item in languageToolStripMenuItem.DropDownItems)
			{
				// The check mark is matched by display text against the current language string.
				if (item.Text == LanguageManage.CurrentLanguageString)
				{
					item.Checked = true;
				}
				else
				{
					item.Checked = false;
				}
			}
		}

		/// <summary>
		/// Thin wrappers used by controller event types 2 and 3.
		/// </summary>
		private void ShowProgressBar(ProgressBar.Parameter parameter)
		{
			ProgressBar.Show(parameter);
		}

		private void HideProgressBar()
		{
			ProgressBar.Hide();
		}

		/// <summary>
		/// Returns true when nothing is selected or the page's first control is not a form. Only a
		/// form the controller refuses blocks the switch.
		/// </summary>
		private bool TabChangeCheck()
		{
			// -1 means no page is selected, so there is nothing to veto.
			if (c1DockingTab_right.SelectedIndex != -1)
			{
				// Assumes the form is the first control on the page.
				Form form = c1DockingTab_right.TabPages[c1DockingTab_right.SelectedIndex].Controls[0] as Form;
				// The form on the current page may veto leaving it.
				if (form != null && !controller_.TabChangeCheck(form))
				{
					return false;
				}
			}
			return true;
		}

	  
		/// <summary>
		/// There are three outcomes. A hidden window closes silently, a running task cancels the
		/// close, and otherwise the user chooses Yes to release the controller and quit or No to
		/// stay.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// While the window is still hidden, closing is not a user quit. For example, Load
			// closes when the server connection returns 0. No prompt is shown in that case.
			if (!Visible)
			{
				return;
			}
			// A running task is not interrupted: the close is cancelled without asking.
			if (ProgressBar.Visible)
			{
				e.Cancel = true;
				return;
			}
			// The configured application name fills {0} after the template is translated.
			string prmMessage = string.Format(LanguageManage.L("Click YES to quit {0}, and NO to cancel!"), controller_.GetAPPConfigString(Resources.String_ap_name));
			if (MessageBoxForm.Show(LanguageManage.L("All statistics will be lost!") + Environment.NewLine + prmMessage, LanguageManage.L("Message"), MessageBoxButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
			{
				// Any answer other than Yes keeps the window open, and the controller is not
				// released.
				e.Cancel = true;
				
			}
			else
			{
				// Only a confirmed quit releases the controller.
				controller_.Release();
				e.Cancel = false;
			}
		}

		/// <summary>
		/// Brings back the tree page at the default 300 width through ShowForm_LeftTree.
		/// </summary>
		private void ResetWindow()
		{
			// The layout is reset only after the user confirms.
			if (MessageBoxForm.Show(LanguageManage.L("Are you sure to restore the default window layout?"), LanguageManage.L("Message"), MessageBoxButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
			{
				return;
			}
			ShowForm_LeftTree();
			MainForm_SizeChanged(null, null);
		}

		/// <summary>
		/// Only message 274 is examined. Every other message, and every unlisted command code,
		/// reaches base handling unchanged.
		/// </summary>
		protected override void DefWndProc(ref Message m)
		{
			switch (m.Msg)
			{
			// While the progress bar is visible, WParam is zeroed for each listed command code
			// before default handling, so these window commands do not take effect.
			case 274:
				switch ((int)m.WParam)
				{
				case 61441:
				case 61442:
				case 61443:
				case 61446:
				case 61448:
				case 61456:
				case 61458:
				case 61472:
				case 61488:
				case 61490:
				case 61536:
				case 61539:
				case 61587:
				case 61728:
				case 61730:
					if (ProgressBar.Visible)
					{
						// The rewritten message is still passed to base, which then gets a zero
						// command value.
						m.WParam = IntPtr.Zero;
					}
					break;
				}
				break;
			}
			base.DefWndProc(ref m);
		}

		private void MainForm_SizeChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Logs each page added to the right tab under its title. Other controls are ignored.
		/// </summary>
		private void c1DockingTab_right_ControlAdded(object sender, ControlEventArgs e)
		{
			C1DockingTabPage c1DockingTabPage = e.Control as C1DockingTabPage;
			if (c1DockingTabPage == null)
			{
				return;
			}
			LogFile.WriteLog("Show " + c1DockingTabPage.Text);
		}

		/// <summary>
		/// HideForm_Logo unhooks this handler while it removes the logo, so removing the logo
		/// itself never brings it straight back.
		/// </summary>
		private void c1DockingTab_right_ControlRemoved(object sender, ControlEventArgs e)
		{
			C1DockingTabPage c1DockingTabPage = e.Control as C1DockingTabPage;
			if (c1DockingTabPage != null)
			{
				LogFile.WriteLog("Close " + c1DockingTabPage.Text);
				// When the last page is removed the logo is shown, so the right area is never left
				// empty.
				if (c1DockingTab_right.Controls.Count == 0)
				{
					ShowForm_Logo();
				}
			}
		}

		private void c1DockingTab_right_SelectedTabChanged(object sender, EventArgs e)
		{
			// Scrolls the tab strip so the newly selected tab stays in view.
			c1DockingTab_right.ScrollToSelectedTab();
		}

	/// <summary>
	/// Runs when a page's close box is used. The controller's CloseCheck decides whether the form
	/// may close.
	/// </summary>
	private void c1DockingTab_right_TabPageClosing(object sender, TabPageCancelEventArgs e)
		{
			Form form = e.TabPage.Controls[0] as Form;
			if (form == null) return;
			// The page stays open when the controller's check refuses.
			if (!controller_.CloseCheck(form))
			{
				e.Cancel = true;
			}
			else
			{
				// The form is detached from the page and hidden before Close.
				e.TabPage.Controls.Remove(form);
				// The form is already off the page, so it does not reappear when the tab lays out
				// again.
				form.Visible = false;
				form.Close();
			}
		}

		/// <summary>
		/// The veto is checked against the page being left. The refresh targets e.NewIndex, the
		/// page about to appear.
		/// </summary>
		private void c1DockingTab_right_SelectedIndexChanging(object sender, SelectedIndexChangingEventArgs e)
		{
			// The form on the page being left may cancel the switch. Otherwise the incoming form
			// is refreshed before it is shown.
			if (!TabChangeCheck())
			{
				e.Cancel = true;
			}
			else
			{
				Form form = c1DockingTab_right.TabPages[e.NewIndex].Controls[0] as Form;
				if (form != null)
				{
					// Lets the controller update the form before its page becomes visible.
					controller_.UpdateFormBeforeShow(form);
				}
			}
		}

		private void viewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChangeUI_Menu();
		}

		/// <summary>
		/// Runs after both a confirmed quit and the silent close from Load when the connection
		/// returns 0.
		/// </summary>
		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Language and log resources are released after the window has closed.
			LanguageManage.Close();
			LogFile.ReleaseLogFile();
		}

		/// <summary>
		/// Called from the language menu after the type changes. Page titles are copied from
		/// form.Text only after the controller has translated its forms.
		/// </summary>
		public void ChangeLanguage(LanguageManage.LanguageType old_lng, LanguageManage.LanguageType new_lng)
		{
			// The main form, the logo and the controller's forms are translated first. Then each
			// page title is refreshed from its form's Text.
			LanguageManage.ChangeLanguage(old_lng, new_lng, this);
			logo_form_.ChangeLanguage(old_lng, new_lng);
			controller_.ChangeLanguage(old_lng, new_lng);
			foreach (C1DockingTabPage tabPage in c1DockingTab_right.TabPages)
			{
				// 只有一個內容, 若有增為多個要使用 copy by value
				Form form2 = tabPage.Controls[0] as Form;
				tabPage.Text = form2.Text;
			}
		}

		private void toolStrip1_MouseClick(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Releases designer components before the base form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout and wires the Load, closing, toolbar, menu and right tab
		/// handlers. The right tab is added first, so as the Fill-docked control at the front it
		/// takes the space left by the menu, status strip, toolbar panel and left dock.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			menuStrip1 = new System.Windows.Forms.MenuStrip();
			
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		
			this.ToolStripMenuItem_load_default = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItem_loadConfigurations = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_saveConfigurations = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItem_exit = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_group_txsc_col_view_setting = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_diffserv_of_ipv4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItem_funtion_view = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_module_info = new System.Windows.Forms.ToolStripMenuItem();
			this.controlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_reserve_release_ports = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_force_release_ports = new System.Windows.Forms.ToolStripMenuItem();
			this.statisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_main_counter = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_tx_scnt = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_rx_scnt = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_scnt_summary = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_custom_counter = new System.Windows.Forms.ToolStripMenuItem();
			this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_ifg_converter = new System.Windows.Forms.ToolStripMenuItem();
			this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_about = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_system_requirments = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_bririvel_Web = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox_lic_mode = new System.Windows.Forms.PictureBox();
			this.pictureBox_tx_state = new System.Windows.Forms.PictureBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStrip_reseve_release_port = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStrip_load_config = new System.Windows.Forms.ToolStripButton();
			this.toolStrip_save_config = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStrip_stop_tx_all = new System.Windows.Forms.ToolStripButton();
			this.toolStrip_start_tx_all = new System.Windows.Forms.ToolStripButton();
			this.toolStrip_pause = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_traffic_flow_configuration = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_stream_config = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_media_config = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_port_config = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_capture_config = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_arp_config = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_stream_counter_config = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_loopback_config = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStrip_main_counter = new System.Windows.Forms.ToolStripButton();
			this.toolStrip_chart = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_tx_scnt = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_rx_scnt = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_stream_counter_summary = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_custom_counter = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_send_message = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_capture_buff = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_dut_clock = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_low_rate_pg = new System.Windows.Forms.ToolStripButton();
			this.toolStrip_ping_ipv4 = new System.Windows.Forms.ToolStripButton();
			this.toolStrip_ping_ipv6 = new System.Windows.Forms.ToolStripButton();
			this.toolStrip_dhcpv4_server = new System.Windows.Forms.ToolStripButton();
			this.toolStrip_dhcpv6_server = new System.Windows.Forms.ToolStripButton();
			this.toolStrip_dhcpv4_client = new System.Windows.Forms.ToolStripButton();
			this.toolStrip_dhcpv6_client = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_get_dut_mac = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_router_nat = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_group_setup = new System.Windows.Forms.ToolStripButton();
			this.c1CommandDock_left = new C1.Win.C1Command.C1CommandDock();
			this.c1DockingTab_left = new C1.Win.C1Command.C1DockingTab();
			this.c1DockingTab_right = new C1.Win.C1Command.C1DockingTab();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_lic_mode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_tx_state)).BeginInit();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1CommandDock_left)).BeginInit();
			this.c1CommandDock_left.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1DockingTab_left)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1DockingTab_right)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.controlToolStripMenuItem,
            this.statisticsToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
			this.menuStrip1.Size = new System.Drawing.Size(999, 25);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_load_default,
            this.toolStripSeparator1,
            this.ToolStripMenuItem_loadConfigurations,
            this.ToolStripMenuItem_saveConfigurations,
            this.toolStripSeparator5,
            this.ToolStripMenuItem_exit});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 21);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// ToolStripMenuItem_load_default
			// 
			this.ToolStripMenuItem_load_default.Name = "ToolStripMenuItem_load_default";
			this.ToolStripMenuItem_load_default.Size = new System.Drawing.Size(239, 22);
			this.ToolStripMenuItem_load_default.Text = "Load Default Configurations";
			this.ToolStripMenuItem_load_default.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(236, 6);
			// 
			// ToolStripMenuItem_loadConfigurations
			// 
			this.ToolStripMenuItem_loadConfigurations.Name = "ToolStripMenuItem_loadConfigurations";
			this.ToolStripMenuItem_loadConfigurations.Size = new System.Drawing.Size(239, 22);
			this.ToolStripMenuItem_loadConfigurations.Text = "Load Configurations";
			this.ToolStripMenuItem_loadConfigurations.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// ToolStripMenuItem_saveConfigurations
			// 
			this.ToolStripMenuItem_saveConfigurations.Name = "ToolStripMenuItem_saveConfigurations";
			this.ToolStripMenuItem_saveConfigurations.Size = new System.Drawing.Size(239, 22);
			this.ToolStripMenuItem_saveConfigurations.Text = "Save Configurations";
			this.ToolStripMenuItem_saveConfigurations.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(236, 6);
			// 
			// ToolStripMenuItem_exit
			// 
			this.ToolStripMenuItem_exit.Name = "ToolStripMenuItem_exit";
			this.ToolStripMenuItem_exit.Size = new System.Drawing.Size(239, 22);
			this.ToolStripMenuItem_exit.Text = "Exit";
			this.ToolStripMenuItem_exit.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_group_txsc_col_view_setting,
            this.ToolStripMenuItem_diffserv_of_ipv4,
            this.toolStripSeparator6,
            this.ToolStripMenuItem_funtion_view,
            this.ToolStripMenuItem_module_info});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(47, 21);
			this.viewToolStripMenuItem.Text = "View";
			this.viewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
			// 
			// ToolStripMenuItem_group_txsc_col_view_setting
			// 
			this.ToolStripMenuItem_group_txsc_col_view_setting.Name = "ToolStripMenuItem_group_txsc_col_view_setting";
			this.ToolStripMenuItem_group_txsc_col_view_setting.Size = new System.Drawing.Size(370, 22);
			this.ToolStripMenuItem_group_txsc_col_view_setting.Text = "Group Column View Setting for Stream Generation";
			this.ToolStripMenuItem_group_txsc_col_view_setting.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// ToolStripMenuItem_diffserv_of_ipv4
			// 
			this.ToolStripMenuItem_diffserv_of_ipv4.Name = "ToolStripMenuItem_diffserv_of_ipv4";
			this.ToolStripMenuItem_diffserv_of_ipv4.Size = new System.Drawing.Size(370, 22);
			this.ToolStripMenuItem_diffserv_of_ipv4.Text = "DiffServ of IPv4";
			this.ToolStripMenuItem_diffserv_of_ipv4.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(367, 6);
			// 
			// ToolStripMenuItem_funtion_view
			// 
			this.ToolStripMenuItem_funtion_view.Name = "ToolStripMenuItem_funtion_view";
			this.ToolStripMenuItem_funtion_view.Size = new System.Drawing.Size(370, 22);
			this.ToolStripMenuItem_funtion_view.Text = "Function View";
			this.ToolStripMenuItem_funtion_view.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// ToolStripMenuItem_module_info
			// 
			this.ToolStripMenuItem_module_info.Name = "ToolStripMenuItem_module_info";
			this.ToolStripMenuItem_module_info.Size = new System.Drawing.Size(370, 22);
			this.ToolStripMenuItem_module_info.Text = "System Information";
			this.ToolStripMenuItem_module_info.Visible = false;
			this.ToolStripMenuItem_module_info.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// controlToolStripMenuItem
			// 
			this.controlToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_reserve_release_ports,
            this.ToolStripMenuItem_force_release_ports});
			this.controlToolStripMenuItem.Name = "controlToolStripMenuItem";
			this.controlToolStripMenuItem.Size = new System.Drawing.Size(63, 21);
			this.controlToolStripMenuItem.Text = "Control";
			this.controlToolStripMenuItem.Visible = false;
			// 
			// ToolStripMenuItem_reserve_release_ports
			// 
			this.ToolStripMenuItem_reserve_release_ports.Name = "ToolStripMenuItem_reserve_release_ports";
			this.ToolStripMenuItem_reserve_release_ports.Size = new System.Drawing.Size(201, 22);
			this.ToolStripMenuItem_reserve_release_ports.Text = "Reserve/Release Port";
			this.ToolStripMenuItem_reserve_release_ports.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// ToolStripMenuItem_force_release_ports
			// 
			this.ToolStripMenuItem_force_release_ports.Name = "ToolStripMenuItem_force_release_ports";
			this.ToolStripMenuItem_force_release_ports.Size = new System.Drawing.Size(201, 22);
			this.ToolStripMenuItem_force_release_ports.Text = "Force Port to Release";
			this.ToolStripMenuItem_force_release_ports.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// statisticsToolStripMenuItem
			// 
			this.statisticsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_main_counter,
            this.ToolStripMenuItem_tx_scnt,
            this.ToolStripMenuItem_rx_scnt,
            this.ToolStripMenuItem_scnt_summary,
            this.ToolStripMenuItem_custom_counter});
			this.statisticsToolStripMenuItem.Name = "statisticsToolStripMenuItem";
			this.statisticsToolStripMenuItem.Size = new System.Drawing.Size(70, 21);
			this.statisticsToolStripMenuItem.Text = "Statistics";
			// 
			// ToolStripMenuItem_main_counter
			// 
			this.ToolStripMenuItem_main_counter.Name = "ToolStripMenuItem_main_counter";
			this.ToolStripMenuItem_main_counter.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItem_main_counter.Text = "Main Counter";
			this.ToolStripMenuItem_main_counter.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// ToolStripMenuItem_tx_scnt
			// 
			this.ToolStripMenuItem_tx_scnt.Name = "ToolStripMenuItem_tx_scnt";
			this.ToolStripMenuItem_tx_scnt.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItem_tx_scnt.Text = "Tx Stream Counter";
			this.ToolStripMenuItem_tx_scnt.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// ToolStripMenuItem_rx_scnt
			// 
			this.ToolStripMenuItem_rx_scnt.Name = "ToolStripMenuItem_rx_scnt";
			this.ToolStripMenuItem_rx_scnt.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItem_rx_scnt.Text = "Rx Stream Counter";
			this.ToolStripMenuItem_rx_scnt.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// ToolStripMenuItem_scnt_summary
			// 
			this.ToolStripMenuItem_scnt_summary.Name = "ToolStripMenuItem_scnt_summary";
			this.ToolStripMenuItem_scnt_summary.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItem_scnt_summary.Text = "Stream Counter Summary";
			this.ToolStripMenuItem_scnt_summary.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// ToolStripMenuItem_custom_counter
			// 
			this.ToolStripMenuItem_custom_counter.Name = "ToolStripMenuItem_custom_counter";
			this.ToolStripMenuItem_custom_counter.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItem_custom_counter.Text = "Custom Counter";
			this.ToolStripMenuItem_custom_counter.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// toolToolStripMenuItem
			// 
			this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ifg_converter});
			this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
			this.toolToolStripMenuItem.Size = new System.Drawing.Size(46, 21);
			this.toolToolStripMenuItem.Text = "Tool";
			// 
			// ToolStripMenuItem_ifg_converter
			// 
			this.ToolStripMenuItem_ifg_converter.Name = "ToolStripMenuItem_ifg_converter";
			this.ToolStripMenuItem_ifg_converter.Size = new System.Drawing.Size(156, 22);
			this.ToolStripMenuItem_ifg_converter.Text = "IFG Converter";
			this.ToolStripMenuItem_ifg_converter.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// languageToolStripMenuItem
			// 
			this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
			this.languageToolStripMenuItem.Size = new System.Drawing.Size(77, 21);
			this.languageToolStripMenuItem.Text = "Language";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_about,
            this.ToolStripMenuItem_system_requirments,
            this.ToolStripMenuItem_bririvel_Web});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 21);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// ToolStripMenuItem_about
			// 
			this.ToolStripMenuItem_about.Name = "ToolStripMenuItem_about";
			this.ToolStripMenuItem_about.Size = new System.Drawing.Size(201, 22);
			this.ToolStripMenuItem_about.Text = "About";
			this.ToolStripMenuItem_about.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// ToolStripMenuItem_system_requirments
			// 
			this.ToolStripMenuItem_system_requirments.Name = "ToolStripMenuItem_system_requirments";
			this.ToolStripMenuItem_system_requirments.Size = new System.Drawing.Size(201, 22);
			this.ToolStripMenuItem_system_requirments.Text = "System Requirements";
			this.ToolStripMenuItem_system_requirments.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// ToolStripMenuItem_bririvel_Web
			// 
			this.ToolStripMenuItem_bririvel_Web.Name = "ToolStripMenuItem_bririvel_Web";
			this.ToolStripMenuItem_bririvel_Web.Size = new System.Drawing.Size(201, 22);
			this.ToolStripMenuItem_bririvel_Web.Text = "Bririvel Web";
			this.ToolStripMenuItem_bririvel_Web.Click += new System.EventHandler(this.menuStrip1_Item_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel3,
            this.toolStripProgressBar1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 640);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
			this.statusStrip1.Size = new System.Drawing.Size(999, 22);
			this.statusStrip1.TabIndex = 2;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(131, 17);
			this.toolStripStatusLabel3.Text = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Visible = false;
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.AutoSize = false;
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(175, 16);
			this.toolStripProgressBar1.Visible = false;
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.AutoSize = false;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(100, 17);
			this.toolStripStatusLabel2.Text = "Connected";
			this.toolStripStatusLabel2.Visible = false;
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.AutoSize = false;
			this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripStatusLabel1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(50, 17);
			this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolStripStatusLabel1.Visible = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pictureBox_lic_mode);
			this.panel1.Controls.Add(this.pictureBox_tx_state);
			this.panel1.Controls.Add(this.toolStrip1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 25);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(999, 27);
			this.panel1.TabIndex = 16;
			// 
			// pictureBox_lic_mode
			// 
			this.pictureBox_lic_mode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.pictureBox_lic_mode.ErrorImage = null;
			this.pictureBox_lic_mode.Image = global::Knight_Dashboard.Properties.Resources.DEMO;
			this.pictureBox_lic_mode.InitialImage = null;
			this.pictureBox_lic_mode.Location = new System.Drawing.Point(862, 1);
			this.pictureBox_lic_mode.Name = "pictureBox_lic_mode";
			this.pictureBox_lic_mode.Size = new System.Drawing.Size(133, 25);
			this.pictureBox_lic_mode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_lic_mode.TabIndex = 17;
			this.pictureBox_lic_mode.TabStop = false;
			// 
			// pictureBox_tx_state
			// 
			this.pictureBox_tx_state.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.pictureBox_tx_state.Image = global::Knight_Dashboard.Properties.Resources.control_stop;
			this.pictureBox_tx_state.InitialImage = null;
			this.pictureBox_tx_state.Location = new System.Drawing.Point(827, 0);
			this.pictureBox_tx_state.Margin = new System.Windows.Forms.Padding(2);
			this.pictureBox_tx_state.Name = "pictureBox_tx_state";
			this.pictureBox_tx_state.Size = new System.Drawing.Size(28, 26);
			this.pictureBox_tx_state.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_tx_state.TabIndex = 17;
			this.pictureBox_tx_state.TabStop = false;
			// 
			// toolStrip1
			// 
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_reseve_release_port,
            this.toolStripSeparator2,
            this.toolStrip_load_config,
            this.toolStrip_save_config,
            this.toolStripSeparator3,
            this.toolStrip_stop_tx_all,
            this.toolStrip_start_tx_all,
            this.toolStrip_pause,
            this.toolStripSeparator4,
            this.toolStripButton_traffic_flow_configuration,
            this.toolStripButton_stream_config,
            this.toolStripButton_media_config,
            this.toolStripButton_port_config,
            this.toolStripButton_capture_config,
            this.toolStripButton_arp_config,
            this.toolStripButton_stream_counter_config,
            this.toolStripButton_loopback_config,
            this.toolStripSeparator8,
            this.toolStrip_main_counter,
            this.toolStrip_chart,
            this.toolStripButton_tx_scnt,
            this.toolStripButton_rx_scnt,
            this.toolStripButton_stream_counter_summary,
            this.toolStripButton_custom_counter,
            this.toolStripButton_send_message,
            this.toolStripButton_capture_buff,
            this.toolStripSeparator7,
            this.toolStripButton_dut_clock,
            this.toolStripButton_low_rate_pg,
            this.toolStrip_ping_ipv4,
            this.toolStrip_ping_ipv6,
            this.toolStrip_dhcpv4_server,
            this.toolStrip_dhcpv6_server,
            this.toolStrip_dhcpv4_client,
            this.toolStrip_dhcpv6_client,
            this.toolStripButton_get_dut_mac,
            this.toolStripButton_router_nat,
            this.toolStripButton_group_setup});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(999, 27);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
			// 
			// toolStrip_reseve_release_port
			// 
			this.toolStrip_reseve_release_port.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStrip_reseve_release_port.Image = global::Knight_Dashboard.Properties.Resources.port;
			this.toolStrip_reseve_release_port.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStrip_reseve_release_port.Name = "toolStrip_reseve_release_port";
			this.toolStrip_reseve_release_port.Size = new System.Drawing.Size(23, 24);
			this.toolStrip_reseve_release_port.Text = "Reserve/Release Port";
			this.toolStrip_reseve_release_port.Visible = false;
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
			this.toolStripSeparator2.Visible = false;
			// 
			// toolStrip_load_config
			// 
			this.toolStrip_load_config.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStrip_load_config.Image = global::Knight_Dashboard.Properties.Resources.load;
			this.toolStrip_load_config.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStrip_load_config.Name = "toolStrip_load_config";
			this.toolStrip_load_config.Size = new System.Drawing.Size(23, 24);
			this.toolStrip_load_config.Text = "Load Configurations";
			// 
			// toolStrip_save_config
			// 
			this.toolStrip_save_config.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStrip_save_config.Image = global::Knight_Dashboard.Properties.Resources.save;
			this.toolStrip_save_config.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStrip_save_config.Name = "toolStrip_save_config";
			this.toolStrip_save_config.Size = new System.Drawing.Size(23, 24);
			this.toolStrip_save_config.Text = "Save Configurations";
			this.toolStrip_save_config.ToolTipText = "Save Configurations";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
			// 
			// toolStrip_stop_tx_all
			// 
			this.toolStrip_stop_tx_all.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStrip_stop_tx_all.Image = global::Knight_Dashboard.Properties.Resources.stop_off;
			this.toolStrip_stop_tx_all.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStrip_stop_tx_all.Name = "toolStrip_stop_tx_all";
			this.toolStrip_stop_tx_all.Size = new System.Drawing.Size(23, 24);
			this.toolStrip_stop_tx_all.Text = "Stop All Ports Transmit";
			// 
			// toolStrip_start_tx_all
			// 
			this.toolStrip_start_tx_all.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStrip_start_tx_all.Image = global::Knight_Dashboard.Properties.Resources.start_off;
			this.toolStrip_start_tx_all.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStrip_start_tx_all.Name = "toolStrip_start_tx_all";
			this.toolStrip_start_tx_all.Size = new System.Drawing.Size(23, 24);
			this.toolStrip_start_tx_all.Text = "Start All Ports Transmit";
			// 
			// toolStrip_pause
			// 
			this.toolStrip_pause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStrip_pause.Image = global::Knight_Dashboard.Properties.Resources.pause_off;
			this.toolStrip_pause.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStrip_pause.Name = "toolStrip_pause";
			this.toolStrip_pause.Size = new System.Drawing.Size(23, 24);
			this.toolStrip_pause.Text = "Pause or Resume All Ports Transmit";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
			// 
			// toolStripButton_traffic_flow_configuration
			// 
			this.toolStripButton_traffic_flow_configuration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_traffic_flow_configuration.Image = global::Knight_Dashboard.Properties.Resources.traffic_flow;
			this.toolStripButton_traffic_flow_configuration.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_traffic_flow_configuration.Name = "toolStripButton_traffic_flow_configuration";
			this.toolStripButton_traffic_flow_configuration.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_traffic_flow_configuration.Text = "Traffic Flow Configuration";
			// 
			// toolStripButton_stream_config
			// 
			this.toolStripButton_stream_config.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_stream_config.Image = global::Knight_Dashboard.Properties.Resources.stream_config;
			this.toolStripButton_stream_config.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_stream_config.Name = "toolStripButton_stream_config";
			this.toolStripButton_stream_config.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_stream_config.Text = "Stream Generation";
			// 
			// toolStripButton_media_config
			// 
			this.toolStripButton_media_config.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_media_config.Image = global::Knight_Dashboard.Properties.Resources.media_config;
			this.toolStripButton_media_config.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_media_config.Name = "toolStripButton_media_config";
			this.toolStripButton_media_config.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_media_config.Text = "Media Type Setup";
			// 
			// toolStripButton_port_config
			// 
			this.toolStripButton_port_config.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_port_config.Image = global::Knight_Dashboard.Properties.Resources.port_config;
			this.toolStripButton_port_config.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_port_config.Name = "toolStripButton_port_config";
			this.toolStripButton_port_config.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_port_config.Text = "Port Configuration";
			// 
			// toolStripButton_capture_config
			// 
			this.toolStripButton_capture_config.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_capture_config.Image = global::Knight_Dashboard.Properties.Resources.capture_config;
			this.toolStripButton_capture_config.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_capture_config.Name = "toolStripButton_capture_config";
			this.toolStripButton_capture_config.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_capture_config.Text = "Capture Criteria";
			// 
			// toolStripButton_arp_config
			// 
			this.toolStripButton_arp_config.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_arp_config.Image = global::Knight_Dashboard.Properties.Resources.arp_config;
			this.toolStripButton_arp_config.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_arp_config.Name = "toolStripButton_arp_config";
			this.toolStripButton_arp_config.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_arp_config.Text = "ARP and NDP Configuration";
			this.toolStripButton_arp_config.ToolTipText = "ARP and NDP Configuration";
			// 
			// toolStripButton_stream_counter_config
			// 
			this.toolStripButton_stream_counter_config.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_stream_counter_config.Image = global::Knight_Dashboard.Properties.Resources.stream_counter_config;
			this.toolStripButton_stream_counter_config.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_stream_counter_config.Name = "toolStripButton_stream_counter_config";
			this.toolStripButton_stream_counter_config.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_stream_counter_config.Text = "Stream Counter Setting";
			// 
			// toolStripButton_loopback_config
			// 
			this.toolStripButton_loopback_config.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_loopback_config.Image = global::Knight_Dashboard.Properties.Resources.loop_back_config;
			this.toolStripButton_loopback_config.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_loopback_config.Name = "toolStripButton_loopback_config";
			this.toolStripButton_loopback_config.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_loopback_config.Text = "Loopback Setup";
			this.toolStripButton_loopback_config.Visible = false;
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 27);
			// 
			// toolStrip_main_counter
			// 
			this.toolStrip_main_counter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStrip_main_counter.Image = global::Knight_Dashboard.Properties.Resources.counter_windows;
			this.toolStrip_main_counter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStrip_main_counter.Name = "toolStrip_main_counter";
			this.toolStrip_main_counter.Size = new System.Drawing.Size(23, 24);
			this.toolStrip_main_counter.Text = "Main Counter";
			// 
			// toolStrip_chart
			// 
			this.toolStrip_chart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStrip_chart.Image = global::Knight_Dashboard.Properties.Resources.chart;
			this.toolStrip_chart.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStrip_chart.Name = "toolStrip_chart";
			this.toolStrip_chart.Size = new System.Drawing.Size(23, 24);
			this.toolStrip_chart.Text = "Main Counter Chart";
			// 
			// toolStripButton_tx_scnt
			// 
			this.toolStripButton_tx_scnt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_tx_scnt.Image = global::Knight_Dashboard.Properties.Resources.streams_cnt_tx;
			this.toolStripButton_tx_scnt.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_tx_scnt.Name = "toolStripButton_tx_scnt";
			this.toolStripButton_tx_scnt.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_tx_scnt.Text = "Tx Stream Counter";
			// 
			// toolStripButton_rx_scnt
			// 
			this.toolStripButton_rx_scnt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_rx_scnt.Image = global::Knight_Dashboard.Properties.Resources.streams_cnt_rx;
			this.toolStripButton_rx_scnt.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_rx_scnt.Name = "toolStripButton_rx_scnt";
			this.toolStripButton_rx_scnt.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_rx_scnt.Text = "Rx Stream Counter";
			// 
			// toolStripButton_stream_counter_summary
			// 
			this.toolStripButton_stream_counter_summary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_stream_counter_summary.Image = global::Knight_Dashboard.Properties.Resources.stream_couter_summary;
			this.toolStripButton_stream_counter_summary.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_stream_counter_summary.Name = "toolStripButton_stream_counter_summary";
			this.toolStripButton_stream_counter_summary.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_stream_counter_summary.Text = "Stream Counter Summary";
			// 
			// toolStripButton_custom_counter
			// 
			this.toolStripButton_custom_counter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_custom_counter.Image = global::Knight_Dashboard.Properties.Resources.custom_counter;
			this.toolStripButton_custom_counter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_custom_counter.Name = "toolStripButton_custom_counter";
			this.toolStripButton_custom_counter.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_custom_counter.Text = "Custom Counter";
			// 
			// toolStripButton_send_message
			// 
			this.toolStripButton_send_message.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_send_message.Image = global::Knight_Dashboard.Properties.Resources.email;
			this.toolStripButton_send_message.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_send_message.Name = "toolStripButton_send_message";
			this.toolStripButton_send_message.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_send_message.Text = "Send Message";
			// 
			// toolStripButton_capture_buff
			// 
			this.toolStripButton_capture_buff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_capture_buff.Image = global::Knight_Dashboard.Properties.Resources.capture;
			this.toolStripButton_capture_buff.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_capture_buff.Name = "toolStripButton_capture_buff";
			this.toolStripButton_capture_buff.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_capture_buff.Text = "Capture Buffer";
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 27);
			// 
			// toolStripButton_dut_clock
			// 
			this.toolStripButton_dut_clock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_dut_clock.Image = global::Knight_Dashboard.Properties.Resources.dut_clock;
			this.toolStripButton_dut_clock.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_dut_clock.Name = "toolStripButton_dut_clock";
			this.toolStripButton_dut_clock.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_dut_clock.Text = "Clock Measurement";
			// 
			// toolStripButton_low_rate_pg
			// 
			this.toolStripButton_low_rate_pg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_low_rate_pg.Image = global::Knight_Dashboard.Properties.Resources.low_rate_pg;
			this.toolStripButton_low_rate_pg.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStripButton_low_rate_pg.Name = "toolStripButton_low_rate_pg";
			this.toolStripButton_low_rate_pg.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_low_rate_pg.Text = "Low Rate Packet Generation";
			this.toolStripButton_low_rate_pg.Visible = false;
			// 
			// toolStrip_ping_ipv4
			// 
			this.toolStrip_ping_ipv4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStrip_ping_ipv4.Image = global::Knight_Dashboard.Properties.Resources.ping_ipv4;
			this.toolStrip_ping_ipv4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStrip_ping_ipv4.Name = "toolStrip_ping_ipv4";
			this.toolStrip_ping_ipv4.Size = new System.Drawing.Size(23, 24);
			this.toolStrip_ping_ipv4.Text = "Ping IPv4 Function";
			// 
			// toolStrip_ping_ipv6
			// 
			this.toolStrip_ping_ipv6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStrip_ping_ipv6.Image = global::Knight_Dashboard.Properties.Resources.ping_ipv6;
			this.toolStrip_ping_ipv6.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStrip_ping_ipv6.Name = "toolStrip_ping_ipv6";
			this.toolStrip_ping_ipv6.Size = new System.Drawing.Size(23, 24);
			this.toolStrip_ping_ipv6.Text = "Ping IPv6 Function";
			// 
			// toolStrip_dhcpv4_server
			// 
			this.toolStrip_dhcpv4_server.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStrip_dhcpv4_server.Image = global::Knight_Dashboard.Properties.Resources.dhcpv4_server;
			this.toolStrip_dhcpv4_server.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStrip_dhcpv4_server.Name = "toolStrip_dhcpv4_server";
			this.toolStrip_dhcpv4_server.Size = new System.Drawing.Size(23, 24);
			this.toolStrip_dhcpv4_server.Text = "DHCPv4 Server";
			// 
			// toolStrip_dhcpv6_server
			// 
			this.toolStrip_dhcpv6_server.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStrip_dhcpv6_server.Image = global::Knight_Dashboard.Properties.Resources.dhcpv6_server;
			this.toolStrip_dhcpv6_server.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStrip_dhcpv6_server.Name = "toolStrip_dhcpv6_server";
			this.toolStrip_dhcpv6_server.Size = new System.Drawing.Size(23, 24);
			this.toolStrip_dhcpv6_server.Text = "DHCPv6 Server";
			// 
			// toolStrip_dhcpv4_client
			// 
			this.toolStrip_dhcpv4_client.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStrip_dhcpv4_client.Image = global::Knight_Dashboard.Properties.Resources.dhcpv4_client;
			this.toolStrip_dhcpv4_client.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStrip_dhcpv4_client.Name = "toolStrip_dhcpv4_client";
			this.toolStrip_dhcpv4_client.Size = new System.Drawing.Size(23, 24);
			this.toolStrip_dhcpv4_client.Text = "DHCPv4 Client";
			// 
			// toolStrip_dhcpv6_client
			// 
			this.toolStrip_dhcpv6_client.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStrip_dhcpv6_client.Image = global::Knight_Dashboard.Properties.Resources.dhcpv6_client;
			this.toolStrip_dhcpv6_client.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStrip_dhcpv6_client.Name = "toolStrip_dhcpv6_client";
			this.toolStrip_dhcpv6_client.Size = new System.Drawing.Size(23, 24);
			this.toolStrip_dhcpv6_client.Text = "DHCPv6 Client";
			// 
			// toolStripButton_get_dut_mac
			// 
			this.toolStripButton_get_dut_mac.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_get_dut_mac.Image = global::Knight_Dashboard.Properties.Resources.get_dut_mac;
			this.toolStripButton_get_dut_mac.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_get_dut_mac.Name = "toolStripButton_get_dut_mac";
			this.toolStripButton_get_dut_mac.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_get_dut_mac.Text = "Get DUT MAC";
			this.toolStripButton_get_dut_mac.Visible = false;
			// 
			// toolStripButton_router_nat
			// 
			this.toolStripButton_router_nat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_router_nat.Image = global::Knight_Dashboard.Properties.Resources.router;
			this.toolStripButton_router_nat.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_router_nat.Name = "toolStripButton_router_nat";
			this.toolStripButton_router_nat.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_router_nat.Text = "Router NAT";
			// 
			// toolStripButton_group_setup
			// 
			this.toolStripButton_group_setup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_group_setup.Image = global::Knight_Dashboard.Properties.Resources.group_setup;
			this.toolStripButton_group_setup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_group_setup.Name = "toolStripButton_group_setup";
			this.toolStripButton_group_setup.Size = new System.Drawing.Size(23, 24);
			this.toolStripButton_group_setup.Text = "Group Setup";
			this.toolStripButton_group_setup.Visible = false;
			// 
			// c1CommandDock_left
			// 
			this.c1CommandDock_left.AllowFloat = false;
			this.c1CommandDock_left.Controls.Add(this.c1DockingTab_left);
			this.c1CommandDock_left.Dock = System.Windows.Forms.DockStyle.Left;
			this.c1CommandDock_left.DockingStyle = C1.Win.C1Command.DockingStyle.Left;
			this.c1CommandDock_left.Id = 1;
			this.c1CommandDock_left.Location = new System.Drawing.Point(0, 52);
			this.c1CommandDock_left.Name = "c1CommandDock_left";
			this.c1CommandDock_left.Size = new System.Drawing.Size(300, 588);
			// 
			// c1DockingTab_left
			// 
			this.c1DockingTab_left.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.c1DockingTab_left.CanAutoHide = true;
			this.c1DockingTab_left.CanCloseTabs = true;
			this.c1DockingTab_left.CanMoveTabs = true;
			this.c1DockingTab_left.Location = new System.Drawing.Point(0, 0);
			this.c1DockingTab_left.Name = "c1DockingTab_left";
			this.c1DockingTab_left.ShowCaption = true;
			this.c1DockingTab_left.ShowSingleTab = false;
			this.c1DockingTab_left.Size = new System.Drawing.Size(294, 588);
			this.c1DockingTab_left.TabIndex = 0;
			this.c1DockingTab_left.TabSizeMode = C1.Win.C1Command.TabSizeModeEnum.FitToImage;
			this.c1DockingTab_left.TabsSpacing = 0;
			this.c1DockingTab_left.TabStyle = C1.Win.C1Command.TabStyleEnum.Office2013;
			this.c1DockingTab_left.VisualStyle = C1.Win.C1Command.VisualStyle.Office2010Black;
			this.c1DockingTab_left.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2010Black;
			// 
			// c1DockingTab_right
			// 
			this.c1DockingTab_right.Animate = false;
			this.c1DockingTab_right.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.c1DockingTab_right.CanCloseTabs = true;
			this.c1DockingTab_right.CanMoveTabs = true;
			this.c1DockingTab_right.CloseBox = C1.Win.C1Command.CloseBoxPositionEnum.OnTab;
			this.c1DockingTab_right.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1DockingTab_right.HotTrack = true;
			this.c1DockingTab_right.KeepClosedPages = false;
			this.c1DockingTab_right.Location = new System.Drawing.Point(300, 52);
			this.c1DockingTab_right.Name = "c1DockingTab_right";
			this.c1DockingTab_right.ShowTabList = true;
			this.c1DockingTab_right.ShowToolTips = true;
			this.c1DockingTab_right.Size = new System.Drawing.Size(699, 588);
			this.c1DockingTab_right.TabIndex = 24;
			this.c1DockingTab_right.TabLayout = C1.Win.C1Command.ButtonLayoutEnum.GlyphAndText;
			this.c1DockingTab_right.TabSizeMode = C1.Win.C1Command.TabSizeModeEnum.FitToImage;
			this.c1DockingTab_right.TabsSpacing = 5;
			this.c1DockingTab_right.TextDirection = C1.Win.C1Command.TabTextDirectionEnum.RightToLeft;
			this.c1DockingTab_right.SelectedIndexChanging += new C1.Win.C1Command.SelectedIndexChangingEventHandler(this.c1DockingTab_right_SelectedIndexChanging);
			this.c1DockingTab_right.SelectedIndexChanged += new System.EventHandler(this.c1DockingTab_right_SelectedTabChanged);
			this.c1DockingTab_right.TabPageClosing += new C1.Win.C1Command.TabPageCancelEventHandler(this.c1DockingTab_right_TabPageClosing);
			this.c1DockingTab_right.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.c1DockingTab_right_ControlAdded);
			this.c1DockingTab_right.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.c1DockingTab_right_ControlRemoved);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(999, 662);
			this.Controls.Add(this.c1DockingTab_right);
			this.Controls.Add(this.c1CommandDock_left);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 9F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.MinimumSize = new System.Drawing.Size(931, 700);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Knight-Dashboard";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_lic_mode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_tx_state)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1CommandDock_left)).EndInit();
			this.c1CommandDock_left.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c1DockingTab_left)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1DockingTab_right)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
