/*
 * A preferences dialog shown as an MDI child that lets the user edit the toolkit settings held in
 * GUIFuncLib.DataHandler.ZMToolkitPreferences. The constructor builds the controls, applies the
 * active skin and language, and then hides or shifts rows depending on the running edition and OEM
 * flag. The Load handler copies the stored preferences into the controls. OK and Back copy them
 * back through savePrefs, which ends by calling UpdateZMToolkitPreferences. Cancel closes without
 * writing anything. The CheckedChanged handlers enable or clear the options that depend on a
 * parent checkbox, and the Up and Down buttons reorder the provider list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyreZo
{
	/// <summary>
	/// Summary description for FrmToolkitPrefs.
	/// </summary>
	public class FrmToolkitPrefs : MDIClientForm
	{
		/// <summary>
		/// OK and Back both save and close, while Cancel only closes; the constructor also moves
		/// these buttons when it removes rows.
		/// </summary>
		private ImgButton imgButtonOK;
		private ImgButton imgButtonCancel;
		
		private ZMLabel	lblAutoUpdates;
		private ZMLabel lblSIMPin;
		private ZMLabel lblLog;
		private ZMLabel	lblUsage;
		private ZMLabel	lblPwd;
		/// <summary>
		/// Gates chkUpHome, chkUpOffice and chkUpRoaming through chkAutoUpdate_CheckedChanged.
		/// </summary>
		private CheckBox chkAutoUpdate;
		private CheckBox chkUpHome;
		private CheckBox chkUpOffice;
		private CheckBox chkUpRoaming;
		private CheckBox chkSIMPin;
		
		/// <summary>
		/// Gates the three radio buttons inside pnlLog through chkErrorLog_CheckedChanged.
		/// </summary>
		private CheckBox chkErrorLog;
		private CheckBox chkUsage;
		private CheckBox chkPwd;

		/// <summary>
		/// Radio buttons are mutually exclusive only within their own container, so this panel
		/// keeps the log frequency choice separate from the usage frequency choice.
		/// </summary>
		private ZMPanel pnlLog;
		private ZMRadioButton radioButtonLogMonthly;
		private ZMRadioButton radioButtonLogWeekly;
		private ZMRadioButton radioButtonLogDaily;

		/// <summary>
		/// Holds the usage frequency radio buttons; being a separate container lets one of them
		/// stay checked alongside a log frequency button.
		/// </summary>
		private ZMPanel pnlUsage;
		private ZMRadioButton radioButtonUsgMonthly;
		private ZMRadioButton radioButtonUsgWeekly;
		private ZMRadioButton radioButtonUsgDaily;

		private ImgButton imgButtonBack;
		private CheckBox chkAutoVPN;
		private ZMLabel lblVPN;
        private ZMLabel lblAdHocWifi;
        /// <summary>
        /// Its handler enables or disables checkedListBoxProvs and the Up and Down buttons as a
        /// group.
        /// </summary>
        private CheckBox chkAskAdHoc;
        private ZMLabel lblProvs;
        private ImgButton imgButtonUp;
        private ImgButton imgButtonDown;
        /// <summary>
        /// The order of the items is changed only by the Up and Down handlers, which swap
        /// neighbouring items.
        /// </summary>
        private CheckedListBox checkedListBoxProvs;
        private ZMLabel lblSetPriority;
        private ZMLabel lblSessLogs;
        private CheckBox chkSessionLog;
        private ZMLabel lblCostAsstt;
        private CheckBox chkEnableCASetup;
        private CheckBox chkEnableCAAlerts;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first because every control field is null until it creates
		/// them. The steps after it apply the skin, set up the image buttons, localise text, and
		/// adjust the layout per edition, in that order.
		/// </summary>
		public FrmToolkitPrefs()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The window title comes from the active language table, replacing the designer text.
            this.Text = GUIFuncLib.ActiveLang.getString(Common.Preferences);

            
			//setting defaults for fonts and colors
			lblCostAsstt.Font = lblAdHocWifi.Font = lblVPN.Font = lblAutoUpdates.Font = lblSIMPin.Font = lblLog.Font = lblUsage.Font = lblPwd.Font =  lblSessLogs.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
			lblCostAsstt.ForeColor = lblAdHocWifi.ForeColor = lblVPN.ForeColor = lblAutoUpdates.ForeColor = lblSIMPin.ForeColor = lblLog.ForeColor = lblUsage.ForeColor = lblPwd.ForeColor = lblSessLogs.ForeColor = GUIFuncLib.ActiveSkin.COLORS_FORE_MESSAGE_TEXT;
            chkAskAdHoc.Font = chkAutoVPN.Font = chkAutoUpdate.Font = chkSIMPin.Font = chkErrorLog.Font = chkUpHome.Font =  chkUpOffice.Font = chkUpRoaming.Font = chkUsage.Font = chkPwd.Font =  lblProvs.Font = checkedListBoxProvs.Font =  chkSessionLog.Font = chkEnableCASetup.Font = chkEnableCAAlerts.Font =  GUIFuncLib.ActiveSkin.FONTS_DATA;
			radioButtonLogMonthly.Font = radioButtonLogWeekly.Font = radioButtonLogDaily.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
			radioButtonUsgMonthly.Font = radioButtonUsgWeekly.Font = radioButtonUsgDaily.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;

			GUIFuncLib.initImgButton2(imgButtonOK);
			GUIFuncLib.initImgButton2(imgButtonCancel);
			GUIFuncLib.initImgButton2(imgButtonBack);
            GUIFuncLib.initImgButton2(imgButtonUp);
            GUIFuncLib.initImgButton2(imgButtonDown);
            
			// In non-standard editions OK loses 25 pixels of width and moves right by 25. For
			// example, OK goes from left 302, width 125 to left 327, width 100, so its right edge
			// stays at 427, while Back moves from 166 to 191.
			if (GUIFuncLib.MelsatiaEdition != ZMEdition.ZEStandard)
			{
				//3rd button is visible
				imgButtonOK.Width -= 25;
				imgButtonOK.Left += 25;
				imgButtonBack.Left += 25;
			}

			//localisation of labels and buttons
            imgButtonOK.Caption = "&" + GUIFuncLib.ActiveLang.getString(Common.Ok);
            imgButtonCancel.Caption = "&" + GUIFuncLib.ActiveLang.getString(Common.Cancel);
            imgButtonBack.Caption = "&" + GUIFuncLib.ActiveLang.getString(Common.Back);
            imgButtonUp.Caption = "&"+GUIFuncLib.ActiveLang.getString(Common.Up);
            imgButtonDown.Caption = "&" + GUIFuncLib.ActiveLang.getString(Common.Down);
            lblSetPriority.Text =  GUIFuncLib.ActiveLang.getString(Common.SetPriority);
            lblAdHocWifi.Text = GUIFuncLib.ActiveLang.getString(Common.AdHoc);
            chkAskAdHoc.Text = GUIFuncLib.ActiveLang.getString(Common.AdHoc_Wifi_Preference);
            lblVPN.Text = GUIFuncLib.ActiveLang.getString(Common.VPN);

            //for zenlera edition, display different value for auto update label
            if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.ZEOEMCard && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.Zenlera)
                lblAutoUpdates.Text = GUIFuncLib.ActiveLang.getString(Common.AutoUpdatesZenlera);
            else if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.ZEOEMCard && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.Garvavel)
                lblAutoUpdates.Text = GUIFuncLib.ActiveLang.getString(Common.AutoUpdatesGarvavel);
            else if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.ZEOEMCard && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.Telvonor)
                lblAutoUpdates.Text = GUIFuncLib.ActiveLang.getString(Common.AutoUpdatesTelvonor);
            else if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.ZEOEMCard && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.VALDAVIO)
                lblAutoUpdates.Text = GUIFuncLib.ActiveLang.getString(Common.AutoUpdatesVALDAVIO);
            else
                lblAutoUpdates.Text = GUIFuncLib.ActiveLang.getString(Common.AutoUpdates);

            // The SIM label text is built from two language strings joined by a space; the
            // designer leaves this label and its checkbox invisible.
            lblSIMPin.Text = GUIFuncLib.ActiveLang.getString(Common.SIM_Pin) + " " + GUIFuncLib.ActiveLang.getString(Common.Authentication);
            lblLog.Text = GUIFuncLib.ActiveLang.getString(Common.Log_Files);
            lblUsage.Text = GUIFuncLib.ActiveLang.getString(Common.Usage_Data);
            lblPwd.Text = GUIFuncLib.ActiveLang.getString(Common.Password);
            lblProvs.Text = GUIFuncLib.ActiveLang.getString(Common.Provider);
            chkAutoUpdate.Text = GUIFuncLib.ActiveLang.getString(Common.EnableAutoUpdates);
            chkUpHome.Text = GUIFuncLib.ActiveLang.getString(Common.Home);
            chkUpOffice.Text = GUIFuncLib.ActiveLang.getString(Common.Office);
            chkUpRoaming.Text = GUIFuncLib.ActiveLang.getString(Common.Roaming);
            chkSIMPin.Text = GUIFuncLib.ActiveLang.getString(Common.ReqSIMAuth); 
            chkErrorLog.Text = GUIFuncLib.ActiveLang.getString(Common.EnableErrorLog);
            radioButtonLogDaily.Text = radioButtonUsgDaily.Text = GUIFuncLib.ActiveLang.getString(Common.Daily);
            radioButtonLogWeekly.Text = radioButtonUsgWeekly.Text = GUIFuncLib.ActiveLang.getString(Common.Weekly);
            radioButtonLogMonthly.Text = radioButtonUsgMonthly.Text = GUIFuncLib.ActiveLang.getString(Common.Monthly);
            chkPwd.Text = GUIFuncLib.ActiveLang.getString(Common.Enable) +" "+  GUIFuncLib.ActiveLang.getString(Common.Password);
            chkUsage.Text = GUIFuncLib.ActiveLang.getString(Common.EnableUsageStats);
            lblSessLogs.Text = GUIFuncLib.ActiveLang.getString(Common.SessionLogs);
            chkSessionLog.Text = GUIFuncLib.ActiveLang.getString(Common.EnableSessionLogs);

            // Processes queued window messages before the layout changes below; any handler
            // triggered here runs on a form that is not fully configured yet.
            Application.DoEvents();

			//for standard edition, back button is simply invisible
			if (GUIFuncLib.MelsatiaEdition == ZMEdition.ZEStandard)
				imgButtonBack.Visible = false;
			else
			{
                //ad hoc
                lblAdHocWifi.Visible = chkAskAdHoc.Visible = false;
                // Hiding a row also takes its height off the form and lifts the three bottom
                // buttons by the same amount. With the designer sizes, the ad hoc row removes 24 +
                // 24 = 48 pixels.
                base.Height -= (lblAdHocWifi.Height + chkAskAdHoc.Height);
                imgButtonBack.Top -= (lblAdHocWifi.Height + chkAskAdHoc.Height);
                imgButtonCancel.Top -= (lblAdHocWifi.Height + chkAskAdHoc.Height);
                imgButtonOK.Top -= (lblAdHocWifi.Height + chkAskAdHoc.Height);

                //password
                lblPwd.Visible = chkPwd.Visible = false;
                // The password row removes another 48 pixels (24 + 24).
                base.Height -= (lblPwd.Height + chkPwd.Height);
                imgButtonBack.Top -= (lblPwd.Height + chkPwd.Height);
                imgButtonCancel.Top -= (lblPwd.Height + chkPwd.Height);
                imgButtonOK.Top -= (lblPwd.Height + chkPwd.Height);

                //vpn
                base.Height -= (lblVPN.Height + chkAutoVPN.Height);
                imgButtonBack.Top -= (lblVPN.Height + chkAutoVPN.Height);
                imgButtonCancel.Top -= (lblVPN.Height + chkAutoVPN.Height);
                imgButtonOK.Top -= (lblVPN.Height + chkAutoVPN.Height);

				//autoupdate home, office, roaming
				chkUpHome.Visible = chkUpOffice.Visible = chkUpRoaming.Visible = false;
			}

			// For this OEM card flag, the auto-update row is hidden and everything below it is
			// raised by adjust = 24 + 24 = 48 pixels. For example, lblLog moves from 88 to 40, and
			// the form shrinks by 48. This can stack with the reductions made for non-standard
			// editions.
			if (GUIFuncLib.MelsatiaEdition == ZMEdition.ZEOEMCard  &&  GUIFuncLib.MelsatiaOEMCard == OEMCard.Priterio)
			{
                // Adjust form for ZEOEMCard OEMFlag = Priterio
                // Hide auto-updates with home, office, roaming
                lblAutoUpdates.Visible = chkAutoUpdate.Visible = chkUpHome.Visible = chkUpOffice.Visible = chkUpRoaming.Visible = false;
                // Height of the hidden auto-updates controls
                int adjust = lblAutoUpdates.Height + chkAutoUpdate.Height;
                // Then move controls up by height of lblAutoupdates+chkAutoupdates
                lblLog.Top -= adjust;
                chkErrorLog.Top -= adjust;
                pnlLog.Top -= adjust;
                lblUsage.Top -= adjust;
                chkUsage.Top -= adjust;
                pnlUsage.Top -= adjust;
                lblSessLogs.Top -= adjust;
                chkSessionLog.Top -= adjust;
                lblCostAsstt.Top -= adjust;
                chkEnableCAAlerts.Top -= adjust;
                chkEnableCASetup.Top -= adjust;

                // Only rows whose Visible property reads true here are moved; the other rows keep
                // their positions.
                if (lblVPN.Visible == true)
                {
                    lblVPN.Top -= adjust;
                    chkAutoVPN.Top -= adjust;
                }
                lblPwd.Top -= adjust;
                chkPwd.Top -= adjust;

                if (lblAdHocWifi.Visible == true)
                {
                    lblAdHocWifi.Top -= adjust;
                    chkAskAdHoc.Top -= adjust;
                }

                if (lblSetPriority.Visible == true)
                {
                    lblSetPriority.Top -= adjust;
                    lblProvs.Top -= adjust;
                    checkedListBoxProvs.Top -= adjust;
                    imgButtonUp.Top -= adjust;
                    imgButtonDown.Top -= adjust;
                }
                
                imgButtonBack.Top -= adjust;
                imgButtonOK.Top -= adjust;
                imgButtonCancel.Top -= adjust;
                base.Height -= adjust;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless the designer adds components to it, so the null check
			// avoids a call on a null reference.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblAutoUpdates = new ZMLabel();
            this.lblSIMPin = new ZMLabel();
            this.lblLog = new ZMLabel();
            this.lblUsage = new ZMLabel();
            this.lblPwd = new ZMLabel();
            this.chkAutoUpdate = new CheckBox();
            this.chkUpHome = new CheckBox();
            this.chkUpOffice = new CheckBox();
            this.chkUpRoaming = new CheckBox();
            this.chkSIMPin = new CheckBox();
            this.chkErrorLog = new CheckBox();
            this.chkUsage = new CheckBox();
            this.chkPwd = new CheckBox();
            this.imgButtonOK = new ImgButton();
            this.imgButtonCancel = new ImgButton();
            this.pnlLog = new ZMPanel();
            this.radioButtonLogMonthly = new ZMRadioButton();
            this.radioButtonLogWeekly = new ZMRadioButton();
            this.radioButtonLogDaily = new ZMRadioButton();
            this.pnlUsage = new ZMPanel();
            this.radioButtonUsgMonthly = new ZMRadioButton();
            this.radioButtonUsgWeekly = new ZMRadioButton();
            this.radioButtonUsgDaily = new ZMRadioButton();
            this.imgButtonBack = new ImgButton();
            this.chkAutoVPN = new CheckBox();
            this.lblVPN = new ZMLabel();
            this.lblAdHocWifi = new ZMLabel();
            this.chkAskAdHoc = new CheckBox();
            this.lblProvs = new ZMLabel();
            this.imgButtonUp = new ImgButton();
            this.imgButtonDown = new ImgButton();
            this.checkedListBoxProvs = new CheckedListBox();
            this.lblSetPriority = new ZMLabel();
            this.lblSessLogs = new ZMLabel();
            this.chkSessionLog = new CheckBox();
            this.lblCostAsstt = new ZMLabel();
            this.chkEnableCASetup = new CheckBox();
            this.chkEnableCAAlerts = new CheckBox();
            this.pnlLog.SuspendLayout();
            this.pnlUsage.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAutoUpdates
            // 
            this.lblAutoUpdates.Location = new System.Drawing.Point(16, 32);
            this.lblAutoUpdates.Name = "lblAutoUpdates";
            this.lblAutoUpdates.Size = new System.Drawing.Size(488, 24);
            this.lblAutoUpdates.TabIndex = 3;
            this.lblAutoUpdates.Text = "Auto Updates";
            // 
            // lblSIMPin
            // 
            this.lblSIMPin.Location = new System.Drawing.Point(416, 24);
            this.lblSIMPin.Name = "lblSIMPin";
            this.lblSIMPin.Size = new System.Drawing.Size(48, 24);
            this.lblSIMPin.TabIndex = 8;
            this.lblSIMPin.Text = "SIM Pin Authentication";
            this.lblSIMPin.Visible = false;
            // 
            // lblLog
            // 
            this.lblLog.Location = new System.Drawing.Point(16, 88);
            this.lblLog.Name = "lblLog";
            this.lblLog.Size = new System.Drawing.Size(256, 24);
            this.lblLog.TabIndex = 10;
            this.lblLog.Text = "Log Files";
            // 
            // lblUsage
            // 
            this.lblUsage.Location = new System.Drawing.Point(16, 144);
            this.lblUsage.Name = "lblUsage";
            this.lblUsage.Size = new System.Drawing.Size(256, 24);
            this.lblUsage.TabIndex = 10;
            this.lblUsage.Text = "Usage Statistics";
            // 
            // lblPwd
            // 
            this.lblPwd.Location = new System.Drawing.Point(16, 376);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(256, 24);
            this.lblPwd.TabIndex = 15;
            this.lblPwd.Text = "Safari Password";
            // 
            // chkAutoUpdate
            // 
            this.chkAutoUpdate.FlatStyle = FlatStyle.Flat;
            this.chkAutoUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkAutoUpdate.Location = new System.Drawing.Point(16, 56);
            this.chkAutoUpdate.Name = "chkAutoUpdate";
            this.chkAutoUpdate.Size = new System.Drawing.Size(248, 24);
            this.chkAutoUpdate.TabIndex = 4;
            this.chkAutoUpdate.Text = "Enable Auto Updates";
            this.chkAutoUpdate.CheckedChanged += new System.EventHandler(this.chkAutoUpdate_CheckedChanged);
            // 
            // chkUpHome
            // 
            this.chkUpHome.FlatStyle = FlatStyle.Flat;
            this.chkUpHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkUpHome.Location = new System.Drawing.Point(280, 56);
            this.chkUpHome.Name = "chkUpHome";
            this.chkUpHome.Size = new System.Drawing.Size(80, 24);
            this.chkUpHome.TabIndex = 5;
            this.chkUpHome.Text = "Home";
            // 
            // chkUpOffice
            // 
            this.chkUpOffice.FlatStyle = FlatStyle.Flat;
            this.chkUpOffice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkUpOffice.Location = new System.Drawing.Point(368, 56);
            this.chkUpOffice.Name = "chkUpOffice";
            this.chkUpOffice.Size = new System.Drawing.Size(80, 24);
            this.chkUpOffice.TabIndex = 6;
            this.chkUpOffice.Text = "Office";
            // 
            // chkUpRoaming
            // 
            this.chkUpRoaming.FlatStyle = FlatStyle.Flat;
            this.chkUpRoaming.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkUpRoaming.Location = new System.Drawing.Point(456, 56);
            this.chkUpRoaming.Name = "chkUpRoaming";
            this.chkUpRoaming.Size = new System.Drawing.Size(88, 24);
            this.chkUpRoaming.TabIndex = 7;
            this.chkUpRoaming.Text = "Roaming";
            // 
            // chkSIMPin
            // 
            this.chkSIMPin.FlatStyle = FlatStyle.Flat;
            this.chkSIMPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkSIMPin.Location = new System.Drawing.Point(472, 24);
            this.chkSIMPin.Name = "chkSIMPin";
            this.chkSIMPin.Size = new System.Drawing.Size(40, 24);
            this.chkSIMPin.TabIndex = 9;
            this.chkSIMPin.Text = "Require SIM Pin authentication.";
            this.chkSIMPin.Visible = false;
            // 
            // chkErrorLog
            // 
            this.chkErrorLog.FlatStyle = FlatStyle.Flat;
            this.chkErrorLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkErrorLog.Location = new System.Drawing.Point(16, 112);
            this.chkErrorLog.Name = "chkErrorLog";
            this.chkErrorLog.Size = new System.Drawing.Size(240, 24);
            this.chkErrorLog.TabIndex = 8;
            this.chkErrorLog.Text = "Enable Error Logging";
            this.chkErrorLog.CheckedChanged += new System.EventHandler(this.chkErrorLog_CheckedChanged);
            // 
            // chkUsage
            // 
            this.chkUsage.FlatStyle = FlatStyle.Flat;
            this.chkUsage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkUsage.Location = new System.Drawing.Point(16, 168);
            this.chkUsage.Name = "chkUsage";
            this.chkUsage.Size = new System.Drawing.Size(392, 24);
            this.chkUsage.TabIndex = 11;
            this.chkUsage.Text = "Enable Usage Statistics Collection";
            this.chkUsage.CheckedChanged += new System.EventHandler(this.chkUsage_CheckedChanged);
            // 
            // chkPwd
            // 
            this.chkPwd.FlatStyle = FlatStyle.Flat;
            this.chkPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkPwd.Location = new System.Drawing.Point(16, 400);
            this.chkPwd.Name = "chkPwd";
            this.chkPwd.Size = new System.Drawing.Size(440, 24);
            this.chkPwd.TabIndex = 16;
            this.chkPwd.Text = "Enable Safari Password";
            // 
            // imgButtonOK
            // 
            this.imgButtonOK.AutoSize = false;
            this.imgButtonOK.Caption = "&OK";
            this.imgButtonOK.CaptionAtBottom = false;
            this.imgButtonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.imgButtonOK.ImageOff = null;
            this.imgButtonOK.ImageOn = null;
            this.imgButtonOK.Location = new System.Drawing.Point(302, 568);
            this.imgButtonOK.Name = "imgButtonOK";
            this.imgButtonOK.ShowFocusRect = false;
            this.imgButtonOK.Size = new System.Drawing.Size(125, 20);
            this.imgButtonOK.TabIndex = 18;
            this.imgButtonOK.Click += new System.EventHandler(this.imgButtonOK_Click);
            // 
            // imgButtonCancel
            // 
            this.imgButtonCancel.AutoSize = false;
            this.imgButtonCancel.Caption = "&Cancel";
            this.imgButtonCancel.CaptionAtBottom = false;
            this.imgButtonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.imgButtonCancel.ImageOff = null;
            this.imgButtonCancel.ImageOn = null;
            this.imgButtonCancel.Location = new System.Drawing.Point(438, 568);
            this.imgButtonCancel.Name = "imgButtonCancel";
            this.imgButtonCancel.ShowFocusRect = false;
            this.imgButtonCancel.Size = new System.Drawing.Size(112, 20);
            this.imgButtonCancel.TabIndex = 19;
            this.imgButtonCancel.Click += new System.EventHandler(this.imgButtonCancel_Click);
            // 
            // pnlLog
            // 
            this.pnlLog.Controls.Add(this.radioButtonLogMonthly);
            this.pnlLog.Controls.Add(this.radioButtonLogWeekly);
            this.pnlLog.Controls.Add(this.radioButtonLogDaily);
            this.pnlLog.Location = new System.Drawing.Point(272, 112);
            this.pnlLog.Name = "pnlLog";
            this.pnlLog.Size = new System.Drawing.Size(272, 24);
            this.pnlLog.TabIndex = 9;
            // 
            // radioButtonLogMonthly
            // 
            this.radioButtonLogMonthly.FlatStyle = FlatStyle.Flat;
            this.radioButtonLogMonthly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioButtonLogMonthly.Location = new System.Drawing.Point(184, 0);
            this.radioButtonLogMonthly.Name = "radioButtonLogMonthly";
            this.radioButtonLogMonthly.Size = new System.Drawing.Size(80, 24);
            this.radioButtonLogMonthly.TabIndex = 2;
            this.radioButtonLogMonthly.Text = "Monthly";
            // 
            // radioButtonLogWeekly
            // 
            this.radioButtonLogWeekly.FlatStyle = FlatStyle.Flat;
            this.radioButtonLogWeekly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioButtonLogWeekly.Location = new System.Drawing.Point(96, 0);
            this.radioButtonLogWeekly.Name = "radioButtonLogWeekly";
            this.radioButtonLogWeekly.Size = new System.Drawing.Size(80, 24);
            this.radioButtonLogWeekly.TabIndex = 2;
            this.radioButtonLogWeekly.Text = "Weekly";
            // 
            // radioButtonLogDaily
            // 
            this.radioButtonLogDaily.FlatStyle = FlatStyle.Flat;
            this.radioButtonLogDaily.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioButtonLogDaily.Location = new System.Drawing.Point(8, 0);
            this.radioButtonLogDaily.Name = "radioButtonLogDaily";
            this.radioButtonLogDaily.Size = new System.Drawing.Size(80, 24);
            this.radioButtonLogDaily.TabIndex = 1;
            this.radioButtonLogDaily.Text = "Daily";
            // 
            // pnlUsage
            // 
            this.pnlUsage.Controls.Add(this.radioButtonUsgMonthly);
            this.pnlUsage.Controls.Add(this.radioButtonUsgWeekly);
            this.pnlUsage.Controls.Add(this.radioButtonUsgDaily);
            this.pnlUsage.Location = new System.Drawing.Point(272, 192);
            this.pnlUsage.Name = "pnlUsage";
            this.pnlUsage.Size = new System.Drawing.Size(272, 24);
            this.pnlUsage.TabIndex = 12;
            // 
            // radioButtonUsgMonthly
            // 
            this.radioButtonUsgMonthly.FlatStyle = FlatStyle.Flat;
            this.radioButtonUsgMonthly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioButtonUsgMonthly.Location = new System.Drawing.Point(184, 0);
            this.radioButtonUsgMonthly.Name = "radioButtonUsgMonthly";
            this.radioButtonUsgMonthly.Size = new System.Drawing.Size(80, 24);
            this.radioButtonUsgMonthly.TabIndex = 2;
            this.radioButtonUsgMonthly.Text = "Monthly";
            // 
            // radioButtonUsgWeekly
            // 
            this.radioButtonUsgWeekly.FlatStyle = FlatStyle.Flat;
            this.radioButtonUsgWeekly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioButtonUsgWeekly.Location = new System.Drawing.Point(96, 0);
            this.radioButtonUsgWeekly.Name = "radioButtonUsgWeekly";
            this.radioButtonUsgWeekly.Size = new System.Drawing.Size(80, 24);
            this.radioButtonUsgWeekly.TabIndex = 1;
            this.radioButtonUsgWeekly.Text = "Weekly";
            // 
            // radioButtonUsgDaily
            // 
            this.radioButtonUsgDaily.FlatStyle = FlatStyle.Flat;
            this.radioButtonUsgDaily.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.radioButtonUsgDaily.Location = new System.Drawing.Point(8, 0);
            this.radioButtonUsgDaily.Name = "radioButtonUsgDaily";
            this.radioButtonUsgDaily.Size = new System.Drawing.Size(72, 24);
            this.radioButtonUsgDaily.TabIndex = 0;
            this.radioButtonUsgDaily.Text = "Daily";
            // 
            // imgButtonBack
            // 
            this.imgButtonBack.AutoSize = false;
            this.imgButtonBack.Caption = "&Back";
            this.imgButtonBack.CaptionAtBottom = false;
            this.imgButtonBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.imgButtonBack.ImageOff = null;
            this.imgButtonBack.ImageOn = null;
            this.imgButtonBack.Location = new System.Drawing.Point(166, 568);
            this.imgButtonBack.Name = "imgButtonBack";
            this.imgButtonBack.ShowFocusRect = false;
            this.imgButtonBack.Size = new System.Drawing.Size(128, 20);
            this.imgButtonBack.TabIndex = 17;
            this.imgButtonBack.Click += new System.EventHandler(this.imgButtonBack_Click);
            // 
            // chkAutoVPN
            // 
            this.chkAutoVPN.FlatStyle = FlatStyle.Flat;
            this.chkAutoVPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkAutoVPN.Location = new System.Drawing.Point(16, 336);
            this.chkAutoVPN.Name = "chkAutoVPN";
            this.chkAutoVPN.Size = new System.Drawing.Size(464, 40);
            this.chkAutoVPN.TabIndex = 14;
            this.chkAutoVPN.Text = "Automatically create a VPN session, when Safari is connected.";
            // 
            // lblVPN
            // 
            this.lblVPN.Location = new System.Drawing.Point(16, 320);
            this.lblVPN.Name = "lblVPN";
            this.lblVPN.Size = new System.Drawing.Size(256, 24);
            this.lblVPN.TabIndex = 13;
            this.lblVPN.Text = "VPN";
            // 
            // lblAdHocWifi
            // 
            this.lblAdHocWifi.Location = new System.Drawing.Point(16, 424);
            this.lblAdHocWifi.Name = "lblAdHocWifi";
            this.lblAdHocWifi.Size = new System.Drawing.Size(256, 24);
            this.lblAdHocWifi.TabIndex = 20;
            this.lblAdHocWifi.Text = "Public Wi-Fi";
            // 
            // chkAskAdHoc
            // 
            this.chkAskAdHoc.FlatStyle = FlatStyle.Flat;
            this.chkAskAdHoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkAskAdHoc.Location = new System.Drawing.Point(16, 448);
            this.chkAskAdHoc.Name = "chkAskAdHoc";
            this.chkAskAdHoc.Size = new System.Drawing.Size(320, 24);
            this.chkAskAdHoc.TabIndex = 21;
            this.chkAskAdHoc.Text = "Allow WiFi";
            this.chkAskAdHoc.CheckedChanged += new System.EventHandler(this.chkAskAdHoc_CheckedChanged);
            // 
            // lblProvs
            // 
            this.lblProvs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblProvs.Location = new System.Drawing.Point(29, 480);
            this.lblProvs.Name = "lblProvs";
            this.lblProvs.Size = new System.Drawing.Size(147, 24);
            this.lblProvs.TabIndex = 23;
            this.lblProvs.Text = "Providers";
            // 
            // imgButtonUp
            // 
            this.imgButtonUp.AutoSize = false;
            this.imgButtonUp.Caption = "&Up";
            this.imgButtonUp.CaptionAtBottom = false;
            this.imgButtonUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.imgButtonUp.ImageOff = null;
            this.imgButtonUp.ImageOn = null;
            this.imgButtonUp.Location = new System.Drawing.Point(456, 488);
            this.imgButtonUp.Name = "imgButtonUp";
            this.imgButtonUp.ShowFocusRect = false;
            this.imgButtonUp.Size = new System.Drawing.Size(88, 24);
            this.imgButtonUp.TabIndex = 24;
            this.imgButtonUp.Click += new System.EventHandler(this.imgButtonUp_Click);
            // 
            // imgButtonDown
            // 
            this.imgButtonDown.AutoSize = false;
            this.imgButtonDown.Caption = "&Down";
            this.imgButtonDown.CaptionAtBottom = false;
            this.imgButtonDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.imgButtonDown.ImageOff = null;
            this.imgButtonDown.ImageOn = null;
            this.imgButtonDown.Location = new System.Drawing.Point(456, 520);
            this.imgButtonDown.Name = "imgButtonDown";
            this.imgButtonDown.ShowFocusRect = false;
            this.imgButtonDown.Size = new System.Drawing.Size(88, 24);
            this.imgButtonDown.TabIndex = 25;
            this.imgButtonDown.Click += new System.EventHandler(this.imgButtonDown_Click);
            // 
            // checkedListBoxProvs
            // 
            this.checkedListBoxProvs.BorderStyle = BorderStyle.FixedSingle;
            this.checkedListBoxProvs.CheckOnClick = true;
            this.checkedListBoxProvs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.checkedListBoxProvs.Location = new System.Drawing.Point(224, 480);
            this.checkedListBoxProvs.Name = "checkedListBoxProvs";
            this.checkedListBoxProvs.Size = new System.Drawing.Size(200, 70);
            this.checkedListBoxProvs.TabIndex = 26;
            // 
            // lblSetPriority
            // 
            this.lblSetPriority.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblSetPriority.Location = new System.Drawing.Point(448, 448);
            this.lblSetPriority.Name = "lblSetPriority";
            this.lblSetPriority.Size = new System.Drawing.Size(104, 24);
            this.lblSetPriority.TabIndex = 27;
            this.lblSetPriority.Text = "Set Priority";
            this.lblSetPriority.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblSessLogs
            // 
            this.lblSessLogs.Location = new System.Drawing.Point(16, 208);
            this.lblSessLogs.Name = "lblSessLogs";
            this.lblSessLogs.Size = new System.Drawing.Size(256, 24);
            this.lblSessLogs.TabIndex = 28;
            this.lblSessLogs.Text = "Session Logs";
            // 
            // chkSessionLog
            // 
            this.chkSessionLog.FlatStyle = FlatStyle.Flat;
            this.chkSessionLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkSessionLog.Location = new System.Drawing.Point(16, 224);
            this.chkSessionLog.Name = "chkSessionLog";
            this.chkSessionLog.Size = new System.Drawing.Size(464, 40);
            this.chkSessionLog.TabIndex = 29;
            this.chkSessionLog.Text = "Enable session logs.";
            // 
            // lblCostAsstt
            // 
            this.lblCostAsstt.Location = new System.Drawing.Point(16, 264);
            this.lblCostAsstt.Name = "lblCostAsstt";
            this.lblCostAsstt.Size = new System.Drawing.Size(256, 24);
            this.lblCostAsstt.TabIndex = 30;
            this.lblCostAsstt.Text = "Cost Assistant";
            // 
            // chkEnableCASetup
            // 
            this.chkEnableCASetup.FlatStyle = FlatStyle.Flat;
            this.chkEnableCASetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkEnableCASetup.Location = new System.Drawing.Point(16, 288);
            this.chkEnableCASetup.Name = "chkEnableCASetup";
            this.chkEnableCASetup.Size = new System.Drawing.Size(208, 24);
            this.chkEnableCASetup.TabIndex = 31;
            this.chkEnableCASetup.Text = "Enable setup.";
            // 
            // chkEnableCAAlerts
            // 
            this.chkEnableCAAlerts.FlatStyle = FlatStyle.Flat;
            this.chkEnableCAAlerts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkEnableCAAlerts.Location = new System.Drawing.Point(224, 288);
            this.chkEnableCAAlerts.Name = "chkEnableCAAlerts";
            this.chkEnableCAAlerts.Size = new System.Drawing.Size(208, 24);
            this.chkEnableCAAlerts.TabIndex = 32;
            this.chkEnableCAAlerts.Text = "Enable alerts.";
            // 
            // FrmToolkitPrefs
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.ClientSize = new System.Drawing.Size(560, 600);
            this.Controls.Add(this.chkEnableCAAlerts);
            this.Controls.Add(this.chkEnableCASetup);
            this.Controls.Add(this.lblCostAsstt);
            this.Controls.Add(this.lblSessLogs);
            this.Controls.Add(this.chkSessionLog);
            this.Controls.Add(this.lblSetPriority);
            this.Controls.Add(this.checkedListBoxProvs);
            this.Controls.Add(this.imgButtonDown);
            this.Controls.Add(this.imgButtonUp);
            this.Controls.Add(this.lblProvs);
            this.Controls.Add(this.chkAskAdHoc);
            this.Controls.Add(this.lblAdHocWifi);
            this.Controls.Add(this.lblVPN);
            this.Controls.Add(this.chkPwd);
            this.Controls.Add(this.chkAutoVPN);
            this.Controls.Add(this.imgButtonBack);
            this.Controls.Add(this.pnlUsage);
            this.Controls.Add(this.pnlLog);
            this.Controls.Add(this.imgButtonCancel);
            this.Controls.Add(this.imgButtonOK);
            this.Controls.Add(this.chkUsage);
            this.Controls.Add(this.chkErrorLog);
            this.Controls.Add(this.chkSIMPin);
            this.Controls.Add(this.chkUpRoaming);
            this.Controls.Add(this.chkUpOffice);
            this.Controls.Add(this.chkUpHome);
            this.Controls.Add(this.chkAutoUpdate);
            this.Controls.Add(this.lblPwd);
            this.Controls.Add(this.lblUsage);
            this.Controls.Add(this.lblLog);
            this.Controls.Add(this.lblSIMPin);
            this.Controls.Add(this.lblAutoUpdates);
            this.DockPadding.Top = 24;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmToolkitPrefs";
            this.Text = "FrmToolkitPrefs";
            this.Load += new System.EventHandler(this.FrmToolkitPrefs_Load);
            this.Controls.SetChildIndex(this.lblAutoUpdates, 0);
            this.Controls.SetChildIndex(this.lblSIMPin, 0);
            this.Controls.SetChildIndex(this.lblLog, 0);
            this.Controls.SetChildIndex(this.lblUsage, 0);
            this.Controls.SetChildIndex(this.lblPwd, 0);
            this.Controls.SetChildIndex(this.chkAutoUpdate, 0);
            this.Controls.SetChildIndex(this.chkUpHome, 0);
            this.Controls.SetChildIndex(this.chkUpOffice, 0);
            this.Controls.SetChildIndex(this.chkUpRoaming, 0);
            this.Controls.SetChildIndex(this.chkSIMPin, 0);
            this.Controls.SetChildIndex(this.chkErrorLog, 0);
            this.Controls.SetChildIndex(this.chkUsage, 0);
            this.Controls.SetChildIndex(this.imgButtonOK, 0);
            this.Controls.SetChildIndex(this.imgButtonCancel, 0);
            this.Controls.SetChildIndex(this.pnlLog, 0);
            this.Controls.SetChildIndex(this.pnlUsage, 0);
            this.Controls.SetChildIndex(this.imgButtonBack, 0);
            this.Controls.SetChildIndex(this.chkAutoVPN, 0);
            this.Controls.SetChildIndex(this.chkPwd, 0);
            this.Controls.SetChildIndex(this.lblVPN, 0);
            this.Controls.SetChildIndex(this.lblAdHocWifi, 0);
            this.Controls.SetChildIndex(this.chkAskAdHoc, 0);
            this.Controls.SetChildIndex(this.lblProvs, 0);
            this.Controls.SetChildIndex(this.imgButtonUp, 0);
            this.Controls.SetChildIndex(this.imgButtonDown, 0);
            this.Controls.SetChildIndex(this.checkedListBoxProvs, 0);
            this.Controls.SetChildIndex(this.lblSetPriority, 0);
            this.Controls.SetChildIndex(this.chkSessionLog, 0);
            this.Controls.SetChildIndex(this.lblSessLogs, 0);
            this.Controls.SetChildIndex(this.lblCostAsstt, 0);
            this.Controls.SetChildIndex(this.chkEnableCASetup, 0);
            this.Controls.SetChildIndex(this.chkEnableCAAlerts, 0);
            this.pnlLog.ResumeLayout(false);
            this.pnlUsage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Copies stored preferences into the controls. Setting a parent checkbox can fire its
		/// CheckedChanged handler, so the child values are assigned after their parent. For
		/// example, chkAutoUpdate going true re-enables the three location boxes before ViaHome and
		/// the others are applied.
		/// </summary>
		private void FrmToolkitPrefs_Load(object sender, System.EventArgs e)
		{
            try
            {
                //load prefs
                chkAutoUpdate.Checked = GUIFuncLib.DataHandler.ZMToolkitPreferences.AutoUpdates.EnableAutoUpdate;
                chkUpHome.Checked = GUIFuncLib.DataHandler.ZMToolkitPreferences.AutoUpdates.ViaHome;
                chkUpOffice.Checked = GUIFuncLib.DataHandler.ZMToolkitPreferences.AutoUpdates.ViaOffice;
                chkUpRoaming.Checked = GUIFuncLib.DataHandler.ZMToolkitPreferences.AutoUpdates.ViaRoaming;
                chkSIMPin.Checked = GUIFuncLib.DataHandler.ZMToolkitPreferences.EnableSIMAuthentication;

                // The chained assignment sets the radio buttons' Enabled first and
                // chkErrorLog.Checked last. If the value changes to true, the handler checks
                // Daily, and the switch below then replaces that with the stored frequency. In the
                // default case, whatever the handler left stays in place.
                chkErrorLog.Checked = radioButtonLogDaily.Enabled = radioButtonLogMonthly.Enabled = radioButtonLogWeekly.Enabled = GUIFuncLib.DataHandler.ZMToolkitPreferences.EnableLog;
                // If this value changes, chkAskAdHoc_CheckedChanged runs and enables or disables
                // the provider list to match.
                chkAskAdHoc.Checked = GUIFuncLib.DataHandler.ZMToolkitPreferences.AdHocWiFi;

                //cost assistant
                chkEnableCASetup.Checked = GUIFuncLib.DataHandler.ZMToolkitPreferences.EnableCASetup;
                chkEnableCAAlerts.Checked = GUIFuncLib.DataHandler.ZMToolkitPreferences.EnableCAAlerts;

                switch (GUIFuncLib.DataHandler.ZMToolkitPreferences.LogFrequency)
                {
                    case PrefFrequency.Daily:
                        radioButtonLogDaily.Checked = true;
                        break;
                    case PrefFrequency.Weekly:
                        radioButtonLogWeekly.Checked = true;
                        break;
                    case PrefFrequency.Monthly:
                        radioButtonLogMonthly.Checked = true;
                        break;
                    default:
                        break;
                }

                // Works like the error log line: when the checkbox changes to true, the handler
                // selects Daily, and the following switch overrides that with the stored
                // StatFrequency.
                chkUsage.Checked = radioButtonUsgDaily.Enabled = radioButtonUsgMonthly.Enabled = radioButtonUsgWeekly.Enabled = GUIFuncLib.DataHandler.ZMToolkitPreferences.EnableUsageStats;

                switch (GUIFuncLib.DataHandler.ZMToolkitPreferences.StatFrequency)
                {
                    case PrefFrequency.Daily:
                        radioButtonUsgDaily.Checked = true;
                        break;
                    case PrefFrequency.Weekly:
                        radioButtonUsgWeekly.Checked = true;
                        break;
                    case PrefFrequency.Monthly:
                        radioButtonUsgMonthly.Checked = true;
                        break;
                    default:
                        break;
                }

                chkPwd.Checked = GUIFuncLib.DataHandler.ZMToolkitPreferences.EnablePassword;
                // The VPN caption below is chosen by edition and OEM flag, falling back to the
                // generic AutoVPN string when no OEM case matches.
                Application.DoEvents();

                //VPN
                if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.ZEOEMCard && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.Zenlera)
                    chkAutoVPN.Text = GUIFuncLib.ActiveLang.getString(Common.AutoVPNZenlera);
                else if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.ZEOEMCard && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.Garvavel)
                    chkAutoVPN.Text = GUIFuncLib.ActiveLang.getString(Common.AutoVPNGarvavel);
                else if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.ZEOEMCard && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.Telvonor)
                    chkAutoVPN.Text = GUIFuncLib.ActiveLang.getString(Common.AutoVPNTelvonor);
                else if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.ZEOEMCard && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.VALDAVIO)
                    chkAutoVPN.Text = GUIFuncLib.ActiveLang.getString(Common.AutoVPNJCM);
                else
                    chkAutoVPN.Text = GUIFuncLib.ActiveLang.getString(Common.AutoVPN);
                chkAutoVPN.Checked = GUIFuncLib.DataHandler.ZMToolkitPreferences.AutoVPN;

                //session logs
                chkSessionLog.Checked = GUIFuncLib.DataHandler.ZMToolkitPreferences.EnableSessionLog;
            }
            catch (Exception Ex)
            {
                // Any exception stops the loading. Controls set before the failure keep the loaded
                // values, the rest keep their designer defaults, and the form still opens.
                GUIFuncLib.ActiveBugsHandler.Log(Ex, "VALDAVIO");
            }    
		}

		/// <summary>
		/// Moves the selected provider one place up and makes the selection follow it. For example,
		/// index 2 is swapped with index 1 and the selection becomes 1. At index 0 nothing happens,
		/// and with no selection a message box asks the user to pick a provider.
		/// </summary>
		private void imgButtonUp_Click(object sender, System.EventArgs e)
		{
			if (checkedListBoxProvs.SelectedItem != null)
			{
				if (checkedListBoxProvs.SelectedIndex > 0)
				{
					GUIFuncLib.swapCheckedListItems(checkedListBoxProvs, checkedListBoxProvs.SelectedIndex, checkedListBoxProvs.SelectedIndex - 1);
					checkedListBoxProvs.SelectedIndex--;
				}
			}
			else
				DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseSelectProvider), this, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void imgButtonDown_Click(object sender, System.EventArgs e)
		{
			if (checkedListBoxProvs.SelectedItem != null)
			{
				// Stops at the last item. With 4 items, a selection at index 3 does nothing, and
				// index 1 is swapped with index 2.
				if (checkedListBoxProvs.SelectedIndex < checkedListBoxProvs.Items.Count - 1)
				{
					GUIFuncLib.swapCheckedListItems(checkedListBoxProvs, checkedListBoxProvs.SelectedIndex, checkedListBoxProvs.SelectedIndex + 1);
					checkedListBoxProvs.SelectedIndex++;
				}
			}
			else
				DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseSelectProvider), this, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Writes every control back into the shared preferences object and then calls
		/// UpdateZMToolkitPreferences. Any new field must therefore be assigned before that final
		/// call.
		/// </summary>
		private void savePrefs()
		{
			//save prefs
			GUIFuncLib.DataHandler.ZMToolkitPreferences.AutoUpdates.EnableAutoUpdate = chkAutoUpdate.Checked;
			GUIFuncLib.DataHandler.ZMToolkitPreferences.AutoUpdates.ViaHome = chkUpHome.Checked;
			GUIFuncLib.DataHandler.ZMToolkitPreferences.AutoUpdates.ViaOffice = chkUpOffice.Checked;
			GUIFuncLib.DataHandler.ZMToolkitPreferences.AutoUpdates.ViaRoaming = chkUpRoaming.Checked;
			GUIFuncLib.DataHandler.ZMToolkitPreferences.EnableSIMAuthentication = chkSIMPin.Checked;

			GUIFuncLib.DataHandler.ZMToolkitPreferences.EnableLog = chkErrorLog.Checked;
			GUIFuncLib.DataHandler.ZMToolkitPreferences.AdHocWiFi = chkAskAdHoc.Checked;
            GUIFuncLib.DataHandler.ZMToolkitPreferences.EnableSessionLog = chkSessionLog.Checked;
            GUIFuncLib.DataHandler.ZMToolkitPreferences.EnableCASetup = chkEnableCASetup.Checked;
            GUIFuncLib.DataHandler.ZMToolkitPreferences.EnableCAAlerts = chkEnableCAAlerts.Checked;

			// If no log radio button is checked, which happens after unchecking chkErrorLog,
			// LogFrequency keeps its previous stored value.
			if (radioButtonLogDaily.Checked == true)
				GUIFuncLib.DataHandler.ZMToolkitPreferences.LogFrequency = PrefFrequency.Daily;
			else if (radioButtonLogWeekly.Checked == true)
				GUIFuncLib.DataHandler.ZMToolkitPreferences.LogFrequency = PrefFrequency.Weekly;
			else if (radioButtonLogMonthly.Checked == true)
				GUIFuncLib.DataHandler.ZMToolkitPreferences.LogFrequency = PrefFrequency.Monthly;

			GUIFuncLib.DataHandler.ZMToolkitPreferences.EnableUsageStats = chkUsage.Checked;

			// The same rule applies to StatFrequency: with no usage radio button checked, the old
			// value is kept.
			if (radioButtonUsgDaily.Checked == true)
				GUIFuncLib.DataHandler.ZMToolkitPreferences.StatFrequency = PrefFrequency.Daily;
			else if (radioButtonUsgWeekly.Checked == true)
				GUIFuncLib.DataHandler.ZMToolkitPreferences.StatFrequency = PrefFrequency.Weekly;
			else if (radioButtonUsgMonthly.Checked == true)
				GUIFuncLib.DataHandler.ZMToolkitPreferences.StatFrequency = PrefFrequency.Monthly;

			GUIFuncLib.DataHandler.ZMToolkitPreferences.EnablePassword = chkPwd.Checked;
			GUIFuncLib.DataHandler.ZMToolkitPreferences.AutoVPN = chkAutoVPN.Checked;

			GUIFuncLib.DataHandler.UpdateZMToolkitPreferences();
		}

		/// <summary>
		/// The provider list and its Up and Down buttons can be used only while the ad hoc option
		/// is checked.
		/// </summary>
		private void chkAskAdHoc_CheckedChanged(object sender, System.EventArgs e)
		{
			imgButtonDown.Enabled = imgButtonUp.Enabled = checkedListBoxProvs.Enabled = chkAskAdHoc.Checked;
		}

		/// <summary>
		/// Back saves exactly like OK before closing, so both buttons commit the edits.
		/// </summary>
		private void imgButtonBack_Click(object sender, System.EventArgs e)
		{
			savePrefs();
			this.Close();
		}

		private void imgButtonOK_Click(object sender, System.EventArgs e)
		{
			savePrefs();
			this.Close();
		}

		/// <summary>
		/// Closes without touching the preferences object, so all edits made in the form are
		/// discarded.
		/// </summary>
		private void imgButtonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Unchecking also clears the three location boxes. Checking again re-enables them but
		/// leaves them unchecked, so earlier location choices are not restored.
		/// </summary>
		private void chkAutoUpdate_CheckedChanged(object sender, System.EventArgs e)
		{
			chkUpRoaming.Enabled = chkUpOffice.Enabled = chkUpHome.Enabled = chkAutoUpdate.Checked;

			if (!chkAutoUpdate.Checked)
				chkUpRoaming.Checked = chkUpOffice.Checked = chkUpHome.Checked = false;
		}

		/// <summary>
		/// Unchecking clears all three log radio buttons, so savePrefs leaves LogFrequency as it
		/// was. Checking always selects Daily, even if another frequency was in use before.
		/// </summary>
		private void chkErrorLog_CheckedChanged(object sender, EventArgs e)
		{
			radioButtonLogMonthly.Enabled = radioButtonLogWeekly.Enabled = radioButtonLogDaily.Enabled = chkErrorLog.Checked;

			if (!chkErrorLog.Checked)
				radioButtonLogMonthly.Checked = radioButtonLogWeekly.Checked = radioButtonLogDaily.Checked = false;
			else
				radioButtonLogDaily.Checked = true;
		}

		/// <summary>
		/// Mirrors the error log handler for the usage radio buttons: turning it off clears them
		/// all, and turning it on resets the choice to Daily.
		/// </summary>
		private void chkUsage_CheckedChanged(object sender, EventArgs e)
		{
			radioButtonUsgMonthly.Enabled = radioButtonUsgWeekly.Enabled = radioButtonUsgDaily.Enabled = chkUsage.Checked;

			if (!chkUsage.Checked)
				radioButtonUsgMonthly.Checked = radioButtonUsgWeekly.Checked = radioButtonUsgDaily.Checked = false;
			else
				radioButtonUsgDaily.Checked = true;
		}
	}
}
