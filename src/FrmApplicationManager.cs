/*
 * Edits two lists of launchable applications in one MDI child form with two tabs: a fixed set of
 * standard application paths (email, IM, web, intranet, VPN and seven named custom slots) and a
 * variable list of bespoke applications for the shortcut bar. On load, LoadStdAppProfile copies
 * GUIFuncLib.DataHandler.StandardApplications into the fixed text boxes, and loadApps pads
 * BespokeApplications to MaxBespokeApps entries and builds one generated row of controls per entry
 * inside pnlInner. Every Browse button, fixed or generated, shares imgButtonBrowse_Click, which
 * finds its target text box through the button's Tag. The standard tab's OK checks each
 * name/location pair, writes the boxes back, persists and closes; the shortcut tab's OK rebuilds
 * the bespoke list from the generated rows by position, persists, asks the plugin controller to
 * rebuild the shortcut bar and closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyreZo
{
	/// <summary>
	/// Summary description for FrmApplicationManager.
	/// </summary>
	public class FrmApplicationManager : MDIClientForm
	{
		/// <summary>
		/// One dialog instance serves every Browse button on both tabs; its filter only offers .exe
		/// files, and its start folder is reset to Program Files on each use.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialogApp;
		/// <summary>
		/// Set to true in the constructor. It decides whether mandatory bespoke rows are locked,
		/// and on save whether the mandatory flag is read from the checkbox Tag or derived from the
		/// checkbox being disabled.
		/// </summary>
		private bool m_blnIsAdmin;
		private Crownwood.DotNetMagic.Controls.TabControl tabAppMgr;
		private Crownwood.DotNetMagic.Controls.TabPage tpStandardApps;
		private Crownwood.DotNetMagic.Controls.TabPage tpShortcutsApps;
		private ZMPanel pnl2;
		private ZMTextBox txtCustom6;
		private ImgButton imgButtonCustom7;
		private ZMTextBox txtCustom7_Name;
		private ZMTextBox txtCustom7;
		private ImgButton imgButtonCustom6;
		private ZMTextBox txtCustom6_Name;
		private ZMLabel lblApp2;
		private ZMLabel lblLocation2;
		private ZMTextBox txtIntranet;
		private ImgButton imgButtonIntranet;
		private ZMLabel lblIntranet;
		private ImgButton imgButtonBrVPN;
		private ZMTextBox txtVPN;
		private ZMLabel lblVPN;
		private ZMLabel lblApplications;
		private ImgButton imgButtonInternet;
		private ZMTextBox txtInternet;
		private ZMLabel lblInternet;
		private ZMTextBox txtCustom2_Name;
		private ZMTextBox txtCustom1_Name;
		private ImgButton imgButtonCustom2;
		private ZMTextBox txtCustom2;
		private ZMTextBox txtCustom1;
		private ImgButton imgButtonCustom1;
		private ZMPanel pnl1;
		private ImgButton imgButtonCustom5;
		private ZMTextBox txtCustom5_Name;
		private ZMTextBox txtCustom5;
		private ImgButton imgButtonCustom4;
		private ZMTextBox txtCustom4_Name;
		private ZMTextBox txtCustom4;
		private ZMLabel lblLocation;
		private ZMLabel lblAppName;
		private ZMLabel lblMessaging;
		private ZMTextBox txtCustom3_Name;
		private ImgButton imgButtonCustom3;
		private ZMTextBox txtCustom3;
		private ImgButton imgButtonBrIM;
		private ImgButton imgButtonBrEmail;
		private ZMTextBox txtIM;
		private ZMTextBox txtEmail;
		private ZMLabel lblIM;
		private ZMLabel lblEmail;
		private ImgButton imgButtonOk;
		private ZMLabel lblMsg;
        private ZMLabel lblAdd;
        private ZMLabel zmLabel1;
        /// <summary>
        /// Scrolling viewport (AutoScroll) around pnlInner, so the bespoke rows can grow beyond the
        /// visible 216 pixels.
        /// </summary>
        private ZMPanel pnlOuter;
        /// <summary>
        /// Receives the generated bespoke rows; saveApps reads them back by child index, so each
        /// row must add exactly four controls in a fixed order.
        /// </summary>
        private ZMPanel pnlInner;
        private ImgButton imgButtonShortOk;
        private ZMLabel lblShortLocation;
        private ZMLabel lblShortAppName;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Applies localised text, skin fonts and edition-specific layout on top of the designer
		/// layout; InitializeComponent must run first because every later step touches
		/// designer-created controls.
		/// </summary>
		public FrmApplicationManager()
		{
			InitializeComponent();

            // The title chosen here by edition is replaced further down by the
            // bespoke-applications title.
            if (GUIFuncLib.MelsatiaEdition != ZMEdition.Standard)
			{
				this.Text = GUIFuncLib.ActiveLang.getString(Common.ApplicationManager);
			}
			else 
			{
				this.Text = GUIFuncLib.ActiveLang.getString(Common.Edit_Standard_Applications);
			}

			// Both panels take the form's background colour so they blend with it, whatever the
			// designer set.
			pnl1.BackColor = pnl2.BackColor = this.BackColor;

			lblMsg.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
			lblMsg.ForeColor = GUIFuncLib.ActiveSkin.COLORS_FORE_MESSAGE_TEXT;

			this.lblMessaging.Font = 
			this.lblApplications.Font = GUIFuncLib.ActiveSkin.FONTS_DATA_BOLD;

			this.lblLocation.Font = 
			this.lblAppName.Font = 
			this.lblApp2.Font = 
			this.lblLocation2.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;

			this.txtEmail.Font =
			this.txtIM.Font =
			this.txtVPN.Font =
			this.txtInternet.Font =
			this.txtIntranet.Font =
			this.txtCustom1.Font =
			this.txtCustom2.Font =
			this.txtCustom3.Font =
			this.txtCustom4.Font =
			this.txtCustom5.Font =
			this.txtCustom6.Font =
			this.txtCustom7.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;

			// The explanatory text depends on the edition together with the OEM flag; any non-OEM
			// edition, or an OEM flag other than the two tested, gets the generic message.
			if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.OEM &&  GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.Zenlera)
				lblMsg.Text = GUIFuncLib.ActiveLang.getString(Common.StdAppMsgZenlera);
			else if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.OEM &&  GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.Garvavel)
				lblMsg.Text = GUIFuncLib.ActiveLang.getString(Common.StdAppMsgGarvavel);
			else	
				lblMsg.Text = GUIFuncLib.ActiveLang.getString(Common.StdAppMsg);


			this.lblAppName.Text = 
			this.lblApp2.Text = GUIFuncLib.ActiveLang.getString(Common.Name);

			this.lblLocation.Text = 
			this.lblLocation2.Text = GUIFuncLib.ActiveLang.getString(Common.Location);

			this.lblEmail.Text = GUIFuncLib.ActiveLang.getString(Common.Email);
			this.lblIM.Text = GUIFuncLib.ActiveLang.getString(Common.IM);
			this.lblInternet.Text = GUIFuncLib.ActiveLang.getString(Common.Web);
			this.lblIntranet.Text = GUIFuncLib.ActiveLang.getString(Common.Intranet);

			this.lblMessaging.Text = GUIFuncLib.ActiveLang.getString(Common.MessagingButtons);
			this.lblApplications.Text = GUIFuncLib.ActiveLang.getString(Common.ApplicationsButtons);

			// Custom6 and Custom7 are not in this chain, so their buttons keep the designer
			// caption.
			this.imgButtonInternet.Caption = 
			this.imgButtonIntranet.Caption = 
			this.imgButtonCustom1.Caption = 
			this.imgButtonCustom2.Caption = 
			this.imgButtonCustom3.Caption = 
			this.imgButtonCustom4.Caption = 
			this.imgButtonCustom5.Caption = 
			this.imgButtonBrEmail.Caption = 
			this.imgButtonBrIM.Caption = 
			this.imgButtonBrVPN.Caption = GUIFuncLib.ActiveLang.getString(Common.Browse);

            // The caption keeps the same '&' prefix that the designer caption "&OK" uses.
            this.imgButtonOk.Caption = "&" + GUIFuncLib.ActiveLang.getString(Common.Ok);

			this.lblAppName.TextAlign = 
			this.lblApp2.TextAlign = ContentAlignment.MiddleLeft;

			// Overrides the designer limit of 14 characters on every custom name box, so names are
			// capped at 12.
			this.txtCustom7_Name.MaxLength = 
		 	this.txtCustom6_Name.MaxLength = 
			this.txtCustom5_Name.MaxLength = 
			this.txtCustom4_Name.MaxLength = 
			this.txtCustom3_Name.MaxLength = 
		 	this.txtCustom2_Name.MaxLength = 
			this.txtCustom1_Name.MaxLength = 12;

			GUIFuncLib.initImgButton28(this.imgButtonOk);
			GUIFuncLib.initImgButton28(this.imgButtonBrEmail);
			GUIFuncLib.initImgButton28(this.imgButtonBrIM);
			GUIFuncLib.initImgButton28(this.imgButtonBrVPN);
			GUIFuncLib.initImgButton28(this.imgButtonInternet);
			GUIFuncLib.initImgButton28(this.imgButtonIntranet);
			GUIFuncLib.initImgButton28(this.imgButtonCustom1);
			GUIFuncLib.initImgButton28(this.imgButtonCustom2);
			GUIFuncLib.initImgButton28(this.imgButtonCustom3);
			GUIFuncLib.initImgButton28(this.imgButtonCustom4);
			GUIFuncLib.initImgButton28(this.imgButtonCustom5);
			GUIFuncLib.initImgButton28(this.imgButtonCustom6);
			GUIFuncLib.initImgButton28(this.imgButtonCustom7);

			// Each Browse button carries its own text box in Tag, which lets the single shared
			// click handler write the chosen file into the right field.
			this.imgButtonBrEmail.Tag = this.txtEmail;
			this.imgButtonBrIM.Tag = this.txtIM;
			this.imgButtonBrVPN.Tag = this.txtVPN;
			this.imgButtonInternet.Tag = this.txtInternet;
			this.imgButtonIntranet.Tag = this.txtIntranet;
			this.imgButtonCustom1.Tag = this.txtCustom1;
			this.imgButtonCustom2.Tag = this.txtCustom2;
			this.imgButtonCustom3.Tag = this.txtCustom3;
			this.imgButtonCustom4.Tag = this.txtCustom4;
			this.imgButtonCustom5.Tag = this.txtCustom5;
			this.imgButtonCustom6.Tag = this.txtCustom6;
			this.imgButtonCustom7.Tag = this.txtCustom7;

			// In these editions the VPN and Intranet rows are hidden and the rows below are pulled
			// up to close the gap. With lblVPN.Height = 16, the custom rows and the OK button move
			// up by multiples of 16, and the panel and form shrink to match.
			if (GUIFuncLib.MelsatiaEdition == ZMEdition.DialUp || 
				GUIFuncLib.MelsatiaEdition == ZMEdition.VPN ||
				GUIFuncLib.MelsatiaEdition == ZMEdition.OEM || 
				GUIFuncLib.MelsatiaEdition == ZMEdition.MML) 
			{
				this.lblVPN.Visible =
 				this.txtVPN.Visible = 
				this.imgButtonBrVPN.Visible = false;

				this.lblIntranet.Visible =
					this.txtIntranet.Visible = 
					this.imgButtonIntranet.Visible = false;

				// Custom1 takes the VPN row (y = 88, from 152) and Custom2 takes the Intranet row
				// (y = 120, from 184). Top is still readable on the hidden labels.
				this.txtCustom1_Name.Top = 
				this.txtCustom1.Top = 
				this.imgButtonCustom1.Top = this.lblVPN.Top;

				this.txtCustom2_Name.Top = 
				this.txtCustom2.Top = 
				this.imgButtonCustom2.Top = this.lblIntranet.Top;

				// 4 × 16 = 64, so Custom6 moves from 216 to 152 and Custom7 from 248 to 184,
				// directly under the relocated Custom2.
				this.txtCustom6.Top -= this.lblVPN.Height * 4;
				this.txtCustom6_Name.Top -= this.lblVPN.Height * 4;
				this.imgButtonCustom6.Top -= this.lblVPN.Height * 4;

				this.txtCustom7.Top -= this.lblVPN.Height * 4;
				this.txtCustom7_Name.Top -= this.lblVPN.Height * 4;
				this.imgButtonCustom7.Top -= this.lblVPN.Height * 4;

				// 5 × 16 = 80: the OK button moves from 344 to 264, and pnl2 shrinks from 288 to
				// 208, with the form shrinking by the same 80.
				imgButtonOk.Top -= this.lblVPN.Height * 5;
				pnl2.Height -= this.lblVPN.Height * 5;
				this.Height  -= this.lblVPN.Height * 5;

				// This check reads GUIFuncLib.MelsatiaOEMCard, while the message choice above
				// reads CriticalDetails.OEMFlag.
				if (GUIFuncLib.MelsatiaEdition == ZMEdition.OEM && GUIFuncLib.MelsatiaOEMCard == OEMCard.OEM1)
				{
					this.txtIM.Visible = 
					this.lblIM.Visible = 
					this.imgButtonBrIM.Visible = false;

					// Hiding the IM row lets Custom3 take its place (y = 88, from 120).
					this.txtCustom3_Name.Top = 
					this.txtCustom3.Top = 
					this.imgButtonCustom3.Top = this.lblIM.Top;

					// Custom4 and Custom5 move up one label height (16): 152 → 136 and 184 → 168.
					this.txtCustom4.Top -= this.lblIM.Height;
					this.txtCustom4_Name.Top -= this.lblIM.Height;
					this.imgButtonCustom4.Top -= this.lblIM.Height;

					this.txtCustom5.Top -= this.lblIM.Height;
					this.txtCustom5_Name.Top -= this.lblIM.Height;
					this.imgButtonCustom5.Top -= this.lblIM.Height;

					// pnl1 shrinks from 208 to 192, pnl2's Top moves from 40 to 24, and the OK
					// button and form lose another 16.
					this.pnl1.Height -= this.lblIM.Height;
					this.pnl2.Top = this.pnl2.Top - this.lblIM.Height;

					this.imgButtonOk.Top -= this.lblIM.Height;
					this.Height -= this.lblIM.Height;
				}

			}



			zmLabel1.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
			zmLabel1.ForeColor = GUIFuncLib.ActiveSkin.COLORS_FORE_MESSAGE_TEXT;

			zmLabel1.Text = GUIFuncLib.ActiveLang.getString(Common.Bespoke_Applications_Message );

			lblAdd.Text = GUIFuncLib.ActiveLang.getString(Common.AddToShortcutBar);
			lblShortAppName.Text = GUIFuncLib.ActiveLang.getString(Common.ApplicationName);
			lblShortLocation.Text = GUIFuncLib.ActiveLang.getString(Common.Location);

			lblAdd.Font = 
			lblShortAppName.Font = 
			lblShortLocation.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;

			pnlInner.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;

			// This replaces whichever title was set at the top of the constructor, so the form
			// always shows this one.
			this.Text = GUIFuncLib.ActiveLang.getString(Common.Edit_Bespoke_Applications);

			GUIFuncLib.initImgButton2(this.imgButtonShortOk);
			this.imgButtonShortOk.Caption = "&" + GUIFuncLib.ActiveLang.getString(Common.Ok);

			// Because this is set after every layout step, addAppControls (called later from Load)
			// always runs with admin behaviour.
			m_blnIsAdmin		= true;
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; child controls are disposed by the
			// base Form.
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
            this.openFileDialogApp = new System.Windows.Forms.OpenFileDialog();
            this.tabAppMgr = new Crownwood.DotNetMagic.Controls.TabControl();
            this.tpStandardApps = new Crownwood.DotNetMagic.Controls.TabPage();
            this.pnl2 = new ZMPanel();
            this.txtCustom6 = new ZMTextBox();
            this.imgButtonCustom7 = new ImgButton();
            this.txtCustom7_Name = new ZMTextBox();
            this.txtCustom7 = new ZMTextBox();
            this.imgButtonCustom6 = new ImgButton();
            this.txtCustom6_Name = new ZMTextBox();
            this.lblApp2 = new ZMLabel();
            this.lblLocation2 = new ZMLabel();
            this.txtIntranet = new ZMTextBox();
            this.imgButtonIntranet = new ImgButton();
            this.lblIntranet = new ZMLabel();
            this.imgButtonBrVPN = new ImgButton();
            this.txtVPN = new ZMTextBox();
            this.lblVPN = new ZMLabel();
            this.lblApplications = new ZMLabel();
            this.imgButtonInternet = new ImgButton();
            this.txtInternet = new ZMTextBox();
            this.lblInternet = new ZMLabel();
            this.txtCustom2_Name = new ZMTextBox();
            this.txtCustom1_Name = new ZMTextBox();
            this.imgButtonCustom2 = new ImgButton();
            this.txtCustom2 = new ZMTextBox();
            this.txtCustom1 = new ZMTextBox();
            this.imgButtonCustom1 = new ImgButton();
            this.pnl1 = new ZMPanel();
            this.imgButtonCustom5 = new ImgButton();
            this.txtCustom5_Name = new ZMTextBox();
            this.txtCustom5 = new ZMTextBox();
            this.imgButtonCustom4 = new ImgButton();
            this.txtCustom4_Name = new ZMTextBox();
            this.txtCustom4 = new ZMTextBox();
            this.lblLocation = new ZMLabel();
            this.lblAppName = new ZMLabel();
            this.lblMessaging = new ZMLabel();
            this.txtCustom3_Name = new ZMTextBox();
            this.imgButtonCustom3 = new ImgButton();
            this.txtCustom3 = new ZMTextBox();
            this.imgButtonBrIM = new ImgButton();
            this.imgButtonBrEmail = new ImgButton();
            this.txtIM = new ZMTextBox();
            this.txtEmail = new ZMTextBox();
            this.lblIM = new ZMLabel();
            this.lblEmail = new ZMLabel();
            this.imgButtonOk = new ImgButton();
            this.lblMsg = new ZMLabel();
            this.tpShortcutsApps = new Crownwood.DotNetMagic.Controls.TabPage();
            this.lblAdd = new ZMLabel();
            this.zmLabel1 = new ZMLabel();
            this.imgButtonShortOk = new ImgButton();
            this.lblShortLocation = new ZMLabel();
            this.lblShortAppName = new ZMLabel();
            this.pnlOuter = new ZMPanel();
            this.pnlInner = new ZMPanel();
            this.tabAppMgr.SuspendLayout();
            this.tpStandardApps.SuspendLayout();
            this.pnl2.SuspendLayout();
            this.pnl1.SuspendLayout();
            this.tpShortcutsApps.SuspendLayout();
            this.pnlOuter.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialogApp
            // 
            this.openFileDialogApp.AddExtension = false;
            this.openFileDialogApp.DefaultExt = "exe";
            this.openFileDialogApp.Filter = "Executable Files|*.exe";
            this.openFileDialogApp.Title = "Select Application";
            // 
            // tabAppMgr
            // 
            this.tabAppMgr.BackColor = System.Drawing.Color.White;
            this.tabAppMgr.Location = new System.Drawing.Point(8, 8);
            this.tabAppMgr.Name = "tabAppMgr";
            this.tabAppMgr.PositionTop = true;
            this.tabAppMgr.SelectedIndex = 1;
            this.tabAppMgr.Size = new System.Drawing.Size(776, 600);
            this.tabAppMgr.TabIndex = 41;
            this.tabAppMgr.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tpStandardApps,
            this.tpShortcutsApps});
            this.tabAppMgr.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler(this.tabAppMgr_SelectionChanged);
            // 
            // tpStandardApps
            // 
            this.tpStandardApps.Controls.Add(this.pnl2);
            this.tpStandardApps.Controls.Add(this.pnl1);
            this.tpStandardApps.Controls.Add(this.imgButtonOk);
            this.tpStandardApps.Controls.Add(this.lblMsg);
            this.tpStandardApps.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpStandardApps.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpStandardApps.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpStandardApps.Location = new System.Drawing.Point(0, 25);
            this.tpStandardApps.Name = "tpStandardApps";
            this.tpStandardApps.SelectBackColor = System.Drawing.Color.Empty;
            this.tpStandardApps.Selected = false;
            this.tpStandardApps.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpStandardApps.SelectTextColor = System.Drawing.Color.Empty;
            this.tpStandardApps.Size = new System.Drawing.Size(776, 575);
            this.tpStandardApps.TabIndex = 3;
            this.tpStandardApps.Title = "Standard Application";
            this.tpStandardApps.ToolTip = "Bytes based";
            // 
            // pnl2
            // 
            this.pnl2.Controls.Add(this.txtCustom6);
            this.pnl2.Controls.Add(this.imgButtonCustom7);
            this.pnl2.Controls.Add(this.txtCustom7_Name);
            this.pnl2.Controls.Add(this.txtCustom7);
            this.pnl2.Controls.Add(this.imgButtonCustom6);
            this.pnl2.Controls.Add(this.txtCustom6_Name);
            this.pnl2.Controls.Add(this.lblApp2);
            this.pnl2.Controls.Add(this.lblLocation2);
            this.pnl2.Controls.Add(this.txtIntranet);
            this.pnl2.Controls.Add(this.imgButtonIntranet);
            this.pnl2.Controls.Add(this.lblIntranet);
            this.pnl2.Controls.Add(this.imgButtonBrVPN);
            this.pnl2.Controls.Add(this.txtVPN);
            this.pnl2.Controls.Add(this.lblVPN);
            this.pnl2.Controls.Add(this.lblApplications);
            this.pnl2.Controls.Add(this.imgButtonInternet);
            this.pnl2.Controls.Add(this.txtInternet);
            this.pnl2.Controls.Add(this.lblInternet);
            this.pnl2.Controls.Add(this.txtCustom2_Name);
            this.pnl2.Controls.Add(this.txtCustom1_Name);
            this.pnl2.Controls.Add(this.imgButtonCustom2);
            this.pnl2.Controls.Add(this.txtCustom2);
            this.pnl2.Controls.Add(this.txtCustom1);
            this.pnl2.Controls.Add(this.imgButtonCustom1);
            this.pnl2.Location = new System.Drawing.Point(368, 40);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(400, 288);
            this.pnl2.TabIndex = 9;
            // 
            // txtCustom6
            // 
            this.txtCustom6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustom6.Location = new System.Drawing.Point(102, 216);
            this.txtCustom6.MaxLength = 200;
            this.txtCustom6.Name = "txtCustom6";
            this.txtCustom6.Size = new System.Drawing.Size(192, 22);
            this.txtCustom6.TabIndex = 19;
            this.txtCustom6.Text = "";
            // 
            // imgButtonCustom7
            // 
            this.imgButtonCustom7.AutoSize = false;
            this.imgButtonCustom7.Caption = "Browse";
            this.imgButtonCustom7.CaptionAtBottom = false;
            this.imgButtonCustom7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonCustom7.ImageOff = null;
            this.imgButtonCustom7.ImageOn = null;
            this.imgButtonCustom7.Location = new System.Drawing.Point(304, 248);
            this.imgButtonCustom7.Name = "imgButtonCustom7";
            this.imgButtonCustom7.ShowFocusRect = true;
            this.imgButtonCustom7.Size = new System.Drawing.Size(80, 24);
            this.imgButtonCustom7.TabIndex = 23;
            this.imgButtonCustom7.Click += new System.EventHandler(this.imgButtonBrowse_Click);
            // 
            // txtCustom7_Name
            // 
            this.txtCustom7_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom7_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustom7_Name.Location = new System.Drawing.Point(8, 248);
            this.txtCustom7_Name.MaxLength = 14;
            this.txtCustom7_Name.Name = "txtCustom7_Name";
            this.txtCustom7_Name.Size = new System.Drawing.Size(80, 22);
            this.txtCustom7_Name.TabIndex = 21;
            this.txtCustom7_Name.Text = "";
            // 
            // txtCustom7
            // 
            this.txtCustom7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustom7.Location = new System.Drawing.Point(102, 248);
            this.txtCustom7.MaxLength = 200;
            this.txtCustom7.Name = "txtCustom7";
            this.txtCustom7.Size = new System.Drawing.Size(192, 22);
            this.txtCustom7.TabIndex = 22;
            this.txtCustom7.Text = "";
            // 
            // imgButtonCustom6
            // 
            this.imgButtonCustom6.AutoSize = false;
            this.imgButtonCustom6.Caption = "Browse";
            this.imgButtonCustom6.CaptionAtBottom = false;
            this.imgButtonCustom6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonCustom6.ImageOff = null;
            this.imgButtonCustom6.ImageOn = null;
            this.imgButtonCustom6.Location = new System.Drawing.Point(304, 216);
            this.imgButtonCustom6.Name = "imgButtonCustom6";
            this.imgButtonCustom6.ShowFocusRect = true;
            this.imgButtonCustom6.Size = new System.Drawing.Size(80, 24);
            this.imgButtonCustom6.TabIndex = 20;
            this.imgButtonCustom6.Click += new System.EventHandler(this.imgButtonBrowse_Click);
            // 
            // txtCustom6_Name
            // 
            this.txtCustom6_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom6_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustom6_Name.Location = new System.Drawing.Point(8, 216);
            this.txtCustom6_Name.MaxLength = 14;
            this.txtCustom6_Name.Name = "txtCustom6_Name";
            this.txtCustom6_Name.Size = new System.Drawing.Size(80, 22);
            this.txtCustom6_Name.TabIndex = 18;
            this.txtCustom6_Name.Text = "";
            // 
            // lblApp2
            // 
            this.lblApp2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApp2.Location = new System.Drawing.Point(8, 32);
            this.lblApp2.Name = "lblApp2";
            this.lblApp2.Size = new System.Drawing.Size(72, 16);
            this.lblApp2.TabIndex = 1;
            this.lblApp2.Text = "Name";
            this.lblApp2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLocation2
            // 
            this.lblLocation2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation2.Location = new System.Drawing.Point(102, 32);
            this.lblLocation2.Name = "lblLocation2";
            this.lblLocation2.Size = new System.Drawing.Size(192, 16);
            this.lblLocation2.TabIndex = 2;
            this.lblLocation2.Text = "Location";
            this.lblLocation2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIntranet
            // 
            this.txtIntranet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIntranet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIntranet.Location = new System.Drawing.Point(103, 120);
            this.txtIntranet.MaxLength = 200;
            this.txtIntranet.Name = "txtIntranet";
            this.txtIntranet.Size = new System.Drawing.Size(192, 22);
            this.txtIntranet.TabIndex = 10;
            this.txtIntranet.Text = "";
            // 
            // imgButtonIntranet
            // 
            this.imgButtonIntranet.AutoSize = false;
            this.imgButtonIntranet.Caption = "Browse";
            this.imgButtonIntranet.CaptionAtBottom = false;
            this.imgButtonIntranet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonIntranet.ImageOff = null;
            this.imgButtonIntranet.ImageOn = null;
            this.imgButtonIntranet.Location = new System.Drawing.Point(304, 120);
            this.imgButtonIntranet.Name = "imgButtonIntranet";
            this.imgButtonIntranet.ShowFocusRect = true;
            this.imgButtonIntranet.Size = new System.Drawing.Size(80, 24);
            this.imgButtonIntranet.TabIndex = 11;
            this.imgButtonIntranet.Click += new System.EventHandler(this.imgButtonBrowse_Click);
            // 
            // lblIntranet
            // 
            this.lblIntranet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntranet.Location = new System.Drawing.Point(8, 120);
            this.lblIntranet.Name = "lblIntranet";
            this.lblIntranet.Size = new System.Drawing.Size(72, 16);
            this.lblIntranet.TabIndex = 9;
            this.lblIntranet.Text = "Intranet";
            this.lblIntranet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgButtonBrVPN
            // 
            this.imgButtonBrVPN.AutoSize = false;
            this.imgButtonBrVPN.Caption = "Browse";
            this.imgButtonBrVPN.CaptionAtBottom = false;
            this.imgButtonBrVPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonBrVPN.ImageOff = null;
            this.imgButtonBrVPN.ImageOn = null;
            this.imgButtonBrVPN.Location = new System.Drawing.Point(304, 88);
            this.imgButtonBrVPN.Name = "imgButtonBrVPN";
            this.imgButtonBrVPN.ShowFocusRect = true;
            this.imgButtonBrVPN.Size = new System.Drawing.Size(80, 24);
            this.imgButtonBrVPN.TabIndex = 8;
            this.imgButtonBrVPN.Click += new System.EventHandler(this.imgButtonBrowse_Click);
            // 
            // txtVPN
            // 
            this.txtVPN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVPN.Location = new System.Drawing.Point(103, 88);
            this.txtVPN.MaxLength = 200;
            this.txtVPN.Name = "txtVPN";
            this.txtVPN.Size = new System.Drawing.Size(192, 22);
            this.txtVPN.TabIndex = 7;
            this.txtVPN.Text = "";
            // 
            // lblVPN
            // 
            this.lblVPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVPN.Location = new System.Drawing.Point(8, 88);
            this.lblVPN.Name = "lblVPN";
            this.lblVPN.Size = new System.Drawing.Size(72, 16);
            this.lblVPN.TabIndex = 6;
            this.lblVPN.Text = "VPN";
            this.lblVPN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblApplications
            // 
            this.lblApplications.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApplications.Location = new System.Drawing.Point(7, 8);
            this.lblApplications.Name = "lblApplications";
            this.lblApplications.Size = new System.Drawing.Size(264, 16);
            this.lblApplications.TabIndex = 0;
            this.lblApplications.Text = "Applications";
            this.lblApplications.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgButtonInternet
            // 
            this.imgButtonInternet.AutoSize = false;
            this.imgButtonInternet.Caption = "Browse";
            this.imgButtonInternet.CaptionAtBottom = false;
            this.imgButtonInternet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonInternet.ImageOff = null;
            this.imgButtonInternet.ImageOn = null;
            this.imgButtonInternet.Location = new System.Drawing.Point(304, 56);
            this.imgButtonInternet.Name = "imgButtonInternet";
            this.imgButtonInternet.ShowFocusRect = true;
            this.imgButtonInternet.Size = new System.Drawing.Size(80, 24);
            this.imgButtonInternet.TabIndex = 5;
            this.imgButtonInternet.Click += new System.EventHandler(this.imgButtonBrowse_Click);
            // 
            // txtInternet
            // 
            this.txtInternet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInternet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInternet.Location = new System.Drawing.Point(102, 56);
            this.txtInternet.MaxLength = 200;
            this.txtInternet.Name = "txtInternet";
            this.txtInternet.Size = new System.Drawing.Size(192, 22);
            this.txtInternet.TabIndex = 4;
            this.txtInternet.Text = "";
            // 
            // lblInternet
            // 
            this.lblInternet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInternet.Location = new System.Drawing.Point(8, 56);
            this.lblInternet.Name = "lblInternet";
            this.lblInternet.Size = new System.Drawing.Size(80, 22);
            this.lblInternet.TabIndex = 3;
            this.lblInternet.Text = "Internet";
            this.lblInternet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCustom2_Name
            // 
            this.txtCustom2_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom2_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustom2_Name.Location = new System.Drawing.Point(8, 184);
            this.txtCustom2_Name.MaxLength = 14;
            this.txtCustom2_Name.Name = "txtCustom2_Name";
            this.txtCustom2_Name.Size = new System.Drawing.Size(80, 22);
            this.txtCustom2_Name.TabIndex = 15;
            this.txtCustom2_Name.Text = "";
            // 
            // txtCustom1_Name
            // 
            this.txtCustom1_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom1_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustom1_Name.Location = new System.Drawing.Point(8, 152);
            this.txtCustom1_Name.MaxLength = 14;
            this.txtCustom1_Name.Name = "txtCustom1_Name";
            this.txtCustom1_Name.Size = new System.Drawing.Size(80, 22);
            this.txtCustom1_Name.TabIndex = 12;
            this.txtCustom1_Name.Text = "";
            // 
            // imgButtonCustom2
            // 
            this.imgButtonCustom2.AutoSize = false;
            this.imgButtonCustom2.Caption = "Browse";
            this.imgButtonCustom2.CaptionAtBottom = false;
            this.imgButtonCustom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonCustom2.ImageOff = null;
            this.imgButtonCustom2.ImageOn = null;
            this.imgButtonCustom2.Location = new System.Drawing.Point(304, 184);
            this.imgButtonCustom2.Name = "imgButtonCustom2";
            this.imgButtonCustom2.ShowFocusRect = true;
            this.imgButtonCustom2.Size = new System.Drawing.Size(80, 24);
            this.imgButtonCustom2.TabIndex = 17;
            this.imgButtonCustom2.Click += new System.EventHandler(this.imgButtonBrowse_Click);
            // 
            // txtCustom2
            // 
            this.txtCustom2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustom2.Location = new System.Drawing.Point(102, 184);
            this.txtCustom2.MaxLength = 200;
            this.txtCustom2.Name = "txtCustom2";
            this.txtCustom2.Size = new System.Drawing.Size(192, 22);
            this.txtCustom2.TabIndex = 16;
            this.txtCustom2.Text = "";
            // 
            // txtCustom1
            // 
            this.txtCustom1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustom1.Location = new System.Drawing.Point(102, 152);
            this.txtCustom1.MaxLength = 200;
            this.txtCustom1.Name = "txtCustom1";
            this.txtCustom1.Size = new System.Drawing.Size(192, 22);
            this.txtCustom1.TabIndex = 13;
            this.txtCustom1.Text = "";
            // 
            // imgButtonCustom1
            // 
            this.imgButtonCustom1.AutoSize = false;
            this.imgButtonCustom1.Caption = "Browse";
            this.imgButtonCustom1.CaptionAtBottom = false;
            this.imgButtonCustom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonCustom1.ImageOff = null;
            this.imgButtonCustom1.ImageOn = null;
            this.imgButtonCustom1.Location = new System.Drawing.Point(304, 152);
            this.imgButtonCustom1.Name = "imgButtonCustom1";
            this.imgButtonCustom1.ShowFocusRect = true;
            this.imgButtonCustom1.Size = new System.Drawing.Size(80, 24);
            this.imgButtonCustom1.TabIndex = 14;
            this.imgButtonCustom1.Click += new System.EventHandler(this.imgButtonBrowse_Click);
            // 
            // pnl1
            // 
            this.pnl1.BackColor = System.Drawing.Color.White;
            this.pnl1.Controls.Add(this.imgButtonCustom5);
            this.pnl1.Controls.Add(this.txtCustom5_Name);
            this.pnl1.Controls.Add(this.txtCustom5);
            this.pnl1.Controls.Add(this.imgButtonCustom4);
            this.pnl1.Controls.Add(this.txtCustom4_Name);
            this.pnl1.Controls.Add(this.txtCustom4);
            this.pnl1.Controls.Add(this.lblLocation);
            this.pnl1.Controls.Add(this.lblAppName);
            this.pnl1.Controls.Add(this.lblMessaging);
            this.pnl1.Controls.Add(this.txtCustom3_Name);
            this.pnl1.Controls.Add(this.imgButtonCustom3);
            this.pnl1.Controls.Add(this.txtCustom3);
            this.pnl1.Controls.Add(this.imgButtonBrIM);
            this.pnl1.Controls.Add(this.imgButtonBrEmail);
            this.pnl1.Controls.Add(this.txtIM);
            this.pnl1.Controls.Add(this.txtEmail);
            this.pnl1.Controls.Add(this.lblIM);
            this.pnl1.Controls.Add(this.lblEmail);
            this.pnl1.Location = new System.Drawing.Point(0, 40);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(368, 208);
            this.pnl1.TabIndex = 8;
            // 
            // imgButtonCustom5
            // 
            this.imgButtonCustom5.AutoSize = false;
            this.imgButtonCustom5.Caption = "Browse";
            this.imgButtonCustom5.CaptionAtBottom = false;
            this.imgButtonCustom5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonCustom5.ImageOff = null;
            this.imgButtonCustom5.ImageOn = null;
            this.imgButtonCustom5.Location = new System.Drawing.Point(288, 182);
            this.imgButtonCustom5.Name = "imgButtonCustom5";
            this.imgButtonCustom5.ShowFocusRect = true;
            this.imgButtonCustom5.Size = new System.Drawing.Size(80, 24);
            this.imgButtonCustom5.TabIndex = 17;
            this.imgButtonCustom5.Click += new System.EventHandler(this.imgButtonBrowse_Click);
            // 
            // txtCustom5_Name
            // 
            this.txtCustom5_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom5_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustom5_Name.Location = new System.Drawing.Point(9, 184);
            this.txtCustom5_Name.MaxLength = 14;
            this.txtCustom5_Name.Name = "txtCustom5_Name";
            this.txtCustom5_Name.Size = new System.Drawing.Size(80, 22);
            this.txtCustom5_Name.TabIndex = 15;
            this.txtCustom5_Name.Text = "";
            // 
            // txtCustom5
            // 
            this.txtCustom5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustom5.Location = new System.Drawing.Point(96, 184);
            this.txtCustom5.MaxLength = 200;
            this.txtCustom5.Name = "txtCustom5";
            this.txtCustom5.Size = new System.Drawing.Size(180, 22);
            this.txtCustom5.TabIndex = 16;
            this.txtCustom5.Text = "";
            // 
            // imgButtonCustom4
            // 
            this.imgButtonCustom4.AutoSize = false;
            this.imgButtonCustom4.Caption = "Browse";
            this.imgButtonCustom4.CaptionAtBottom = false;
            this.imgButtonCustom4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonCustom4.ImageOff = null;
            this.imgButtonCustom4.ImageOn = null;
            this.imgButtonCustom4.Location = new System.Drawing.Point(288, 152);
            this.imgButtonCustom4.Name = "imgButtonCustom4";
            this.imgButtonCustom4.ShowFocusRect = true;
            this.imgButtonCustom4.Size = new System.Drawing.Size(80, 24);
            this.imgButtonCustom4.TabIndex = 14;
            this.imgButtonCustom4.Click += new System.EventHandler(this.imgButtonBrowse_Click);
            // 
            // txtCustom4_Name
            // 
            this.txtCustom4_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom4_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustom4_Name.Location = new System.Drawing.Point(9, 152);
            this.txtCustom4_Name.MaxLength = 14;
            this.txtCustom4_Name.Name = "txtCustom4_Name";
            this.txtCustom4_Name.Size = new System.Drawing.Size(80, 22);
            this.txtCustom4_Name.TabIndex = 12;
            this.txtCustom4_Name.Text = "";
            // 
            // txtCustom4
            // 
            this.txtCustom4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustom4.Location = new System.Drawing.Point(96, 152);
            this.txtCustom4.MaxLength = 200;
            this.txtCustom4.Name = "txtCustom4";
            this.txtCustom4.Size = new System.Drawing.Size(180, 22);
            this.txtCustom4.TabIndex = 13;
            this.txtCustom4.Text = "";
            // 
            // lblLocation
            // 
            this.lblLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.Location = new System.Drawing.Point(104, 32);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(176, 16);
            this.lblLocation.TabIndex = 2;
            this.lblLocation.Text = "Location";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAppName
            // 
            this.lblAppName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppName.Location = new System.Drawing.Point(7, 32);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(72, 16);
            this.lblAppName.TabIndex = 1;
            this.lblAppName.Text = "Name";
            this.lblAppName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMessaging
            // 
            this.lblMessaging.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessaging.Location = new System.Drawing.Point(8, 8);
            this.lblMessaging.Name = "lblMessaging";
            this.lblMessaging.Size = new System.Drawing.Size(168, 16);
            this.lblMessaging.TabIndex = 0;
            this.lblMessaging.Text = "Messaging";
            this.lblMessaging.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCustom3_Name
            // 
            this.txtCustom3_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom3_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustom3_Name.Location = new System.Drawing.Point(8, 120);
            this.txtCustom3_Name.MaxLength = 14;
            this.txtCustom3_Name.Name = "txtCustom3_Name";
            this.txtCustom3_Name.Size = new System.Drawing.Size(80, 22);
            this.txtCustom3_Name.TabIndex = 9;
            this.txtCustom3_Name.Text = "";
            // 
            // imgButtonCustom3
            // 
            this.imgButtonCustom3.AutoSize = false;
            this.imgButtonCustom3.Caption = "Browse";
            this.imgButtonCustom3.CaptionAtBottom = false;
            this.imgButtonCustom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonCustom3.ImageOff = null;
            this.imgButtonCustom3.ImageOn = null;
            this.imgButtonCustom3.Location = new System.Drawing.Point(288, 120);
            this.imgButtonCustom3.Name = "imgButtonCustom3";
            this.imgButtonCustom3.ShowFocusRect = true;
            this.imgButtonCustom3.Size = new System.Drawing.Size(80, 24);
            this.imgButtonCustom3.TabIndex = 11;
            this.imgButtonCustom3.Click += new System.EventHandler(this.imgButtonBrowse_Click);
            // 
            // txtCustom3
            // 
            this.txtCustom3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustom3.Location = new System.Drawing.Point(96, 120);
            this.txtCustom3.MaxLength = 200;
            this.txtCustom3.Name = "txtCustom3";
            this.txtCustom3.Size = new System.Drawing.Size(180, 22);
            this.txtCustom3.TabIndex = 10;
            this.txtCustom3.Text = "";
            // 
            // imgButtonBrIM
            // 
            this.imgButtonBrIM.AutoSize = false;
            this.imgButtonBrIM.Caption = "Browse";
            this.imgButtonBrIM.CaptionAtBottom = false;
            this.imgButtonBrIM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonBrIM.ImageOff = null;
            this.imgButtonBrIM.ImageOn = null;
            this.imgButtonBrIM.Location = new System.Drawing.Point(288, 88);
            this.imgButtonBrIM.Name = "imgButtonBrIM";
            this.imgButtonBrIM.ShowFocusRect = true;
            this.imgButtonBrIM.Size = new System.Drawing.Size(80, 24);
            this.imgButtonBrIM.TabIndex = 8;
            this.imgButtonBrIM.Click += new System.EventHandler(this.imgButtonBrowse_Click);
            // 
            // imgButtonBrEmail
            // 
            this.imgButtonBrEmail.AutoSize = false;
            this.imgButtonBrEmail.Caption = "Browse";
            this.imgButtonBrEmail.CaptionAtBottom = false;
            this.imgButtonBrEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonBrEmail.ImageOff = null;
            this.imgButtonBrEmail.ImageOn = null;
            this.imgButtonBrEmail.Location = new System.Drawing.Point(288, 56);
            this.imgButtonBrEmail.Name = "imgButtonBrEmail";
            this.imgButtonBrEmail.ShowFocusRect = true;
            this.imgButtonBrEmail.Size = new System.Drawing.Size(80, 24);
            this.imgButtonBrEmail.TabIndex = 5;
            this.imgButtonBrEmail.Click += new System.EventHandler(this.imgButtonBrowse_Click);
            // 
            // txtIM
            // 
            this.txtIM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIM.Location = new System.Drawing.Point(96, 88);
            this.txtIM.MaxLength = 200;
            this.txtIM.Name = "txtIM";
            this.txtIM.Size = new System.Drawing.Size(180, 22);
            this.txtIM.TabIndex = 7;
            this.txtIM.Text = "";
            // 
            // txtEmail
            // 
            this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new System.Drawing.Point(96, 56);
            this.txtEmail.MaxLength = 200;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(180, 22);
            this.txtEmail.TabIndex = 4;
            this.txtEmail.Text = "";
            // 
            // lblIM
            // 
            this.lblIM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIM.Location = new System.Drawing.Point(7, 88);
            this.lblIM.Name = "lblIM";
            this.lblIM.Size = new System.Drawing.Size(72, 16);
            this.lblIM.TabIndex = 6;
            this.lblIM.Text = "IM";
            this.lblIM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEmail
            // 
            this.lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.Location = new System.Drawing.Point(7, 56);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(72, 16);
            this.lblEmail.TabIndex = 3;
            this.lblEmail.Text = "Email";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgButtonOk
            // 
            this.imgButtonOk.AutoSize = false;
            this.imgButtonOk.Caption = "&OK";
            this.imgButtonOk.CaptionAtBottom = false;
            this.imgButtonOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonOk.ImageOff = null;
            this.imgButtonOk.ImageOn = null;
            this.imgButtonOk.Location = new System.Drawing.Point(656, 344);
            this.imgButtonOk.Name = "imgButtonOk";
            this.imgButtonOk.ShowFocusRect = true;
            this.imgButtonOk.Size = new System.Drawing.Size(104, 24);
            this.imgButtonOk.TabIndex = 10;
            this.imgButtonOk.Click += new System.EventHandler(this.imgButtonOk_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.Location = new System.Drawing.Point(16, 8);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(688, 32);
            this.lblMsg.TabIndex = 7;
            this.lblMsg.Text = "Please select the standard applications, you wish to set up for Safari.  Please a" +
                "lso indicate, whether a VPN connection is required for each application.";
            // 
            // tpShortcutsApps
            // 
            this.tpShortcutsApps.Controls.Add(this.lblAdd);
            this.tpShortcutsApps.Controls.Add(this.zmLabel1);
            this.tpShortcutsApps.Controls.Add(this.imgButtonShortOk);
            this.tpShortcutsApps.Controls.Add(this.lblShortLocation);
            this.tpShortcutsApps.Controls.Add(this.lblShortAppName);
            this.tpShortcutsApps.Controls.Add(this.pnlOuter);
            this.tpShortcutsApps.InactiveBackColor = System.Drawing.Color.Empty;
            this.tpShortcutsApps.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tpShortcutsApps.InactiveTextColor = System.Drawing.Color.Empty;
            this.tpShortcutsApps.Location = new System.Drawing.Point(0, 25);
            this.tpShortcutsApps.Name = "tpShortcutsApps";
            this.tpShortcutsApps.SelectBackColor = System.Drawing.Color.Empty;
            this.tpShortcutsApps.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tpShortcutsApps.SelectTextColor = System.Drawing.Color.Empty;
            this.tpShortcutsApps.Size = new System.Drawing.Size(776, 575);
            this.tpShortcutsApps.TabIndex = 4;
            this.tpShortcutsApps.Title = "Application Shortcut";
            this.tpShortcutsApps.ToolTip = "Cellular based";
            this.tpShortcutsApps.Visible = false;
            // 
            // lblAdd
            // 
            this.lblAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdd.Location = new System.Drawing.Point(80, 40);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(104, 32);
            this.lblAdd.TabIndex = 10;
            this.lblAdd.Text = "Add to Shortcut Bar";
            this.lblAdd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zmLabel1
            // 
            this.zmLabel1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zmLabel1.Location = new System.Drawing.Point(80, 8);
            this.zmLabel1.Name = "zmLabel1";
            this.zmLabel1.Size = new System.Drawing.Size(524, 24);
            this.zmLabel1.TabIndex = 9;
            this.zmLabel1.Text = "Edit Bespoke Applications, enter its name and location";
            // 
            // imgButtonShortOk
            // 
            this.imgButtonShortOk.AutoSize = false;
            this.imgButtonShortOk.Caption = "";
            this.imgButtonShortOk.CaptionAtBottom = false;
            this.imgButtonShortOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonShortOk.ImageOff = null;
            this.imgButtonShortOk.ImageOn = null;
            this.imgButtonShortOk.Location = new System.Drawing.Point(528, 296);
            this.imgButtonShortOk.Name = "imgButtonShortOk";
            this.imgButtonShortOk.ShowFocusRect = false;
            this.imgButtonShortOk.Size = new System.Drawing.Size(96, 20);
            this.imgButtonShortOk.TabIndex = 14;
            this.imgButtonShortOk.Click += new System.EventHandler(this.imgButtonShortOk_Click);
            // 
            // lblShortLocation
            // 
            this.lblShortLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShortLocation.Location = new System.Drawing.Point(320, 48);
            this.lblShortLocation.Name = "lblShortLocation";
            this.lblShortLocation.Size = new System.Drawing.Size(184, 16);
            this.lblShortLocation.TabIndex = 12;
            this.lblShortLocation.Text = "Location";
            this.lblShortLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblShortAppName
            // 
            this.lblShortAppName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShortAppName.Location = new System.Drawing.Point(176, 48);
            this.lblShortAppName.Name = "lblShortAppName";
            this.lblShortAppName.Size = new System.Drawing.Size(136, 16);
            this.lblShortAppName.TabIndex = 11;
            this.lblShortAppName.Text = "Application Name";
            this.lblShortAppName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlOuter
            // 
            this.pnlOuter.AutoScroll = true;
            this.pnlOuter.Controls.Add(this.pnlInner);
            this.pnlOuter.Location = new System.Drawing.Point(80, 72);
            this.pnlOuter.Name = "pnlOuter";
            this.pnlOuter.Size = new System.Drawing.Size(552, 216);
            this.pnlOuter.TabIndex = 13;
            // 
            // pnlInner
            // 
            this.pnlInner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlInner.Location = new System.Drawing.Point(0, 0);
            this.pnlInner.Name = "pnlInner";
            this.pnlInner.Size = new System.Drawing.Size(528, 24);
            this.pnlInner.TabIndex = 0;
            // 
            // FrmApplicationManager
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(792, 624);
            this.Controls.Add(this.tabAppMgr);
            this.Name = "FrmApplicationManager";
            this.Text = "FrmApplicationManager";
            this.Load += new System.EventHandler(this.FrmApplicationManager_Load);
            this.tabAppMgr.ResumeLayout(false);
            this.tpStandardApps.ResumeLayout(false);
            this.pnl2.ResumeLayout(false);
            this.pnl1.ResumeLayout(false);
            this.tpShortcutsApps.ResumeLayout(false);
            this.pnlOuter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Shared by every Browse button. It assumes the sender is an ImgButton whose Tag is the
		/// TextBox to fill; a cancelled dialog or empty file name leaves the box unchanged.
		/// </summary>
		private void imgButtonBrowse_Click(object sender, System.EventArgs e)
		{
			ImgButton clickedButton = (ImgButton)sender;
			
			openFileDialogApp.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
			
			// The dialog is owned by the form's parent (the MDI container), not by this child
			// form.
			DialogResult dr = openFileDialogApp.ShowDialog(this.Parent);
			if (dr == DialogResult.OK && openFileDialogApp.FileName.Length > 0)
			{
				TextBox txt = (TextBox)clickedButton.Tag;
				txt.Text = openFileDialogApp.FileName;
			}
		}

		#region Std Apps
		/// <summary>
		/// Copies the stored standard applications into the fixed text boxes. Each GetItem key maps
		/// to one row, and the same keys are written back in imgButtonOk_Click.
		/// </summary>
		private void LoadStdAppProfile()
		{
			// Any exception is logged and swallowed; boxes filled before the failure keep their
			// values, and Load still goes on to loadApps.
			try
			{
				StdApps sa = GUIFuncLib.DataHandler.StandardApplications;

				txtVPN.Text = sa.GetItem("KeyStdVPN").strLocation;
				txtEmail.Text = sa.GetItem("KeyStdEmail").strLocation;
				txtIM.Text = sa.GetItem("KeyStdIM").strLocation;
				txtInternet.Text = sa.GetItem("KeyStdWeb").strLocation;
				txtIntranet.Text = sa.GetItem("KeyStdIntranet").strLocation;

                // Either branch puts the stored name into the box; the comparison only matters for
                // the disable step below.
                if (sa.GetItem("KeyStdCustom1").strAppName == Common.SalesForce)
                    txtCustom1_Name.Text = Common.SalesForce;
                else
                    txtCustom1_Name.Text = sa.GetItem("KeyStdCustom1").strAppName;

                if (sa.GetItem("KeyStdCustom1").strAppName == Common.SalesForce)
                    txtCustom1.Text = sa.GetItem("KeyStdCustom1").strLocation;
                else
					txtCustom1.Text = sa.GetItem("KeyStdCustom1").strLocation;
	
                if (sa.GetItem("KeyStdCustom2").strAppName == Common.WebAct)
                    txtCustom2_Name.Text = Common.WebAct;
                else
                    txtCustom2_Name.Text = sa.GetItem("KeyStdCustom2").strAppName;

                if (sa.GetItem("KeyStdCustom2").strAppName == Common.WebAct)
                    txtCustom2.Text = sa.GetItem("KeyStdCustom2").strLocation;
			    else
					txtCustom2.Text = sa.GetItem("KeyStdCustom2").strLocation;
			
				txtCustom3.Text = sa.GetItem("KeyStdCustom3").strLocation;
				txtCustom3_Name.Text = sa.GetItem("KeyStdCustom3").strAppName;

				txtCustom4_Name.Text = sa.GetItem("KeyStdCustom4").strAppName;
				txtCustom4.Text = sa.GetItem("KeyStdCustom4").strLocation;

				txtCustom5_Name.Text = sa.GetItem("KeyStdCustom5").strAppName;
				txtCustom5.Text = sa.GetItem("KeyStdCustom5").strLocation;

				txtCustom6_Name.Text = sa.GetItem("KeyStdCustom6").strAppName;
				txtCustom6.Text = sa.GetItem("KeyStdCustom6").strLocation;

				txtCustom7_Name.Text = sa.GetItem("KeyStdCustom7").strAppName;
				txtCustom7.Text = sa.GetItem("KeyStdCustom7").strLocation;

                // A Custom1 row holding one of the reserved names in the matching edition (first
                // pair Standard, second MML) is locked, as is Custom2 with its reserved name in
                // Standard. imgButtonOk_Click skips writing these rows under the same conditions,
                // so the two checks must stay in step.
                if ((sa.GetItem("KeyStdCustom1").strAppName == Common.SalesForce && GUIFuncLib.MelsatiaEdition == ZMEdition.Standard)
                    || (sa.GetItem("KeyStdCustom1").strAppName == Common.MMS && GUIFuncLib.MelsatiaEdition == ZMEdition.MML))
				{ // Disable CRM and MMS settings for swap
					txtCustom1.Enabled = false;
					txtCustom1_Name.Enabled = false;
					imgButtonCustom1.Enabled = false;
				}
                if (sa.GetItem("KeyStdCustom2").strAppName == Common.WebAct
                    && GUIFuncLib.MelsatiaEdition == ZMEdition.Standard)
				{ // Disable CRM and MMS settings for swap
					txtCustom2.Enabled = false;
					txtCustom2_Name.Enabled = false;
					imgButtonCustom2.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				GUIFuncLib.ActiveBugsHandler.Log(ex, "VALDAVIO");
			}
		}

		/// <summary>
		/// Every visible custom row must have both a name and a location, or neither. For example,
		/// name "Notes" with an empty location fails. The first incomplete row shows the error and
		/// returns false; rows hidden by the edition layout are skipped, while disabled rows are
		/// still checked.
		/// </summary>
		private bool setValidValues()
		{
			bool blnIsValid = true;
			if (txtCustom1.Visible)
				if ((txtCustom1.Text == string.Empty && txtCustom1_Name.Text != string.Empty) ||
					(txtCustom1_Name.Text == string.Empty && txtCustom1.Text != string.Empty))
				{
					blnIsValid = false;
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName), this, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return blnIsValid;
				}
			if (txtCustom2.Visible)
				if ((txtCustom2.Text == string.Empty && txtCustom2_Name.Text != string.Empty) ||
					(txtCustom2_Name.Text == string.Empty && txtCustom2.Text != string.Empty))
				{
					blnIsValid = false;
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName), this, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return blnIsValid;
				}
			if (txtCustom3.Visible)
				if ((txtCustom3.Text == string.Empty && txtCustom3_Name.Text != string.Empty) ||
					(txtCustom3_Name.Text == string.Empty && txtCustom3.Text != string.Empty))
				{
					blnIsValid = false;
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName), this, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return blnIsValid;
				}
			if (txtCustom4.Visible)
				if ((txtCustom4.Text == string.Empty && txtCustom4_Name.Text != string.Empty) ||
					(txtCustom4_Name.Text == string.Empty && txtCustom4.Text != string.Empty))
				{
					blnIsValid = false;
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName), this, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return blnIsValid;
				}
			if (txtCustom5.Visible)
				if ((txtCustom5.Text == string.Empty && txtCustom5_Name.Text != string.Empty) ||
					(txtCustom5_Name.Text == string.Empty && txtCustom5.Text != string.Empty))
				{
					blnIsValid = false;
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName), this, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return blnIsValid;
				}
			if (txtCustom6.Visible)
				if ((txtCustom6.Text == string.Empty && txtCustom6_Name.Text != string.Empty) ||
					(txtCustom6_Name.Text == string.Empty && txtCustom6.Text != string.Empty))
				{
					blnIsValid = false;
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName), this, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return blnIsValid;
				}
			// Custom7 shows the error without an early return, but the final return gives the same
			// false result.
			if (txtCustom7.Visible)
				if ((txtCustom7.Text == string.Empty && txtCustom7_Name.Text != string.Empty) ||
					(txtCustom7_Name.Text == string.Empty && txtCustom7.Text != string.Empty))
				{
					blnIsValid = false;
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName), this, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

			return blnIsValid;
		}

		#endregion

		#region Shortcut Bar Apps
        /// <summary>
        /// Saves the bespoke rows, rebuilds the shortcut bar through the plugin controller, and
        /// closes the form even if saving failed, because saveApps logs its own exceptions.
        /// </summary>
        private void imgButtonShortOk_Click(object sender, System.EventArgs e)
        {
            this.saveApps();
            GUIElementPlugin.guiPluginController.OnCreateShortCutBar();
            this.Close(); // always close
        }
        #endregion

        /// <summary>
        /// Writes every fixed box back to StandardApplications only after validation passes. It
        /// then persists through UpdateStandardApplications, refreshes the application buttons and
        /// closes; a failed validation leaves the form open for correction.
        /// </summary>
        private void imgButtonOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (setValidValues())
				{
					StdApps sa = GUIFuncLib.DataHandler.StandardApplications;

					// Hidden rows such as VPN and Intranet are still written; their boxes were
					// filled on load, so the stored values come back unchanged.
					sa.GetItem("KeyStdVPN").strLocation = txtVPN.Text;
					sa.GetItem("KeyStdEmail").strLocation = txtEmail.Text;
					sa.GetItem("KeyStdIM").strLocation = txtIM.Text;
					sa.GetItem("KeyStdWeb").strLocation = txtInternet.Text;
					sa.GetItem("KeyStdIntranet").strLocation = txtIntranet.Text;

                    // Locked reserved rows are not written back, so their stored name and location
                    // survive whatever the disabled boxes contain.
                    if (!(sa.GetItem("KeyStdCustom1").strAppName == Common.SalesForce && GUIFuncLib.MelsatiaEdition == ZMEdition.Standard) &&
                        !(sa.GetItem("KeyStdCustom1").strAppName == Common.MMS && GUIFuncLib.MelsatiaEdition == ZMEdition.MML))
					{
						sa.GetItem("KeyStdCustom1").strLocation = txtCustom1.Text;
						sa.GetItem("KeyStdCustom1").strAppName = txtCustom1_Name.Text;
					}
                    if (!(sa.GetItem("KeyStdCustom2").strAppName == Common.WebAct && GUIFuncLib.MelsatiaEdition == ZMEdition.Standard))
					{
						sa.GetItem("KeyStdCustom2").strLocation = txtCustom2.Text;
						sa.GetItem("KeyStdCustom2").strAppName = txtCustom2_Name.Text;
					}
					sa.GetItem("KeyStdCustom3").strLocation = txtCustom3.Text;
					sa.GetItem("KeyStdCustom3").strAppName = txtCustom3_Name.Text;
					
					sa.GetItem("KeyStdCustom4").strLocation = txtCustom4.Text;
					sa.GetItem("KeyStdCustom4").strAppName = txtCustom4_Name.Text;

					sa.GetItem("KeyStdCustom5").strLocation = txtCustom5.Text;
					sa.GetItem("KeyStdCustom5").strAppName = txtCustom5_Name.Text;

					sa.GetItem("KeyStdCustom6").strLocation = txtCustom6.Text;
					sa.GetItem("KeyStdCustom6").strAppName = txtCustom6_Name.Text;

					sa.GetItem("KeyStdCustom7").strLocation = txtCustom7.Text;
					sa.GetItem("KeyStdCustom7").strAppName = txtCustom7_Name.Text;

					GUIFuncLib.DataHandler.UpdateStandardApplications();
					GUIElementPlugin.guiPluginController.OnCheckAppsButtons();
					this.Close();
				}
			}
			catch (Exception ex)
			{
				// On any exception the error is logged and the form still closes; whatever was
				// written to the collection before the failure is not persisted here.
				GUIFuncLib.ActiveBugsHandler.Log(ex, "VALDAVIO");
				this.Close();
			}
		}

		/// <summary>
		/// The standard profile loads first, then the bespoke rows. loadApps has no handler of its
		/// own, so its exceptions are logged here.
		/// </summary>
		private void FrmApplicationManager_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.LoadStdAppProfile();
				this.loadApps();
			}
			catch (Exception ex)
			{
				GUIFuncLib.ActiveBugsHandler.Log(ex, "VALDAVIO");
			}
		}
		
		#region Load/Save Apps
		/// <summary>
		/// Must run only once per form, because every call appends another four controls per entry
		/// to pnlInner and would shift the indices saveApps relies on.
		/// </summary>
		private void loadApps()
		{
            BespokeApps ba = GUIFuncLib.DataHandler.BespokeApplications;
            
            int i;

            // Pads the shared BespokeApplications collection up to MaxBespokeApps, so there is
            // always an editable row for every allowed slot. For example, with a maximum of 5 and
            // 2 stored apps, 3 blank configs are added.
            int intMaxApps = GUIFuncLib.DataHandler.CriticalDetails.MaxBespokeApps;
            while (ba.Count < intMaxApps) ba.Add(new BespokeAppConfig(this.m_blnIsAdmin));

            for (i = 0; i < ba.Count; i++)
            {
                // In admin mode every entry with both name and location empty is flagged mandatory
                // before its row is built, and that flag ends up in the checkbox Tag.
                if (this.m_blnIsAdmin && ba[i].strAppName == String.Empty && ba[i].strLocation == String.Empty)
                    ba[i].blnIsMandatory = true;
                this.addAppControls(i, ba[i].blnShortCut, ba[i].strAppName, ba[i].strLocation, ba[i].blnIsMandatory);
            }
		}

        /// <summary>
        /// Rebuilds the bespoke list from the generated rows. Each row occupies four consecutive
        /// children of pnlInner (checkbox, name box, location box, Browse button), so row n starts
        /// at index 4n; only the first MaxBespokeApps rows are read.
        /// </summary>
        private void saveApps()
        {
            try
            {
                int i;
                int intMaxApps = GUIFuncLib.DataHandler.CriticalDetails.MaxBespokeApps;

                // Four controls per row: with a maximum of 5 the loop visits indices 0, 4, 8, 12
                // and 16.
                int intCount = intMaxApps * 4;
                
                BespokeApps ba = GUIFuncLib.DataHandler.BespokeApplications;
                // The collection is emptied before rebuilding; an exception after this point
                // leaves it partly rebuilt and skips UpdateBespokeApplications.
                ba.Clear();
                for (i = 0; i < intCount; i += 4)
                {
                    CheckBox chkShort = (CheckBox)this.pnlInner.Controls[i];
                    TextBox txtAppName = (TextBox)this.pnlInner.Controls[i + 1];
                    TextBox txtLocation = (TextBox)this.pnlInner.Controls[i + 2];

                    // Rows missing either a name or a location are dropped, so the kept entries
                    // move up to fill the gaps.
                    if ((txtLocation).Text.Length > 0 && (txtAppName).Text.Length > 0)
                    {
                        // In admin mode the mandatory flag comes from the checkbox Tag, which
                        // holds a bool, so ToString gives "True" or "False" for bool.Parse.
                        // Otherwise it comes from the checkbox being disabled.
                        if (this.m_blnIsAdmin)
                            ba.Add(new BespokeAppConfig(txtAppName.Text, txtLocation.Text, chkShort.Checked, bool.Parse(chkShort.Tag.ToString())));
                        else
                            ba.Add(new BespokeAppConfig(txtAppName.Text, txtLocation.Text, chkShort.Checked, !chkShort.Enabled));
                    }
                }
                // Pads back to MaxBespokeApps with blank configs, so the stored count matches what
                // loadApps expects. For example, with a maximum of 5 and 2 kept rows, 3 blanks are
                // added; the loop condition depends only on ba.Count.
                for (; ba.Count < intMaxApps; i++) ba.Add(new BespokeAppConfig());

                GUIFuncLib.DataHandler.UpdateBespokeApplications();

            }
            catch (Exception ex)
            {
                GUIFuncLib.ActiveBugsHandler.Log(ex, "VALDAVIO");
            }
        }

        /// <summary>
        /// Builds one row in pnlInner. The Add order (checkbox, name, location, Browse) fixes the
        /// child indices read by saveApps. Positions are taken from the header labels, so the
        /// columns line up with them.
        /// </summary>
        private void addAppControls(int intIndex, bool blnShortCut, string strId, string strLocation, bool blnIsMandatory)
        {
            CheckBox chk = new CheckBox();
            chk.Name = "chkShortCut" + intIndex.ToString();
            chk.Text = "";
            chk.Width = lblAdd.Width / 2;
            chk.FlatStyle = FlatStyle.Flat;
            chk.Font = this.pnlInner.Font;
            chk.Checked = blnShortCut;
            this.pnlInner.Controls.Add(chk);
            // pnlInner sits at (0, 0), so row n is placed at n × checkbox height, giving rows
            // stacked with no gap.
            chk.Top = this.pnlInner.Top + intIndex * chk.Height;
            // lblAdd sits at x = 80 and is 104 wide, so the checkbox goes at x = 40 with a width
            // of 52.
            chk.Left = lblAdd.Left / 2;
            // Non-admin mode locks mandatory rows and marks them with Tag = true. Admin mode
            // stores the flag itself in Tag so it can be saved unchanged.
            if (!this.m_blnIsAdmin)
            {
                if (blnIsMandatory)
                {
                    chk.Enabled = false;
                    chk.Tag = true;
                }
            }
            else
                chk.Tag = blnIsMandatory;

            TextBox txtAppName = new TextBox();
            txtAppName.Name = "txtAppName" + intIndex.ToString();
            txtAppName.Text = strId;
            // Width comes from lblAppName on the standard tab (72), not from the shortcut-tab
            // header.
            txtAppName.Width = lblAppName.Width;
            txtAppName.BorderStyle = BorderStyle.FixedSingle;
            txtAppName.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
            txtAppName.MaxLength = 20;
            this.pnlInner.Controls.Add(txtAppName);
            txtAppName.Top = chk.Top;
            // pnlOuter starts at lblAdd.Left (80), so subtracting it converts header positions to
            // panel coordinates: 176 − 80 = 96.
            txtAppName.Left = lblShortAppName.Left - lblAdd.Left;
            if (!this.m_blnIsAdmin)
            {
                if (blnIsMandatory)
                    txtAppName.ReadOnly = true;
            }

            TextBox txtLocation = new TextBox();
            txtLocation.Name = "txtLocation" + intIndex.ToString();
            // Each doubled backslash in the stored path becomes a single one, so C:\\Apps\\x.exe
            // is shown as C:\Apps\x.exe; the location is saved back as displayed.
            txtLocation.Text = strLocation.Replace("\\\\", "\\");
            txtLocation.Width = lblShortLocation.Width;
            txtLocation.BorderStyle = BorderStyle.FixedSingle;
            txtLocation.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
            this.pnlInner.Controls.Add(txtLocation);
            txtLocation.Top = chk.Top;
            // 320 − 80 = 240, aligning the box under lblShortLocation, and its width matches that
            // header (184).
            txtLocation.Left = lblShortLocation.Left - lblAdd.Left;
            if (!this.m_blnIsAdmin)
            {
                if (blnIsMandatory)
                    txtLocation.ReadOnly = true;
            }

            ImgButton imgButtonBrowse = new ImgButton(GUIFuncLib.ActiveLang.getString(Common.Browse), null, null);
            imgButtonBrowse.Name = "imgButtonBrowse" + intIndex.ToString();
            GUIFuncLib.initImgButton2(imgButtonBrowse);
            imgButtonBrowse.Height = txtAppName.Height;
            imgButtonBrowse.Width = 80;
            imgButtonBrowse.ShowFocusRect = true;
            this.pnlInner.Controls.Add(imgButtonBrowse);
            imgButtonBrowse.Top = chk.Top;
            // The Tag points at this row's location box, so the shared click handler fills the
            // location and not the name.
            imgButtonBrowse.Tag = txtLocation;
            // Placed 20 pixels past the location box: 240 + 184 + 20 = 444.
            imgButtonBrowse.Left = txtLocation.Left + txtLocation.Width + 20;
            imgButtonBrowse.Click += new EventHandler(this.imgButtonBrowse_Click);
            if (!this.m_blnIsAdmin)
            {
                if (blnIsMandatory)
                    imgButtonBrowse.Enabled = false;
            }

            // The inner panel grows one row height whenever the new row reaches its bottom edge,
            // so pnlOuter can scroll to every row. For example, with a 24-pixel checkbox the first
            // row ends at 24, which equals the starting height of 24, so the panel grows to 48.
            if (this.pnlInner.Height <= (chk.Top + chk.Height))
                this.pnlInner.Height += chk.Height;
        }

		#endregion

        private void tabAppMgr_SelectionChanged ( Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
        {

        }
    }
}
