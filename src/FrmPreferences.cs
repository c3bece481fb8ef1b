/*
 * Preferences screen hosted as an MDI client form. The constructor builds the controls and fills
 * the two numeric drop-downs. It then copies current values from the shared
 * GUIFuncLib.DataHandler.ZMPreferences object into the controls and restyles and shifts the
 * layout. Saving runs the other way: savePrefs copies the controls back into that object, switches
 * log targets, updates the registry Run entry, persists through UpdateZMPreferences and asks the
 * plugin controller to perform CLIENT_CONNECT. Save reports success only when savePrefs returns
 * true, while Close switches to the profiles view without calling savePrefs.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Principal;
using System.Data;
using CommonInterfaces;
using Microsoft.Win32;

namespace CyreZo
{
	/// <summary>
	/// Reads its state from, and writes it back to, the shared preference object held by
	/// GUIFuncLib.DataHandler rather than keeping its own copy.
	/// </summary>
	public class FrmPreferences : MDIClientForm
	{
		private ImgButton imgButtonOK;
		private ZMLabel lblSafariPref;
		private CheckBox chkMinimiseOnUse;
		private CheckBox chkAlwaysOnTop;
		private CheckBox chkLoadOnStartup;
		private CheckBox chkHibernateStandby;
		private CheckBox chkAppStartup;
		private CheckBox chkShowbroadcastWifi;
		private ZMLabel lblHiberPref;
		private ZMLabel lblStandbyPref;
		private ZMRadioButton radioButtonAllowPower;
		private ZMRadioButton radioButtonDenyPower;
		private CheckBox chkAskAdHoc;
		private CheckBox chkAskLocAtStartup;
		private GroupBox grpbxStandby;
		private GroupBox grpbxHibernate;
		private CheckBox chkUsageStatistics;
		private RadioButton optDaily;
		private RadioButton optWeekly;
		private RadioButton optMonthly;
		private ImgButton imgBtnClose;
		private CheckBox chkAutoUpdate;
		private CheckBox chkEnableLogs;
		private FlexComboBox cmbDays;
		private Label label6;
		private Label label5;
		private Label lblNetworkScanningTime;
		private Label lblSeconds;
		private FlexComboBox flexComboNetworkScanDuration;
		private Label label2;
		private TextBox txtEmailId;
		private Label label3;
		private TextBox txtUserName;
		private Label label4;
		private TextBox txtPassword;
		private Label label1;
		private TextBox txtSMTPServer;
		private Label label7;
		private TextBox txtSupportLogs;
		private CheckBox chkAutoConnectToVPN;
		private Label lblText;
		private TextBox txtSiteAddress;
		private FlexPanel panelVPNConnection;
		private FlexPanel panelEmail;
		private FlexPanel panelSMTP;
		private FlexPanel panelSMTPCred;
		private Label lblVPN;
		private Label lblEMail;
		private Label lblSMTP;
		private Label lblSMTPCred;
		private CheckBox chkAutoConnectToWLAN;
		/// <summary>
		/// FillDaysCombo offers every whole day from 1 up to this value, so a stored purge duration
		/// outside 1..31 has no matching item.
		/// </summary>
		private const int PURGE_DAYS = 31;
		/// <summary>
		/// Inclusive bounds for the scan-duration drop-down: FillDurationCombo adds 3 through 10,
		/// which is eight items.
		/// </summary>
		private const int SCAN_DURATION_MIN = 3;
		private const int SCAN_DURATION_MAX = 10;
		/// <summary>
		/// Stays null unless components are added to it, which is why Dispose checks it first.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructor, Dispose
		public FrmPreferences()
		{
			InitializeComponent();
			this.BackColor = Color.White;
			this.Text = GUIFuncLib.ActiveLang.getString(Common.Preferences);
			lblSafariPref.Font = GUIFuncLib.ActiveSkin.FONTS_CAPTION_BOLD;
			lblStandbyPref.Font = lblHiberPref.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
			label1.Font = label2.Font = label3.Font = txtSiteAddress.Font = lblText.Font = txtSMTPServer.Font = label7.Font = txtSupportLogs.Font = txtEmailId.Font = lblNetworkScanningTime.Font = lblSeconds.Font = label5.Font = label6.Font = label4.Font = txtUserName.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
			lblVPN.Font = lblEMail.Font=lblSMTP.Font=lblSMTPCred.Font= GUIFuncLib.ActiveSkin.FONTS_DATA;
			chkAutoConnectToWLAN.Font = chkMinimiseOnUse.Font = chkAutoUpdate.Font = chkEnableLogs.Font = chkUsageStatistics.Font = chkLoadOnStartup.Font 
				= optMonthly.Font = optDaily.Font = optWeekly.Font = chkAskLocAtStartup.Font = chkAskAdHoc.Font = chkShowbroadcastWifi.Font 
				= chkAutoConnectToVPN.Font = chkLoadOnStartup.Font = chkMinimiseOnUse.Font = chkAlwaysOnTop.Font = chkHibernateStandby.Font=radioButtonDenyPower.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
			lblSafariPref.ForeColor = lblStandbyPref.ForeColor = lblHiberPref.ForeColor = GUIFuncLib.ActiveSkin.COLORS_FORE_MESSAGE_TEXT;
			chkAutoConnectToVPN.Text = GUIFuncLib.ActiveLang.getString(Common.ConnectivityAutoConnectionsToVPN);
			GUIFuncLib.initImgButton28(imgButtonOK);
			imgButtonOK.Caption = "&" + GUIFuncLib.ActiveLang.getString(Common.Save);
			GUIFuncLib.initImgButton28(imgBtnClose);
			imgBtnClose.Caption = "&" + GUIFuncLib.ActiveLang.getString(Common.Close);
			GUIFuncLib.initCombo(cmbDays);
			GUIFuncLib.initCombo(flexComboNetworkScanDuration);
			// Both fills must come before the FindByTextInFlexCombo calls further down, because
			// those calls search these items by text.
			FillDaysCombo();
			FillDurationCombo();
			// The edition and OEM flag choose the heading text and the minimize caption. The three
			// OEM variants use the MinimizeOnUse wording, and every other case uses
			// MinimizeOnConnect.
			if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.ZENLERA)
			{
				if (GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.ZENLERA)
				{
					 lblSafariPref.Text = GUIFuncLib.ActiveLang.getString(Common.Label_ZenleraPreferences);
					 chkMinimiseOnUse.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_MinimizeOnUse);
				}
				else if (GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.GARVAVEL_ZENLERA)
				{
					 lblSafariPref.Text = GUIFuncLib.ActiveLang.getString(Common.Label_GarvavelZenleraPreferences);
					 chkMinimiseOnUse.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_MinimizeOnUse);
				}
				else if (GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.PALMTREO_ZENLERA)
				{
					 lblSafariPref.Text = GUIFuncLib.ActiveLang.getString(Common.Label_PalmTreoPreferences);
					 chkMinimiseOnUse.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_MinimizeOnUse);
				}
				else
				{
					 lblSafariPref.Text = GUIFuncLib.ActiveLang.getString(Common.Label_CyreZoPreferences);
					 chkMinimiseOnUse.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_MinimizeOnConnect);
				}
			}
			else
			{
				 lblSafariPref.Text = GUIFuncLib.ActiveLang.getString(Common.Label_CyreZoPreferences);
				 chkMinimiseOnUse.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_MinimizeOnConnect);
			}
			 chkAlwaysOnTop.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_AlwaysOnTop);
			chkAlwaysOnTop.Checked = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.AlwaysOnTop;
			 chkHibernateStandby.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_AllowHibStandBy);
			chkAskLocAtStartup.Checked = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.AskLocAtStartup;
			chkAppStartup.Text = GUIFuncLib.ActiveLang.getString(Common.AppOnStart); 
			// Taken from the stored AppsOnStart flag, not from reading the registry Run entry that
			// setStartupKey writes.
			chkLoadOnStartup.Checked = DoesStartupKeyExists();
			chkMinimiseOnUse.Checked = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.MinimizeOnUse;
			chkAutoConnectToWLAN.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_AutoConnectToWLAN);
			chkAutoConnectToWLAN.Checked = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.AutoConnectToWLAN;
			chkAutoConnectToVPN.Checked = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.AutoConnectToVPN;
			chkShowbroadcastWifi.Checked = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.ShowNonBroadCastWiFi;
			txtSiteAddress.Text = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.SiteAddress;
			txtSMTPServer.Text = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.SMTPServer;
			txtUserName.Text = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.UserName;
			txtPassword.Text = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.Password;
			// Checked only when the stored value is exactly HibernateAndStandby. Any other value
			// shows unchecked, and a later save then writes NoHibernateAndStandby.
			chkHibernateStandby.Checked = 
				(GUIFuncLib.DataHandler.ZMPreferences.HibernatePreferences.PowerManagement == PowerMgmtPrefs.HibernateAndStandby);
			chkEnableLogs.Checked = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.EnableLogs;
			// The stored number is matched against item text. Items are "1" to "31", so a stored 7
			// selects the item "7".
			GUIFuncLib.FindByTextInFlexCombo(cmbDays, GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.PurgeDuration.ToString(), true);
			GUIFuncLib.FindByTextInFlexCombo(flexComboNetworkScanDuration, GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.ScanDuration.ToString(), true);
			 chkAskAdHoc.Text = GUIFuncLib.ActiveLang.getString(Common.AdHoc_Wifi_Preference);
			chkAskAdHoc.Checked = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.AdhocWifiConnection;
			chkAskAdHoc.Visible = false;
			 txtEmailId.Text = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.EmailAddress;
			 txtSupportLogs.Text = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.SupportLogsEmailAddress;
			 chkAutoUpdate.Checked = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.EnableAutoUpdates;
			// Setting Checked to true fires chkUsageStatistics_CheckStateChanged, which shows the
			// options and checks optDaily before the switch runs. For a stored "WEEKLY", optWeekly
			// then becomes checked and optDaily is cleared as its radio sibling.
			if(GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.UsageStatistics != "")
			{
				chkUsageStatistics.Checked = true;
				// A non-empty value other than the three below leaves the Daily option that the
				// event handler picked.
				switch(GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.UsageStatistics)
				{
					case "DAILY":
						optDaily.Checked = true;
						break;
					case "WEEKLY":
						optWeekly.Checked = true;
						break;
					case "MONTHLY":
						optMonthly.Checked = true;
						break;
				}
			}
			else
			{
				// The box starts unchecked, so this assignment raises no change event, and the
				// options are hidden directly instead.
				chkUsageStatistics.Checked = false;
				optDaily.Visible = false;
				optWeekly.Visible = false;
				optMonthly.Visible = false;
			}
			FillAppsCombo();
			if (GUIFuncLib.MelsatiaEdition == ZMEdition.MELSATIA)
				imgButtonOK.Left = (this.Width - imgButtonOK.Width) / 2;
			int nOffset = chkAlwaysOnTop.Height;
			// For these editions the ask-location box is hidden. nOffset is taken from that box
			// instead of chkAlwaysOnTop.
			if (GUIFuncLib.MelsatiaEdition == ZMEdition.BRIRENIX || GUIFuncLib.MelsatiaEdition == ZMEdition.PALMTREO_BRIRENIX || GUIFuncLib.MelsatiaEdition == ZMEdition.ZENLERA || (GUIFuncLib.MelsatiaEdition == ZMEdition.GARVAVEL_ZENLERA))
			{
				chkAskLocAtStartup.Visible = false;
				nOffset = chkAskLocAtStartup.Height;
			}
			chkAlwaysOnTop.BackColor = Color.Transparent;
			chkAutoConnectToVPN.BackColor = Color.Transparent;
			chkAutoConnectToWLAN.BackColor = Color.Transparent;
			chkAutoUpdate.BackColor = Color.Transparent;
			chkHibernateStandby.BackColor = Color.Transparent;
			chkLoadOnStartup.BackColor = Color.Transparent;
			chkMinimiseOnUse.BackColor = Color.Transparent;
			chkShowbroadcastWifi.BackColor = Color.Transparent;
			chkEnableLogs.BackColor = Color.Transparent;
			label3.BackColor = Color.Transparent;
			label4.BackColor = Color.Transparent;
			label5.BackColor = Color.Transparent;
			label6.BackColor = Color.Transparent;
			chkUsageStatistics.BackColor = Color.Transparent;
			optDaily.BackColor = Color.Transparent;
			optMonthly.BackColor = Color.Transparent;
			optWeekly.BackColor = Color.Transparent;
			label1.BackColor = Color.Transparent;
			label2.BackColor = Color.Transparent;
			// Moves the designer positions up, and some of them left, to fit the MDI caption style
			// set below. The offsets are fixed pixel counts, so any change to designer locations
			// must take them into account.
			chkAlwaysOnTop.Top -= 20;
			chkUsageStatistics.Top -= 25;
			chkEnableLogs.Top -= 25;
			chkAppStartup.Top -= 25;
			chkAskAdHoc.Top -= 25;
			chkShowbroadcastWifi.Top -= 25;
			chkMinimiseOnUse.Top -= 25;
			chkLoadOnStartup.Top -= 25;
			chkHibernateStandby.Top -= 25;
			chkAutoUpdate.Top -= 25;
			chkAutoConnectToWLAN.Top -= 25;
			chkAskLocAtStartup.Top -= 25;
			optWeekly.Top -= 30;
			optDaily.Top -= 30;
			optMonthly.Top -= 30;
			// The buttons start at (600,461) and (715,461) and end at (530,381) and (645,381).
			imgBtnClose.Top -= 80;
			imgButtonOK.Top -= 80;
			imgBtnClose.Left -= 70;
			imgButtonOK.Left -= 70;
			// Each panel and its heading label move by the same 35 pixels, so the heading keeps
			// its place on the panel edge. For example, lblVPN goes from (352,88) to (317,53) and
			// panelVPNConnection goes from (344,96) to (309,61).
			panelVPNConnection.Left -= 35;
			panelVPNConnection.Top -= 35;
			panelEmail.Left -= 35;
			panelEmail.Top -= 35;
			panelSMTP.Left -= 35;
			panelSMTP.Top -= 35;
			panelSMTPCred.Left -= 35;
			panelSMTPCred.Top -= 35;
			lblVPN.Left -= 35;
			lblVPN.Top -= 35;
			lblEMail.Left -= 35;
			lblEMail.Top -= 35;
			lblSMTP.Left -= 35;
			lblSMTP.Top -= 35;
			lblSMTPCred.Left -= 35;
			lblSMTPCred.Top -= 35;
			lblNetworkScanningTime.Top -= 25;
			lblSeconds.Top -= 25;
			flexComboNetworkScanDuration.Top -= 25;
			radioButtonAllowPower.Enabled = true;
			cmbDays.Top -= 30;
			label5.Top -= 30;
			label6.Top -= 35;
			this.MdiClientFormShape = MDIClientFormShape.Rect;
			this.MdiCaptionProperty = MDIClientCaptionProperty.BarOnlyProperty;
			this.BackColor = GUIFuncLib.ActiveSkin.COLORS_FILL_NEW_PANEL_BACKGROUND;
			this.ClientRegionColor = Color.White;
			this.CaptionBackgroundColor = GUIFuncLib.ActiveSkin.COLORS_FILL_PANEL_HEADER_BACKGROUND;
			this.CaptionText = GUIFuncLib.ActiveLang.getString(Common.Preferences);
			this.ClientCaptionFont = GUIFuncLib.ActiveSkin.FONTS_CAPTION_BOLD;
			this.CaptionTextColor = GUIFuncLib.ActiveSkin.COLORS_FILL_NEW_PANEL_BACKGROUND;
			this.CaptionImage = GUIFuncLib.ActiveSkin.IMAGES_PREFERENCES;
			lblNetworkScanningTime.BackColor = lblSeconds.BackColor = Color.White;
			// Headers and panels share the skin's header colour, which overrides the grey set in
			// InitializeComponent.
			panelEmail.BackColor = panelSMTP.BackColor= panelSMTPCred.BackColor= panelVPNConnection.BackColor = 
				panelSMTPCred.BackColor= lblVPN.BackColor = lblEMail.BackColor= lblSMTP.BackColor= lblSMTPCred.BackColor = 
				GUIFuncLib.ActiveSkin.COLORS_FILL_PANEL_HEADER_BACKGROUND;
			// Replaces the edition-specific heading chosen earlier with the generic Preferences
			// text.
			lblSafariPref.Text = GUIFuncLib.ActiveLang.getString(Common.Preferences);
			lblSafariPref.Font=GUIFuncLib.ActiveSkin.FONTS_CAPTION_BOLD;
			lblSafariPref.ForeColor = GUIFuncLib.ActiveSkin.COLORS_FILL_PANEL_HEADER_BACKGROUND;
			// These four controls are disabled but still loaded from the preferences, and
			// savePrefs still writes their current values back.
			chkMinimiseOnUse.Enabled = false;
			chkAutoConnectToWLAN.Enabled = false;
			chkAutoUpdate.Enabled = false;
			flexComboNetworkScanDuration.Enabled = false;

		}

		/// <summary>
		/// Releases the component container when disposing explicitly, then lets the base form
		/// release the controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Initialise controls
		/// <summary>
		/// Creates the controls and sets their designer positions, fonts and localized texts. Some
		/// controls are created with default placement and are not added to any Controls
		/// collection, so they hold values without being shown. The constructor later overrides
		/// many of the fonts, colours and positions set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblSafariPref = new ZMLabel();
			this.chkMinimiseOnUse = new System.Windows.Forms.CheckBox();
			this.chkAppStartup = new System.Windows.Forms.CheckBox();
			this.lblHiberPref = new ZMLabel();
			this.lblStandbyPref = new ZMLabel();
			this.grpbxStandby = new System.Windows.Forms.GroupBox();
			this.grpbxHibernate = new System.Windows.Forms.GroupBox();
			this.imgButtonOK = new ImgButton();
			this.radioButtonAllowPower = new ZMRadioButton();
			this.radioButtonDenyPower = new ZMRadioButton();
			this.chkAskAdHoc = new System.Windows.Forms.CheckBox();
			this.chkAskLocAtStartup = new System.Windows.Forms.CheckBox();
			this.chkAlwaysOnTop = new System.Windows.Forms.CheckBox();
			this.chkShowbroadcastWifi = new System.Windows.Forms.CheckBox();
			this.chkLoadOnStartup = new System.Windows.Forms.CheckBox();
			this.chkHibernateStandby = new System.Windows.Forms.CheckBox();
			this.chkUsageStatistics = new System.Windows.Forms.CheckBox();
			this.optDaily = new System.Windows.Forms.RadioButton();
			this.optWeekly = new System.Windows.Forms.RadioButton();
			this.optMonthly = new System.Windows.Forms.RadioButton();
			this.imgBtnClose = new ImgButton();
			this.chkAutoUpdate = new System.Windows.Forms.CheckBox();
			this.chkEnableLogs = new System.Windows.Forms.CheckBox();
			this.cmbDays = new FlexComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblNetworkScanningTime = new System.Windows.Forms.Label();
			this.lblSeconds = new System.Windows.Forms.Label();
			this.flexComboNetworkScanDuration = new FlexComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtSupportLogs = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtEmailId = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtSMTPServer = new System.Windows.Forms.TextBox();
			this.chkAutoConnectToVPN = new System.Windows.Forms.CheckBox();
			this.panelVPNConnection = new FlexPanel();
			this.panelEmail = new FlexPanel();
			this.panelSMTP = new FlexPanel();
			this.txtSiteAddress = new System.Windows.Forms.TextBox();
			this.lblText = new System.Windows.Forms.Label();
			this.panelSMTPCred = new FlexPanel();
			this.lblVPN = new System.Windows.Forms.Label();
			this.lblEMail = new System.Windows.Forms.Label();
			this.lblSMTP = new System.Windows.Forms.Label();
			this.lblSMTPCred = new System.Windows.Forms.Label();
			this.chkAutoConnectToWLAN = new CheckBox();
			this.panelVPNConnection.SuspendLayout();
			this.panelEmail.SuspendLayout();
			this.panelSMTP.SuspendLayout();
			this.panelSMTPCred.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblSafariPref
			// 
			this.lblSafariPref.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.lblSafariPref.ForeColor = System.Drawing.Color.Navy;
			this.lblSafariPref.Location = new System.Drawing.Point(18, 8);
			this.lblSafariPref.Name = "lblSafariPref";
			this.lblSafariPref.Size = new System.Drawing.Size(494, 31);
			this.lblSafariPref.TabIndex = 4;
			this.lblSafariPref.Text = GUIFuncLib.ActiveLang.getString(Common.Preferences);
			this.lblSafariPref.Visible = false;
			// 
			// chkMinimiseOnUse
			// 
			this.chkMinimiseOnUse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkMinimiseOnUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.chkMinimiseOnUse.Location = new System.Drawing.Point(24, 128);
			this.chkMinimiseOnUse.Name = "chkMinimiseOnUse";
			this.chkMinimiseOnUse.Size = new System.Drawing.Size(208, 16);
			this.chkMinimiseOnUse.TabIndex = 1;
			this.chkMinimiseOnUse.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_MinimizeOnConnect);
			// 
			// chkAppStartup
			// 
			this.chkAppStartup.Location = new System.Drawing.Point(0, 0);
			this.chkAppStartup.Name = "chkAppStartup";
			this.chkAppStartup.TabIndex = 0;
			// 
			// lblHiberPref
			// 
			this.lblHiberPref.Location = new System.Drawing.Point(0, 0);
			this.lblHiberPref.Name = "lblHiberPref";
			this.lblHiberPref.TabIndex = 0;
			// 
			// lblStandbyPref
			// 
			this.lblStandbyPref.Location = new System.Drawing.Point(0, 0);
			this.lblStandbyPref.Name = "lblStandbyPref";
			this.lblStandbyPref.TabIndex = 0;
			// 
			// grpbxStandby
			// 
			this.grpbxStandby.Location = new System.Drawing.Point(0, 0);
			this.grpbxStandby.Name = "grpbxStandby";
			this.grpbxStandby.TabIndex = 0;
			this.grpbxStandby.TabStop = false;
			// 
			// grpbxHibernate
			// 
			this.grpbxHibernate.Location = new System.Drawing.Point(0, 0);
			this.grpbxHibernate.Name = "grpbxHibernate";
			this.grpbxHibernate.TabIndex = 0;
			this.grpbxHibernate.TabStop = false;
			// 
			// imgButtonOK
			// 
			this.imgButtonOK.AutoSize = false;
			this.imgButtonOK.Caption = "";
			this.imgButtonOK.CaptionAlignment = false;
			this.imgButtonOK.CaptionAtBottom = false;
			this.imgButtonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.imgButtonOK.ImageOff = null;
			this.imgButtonOK.ImageOn = null;
			this.imgButtonOK.Location = new System.Drawing.Point(600, 461);
			this.imgButtonOK.Name = "imgButtonOK";
			this.imgButtonOK.ShowFocusRect = false;
			this.imgButtonOK.Size = new System.Drawing.Size(91, 30);
			this.imgButtonOK.TabIndex = 20;
			this.imgButtonOK.Click += new System.EventHandler(this.imgButtonOK_Click);
			// 
			// radioButtonAllowPower
			// 
			this.radioButtonAllowPower.Location = new System.Drawing.Point(0, 0);
			this.radioButtonAllowPower.Name = "radioButtonAllowPower";
			this.radioButtonAllowPower.TabIndex = 0;
			// 
			// radioButtonDenyPower
			// 
			this.radioButtonDenyPower.Location = new System.Drawing.Point(0, 0);
			this.radioButtonDenyPower.Name = "radioButtonDenyPower";
			this.radioButtonDenyPower.TabIndex = 0;
			// 
			// chkAskAdHoc
			// 
			this.chkAskAdHoc.Location = new System.Drawing.Point(0, 0);
			this.chkAskAdHoc.Name = "chkAskAdHoc";
			this.chkAskAdHoc.TabIndex = 0;
			// 
			// chkAskLocAtStartup
			// 
			this.chkAskLocAtStartup.Location = new System.Drawing.Point(0, 0);
			this.chkAskLocAtStartup.Name = "chkAskLocAtStartup";
			this.chkAskLocAtStartup.TabIndex = 0;
			// 
			// chkAlwaysOnTop
			// 
			this.chkAlwaysOnTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAlwaysOnTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.chkAlwaysOnTop.Location = new System.Drawing.Point(24, 80);
			this.chkAlwaysOnTop.Name = "chkAlwaysOnTop";
			this.chkAlwaysOnTop.Size = new System.Drawing.Size(208, 16);
			this.chkAlwaysOnTop.TabIndex = 0;
			this.chkAlwaysOnTop.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_AlwaysOnTop);
			// 
			// chkShowbroadcastWifi
			// 
			this.chkShowbroadcastWifi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkShowbroadcastWifi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.chkShowbroadcastWifi.Location = new System.Drawing.Point(24, 224);
			this.chkShowbroadcastWifi.Name = "chkShowbroadcastWifi";
			this.chkShowbroadcastWifi.Size = new System.Drawing.Size(208, 16);
			this.chkShowbroadcastWifi.TabIndex = 3;
			this.chkShowbroadcastWifi.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_ShowNonBroadcastWiFi);
			// 
			// chkLoadOnStartup
			// 
			this.chkLoadOnStartup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkLoadOnStartup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.chkLoadOnStartup.Location = new System.Drawing.Point(24, 104);
			this.chkLoadOnStartup.Name = "chkLoadOnStartup";
			this.chkLoadOnStartup.Size = new System.Drawing.Size(208, 16);
			this.chkLoadOnStartup.TabIndex = 2;
			this.chkLoadOnStartup.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_LoadOnStartup);
			// 
			// chkHibernateStandby
			// 
			this.chkHibernateStandby.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkHibernateStandby.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.chkHibernateStandby.Location = new System.Drawing.Point(24, 176);
			this.chkHibernateStandby.Name = "chkHibernateStandby";
			this.chkHibernateStandby.Size = new System.Drawing.Size(208, 16);
			this.chkHibernateStandby.TabIndex = 4;
			this.chkHibernateStandby.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_AllowHibStandBy);
			// 
			// chkUsageStatistics
			// 
			this.chkUsageStatistics.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkUsageStatistics.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.chkUsageStatistics.Location = new System.Drawing.Point(24, 248);
			this.chkUsageStatistics.Name = "chkUsageStatistics";
			this.chkUsageStatistics.Size = new System.Drawing.Size(208, 16);
			this.chkUsageStatistics.TabIndex = 7;
			this.chkUsageStatistics.Text = GUIFuncLib.ActiveLang.getString(Common.EnableUsageStats);
			this.chkUsageStatistics.CheckStateChanged += new System.EventHandler(this.chkUsageStatistics_CheckStateChanged);
			// 
			// optDaily
			// 
			this.optDaily.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.optDaily.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.optDaily.Location = new System.Drawing.Point(48, 270);
			this.optDaily.Name = "optDaily";
			this.optDaily.Size = new System.Drawing.Size(78, 24);
			this.optDaily.TabIndex = 8;
			this.optDaily.Text = GUIFuncLib.ActiveLang.getString(Common.Daily);
			// 
			// optWeekly
			// 
			this.optWeekly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.optWeekly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.optWeekly.Location = new System.Drawing.Point(48, 294);
			this.optWeekly.Name = "optWeekly";
			this.optWeekly.Size = new System.Drawing.Size(80, 24);
			this.optWeekly.TabIndex = 9;
			this.optWeekly.Text = GUIFuncLib.ActiveLang.getString(Common.Weekly);
			// 
			// optMonthly
			// 
			this.optMonthly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.optMonthly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.optMonthly.Location = new System.Drawing.Point(48, 318);
			this.optMonthly.Name = "optMonthly";
			this.optMonthly.Size = new System.Drawing.Size(80, 24);
			this.optMonthly.TabIndex = 10;
			this.optMonthly.Text = GUIFuncLib.ActiveLang.getString(Common.Monthly);
			// 
			// imgBtnClose
			// 
			this.imgBtnClose.AutoSize = false;
			this.imgBtnClose.Caption = "";
			this.imgBtnClose.CaptionAlignment = false;
			this.imgBtnClose.CaptionAtBottom = false;
			this.imgBtnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.imgBtnClose.ImageOff = null;
			this.imgBtnClose.ImageOn = null;
			this.imgBtnClose.Location = new System.Drawing.Point(715, 461);
			this.imgBtnClose.Name = "imgBtnClose";
			this.imgBtnClose.ShowFocusRect = false;
			this.imgBtnClose.Size = new System.Drawing.Size(91, 30);
			this.imgBtnClose.TabIndex = 21;
			this.imgBtnClose.Click += new System.EventHandler(this.imgBtnClose_Click);
			// 
			// chkAutoUpdate
			// 
			this.chkAutoUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAutoUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.chkAutoUpdate.Location = new System.Drawing.Point(24, 200);
			this.chkAutoUpdate.Name = "chkAutoUpdate";
			this.chkAutoUpdate.Size = new System.Drawing.Size(208, 16);
			this.chkAutoUpdate.TabIndex = 6;
			this.chkAutoUpdate.Text = GUIFuncLib.ActiveLang.getString(Common.EnableAutoUpdates);
			// 
			// chkEnableLogs
			// 
			this.chkEnableLogs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkEnableLogs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.chkEnableLogs.Location = new System.Drawing.Point(24, 336);
			this.chkEnableLogs.Name = "chkEnableLogs";
			this.chkEnableLogs.Size = new System.Drawing.Size(208, 31);
			this.chkEnableLogs.TabIndex = 13;
			this.chkEnableLogs.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_EnableLogs);
			// 
			// cmbDays
			// 
			this.cmbDays.BackGroundColorDropDown = System.Drawing.SystemColors.Control;
			this.cmbDays.BackGroundColorDropDownTwo = System.Drawing.Color.Empty;
			this.cmbDays.BorderColor = System.Drawing.Color.Black;
			this.cmbDays.CaptionImage = null;
			this.cmbDays.DefaultBGColor = System.Drawing.Color.White;
			this.cmbDays.DefaultSelColor = System.Drawing.Color.Cyan;
			this.cmbDays.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cmbDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDays.ForeSelColor = System.Drawing.Color.Black;
			this.cmbDays.HorizontalItemMargin = 0;
			this.cmbDays.ImageWidth = 0;
			this.cmbDays.IndicatorColor = System.Drawing.Color.Black;
			this.cmbDays.ItemSelectionMode = FlexListBoxSelMode.Normal;
			this.cmbDays.Location = new System.Drawing.Point(160, 368);
			this.cmbDays.Name = "cmbDays";
			this.cmbDays.Size = new System.Drawing.Size(52, 27);
			this.cmbDays.TabIndex = 14;
			this.cmbDays.VerticalItemMargin = 0;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.label6.Location = new System.Drawing.Point(216, 377);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(31, 17);
			this.label6.TabIndex = 54;
			this.label6.Text = GUIFuncLib.ActiveLang.getString(Common.Day)+"s";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.label5.Location = new System.Drawing.Point(56, 373);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(95, 17);
			this.label5.TabIndex = 55;
			this.label5.Text = GUIFuncLib.ActiveLang.getString(Common.Label_PurgeLogsAfter);
			// 
			// lblNetworkScanningTime
			// 
			this.lblNetworkScanningTime.AutoSize = true;
			this.lblNetworkScanningTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.lblNetworkScanningTime.Location = new System.Drawing.Point(24, 413);
			this.lblNetworkScanningTime.Name = "lblNetworkScanningTime";
			this.lblNetworkScanningTime.Size = new System.Drawing.Size(130, 17);
			this.lblNetworkScanningTime.TabIndex = 59;
			this.lblNetworkScanningTime.Text = GUIFuncLib.ActiveLang.getString(Common.Label_NetworkScanDuration);
			// 
			// lblSeconds
			// 
			this.lblSeconds.AutoSize = true;
			this.lblSeconds.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.lblSeconds.Location = new System.Drawing.Point(216, 416);
			this.lblSeconds.Name = "lblSeconds";
			this.lblSeconds.Size = new System.Drawing.Size(53, 17);
			this.lblSeconds.TabIndex = 58;
			this.lblSeconds.Text = GUIFuncLib.ActiveLang.getString(Common.Seconds);
			// 
			// flexComboNetworkScanDuration
			// 
			this.flexComboNetworkScanDuration.BackGroundColorDropDown = System.Drawing.SystemColors.Control;
			this.flexComboNetworkScanDuration.BackGroundColorDropDownTwo = System.Drawing.Color.Empty;
			this.flexComboNetworkScanDuration.BorderColor = System.Drawing.Color.Black;
			this.flexComboNetworkScanDuration.CaptionImage = null;
			this.flexComboNetworkScanDuration.DefaultBGColor = System.Drawing.Color.White;
			this.flexComboNetworkScanDuration.DefaultSelColor = System.Drawing.Color.Cyan;
			this.flexComboNetworkScanDuration.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.flexComboNetworkScanDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.flexComboNetworkScanDuration.ForeSelColor = System.Drawing.Color.Black;
			this.flexComboNetworkScanDuration.HorizontalItemMargin = 0;
			this.flexComboNetworkScanDuration.ImageWidth = 0;
			this.flexComboNetworkScanDuration.IndicatorColor = System.Drawing.Color.Black;
			this.flexComboNetworkScanDuration.ItemSelectionMode = FlexListBoxSelMode.Normal;
			this.flexComboNetworkScanDuration.Location = new System.Drawing.Point(160, 408);
			this.flexComboNetworkScanDuration.Name = "flexComboNetworkScanDuration";
			this.flexComboNetworkScanDuration.Size = new System.Drawing.Size(52, 27);
			this.flexComboNetworkScanDuration.TabIndex = 15;
			this.flexComboNetworkScanDuration.VerticalItemMargin = 0;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.label7.Location = new System.Drawing.Point(32, 37);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(46, 17);
			this.label7.TabIndex = 64;
			this.label7.Text =GUIFuncLib.ActiveLang.getString(Common.Label_Survey)+":";
			// 
			// txtSupportLogs
			// 
			this.txtSupportLogs.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSupportLogs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.txtSupportLogs.Location = new System.Drawing.Point(160, 37);
			this.txtSupportLogs.Name = "txtSupportLogs";
			this.txtSupportLogs.Size = new System.Drawing.Size(256, 22);
			this.txtSupportLogs.TabIndex = 1;
			this.txtSupportLogs.Text = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.label2.Location = new System.Drawing.Point(32, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(91, 17);
			this.label2.TabIndex = 46;
			this.label2.Text = GUIFuncLib.ActiveLang.getString(Common.Label_TechnicalLogs)+":";
			// 
			// txtEmailId
			// 
			this.txtEmailId.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmailId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.txtEmailId.Location = new System.Drawing.Point(160, 9);
			this.txtEmailId.Name = "txtEmailId";
			this.txtEmailId.Size = new System.Drawing.Size(256, 22);
			this.txtEmailId.TabIndex = 0;
			this.txtEmailId.Text = "";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.label3.Location = new System.Drawing.Point(32, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 18);
			this.label3.TabIndex = 46;
			this.label3.Text = GUIFuncLib.ActiveLang.getString(Common.UserName)+":";
			// 
			// txtUserName
			// 
			this.txtUserName.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.txtUserName.Location = new System.Drawing.Point(152, 15);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(264, 22);
			this.txtUserName.TabIndex = 0;
			this.txtUserName.Text = "";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.label4.Location = new System.Drawing.Point(32, 43);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 16);
			this.label4.TabIndex = 45;
			this.label4.Text = GUIFuncLib.ActiveLang.getString(Common.Password)+":";
			// 
			// txtPassword
			// 
			this.txtPassword.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.txtPassword.Location = new System.Drawing.Point(152, 43);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(264, 22);
			this.txtPassword.TabIndex = 1;
			this.txtPassword.Text = "";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.label1.Location = new System.Drawing.Point(32, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 60;
			this.label1.Text = GUIFuncLib.ActiveLang.getString(Common.Label_SMTPServer)+":";
			// 
			// txtSMTPServer
			// 
			this.txtSMTPServer.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSMTPServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.txtSMTPServer.Location = new System.Drawing.Point(152, 11);
			this.txtSMTPServer.Name = "txtSMTPServer";
			this.txtSMTPServer.Size = new System.Drawing.Size(264, 22);
			this.txtSMTPServer.TabIndex = 16;
			this.txtSMTPServer.Text = "";
			// 
			// chkAutoConnectToVPN
			// 
			this.chkAutoConnectToVPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.chkAutoConnectToVPN.Location = new System.Drawing.Point(32, 8);
			this.chkAutoConnectToVPN.Name = "chkAutoConnectToVPN";
			this.chkAutoConnectToVPN.Size = new System.Drawing.Size(184, 16);
			this.chkAutoConnectToVPN.TabIndex = 4;
			this.chkAutoConnectToVPN.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_AutoConnectToVPN);
			// 
			// panelVPNConnection
			// 
			this.panelVPNConnection.BackColor = System.Drawing.Color.FromArgb(((Byte)(224)), ((Byte)(224)), ((Byte)(224)));
			this.panelVPNConnection.BorderColor = System.Drawing.SystemColors.Control;
			this.panelVPNConnection.Controls.Add(this.chkAutoConnectToVPN);
			this.panelVPNConnection.DrawImage = null;
			this.panelVPNConnection.Location = new System.Drawing.Point(344, 96);
			this.panelVPNConnection.Name = "panelVPNConnection";
			this.panelVPNConnection.PanelShape = FlexPanelShape.Rect;
			this.panelVPNConnection.Size = new System.Drawing.Size(432, 35);
			this.panelVPNConnection.TabIndex = 63;
			// 
			// panelEmail
			// 
			this.panelEmail.BackColor = System.Drawing.Color.FromArgb(((Byte)(224)), ((Byte)(224)), ((Byte)(224)));
			this.panelEmail.BorderColor = System.Drawing.SystemColors.Control;
			this.panelEmail.Controls.Add(this.label2);
			this.panelEmail.Controls.Add(this.txtEmailId);
			this.panelEmail.Controls.Add(this.label7);
			this.panelEmail.Controls.Add(this.txtSupportLogs);
			this.panelEmail.DrawImage = null;
			this.panelEmail.Location = new System.Drawing.Point(344, 160);
			this.panelEmail.Name = "panelEmail";
			this.panelEmail.PanelShape = FlexPanelShape.Rect;
			this.panelEmail.Size = new System.Drawing.Size(432, 66);
			this.panelEmail.TabIndex = 64;
			// 
			// panelSMTP
			// 
			this.panelSMTP.BackColor = System.Drawing.Color.FromArgb(((Byte)(224)), ((Byte)(224)), ((Byte)(224)));
			this.panelSMTP.BorderColor = System.Drawing.SystemColors.Control;
			this.panelSMTP.Controls.Add(this.txtSiteAddress);
			this.panelSMTP.Controls.Add(this.lblText);
			this.panelSMTP.Controls.Add(this.label1);
			this.panelSMTP.Controls.Add(this.txtSMTPServer);
			this.panelSMTP.DrawImage = null;
			this.panelSMTP.Location = new System.Drawing.Point(344, 240);
			this.panelSMTP.Name = "panelSMTP";
			this.panelSMTP.PanelShape = FlexPanelShape.Rect;
			this.panelSMTP.Size = new System.Drawing.Size(432, 68);
			this.panelSMTP.TabIndex = 65;
			this.panelSMTP.Visible = false;
			// 
			// txtSiteAddress
			// 
			this.txtSiteAddress.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSiteAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.txtSiteAddress.Location = new System.Drawing.Point(152, 40);
			this.txtSiteAddress.Name = "txtSiteAddress";
			this.txtSiteAddress.Size = new System.Drawing.Size(264, 22);
			this.txtSiteAddress.TabIndex = 62;
			this.txtSiteAddress.Text = "";
			// 
			// lblText
			// 
			this.lblText.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.lblText.Location = new System.Drawing.Point(32, 40);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(80, 16);
			this.lblText.TabIndex = 61;
			this.lblText.Text = GUIFuncLib.ActiveLang.getString(Common.Label_DNS)+":";
			// 
			// panelSMTPCred
			// 
			this.panelSMTPCred.BackColor = System.Drawing.Color.FromArgb(((Byte)(224)), ((Byte)(224)), ((Byte)(224)));
			this.panelSMTPCred.BorderColor = System.Drawing.SystemColors.Control;
			this.panelSMTPCred.Controls.Add(this.label3);
			this.panelSMTPCred.Controls.Add(this.txtUserName);
			this.panelSMTPCred.Controls.Add(this.label4);
			this.panelSMTPCred.Controls.Add(this.txtPassword);
			this.panelSMTPCred.DrawImage = null;
			this.panelSMTPCred.Location = new System.Drawing.Point(344, 328);
			this.panelSMTPCred.Name = "panelSMTPCred";
			this.panelSMTPCred.PanelShape = FlexPanelShape.Rect;
			this.panelSMTPCred.Size = new System.Drawing.Size(432, 70);
			this.panelSMTPCred.TabIndex = 66;
			this.panelSMTPCred.Visible = false;
			// 
			// lblVPN
			// 
			this.lblVPN.BackColor = System.Drawing.Color.FromArgb(((Byte)(224)), ((Byte)(224)), ((Byte)(224)));
			this.lblVPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.lblVPN.Location = new System.Drawing.Point(352, 88);
			this.lblVPN.Name = "lblVPN";
			this.lblVPN.Size = new System.Drawing.Size(112, 16);
			this.lblVPN.TabIndex = 67;
			this.lblVPN.Text = GUIFuncLib.ActiveLang.getString(Common.Label_VPNConnection);
			// 
			// lblEMail
			// 
			this.lblEMail.BackColor = System.Drawing.Color.FromArgb(((Byte)(224)), ((Byte)(224)), ((Byte)(224)));
			this.lblEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.lblEMail.Location = new System.Drawing.Point(352, 152);
			this.lblEMail.Name = "lblEMail";
			this.lblEMail.Size = new System.Drawing.Size(64, 16);
			this.lblEMail.TabIndex = 68;
			this.lblEMail.Text = GUIFuncLib.ActiveLang.getString(Common.EmailID);
			// 
			// lblSMTP
			// 
			this.lblSMTP.BackColor = System.Drawing.Color.FromArgb(((Byte)(224)), ((Byte)(224)), ((Byte)(224)));
			this.lblSMTP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.lblSMTP.Location = new System.Drawing.Point(352, 232);
			this.lblSMTP.Name = "lblSMTP";
			this.lblSMTP.Size = new System.Drawing.Size(96, 16);
			this.lblSMTP.TabIndex = 69;
			this.lblSMTP.Text = GUIFuncLib.ActiveLang.getString(Common.Label_SMTPServer);
			this.lblSMTP.Visible = false;
			// 
			// lblSMTPCred
			// 
			this.lblSMTPCred.BackColor = System.Drawing.Color.FromArgb(((Byte)(224)), ((Byte)(224)), ((Byte)(224)));
			this.lblSMTPCred.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.lblSMTPCred.Location = new System.Drawing.Point(352, 320);
			this.lblSMTPCred.Name = "lblSMTPCred";
			this.lblSMTPCred.Size = new System.Drawing.Size(216, 16);
			this.lblSMTPCred.TabIndex = 70;
			this.lblSMTPCred.Text = GUIFuncLib.ActiveLang.getString(Common.SMTPCred);
			this.lblSMTPCred.Visible = false;
			// 
			// chkAutoConnectToWLAN
			// 
			this.chkAutoConnectToWLAN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkAutoConnectToWLAN.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.chkAutoConnectToWLAN.Location = new System.Drawing.Point(24, 152);
			this.chkAutoConnectToWLAN.Name = "chkAutoConnectToWLAN";
			this.chkAutoConnectToWLAN.Size = new System.Drawing.Size(208, 16);
			this.chkAutoConnectToWLAN.TabIndex = 71;
			this.chkAutoConnectToWLAN.Text = GUIFuncLib.ActiveLang.getString(Common.CheckBtn_AutoConnectToWLAN);
			// 
			// FrmPreferences
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
			this.ClientCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.ClientSize = new System.Drawing.Size(868, 544);
			this.Controls.Add(this.chkAutoConnectToWLAN);
			this.Controls.Add(this.lblSMTPCred);
			this.Controls.Add(this.lblSMTP);
			this.Controls.Add(this.lblEMail);
			this.Controls.Add(this.lblVPN);
			this.Controls.Add(this.panelSMTPCred);
			this.Controls.Add(this.panelSMTP);
			this.Controls.Add(this.panelEmail);
			this.Controls.Add(this.panelVPNConnection);
			this.Controls.Add(this.lblNetworkScanningTime);
			this.Controls.Add(this.lblSeconds);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.flexComboNetworkScanDuration);
			this.Controls.Add(this.cmbDays);
			this.Controls.Add(this.chkEnableLogs);
			this.Controls.Add(this.chkAutoUpdate);
			this.Controls.Add(this.imgBtnClose);
			this.Controls.Add(this.optMonthly);
			this.Controls.Add(this.optWeekly);
			this.Controls.Add(this.optDaily);
			this.Controls.Add(this.chkUsageStatistics);
			this.Controls.Add(this.chkAlwaysOnTop);
			this.Controls.Add(this.chkMinimiseOnUse);
			this.Controls.Add(this.chkLoadOnStartup);
			this.Controls.Add(this.chkHibernateStandby);
			this.Controls.Add(this.chkShowbroadcastWifi);
			this.Controls.Add(this.imgButtonOK);
			this.Controls.Add(this.lblSafariPref);
			this.DockPadding.Top = 30;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.Name = "FrmPreferences";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = GUIFuncLib.ActiveLang.getString(Common.FormTitle_SMTPServer);
			this.Load += new EventHandler(FrmPreferences_Load);
			this.panelVPNConnection.ResumeLayout(false);
			this.panelEmail.ResumeLayout(false);
			this.panelSMTP.ResumeLayout(false);
			this.panelSMTPCred.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Save, load preferences
		/// <summary>
		/// Any exception while reading the flag is logged, and false is returned, so the startup
		/// box appears unchecked.
		/// </summary>
		private bool DoesStartupKeyExists()
		{
			try
			{
				return GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.AppsOnStart;

			}
			catch (Exception ex)
			{
				GUIFuncLib.ActiveBugsHandler.Log(ex, "CyreZo");
			} // catch
			return false;
		}
		/// <summary>
		/// An empty argument removes the CyreZo value from the Run key. Any other argument sets
		/// that value to CyreZo.exe in the argument's directory.
		/// </summary>
		private void setStartupKey(string strNewValue) 
		{
			// For error logging
			try 
			{ 
				// The value is written under HKEY_LOCAL_MACHINE. If the key cannot be opened or
				// written, the exception is logged here and not rethrown, so savePrefs carries on
				// and can still return true.
				RegistryKey rkLocalMachine = Registry.LocalMachine;
				RegistryKey rkSoftware = rkLocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
				// Writing to the value
				if(strNewValue != "")
					rkSoftware.SetValue("CyreZo", Path.Combine(Path.GetDirectoryName(strNewValue), "CyreZo.exe"));
				else
				{
					// The value is deleted only if it exists, because DeleteValue throws when the
					// value is missing.
					if((rkSoftware.GetValue("CyreZo")) != null)
						rkSoftware.DeleteValue("CyreZo");
				}
					
				rkSoftware.Close();
			} 
			catch(Exception ex) 
			{
				GUIFuncLib.ActiveBugsHandler.Log(ex, "CyreZo");
			} // catch
		}
		/// <summary>
		/// Copies each control into the shared preference object, then persists it and signals
		/// CLIENT_CONNECT. Any exception is logged, shown to the user as "not updated" and returned
		/// as false.
		/// </summary>
		private bool savePrefs(bool blnFromNext) 
		{
			try 
			{
				//Save preferences
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.AlwaysOnTop = chkAlwaysOnTop.Checked;
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.MinimizeOnUse = chkMinimiseOnUse.Checked;
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.AppsOnStart = chkLoadOnStartup.Checked;
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.AutoConnectToVPN = chkAutoConnectToVPN.Checked;
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.AutoConnectToWLAN = chkAutoConnectToWLAN.Checked;
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.ShowNonBroadCastWiFi = chkShowbroadcastWifi.Checked;
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.SiteAddress = txtSiteAddress.Text;
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.SMTPServer = txtSMTPServer.Text;
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.EmailAddress = txtEmailId.Text;
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.SupportLogsEmailAddress = txtSupportLogs.Text;
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.EnableAutoUpdates = chkAutoUpdate.Checked;
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.UserName=txtUserName.Text;
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.Password=txtPassword.Text;
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.EnableLogs=chkEnableLogs.Checked;
				// int.Parse throws if the drop-down text is not a number. The catch then reports
				// failure, and the fields assigned above stay changed in memory although
				// UpdateZMPreferences is not reached.
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.ScanDuration = int.Parse(flexComboNetworkScanDuration.Text);
				// Applies the logging choice to the file and console targets immediately, not only
				// on the next start.
				if (chkEnableLogs.Checked)
				{
					BugsHandler.Targets.EnableTargets(LogTargets.FILE);
					BugsHandler.Targets.EnableTargets(LogTargets.CONSOLE);
				}
				else
				{
					BugsHandler.Targets.DisableTargets(LogTargets.FILE);
					BugsHandler.Targets.DisableTargets(LogTargets.CONSOLE);
				}
				GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.PurgeDuration=int.Parse(cmbDays.Text);
				// If the box is checked but no option is checked, UsageStatistics keeps its
				// previous value. The check-state handler normally prevents this by checking
				// optDaily.
				if(chkUsageStatistics.Checked)
				{
					if(optDaily.Checked)
						GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.UsageStatistics = "DAILY";
					else if(optWeekly.Checked)
						GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.UsageStatistics = "WEEKLY";
					else if(optMonthly.Checked)
						GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.UsageStatistics = "MONTHLY";
				}
				else
					GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.UsageStatistics = "";
				// The startup flag is written again alongside the registry change so that both
				// stay consistent.
				if (!chkLoadOnStartup.Checked) 
				{
					setStartupKey("");
					GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.AppsOnStart = false;
				} 
				else 
				{
					// With a base directory such as C:\App\, the argument is C:\App\CyreZo.exe,
					// and setStartupKey stores Path.Combine("C:\App", "CyreZo.exe"), which is the
					// same path.
					setStartupKey(AppDomain.CurrentDomain.BaseDirectory + "CyreZo.exe");
					GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.AppsOnStart = true;
				} 
				if(chkHibernateStandby.Checked)
				{
					GUIFuncLib.DataHandler.ZMPreferences.HibernatePreferences.PowerManagement = PowerMgmtPrefs.HibernateAndStandby;
				}
				else
				{
					GUIFuncLib.DataHandler.ZMPreferences.HibernatePreferences.PowerManagement = PowerMgmtPrefs.NoHibernateAndStandby;
				}
				// Persisting comes before the CLIENT_CONNECT act. An exception in either is
				// reported through the catch below as preferences not updated.
				GUIFuncLib.DataHandler.UpdateZMPreferences();
				GUIElementPlugin.guiPluginController.PerformGUIAct(MainPluginActs.CLIENT_CONNECT);
			} 
			catch (Exception ex) 
			{
				GUIFuncLib.ActiveBugsHandler.Log(ex, "CyreZo");
				DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PreferencesNotUpdated), this, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}
		#endregion
		#region Events
		/// <summary>
		/// On failure savePrefs has already shown its error message, so only success shows a
		/// message here.
		/// </summary>
		private void imgButtonOK_Click(object sender, EventArgs e)
		{
			if (!savePrefs(false))
				return;
			DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PreferencesUpdatedSuccessfully), this, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Leaves the screen through the plugin controller without calling savePrefs.
		/// </summary>
		private void imgBtnClose_Click(object sender, EventArgs e)
		{
			GUIElementPlugin.guiPluginController.PerformGUIAct(MainPluginActs.PROFILES_SHOW);
		}
		#endregion

		#region Helpers
		private void FillAppsCombo() 
		{
		} 
		/// <summary>
		/// Walks the items in order and stops at the first whose ItemValue equals strValue. ind
		/// starts at 0, so when nothing matches, 0 is returned and selected if blnSelAlso is set.
		/// </summary>
		private int findByValueInFlexCombo(FlexComboBox flCombo, string strValue, bool blnSelAlso) 
		{
			int ind = 0;
			for(int i = 0; i < flCombo.Items.Count; i++) 
			{
				FlexListItem fi = (FlexListItem)flCombo.Items[i];
				if(fi.ItemValue == strValue) 
				{
					ind = i;
					break;
				} // if
			} // for
			if(ind < flCombo.Items.Count) 
			{
				if(blnSelAlso)
					flCombo.SelectedIndex = ind;
			} // if
			return ind;
		}
	#endregion

		private void FrmPreferences_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Checking the box shows the three frequency options and defaults to Daily. Unchecking
		/// hides them, and savePrefs then stores an empty UsageStatistics.
		/// </summary>
		private void chkUsageStatistics_CheckStateChanged(object sender, EventArgs e)
		{
			if(chkUsageStatistics.Checked)
			{
				optDaily.Visible = true;
				optMonthly.Visible = true;
				optWeekly.Visible = true;
				optDaily.Checked = true;
			}
			else
			{
				optDaily.Visible = false;
				optMonthly.Visible = false;
				optWeekly.Visible = false;
			}
		}

		/// <summary>
		/// Each item uses the same string for text and value, for example "5" and "5", so lookups
		/// by either one find it.
		/// </summary>
		private void FillDaysCombo()
		{
			for (int i = 1; i <= PURGE_DAYS; i++)
				cmbDays.Items.Add(new FlexListItem(i.ToString(), i.ToString(), null, null));
		}

		/// <summary>
		/// Adds "3" to "10" in ascending order. savePrefs parses the selected text back with
		/// int.Parse.
		/// </summary>
		private void FillDurationCombo()
		{
			for (int i = SCAN_DURATION_MIN; i <= SCAN_DURATION_MAX; i++)
				flexComboNetworkScanDuration.Items.Add(new FlexListItem(i.ToString(), i.ToString(), null, null));
		}
	}
}
