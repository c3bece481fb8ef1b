/*
 * Shows a dialog for advanced VPN options that edits the FrmVPNSettings object passed in by the
 * caller. On load it fills the data encryption and EAP lists, then copies the stored encryption
 * index, EAP choice and protocol flags into the controls. Checked-changed handlers keep the
 * dependent boxes enabled or disabled: the protocol boxes follow the allow-protocols radio button,
 * and the older MS-CHAP and Windows logon boxes follow the MS-CHAP choices. OK validates the
 * choices, writes them back into the same settings object and closes; Close leaves that object
 * unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyreZo
{
	public class FrmVPNMoreSettings : RoundForm
	{
		private ImgButton imgClose;
		private ImgButton imgSave;
		private ZMLabel lblDataEncryption;
		private System.Windows.Forms.GroupBox grpLogonSecurity;
		private FlexComboBox flexDataEncrypt;
		private ZMRadioButton optUseEAP;
		private FlexComboBox flexEAPOption;
		private ZMRadioButton optProtocolAllowed;
		private System.Windows.Forms.CheckBox chkPAP;
		private System.Windows.Forms.CheckBox chkSPAP;
		private System.Windows.Forms.CheckBox chkCHAP;
		private System.Windows.Forms.CheckBox chkMSCHAP;
		private System.Windows.Forms.CheckBox chkolderMSCHAP;
		private System.Windows.Forms.CheckBox chkMSCHAPV2;
		private System.Windows.Forms.CheckBox chkUserWindowsLogon;
		private ImgButton imgProperties;
		/// <summary>
		/// Settings object shared with the caller. SetValues reads it on load and imgSave_Click
		/// writes into it directly, so the dialog's only result is the changed fields.
		/// </summary>
		private FrmVPNSettings objSettings;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmVPNMoreSettings(FrmVPNSettings objMainSettings)
		{
			// Stored before anything else runs, since the Load handler reads it through SetValues.
			objSettings=objMainSettings;
			InitializeComponent();
			this.CenterToScreen();
			// Runs after InitializeComponent because it styles controls that the designer code
			// creates.
			SetFontandButtons();
			//LOCALIZATION==============
			lblDataEncryption.Text=GUIFuncLib.ActiveLang.getString("VPNDataEncryption");
			grpLogonSecurity.Text=GUIFuncLib.ActiveLang.getString("VPNLogonSecurity");
			optUseEAP.Text=GUIFuncLib.ActiveLang.getString("VPNUseEAP");
			optProtocolAllowed.Text=GUIFuncLib.ActiveLang.getString("VPNProtocolAllowed");
			chkPAP.Text=GUIFuncLib.ActiveLang.getString("VPNPAP");
			chkCHAP.Text=GUIFuncLib.ActiveLang.getString("VPNCHAP");
			chkSPAP.Text=GUIFuncLib.ActiveLang.getString("VPNSPAP");
			chkMSCHAP.Text=GUIFuncLib.ActiveLang.getString("VPNMSCHAP");
			chkolderMSCHAP.Text=GUIFuncLib.ActiveLang.getString("VPNolderMSCHAP");
			chkMSCHAPV2.Text=GUIFuncLib.ActiveLang.getString("VPNMSCHAPV2");
			chkUserWindowsLogon.Text=GUIFuncLib.ActiveLang.getString("VPNUseWindowsLogon");
			//buttons
			imgSave.Caption = GUIFuncLib.ActiveLang.getString("Ok");
			imgClose.Caption = GUIFuncLib.ActiveLang.getString("Close");
			//LOCALIZATION==============

			//body padding
			base.DockPadding.Top = base.DockPadding.Left = base.DockPadding.Right = 0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			this.lblDataEncryption = new CyreZo.ZMLabel();
			this.grpLogonSecurity = new System.Windows.Forms.GroupBox();
			this.chkPAP = new System.Windows.Forms.CheckBox();
			this.flexEAPOption = new CyreZo.FlexComboBox();
			this.optUseEAP = new CyreZo.ZMRadioButton();
			this.optProtocolAllowed = new CyreZo.ZMRadioButton();
			this.chkSPAP = new System.Windows.Forms.CheckBox();
			this.chkCHAP = new System.Windows.Forms.CheckBox();
			this.chkMSCHAP = new System.Windows.Forms.CheckBox();
			this.chkolderMSCHAP = new System.Windows.Forms.CheckBox();
			this.chkMSCHAPV2 = new System.Windows.Forms.CheckBox();
			this.chkUserWindowsLogon = new System.Windows.Forms.CheckBox();
			this.imgProperties = new CyreZo.ImgButton();
			this.flexDataEncrypt = new CyreZo.FlexComboBox();
			this.imgClose = new CyreZo.ImgButton();
			this.imgSave = new CyreZo.ImgButton();
			this.grpLogonSecurity.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDataEncryption
			// 
			this.lblDataEncryption.Location = new System.Drawing.Point(40, 40);
			this.lblDataEncryption.Name = "lblDataEncryption";
			this.lblDataEncryption.Size = new System.Drawing.Size(104, 16);
			this.lblDataEncryption.TabIndex = 4;
			this.lblDataEncryption.Text = "Data Encryption";
			// 
			// grpLogonSecurity
			// 
			this.grpLogonSecurity.Controls.Add(this.chkPAP);
			this.grpLogonSecurity.Controls.Add(this.flexEAPOption);
			this.grpLogonSecurity.Controls.Add(this.optUseEAP);
			this.grpLogonSecurity.Controls.Add(this.optProtocolAllowed);
			this.grpLogonSecurity.Controls.Add(this.chkSPAP);
			this.grpLogonSecurity.Controls.Add(this.chkCHAP);
			this.grpLogonSecurity.Controls.Add(this.chkMSCHAP);
			this.grpLogonSecurity.Controls.Add(this.chkolderMSCHAP);
			this.grpLogonSecurity.Controls.Add(this.chkMSCHAPV2);
			this.grpLogonSecurity.Controls.Add(this.chkUserWindowsLogon);
			this.grpLogonSecurity.Location = new System.Drawing.Point(24, 88);
			this.grpLogonSecurity.Name = "grpLogonSecurity";
			this.grpLogonSecurity.Size = new System.Drawing.Size(464, 368);
			this.grpLogonSecurity.TabIndex = 1;
			this.grpLogonSecurity.TabStop = false;
			this.grpLogonSecurity.Text = "Logon Security";
			// 
			// chkPAP
			// 
			this.chkPAP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkPAP.Location = new System.Drawing.Point(32, 112);
			this.chkPAP.Name = "chkPAP";
			this.chkPAP.Size = new System.Drawing.Size(328, 16);
			this.chkPAP.TabIndex = 5;
			this.chkPAP.Text = "&Unencrypted password (PAP)";
			// 
			// flexEAPOption
			// 
			this.flexEAPOption.BackGroundColorDropDown = System.Drawing.SystemColors.Control;
			this.flexEAPOption.BackGroundColorDropDownTwo = System.Drawing.Color.Empty;
			this.flexEAPOption.BorderColor = System.Drawing.Color.Black;
			this.flexEAPOption.CaptionImage = null;
			this.flexEAPOption.DefaultBGColor = System.Drawing.Color.White;
			this.flexEAPOption.DefaultSelColor = System.Drawing.Color.Cyan;
			this.flexEAPOption.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.flexEAPOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.flexEAPOption.Enabled = false;
			this.flexEAPOption.ForeSelColor = System.Drawing.Color.Black;
			this.flexEAPOption.HorizontalItemMargin = 0;
			this.flexEAPOption.ImageWidth = 0;
			this.flexEAPOption.IndicatorColor = System.Drawing.Color.Black;
			this.flexEAPOption.ItemSelectionMode = CyreZo.FlexListBoxSelMode.Register;
			this.flexEAPOption.Location = new System.Drawing.Point(16, 48);
			this.flexEAPOption.Name = "flexEAPOption";
			this.flexEAPOption.Size = new System.Drawing.Size(376, 21);
			this.flexEAPOption.TabIndex = 3;
			this.flexEAPOption.VerticalItemMargin = 0;
			// 
			// optUseEAP
			// 
			this.optUseEAP.Enabled = false;
			this.optUseEAP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.optUseEAP.Location = new System.Drawing.Point(16, 24);
			this.optUseEAP.Name = "optUseEAP";
			this.optUseEAP.Size = new System.Drawing.Size(368, 16);
			this.optUseEAP.TabIndex = 2;
			this.optUseEAP.Text = "Use &Extensible Authenticaion Protocol (EAP)";
			// 
			// optProtocolAllowed
			// 
			this.optProtocolAllowed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.optProtocolAllowed.Location = new System.Drawing.Point(16, 80);
			this.optProtocolAllowed.Name = "optProtocolAllowed";
			this.optProtocolAllowed.Size = new System.Drawing.Size(216, 16);
			this.optProtocolAllowed.TabIndex = 4;
			this.optProtocolAllowed.Text = "Allow these &protocols";
			this.optProtocolAllowed.CheckedChanged += new System.EventHandler(this.optProtocolAllowed_CheckedChanged);
			// 
			// chkSPAP
			// 
			this.chkSPAP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkSPAP.Location = new System.Drawing.Point(32, 136);
			this.chkSPAP.Name = "chkSPAP";
			this.chkSPAP.Size = new System.Drawing.Size(328, 16);
			this.chkSPAP.TabIndex = 6;
			this.chkSPAP.Text = "&Shiva Password Authenticaion Protocol(SPAP)";
			// 
			// chkCHAP
			// 
			this.chkCHAP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkCHAP.Location = new System.Drawing.Point(32, 160);
			this.chkCHAP.Name = "chkCHAP";
			this.chkCHAP.Size = new System.Drawing.Size(328, 16);
			this.chkCHAP.TabIndex = 7;
			this.chkCHAP.Text = "Challenge Handshake Authentication Protocol (CHAP)";
			// 
			// chkMSCHAP
			// 
			this.chkMSCHAP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkMSCHAP.Location = new System.Drawing.Point(32, 184);
			this.chkMSCHAP.Name = "chkMSCHAP";
			this.chkMSCHAP.Size = new System.Drawing.Size(328, 16);
			this.chkMSCHAP.TabIndex = 8;
			this.chkMSCHAP.Text = "Microsoft CHAP (MS-CHAP)";
			this.chkMSCHAP.CheckedChanged += new System.EventHandler(this.chkMSCHAP_CheckedChanged);
			// 
			// chkolderMSCHAP
			// 
			this.chkolderMSCHAP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkolderMSCHAP.Location = new System.Drawing.Point(56, 208);
			this.chkolderMSCHAP.Name = "chkolderMSCHAP";
			this.chkolderMSCHAP.Size = new System.Drawing.Size(328, 16);
			this.chkolderMSCHAP.TabIndex = 9;
			this.chkolderMSCHAP.Text = "Allow older MS-CHAP version for &Windows 95 servers";
			// 
			// chkMSCHAPV2
			// 
			this.chkMSCHAPV2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkMSCHAPV2.Location = new System.Drawing.Point(32, 240);
			this.chkMSCHAPV2.Name = "chkMSCHAPV2";
			this.chkMSCHAPV2.Size = new System.Drawing.Size(328, 16);
			this.chkMSCHAPV2.TabIndex = 10;
			this.chkMSCHAPV2.Text = "Microsoft CHAP Version 2(MS-CHAP v2)";
			this.chkMSCHAPV2.CheckedChanged += new System.EventHandler(this.chkMSCHAPV2_CheckedChanged);
			// 
			// chkUserWindowsLogon
			// 
			this.chkUserWindowsLogon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkUserWindowsLogon.Location = new System.Drawing.Point(32, 280);
			this.chkUserWindowsLogon.Name = "chkUserWindowsLogon";
			this.chkUserWindowsLogon.Size = new System.Drawing.Size(408, 32);
			this.chkUserWindowsLogon.TabIndex = 11;
			this.chkUserWindowsLogon.Text = "&For MS-CHAP based protocols, automatically use my Windows logon name and passwor" +
				"d (and domain if any)";
			// 
			// imgProperties
			// 
			this.imgProperties.AutoSize = false;
			this.imgProperties.Caption = "";
			this.imgProperties.CaptionAtBottom = false;
			this.imgProperties.ImageOff = null;
			this.imgProperties.ImageOn = null;
			this.imgProperties.Location = new System.Drawing.Point(0, 0);
			this.imgProperties.Name = "imgProperties";
			this.imgProperties.ShowFocusRect = false;
			this.imgProperties.TabIndex = 0;
			// 
			// flexDataEncrypt
			// 
			this.flexDataEncrypt.BackGroundColorDropDown = System.Drawing.SystemColors.Control;
			this.flexDataEncrypt.BackGroundColorDropDownTwo = System.Drawing.Color.Empty;
			this.flexDataEncrypt.BorderColor = System.Drawing.Color.Black;
			this.flexDataEncrypt.CaptionImage = null;
			this.flexDataEncrypt.DefaultBGColor = System.Drawing.Color.White;
			this.flexDataEncrypt.DefaultSelColor = System.Drawing.Color.Cyan;
			this.flexDataEncrypt.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.flexDataEncrypt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.flexDataEncrypt.ForeSelColor = System.Drawing.Color.Black;
			this.flexDataEncrypt.HorizontalItemMargin = 0;
			this.flexDataEncrypt.ImageWidth = 0;
			this.flexDataEncrypt.IndicatorColor = System.Drawing.Color.Black;
			this.flexDataEncrypt.ItemSelectionMode = CyreZo.FlexListBoxSelMode.Register;
			this.flexDataEncrypt.Location = new System.Drawing.Point(40, 64);
			this.flexDataEncrypt.Name = "flexDataEncrypt";
			this.flexDataEncrypt.Size = new System.Drawing.Size(376, 21);
			this.flexDataEncrypt.TabIndex = 0;
			this.flexDataEncrypt.VerticalItemMargin = 0;
			// 
			// imgClose
			// 
			this.imgClose.AutoSize = false;
			this.imgClose.Caption = "Cancel";
			this.imgClose.CaptionAtBottom = false;
			this.imgClose.ImageOff = null;
			this.imgClose.ImageOn = null;
			this.imgClose.Location = new System.Drawing.Point(392, 472);
			this.imgClose.Name = "imgClose";
			this.imgClose.ShowFocusRect = false;
			this.imgClose.Size = new System.Drawing.Size(80, 24);
			this.imgClose.TabIndex = 13;
			this.imgClose.Click += new System.EventHandler(this.imgClose_Click);
			// 
			// imgSave
			// 
			this.imgSave.AutoSize = false;
			this.imgSave.Caption = "OK";
			this.imgSave.CaptionAtBottom = false;
			this.imgSave.ImageOff = null;
			this.imgSave.ImageOn = null;
			this.imgSave.Location = new System.Drawing.Point(288, 472);
			this.imgSave.Name = "imgSave";
			this.imgSave.ShowFocusRect = false;
			this.imgSave.Size = new System.Drawing.Size(80, 24);
			this.imgSave.TabIndex = 12;
			this.imgSave.Click += new System.EventHandler(this.imgSave_Click);
			this.imgSave.Load += new System.EventHandler(this.imgSave_Load);
			// 
			// FrmVPNMoreSettings
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(512, 512);
			this.Controls.Add(this.imgClose);
			this.Controls.Add(this.imgSave);
			this.Controls.Add(this.flexDataEncrypt);
			this.Controls.Add(this.grpLogonSecurity);
			this.Controls.Add(this.lblDataEncryption);
			this.DockPadding.Top = 22;
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "FrmVPNMoreSettings";
			this.Text = "FrmVPNMoreSettings";
			this.Load += new System.EventHandler(this.FrmVPNMoreSettings_Load);
			this.Controls.SetChildIndex(this.lblDataEncryption, 0);
			this.Controls.SetChildIndex(this.grpLogonSecurity, 0);
			this.Controls.SetChildIndex(this.flexDataEncrypt, 0);
			this.Controls.SetChildIndex(this.imgSave, 0);
			this.Controls.SetChildIndex(this.imgClose, 0);
			this.grpLogonSecurity.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Order matters: both lists must be filled before SetValues assigns SelectedIndex from the
		/// stored settings, or those indexes would point at no item.
		/// </summary>
		private void FrmVPNMoreSettings_Load(object sender, System.EventArgs e)
		{
			this.FillEncryptionMode();
			this.FillEAPOptions();
			this.SetValues();
		}

		#region Methods
		private void SetFontandButtons()
		{
			GUIFuncLib.initDialogImages(this, true);
			//fonts
			lblDataEncryption.Font=GUIFuncLib.ActiveSkin.FONTS_DATA;
			optProtocolAllowed.Font=optUseEAP.Font=chkUserWindowsLogon.Font=
			chkSPAP.Font=chkPAP.Font=chkolderMSCHAP.Font=chkMSCHAPV2.Font=
			chkMSCHAP.Font=chkCHAP.Font =GUIFuncLib.ActiveSkin.FONTS_DATA;
			
			//init controls
			GUIFuncLib.initImgButton28(imgProperties);
			GUIFuncLib.initImgButton28(imgSave);
			GUIFuncLib.initImgButton28(imgClose);
			GUIFuncLib.initCombo(flexDataEncrypt);
			GUIFuncLib.initCombo(flexEAPOption);
			
			//set form's title
			this.Text="VPN Advanced Settings";
		}

		/// <summary>
		/// Items are added in value order 0 to 3, so each item's index equals its ItemValue.
		/// SetValues and imgSave_Click rely on this by storing the index, not the value, as the
		/// encryption type.
		/// </summary>
		private void FillEncryptionMode()
		{
			FlexListItem objEncrypt=new FlexListItem();
			objEncrypt.ItemText="No encryption allowed (server will disconnect if it requires encryption)";
			objEncrypt.ItemValue="0";
			flexDataEncrypt.Items.Add(objEncrypt);
			objEncrypt=new FlexListItem();
			objEncrypt.ItemText="Optional encryption (connect even if no encryption)";
			objEncrypt.ItemValue="1";
			flexDataEncrypt.Items.Add(objEncrypt);
			objEncrypt=new FlexListItem();
			objEncrypt.ItemText="Require encryption (disconnect if server declines)";
			objEncrypt.ItemValue="2";
			flexDataEncrypt.Items.Add(objEncrypt);
			objEncrypt=new FlexListItem();
			objEncrypt.ItemText="Maximum strength encryption (disconnect if server declines)";
			objEncrypt.ItemValue="3";
			flexDataEncrypt.Items.Add(objEncrypt);
			// This default of index 2 (require encryption) holds only until SetValues overwrites
			// it from the settings.
			flexDataEncrypt.SelectedIndex=2;
		}

		private void FillEAPOptions()
		{
			FlexListItem objEAP=new FlexListItem();
			objEAP.ItemText="MD5-Challenge";
			objEAP.ItemValue="0";
			flexEAPOption.Items.Add(objEAP);
			objEAP=new FlexListItem();
			objEAP.ItemText="Smart Card or other certificate (encryption enabled)";
			objEAP.ItemValue="1";
			flexEAPOption.Items.Add(objEAP);
			flexEAPOption.SelectedIndex=1;
			// Checking this radio button fires optProtocolAllowed_CheckedChanged, which enables
			// the protocol boxes; SetValues may then switch to EAP.
			optProtocolAllowed.Checked=true;
		}
		#endregion

		#region Events
		private void imgClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Both radio buttons sit in the same group box, so checking either one unchecks the other
		/// and raises this event. The EAP list follows optUseEAP and the seven protocol boxes
		/// follow optProtocolAllowed. For example, with EAP chosen the EAP list is enabled and all
		/// seven boxes are disabled.
		/// </summary>
		private void optProtocolAllowed_CheckedChanged(object sender, System.EventArgs e)
		{
			this.flexEAPOption.Enabled=optUseEAP.Checked;
			this.chkCHAP.Enabled=optProtocolAllowed.Checked;
			this.chkMSCHAP.Enabled=optProtocolAllowed.Checked;
			this.chkMSCHAPV2.Enabled=optProtocolAllowed.Checked;
			this.chkolderMSCHAP.Enabled=optProtocolAllowed.Checked;
			this.chkPAP.Enabled=optProtocolAllowed.Checked;
			this.chkSPAP.Enabled=optProtocolAllowed.Checked;
			this.chkUserWindowsLogon.Enabled=optProtocolAllowed.Checked;
		}

		/// <summary>
		/// Older MS-CHAP is usable only when MS-CHAP is checked and protocols are allowed. Windows
		/// logon needs protocols allowed plus at least one of MS-CHAP or MS-CHAP v2. For example,
		/// MS-CHAP off and v2 on gives a disabled older box and an enabled logon box.
		/// </summary>
		private void chkMSCHAP_CheckedChanged(object sender, System.EventArgs e)
		{
			chkolderMSCHAP.Enabled=chkMSCHAP.Checked && optProtocolAllowed.Checked;
			chkUserWindowsLogon.Enabled=optProtocolAllowed.Checked;
			
			if(!chkMSCHAP.Checked && !chkMSCHAPV2.Checked)
				chkUserWindowsLogon.Enabled=false;
		
		}

		private void SetValues()
		{
			// EncryptionType is used as an item index, so it is expected to be 0 to 3; EAPOptions
			// is likewise expected to be 0 or 1.
			flexDataEncrypt.SelectedIndex=objSettings.EncryptionType;
			if(objSettings.UseEAP)
			{
				this.optUseEAP.Checked=true;
				this.flexEAPOption.SelectedIndex=objSettings.EAPOptions;
			}
			else
				this.optProtocolAllowed.Checked=true;
			this.chkCHAP.Checked=objSettings.CHAPRequired;
			this.chkMSCHAP.Checked=objSettings.MSCHAPRequired;
			this.chkMSCHAPV2.Checked=objSettings.MSCHAPv2Required;
			this.chkolderMSCHAP.Checked=objSettings.olderMSCHAPRequired;
			this.chkPAP.Checked=objSettings.PAPRequired;
			this.chkSPAP.Checked=objSettings.SPAPRequired;
			this.chkUserWindowsLogon.Checked=objSettings.UseWindowLogon;
			// Called directly because assigning a Checked value equal to the current one raises no
			// CheckedChanged event, so the enabled states would otherwise stay as FillEAPOptions
			// left them.
			chkMSCHAP_CheckedChanged(this, EventArgs.Empty);
		}

		private void imgSave_Click(object sender, System.EventArgs e)
		{

			// Rejects OK when none of the six protocol boxes is checked; the form stays open and
			// focus moves to the PAP box.
			if(!chkCHAP.Checked && !chkPAP.Checked && !chkSPAP.Checked && !chkMSCHAP.Checked && !chkMSCHAPV2.Checked && !chkolderMSCHAP.Checked)
			{
				DisplayMessage.Show("You must select at least one password authentication protocol.",this);
				chkPAP.Focus();
				return;
			}
			
			// Any index above 0 asks for encryption. If neither MS-CHAP box is checked but PAP,
			// SPAP or CHAP is, the user is warned. Answering No clears those three boxes and
			// returns without saving, so the next OK click may fail the empty-selection check
			// above. Answering Yes falls through to the save.
			if(flexDataEncrypt.SelectedIndex>0 && !chkMSCHAP.Checked && !chkMSCHAPV2.Checked)
				if(chkPAP.Checked || chkSPAP.Checked || chkCHAP.Checked)
					if(DisplayMessage.Show("The protocols you have selected include PAP, SPAP, and/or CHAP. If one of these is negotiated, data encryption will not occur. Do you wish to keep these settings ?",this,MessageBoxButtons.YesNo)==DialogResult.No)
					{
						chkPAP.Checked=false;
						chkSPAP.Checked=false;
						chkCHAP.Checked=false;
						return;
					}
						

			objSettings.CHAPRequired=chkCHAP.Checked;
			objSettings.MSCHAPRequired=chkMSCHAP.Checked;
			objSettings.MSCHAPv2Required=chkMSCHAPV2.Checked;
			objSettings.olderMSCHAPRequired=chkolderMSCHAP.Checked;
			objSettings.PAPRequired=chkPAP.Checked;
			objSettings.SPAPRequired=chkSPAP.Checked;
			objSettings.UseWindowLogon=chkUserWindowsLogon.Checked;
			objSettings.EncryptionType=flexDataEncrypt.SelectedIndex;
			objSettings.UseEAP=optUseEAP.Checked;
			// EAPOptions is reset to 0 whenever EAP is not chosen, so an earlier EAP index is not
			// kept.
			objSettings.EAPOptions=0;
			if(objSettings.UseEAP)
				objSettings.EAPOptions=flexEAPOption.SelectedIndex;
			this.Close();
		}

		private void imgSave_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Applies the same Windows logon rule as chkMSCHAP_CheckedChanged, without touching the
		/// older MS-CHAP box.
		/// </summary>
		private void chkMSCHAPV2_CheckedChanged(object sender, System.EventArgs e)
		{
			chkUserWindowsLogon.Enabled=optProtocolAllowed.Checked;
			
			if(!chkMSCHAP.Checked && !chkMSCHAPV2.Checked)
				chkUserWindowsLogon.Enabled=false;
		
		
		}
		#endregion


	}
}
