/*
 * Implements the dialog that edits the standard-applications profile: fixed slots for email, IM,
 * VPN, web and intranet, plus seven custom slots, each with an optional name box, a location box
 * and a Browse button. The constructor localises and styles the controls, links each Browse button
 * to its location box through Tag, and for some editions hides the VPN, intranet and IM rows and
 * moves the rows below them up. On Load the boxes are filled from
 * GUIFuncLib.DataHandler.StandardApplications. OK runs setValidValues, writes the boxes back into
 * the same StdApps items, asks DataHandler to persist them and closes the form. Some editions lock
 * custom slots 1 and 2, both when loading and when saving.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyreZo
{
	/// <summary>
	/// Summary description for FrmStdAppProfile.
	/// </summary>
	public class FrmStdAppProfile : RoundForm
	{
		#region Cosntructor 

		
		/// <summary>
		/// Builds the designer controls, then applies language strings, skin fonts, button styling
		/// and the per-edition layout. InitializeComponent must run first because every later step
		/// uses the controls it creates.
		/// </summary>
		public FrmStdAppProfile()
		{
			InitializeComponent();

			
			// The window title uses a different language key for the card edition than for every
			// other edition.
			if (GUIFuncLib.MelsatiaEdition != ZMEdition.cardEdition)
				this.Text = GUIFuncLib.ActiveLang.getString(Common.ApplicationManager);
			else
				this.Text = GUIFuncLib.ActiveLang.getString(Common.Edit_Standard_Applications);

			GUIFuncLib.initDialogImages(this, true, "Standard Applications",50,this.Height - 65);
			
			// Both panels take the form's background colour, overriding the fixed control colour
			// the designer gives pnl1.
			pnl1.BackColor = pnl2.BackColor = this.BackColor;
			
			lblMsg.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
			lblMsg.ForeColor = GUIFuncLib.ActiveSkin.COLORS_FORE_MESSAGE_TEXT;

			lblMessaging.Font = lblApplications.Font = GUIFuncLib.ActiveSkin.FONTS_DATA_BOLD;
			lblLocation.Font = lblAppName.Font = lblApp2.Font = lblLocation2.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;

			txtCustom1.Font = txtCustom2.Font = txtCustom3.Font = txtCustom4.Font = txtCustom5.Font = txtCustom6.Font = txtCustom7.Font =  txtEmail.Font = txtIM.Font = txtVPN.Font = txtInternet.Font = txtIntranet.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
			
			
            // For the mobile edition, four OEM flag values each get their own introductory
            // message. Any other edition or OEM flag gets the generic StdAppMsg text.
            if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.MobileEdition && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.Zenlera)
            {
                lblMsg.Text = GUIFuncLib.ActiveLang.getString(Common.StdAppMsgZenlera);
            }
            else
                if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.MobileEdition && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.Garvavel)
                {
                    lblMsg.Text = GUIFuncLib.ActiveLang.getString(Common.StdAppMsgGarvavel);
                }
                else
                    if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.MobileEdition && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.TreoHomeEdge)
                    {
                        lblMsg.Text = GUIFuncLib.ActiveLang.getString(Common.StdAppMsgTreo);
                    }
                    else
                        if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.MobileEdition && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.JCMobile)
                        {
                            lblMsg.Text = GUIFuncLib.ActiveLang.getString(Common.StdAppMsgVALDAVIO);
                        }
                        else
                        {
                            lblMsg.Text = GUIFuncLib.ActiveLang.getString(Common.StdAppMsg);
                        }
			lblAppName.Text = lblApp2.Text = GUIFuncLib.ActiveLang.getString(Common.Name);
			lblLocation.Text = lblLocation2.Text = GUIFuncLib.ActiveLang.getString(Common.Location);
			lblEmail.Text = GUIFuncLib.ActiveLang.getString(Common.Email);
			lblIM.Text = GUIFuncLib.ActiveLang.getString(Common.IM);
			lblInternet.Text = GUIFuncLib.ActiveLang.getString(Common.Web);
			lblIntranet.Text = GUIFuncLib.ActiveLang.getString(Common.Intranet);
			lblMessaging.Text = GUIFuncLib.ActiveLang.getString(Common.MessagingButtons);
			lblApplications.Text = GUIFuncLib.ActiveLang.getString(Common.ApplicationsButtons);
			imgButtonBrVPN.Caption = imgButtonBrIM.Caption = imgButtonBrEmail.Caption = imgButtonCustom7.Caption = imgButtonCustom6.Caption = imgButtonCustom5.Caption = imgButtonCustom4.Caption = imgButtonCustom3.Caption = imgButtonCustom2.Caption = imgButtonCustom1.Caption = imgButtonIntranet.Caption = imgButtonInternet.Caption = GUIFuncLib.ActiveLang.getString(Common.Browse);
			// The leading ampersand makes the first letter of the caption the keyboard mnemonic,
			// as in the designer's "&OK".
			imgButtonOk.Caption= "&" + GUIFuncLib.ActiveLang.getString(Common.Ok);

			lblAppName.TextAlign = lblApp2.TextAlign = ContentAlignment.MiddleLeft;

			// Sets all seven custom-name boxes to 12 characters, overriding the designer's limit
			// of 14.
			txtCustom1_Name.MaxLength = txtCustom2_Name.MaxLength = txtCustom3_Name.MaxLength = txtCustom4_Name.MaxLength = txtCustom5_Name.MaxLength =  txtCustom6_Name.MaxLength = txtCustom7_Name.MaxLength = 12;

			GUIFuncLib.initImgButton28(imgButtonOk);
			GUIFuncLib.initImgButton28(imgButtonBrEmail);
			GUIFuncLib.initImgButton28(imgButtonBrIM);
			GUIFuncLib.initImgButton28(imgButtonBrVPN);
			GUIFuncLib.initImgButton28(imgButtonInternet);
			GUIFuncLib.initImgButton28(imgButtonIntranet);
			GUIFuncLib.initImgButton28(imgButtonCustom1);
			GUIFuncLib.initImgButton28(imgButtonCustom2);
			GUIFuncLib.initImgButton28(imgButtonCustom3);
			GUIFuncLib.initImgButton28(imgButtonCustom4);
			GUIFuncLib.initImgButton28(imgButtonCustom5);
			GUIFuncLib.initImgButton28(imgButtonCustom6);
			GUIFuncLib.initImgButton28(imgButtonCustom7);


			// Each Browse button keeps its target text box in Tag. imgButtonBrowse_Click casts Tag
			// to TextBox, so any button wired to that handler needs a Tag here. All twelve buttons
			// the designer wires to it are covered below.
			imgButtonBrEmail.Tag = txtEmail;
			imgButtonBrIM.Tag = txtIM;
			imgButtonBrVPN.Tag = txtVPN;
			imgButtonInternet.Tag = txtInternet;
			imgButtonIntranet.Tag = txtIntranet;
			imgButtonCustom1.Tag = txtCustom1;
			imgButtonCustom2.Tag = txtCustom2;
			imgButtonCustom3.Tag = txtCustom3;
			imgButtonCustom4.Tag = txtCustom4;
			imgButtonCustom5.Tag = txtCustom5;

			imgButtonCustom6.Tag = txtCustom6;
			imgButtonCustom7.Tag = txtCustom7;


			//Remove VPN from ALL EXCEPT COMPANION and HOME EDITIONS
			if (GUIFuncLib.MelsatiaEdition == ZMEdition.corporateEdition	|| 
				GUIFuncLib.MelsatiaEdition == ZMEdition.personalEdition	||
				GUIFuncLib.MelsatiaEdition == ZMEdition.MobileEdition		||
				GUIFuncLib.MelsatiaEdition == ZMEdition.FieldForce		) 
			{
				// In these editions the VPN and intranet rows are hidden. Custom slots 1 and 2
				// then move up into those rows, and everything below them closes the gap.
				lblVPN.Visible = txtVPN.Visible = imgButtonBrVPN.Visible = false;
				lblIntranet.Visible = txtIntranet.Visible = imgButtonIntranet.Visible = false;                
				
				// lblVPN.Top still holds its position after the label is hidden. With the designer
				// rows, custom 1 moves from 152 to 88 and custom 2 from 184 to 120.
				txtCustom1_Name.Top = txtCustom1.Top = imgButtonCustom1.Top = lblVPN.Top;
				txtCustom2_Name.Top = txtCustom2.Top = imgButtonCustom2.Top = lblIntranet.Top;
				
				// Custom rows 6 and 7 move up four label heights. At the designer label height of
				// 16 that is 64 pixels, so row 6 goes from 216 to 152 and row 7 from 248 to 184.
				// This places them directly under custom 2.
				txtCustom6.Top -= lblVPN.Height * 4;
				txtCustom6_Name.Top -= lblVPN.Height * 4;
				imgButtonCustom6.Top -= lblVPN.Height * 4;

				
				
				txtCustom7.Top -= lblVPN.Height * 4;
				txtCustom7_Name.Top -= lblVPN.Height * 4;
				imgButtonCustom7.Top -= lblVPN.Height * 4;   
				
				// The OK button, pnl2 and the form shrink by five label heights, 80 pixels at
				// height 16, so OK moves from 624 to 544.
				imgButtonOk.Top -= lblVPN.Height * 5;
				pnl2.Height -= lblVPN.Height * 5;
				this.Height	-= lblVPN.Height * 5;

                // On top of the VPN and intranet removal, one mobile OEM also loses the IM row.
                // Custom 3 takes its place at 88, and custom 4 and 5 shift up one row (152 to 136
                // and 184 to 168). pnl1 shrinks and pnl2, OK and the form move up by the same 16
                // pixels.
                if (GUIFuncLib.MelsatiaEdition == ZMEdition.MobileEdition && GUIFuncLib.MelsatiaOEMCard == OEMCard.Treo)
				{
					lblIM.Visible = txtIM.Visible = imgButtonBrIM.Visible = false;
					txtCustom3_Name.Top = txtCustom3.Top = imgButtonCustom3.Top = lblIM.Top;
					
					txtCustom4.Top -= lblIM.Height;
					txtCustom4_Name.Top -= lblIM.Height;
					imgButtonCustom4.Top -= lblIM.Height;
					
					txtCustom5.Top -= lblIM.Height;
					txtCustom5_Name.Top -= lblIM.Height;
					imgButtonCustom5.Top -= lblIM.Height;
					
					pnl1.Height -= lblIM.Height;
					pnl2.Top -= lblIM.Height;
					imgButtonOk.Top -= lblIM.Height;
					this.Height	-= lblIM.Height;
				}
			}

			// Clears the left, right and top dock padding, including the top padding of 24 that
			// the designer sets.
			this.DockPadding.Right = this.DockPadding.Left = this.DockPadding.Top = 0;
		}

		#endregion
		
		#region Class Members

		private ZMLabel lblMsg;
		private ImgButton imgButtonOk;
		/// <summary>
		/// One file dialog, limited to .exe files, is shared by every Browse button.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialogApp;
		private ZMPanel pnl1;
		private ImgButton imgButtonBrIM;
		private ImgButton imgButtonBrEmail;
		private ZMTextBox txtIM;
		private ZMTextBox txtEmail;
		private ZMLabel lblIM;
		private ZMLabel lblEmail;
		private ZMPanel pnl2;
		private ZMTextBox txtCustom2_Name;
		private ZMTextBox txtCustom1_Name;
		private ImgButton imgButtonCustom2;
		private ZMTextBox txtCustom2;
		private ZMTextBox txtCustom1;
		private ImgButton imgButtonCustom1;
		private ZMTextBox txtCustom3_Name;
		private ImgButton imgButtonCustom3;
		private ZMTextBox txtCustom3;
		private ImgButton imgButtonInternet;
		private ZMTextBox txtInternet;
		private ZMLabel lblInternet;
		private ZMLabel lblMessaging;
		private ZMLabel lblApplications;
		private ImgButton imgButtonBrVPN;
		private ZMTextBox txtVPN;
		private ZMLabel lblVPN;
		private ZMTextBox txtIntranet;
		private ImgButton imgButtonIntranet;
		private ZMLabel lblIntranet;
		private ZMLabel lblLocation;
		private ZMLabel lblAppName;
		private ZMLabel lblLocation2;
		private ZMLabel lblAppName2;
		private ZMLabel lblApp2;
		private ZMTextBox txtCustom4_Name;
		private ZMTextBox txtCustom4;
		private ImgButton imgButtonCustom4;
		private ZMTextBox txtCustom5_Name;
		private ZMTextBox txtCustom5;
		private ImgButton imgButtonCustom5;
		private ImgButton imgButtonCustom7;
		private ZMTextBox txtCustom7_Name;
		private ZMTextBox txtCustom7;
		private ImgButton imgButtonCustom6;
		private ZMTextBox txtCustom6_Name;
		private ZMTextBox txtCustom6;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Dispose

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
		#endregion

		#region Web Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblMsg = new ZMLabel();
			this.imgButtonOk = new ImgButton();
			this.openFileDialogApp = new System.Windows.Forms.OpenFileDialog();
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
			this.lblAppName2 = new ZMLabel();
			this.pnl1.SuspendLayout();
			this.pnl2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMsg
			// 
			this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMsg.Location = new System.Drawing.Point(16, 32);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(416, 64);
			this.lblMsg.TabIndex = 3;
			this.lblMsg.Text = "Please select the standard applications, you wish to set up for Safari.  Please a" +
				"lso indicate, whether a VPN connection is required for each application.";
			// 
			// imgButtonOk
			// 
			this.imgButtonOk.AutoSize = false;
			this.imgButtonOk.Caption = "&OK";
			this.imgButtonOk.CaptionAtBottom = false;
			this.imgButtonOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonOk.ImageOff = null;
			this.imgButtonOk.ImageOn = null;
			this.imgButtonOk.Location = new System.Drawing.Point(336, 624);
			this.imgButtonOk.Name = "imgButtonOk";
			this.imgButtonOk.ShowFocusRect = true;
			this.imgButtonOk.Size = new System.Drawing.Size(80, 24);
			this.imgButtonOk.TabIndex = 6;
			this.imgButtonOk.Click += new System.EventHandler(this.imgButtonOk_Click);
			// 
			// openFileDialogApp
			// 
			this.openFileDialogApp.AddExtension = false;
			this.openFileDialogApp.DefaultExt = "exe";
			this.openFileDialogApp.Filter = "Executable Files|*.exe";
			this.openFileDialogApp.Title = "Select Application";
			// 
			// pnl1
			// 
			this.pnl1.BackColor = System.Drawing.SystemColors.Control;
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
			this.pnl1.Location = new System.Drawing.Point(13, 96);
			this.pnl1.Name = "pnl1";
			this.pnl1.Size = new System.Drawing.Size(419, 208);
			this.pnl1.TabIndex = 4;
			// 
			// imgButtonCustom5
			// 
			this.imgButtonCustom5.AutoSize = false;
			this.imgButtonCustom5.Caption = "Browse";
			this.imgButtonCustom5.CaptionAtBottom = false;
			this.imgButtonCustom5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonCustom5.ImageOff = null;
			this.imgButtonCustom5.ImageOn = null;
			this.imgButtonCustom5.Location = new System.Drawing.Point(332, 182);
			this.imgButtonCustom5.Name = "imgButtonCustom5";
			this.imgButtonCustom5.ShowFocusRect = true;
			this.imgButtonCustom5.Size = new System.Drawing.Size(80, 24);
			this.imgButtonCustom5.TabIndex = 17;
			this.imgButtonCustom5.Click += new System.EventHandler(this.imgButtonBrowse_Click);
			// 
			// txtCustom5_Name
			// 
			this.txtCustom5_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustom5_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.txtCustom5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCustom5.Location = new System.Drawing.Point(108, 184);
			this.txtCustom5.MaxLength = 200;
			this.txtCustom5.Name = "txtCustom5";
			this.txtCustom5.Size = new System.Drawing.Size(192, 22);
			this.txtCustom5.TabIndex = 16;
			this.txtCustom5.Text = "";
			// 
			// imgButtonCustom4
			// 
			this.imgButtonCustom4.AutoSize = false;
			this.imgButtonCustom4.Caption = "Browse";
			this.imgButtonCustom4.CaptionAtBottom = false;
			this.imgButtonCustom4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonCustom4.ImageOff = null;
			this.imgButtonCustom4.ImageOn = null;
			this.imgButtonCustom4.Location = new System.Drawing.Point(332, 152);
			this.imgButtonCustom4.Name = "imgButtonCustom4";
			this.imgButtonCustom4.ShowFocusRect = true;
			this.imgButtonCustom4.Size = new System.Drawing.Size(80, 24);
			this.imgButtonCustom4.TabIndex = 14;
			this.imgButtonCustom4.Click += new System.EventHandler(this.imgButtonBrowse_Click);
			// 
			// txtCustom4_Name
			// 
			this.txtCustom4_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustom4_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.txtCustom4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCustom4.Location = new System.Drawing.Point(108, 152);
			this.txtCustom4.MaxLength = 200;
			this.txtCustom4.Name = "txtCustom4";
			this.txtCustom4.Size = new System.Drawing.Size(192, 22);
			this.txtCustom4.TabIndex = 13;
			this.txtCustom4.Text = "";
			// 
			// lblLocation
			// 
			this.lblLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLocation.Location = new System.Drawing.Point(112, 32);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(192, 16);
			this.lblLocation.TabIndex = 2;
			this.lblLocation.Text = "Location";
			this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblAppName
			// 
			this.lblAppName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAppName.Location = new System.Drawing.Point(7, 32);
			this.lblAppName.Name = "lblAppName";
			this.lblAppName.Size = new System.Drawing.Size(72, 16);
			this.lblAppName.TabIndex = 1;
			this.lblAppName.Text = "Name";
			this.lblAppName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMessaging
			// 
			this.lblMessaging.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.txtCustom3_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.imgButtonCustom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonCustom3.ImageOff = null;
			this.imgButtonCustom3.ImageOn = null;
			this.imgButtonCustom3.Location = new System.Drawing.Point(332, 120);
			this.imgButtonCustom3.Name = "imgButtonCustom3";
			this.imgButtonCustom3.ShowFocusRect = true;
			this.imgButtonCustom3.Size = new System.Drawing.Size(80, 24);
			this.imgButtonCustom3.TabIndex = 11;
			this.imgButtonCustom3.Click += new System.EventHandler(this.imgButtonBrowse_Click);
			// 
			// txtCustom3
			// 
			this.txtCustom3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCustom3.Location = new System.Drawing.Point(108, 120);
			this.txtCustom3.MaxLength = 200;
			this.txtCustom3.Name = "txtCustom3";
			this.txtCustom3.Size = new System.Drawing.Size(192, 22);
			this.txtCustom3.TabIndex = 10;
			this.txtCustom3.Text = "";
			// 
			// imgButtonBrIM
			// 
			this.imgButtonBrIM.AutoSize = false;
			this.imgButtonBrIM.Caption = "Browse";
			this.imgButtonBrIM.CaptionAtBottom = false;
			this.imgButtonBrIM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonBrIM.ImageOff = null;
			this.imgButtonBrIM.ImageOn = null;
			this.imgButtonBrIM.Location = new System.Drawing.Point(332, 88);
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
			this.imgButtonBrEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonBrEmail.ImageOff = null;
			this.imgButtonBrEmail.ImageOn = null;
			this.imgButtonBrEmail.Location = new System.Drawing.Point(332, 56);
			this.imgButtonBrEmail.Name = "imgButtonBrEmail";
			this.imgButtonBrEmail.ShowFocusRect = true;
			this.imgButtonBrEmail.Size = new System.Drawing.Size(80, 24);
			this.imgButtonBrEmail.TabIndex = 5;
			this.imgButtonBrEmail.Click += new System.EventHandler(this.imgButtonBrowse_Click);
			// 
			// txtIM
			// 
			this.txtIM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtIM.Location = new System.Drawing.Point(108, 88);
			this.txtIM.MaxLength = 200;
			this.txtIM.Name = "txtIM";
			this.txtIM.Size = new System.Drawing.Size(192, 22);
			this.txtIM.TabIndex = 7;
			this.txtIM.Text = "";
			// 
			// txtEmail
			// 
			this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtEmail.Location = new System.Drawing.Point(108, 56);
			this.txtEmail.MaxLength = 200;
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(192, 22);
			this.txtEmail.TabIndex = 4;
			this.txtEmail.Text = "";
			// 
			// lblIM
			// 
			this.lblIM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblIM.Location = new System.Drawing.Point(7, 88);
			this.lblIM.Name = "lblIM";
			this.lblIM.Size = new System.Drawing.Size(72, 16);
			this.lblIM.TabIndex = 6;
			this.lblIM.Text = "IM";
			this.lblIM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEmail
			// 
			this.lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblEmail.Location = new System.Drawing.Point(7, 56);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(72, 16);
			this.lblEmail.TabIndex = 3;
			this.lblEmail.Text = "Email";
			this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
			this.pnl2.Location = new System.Drawing.Point(13, 304);
			this.pnl2.Name = "pnl2";
			this.pnl2.Size = new System.Drawing.Size(419, 288);
			this.pnl2.TabIndex = 5;
			this.pnl2.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl2_Paint);
			// 
			// txtCustom6
			// 
			this.txtCustom6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustom6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCustom6.Location = new System.Drawing.Point(104, 216);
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
			this.imgButtonCustom7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonCustom7.ImageOff = null;
			this.imgButtonCustom7.ImageOn = null;
			this.imgButtonCustom7.Location = new System.Drawing.Point(333, 248);
			this.imgButtonCustom7.Name = "imgButtonCustom7";
			this.imgButtonCustom7.ShowFocusRect = true;
			this.imgButtonCustom7.Size = new System.Drawing.Size(80, 24);
			this.imgButtonCustom7.TabIndex = 23;
			this.imgButtonCustom7.Click += new System.EventHandler(this.imgButtonBrowse_Click);
			// 
			// txtCustom7_Name
			// 
			this.txtCustom7_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustom7_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.txtCustom7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCustom7.Location = new System.Drawing.Point(104, 248);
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
			this.imgButtonCustom6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonCustom6.ImageOff = null;
			this.imgButtonCustom6.ImageOn = null;
			this.imgButtonCustom6.Location = new System.Drawing.Point(333, 216);
			this.imgButtonCustom6.Name = "imgButtonCustom6";
			this.imgButtonCustom6.ShowFocusRect = true;
			this.imgButtonCustom6.Size = new System.Drawing.Size(80, 24);
			this.imgButtonCustom6.TabIndex = 20;
			this.imgButtonCustom6.Click += new System.EventHandler(this.imgButtonBrowse_Click);
			// 
			// txtCustom6_Name
			// 
			this.txtCustom6_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustom6_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCustom6_Name.Location = new System.Drawing.Point(8, 216);
			this.txtCustom6_Name.MaxLength = 14;
			this.txtCustom6_Name.Name = "txtCustom6_Name";
			this.txtCustom6_Name.Size = new System.Drawing.Size(80, 22);
			this.txtCustom6_Name.TabIndex = 18;
			this.txtCustom6_Name.Text = "";
			// 
			// lblApp2
			// 
			this.lblApp2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblApp2.Location = new System.Drawing.Point(8, 32);
			this.lblApp2.Name = "lblApp2";
			this.lblApp2.Size = new System.Drawing.Size(72, 16);
			this.lblApp2.TabIndex = 1;
			this.lblApp2.Text = "Name";
			this.lblApp2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLocation2
			// 
			this.lblLocation2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLocation2.Location = new System.Drawing.Point(104, 32);
			this.lblLocation2.Name = "lblLocation2";
			this.lblLocation2.Size = new System.Drawing.Size(192, 16);
			this.lblLocation2.TabIndex = 2;
			this.lblLocation2.Text = "Location";
			this.lblLocation2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtIntranet
			// 
			this.txtIntranet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIntranet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtIntranet.Location = new System.Drawing.Point(105, 120);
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
			this.imgButtonIntranet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonIntranet.ImageOff = null;
			this.imgButtonIntranet.ImageOn = null;
			this.imgButtonIntranet.Location = new System.Drawing.Point(332, 120);
			this.imgButtonIntranet.Name = "imgButtonIntranet";
			this.imgButtonIntranet.ShowFocusRect = true;
			this.imgButtonIntranet.Size = new System.Drawing.Size(80, 24);
			this.imgButtonIntranet.TabIndex = 11;
			this.imgButtonIntranet.Click += new System.EventHandler(this.imgButtonBrowse_Click);
			// 
			// lblIntranet
			// 
			this.lblIntranet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.imgButtonBrVPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonBrVPN.ImageOff = null;
			this.imgButtonBrVPN.ImageOn = null;
			this.imgButtonBrVPN.Location = new System.Drawing.Point(332, 88);
			this.imgButtonBrVPN.Name = "imgButtonBrVPN";
			this.imgButtonBrVPN.ShowFocusRect = true;
			this.imgButtonBrVPN.Size = new System.Drawing.Size(80, 24);
			this.imgButtonBrVPN.TabIndex = 8;
			this.imgButtonBrVPN.Click += new System.EventHandler(this.imgButtonBrowse_Click);
			// 
			// txtVPN
			// 
			this.txtVPN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtVPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtVPN.Location = new System.Drawing.Point(105, 88);
			this.txtVPN.MaxLength = 200;
			this.txtVPN.Name = "txtVPN";
			this.txtVPN.Size = new System.Drawing.Size(192, 22);
			this.txtVPN.TabIndex = 7;
			this.txtVPN.Text = "";
			// 
			// lblVPN
			// 
			this.lblVPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblVPN.Location = new System.Drawing.Point(8, 88);
			this.lblVPN.Name = "lblVPN";
			this.lblVPN.Size = new System.Drawing.Size(72, 16);
			this.lblVPN.TabIndex = 6;
			this.lblVPN.Text = "VPN";
			this.lblVPN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblApplications
			// 
			this.lblApplications.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.imgButtonInternet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonInternet.ImageOff = null;
			this.imgButtonInternet.ImageOn = null;
			this.imgButtonInternet.Location = new System.Drawing.Point(332, 56);
			this.imgButtonInternet.Name = "imgButtonInternet";
			this.imgButtonInternet.ShowFocusRect = true;
			this.imgButtonInternet.Size = new System.Drawing.Size(80, 24);
			this.imgButtonInternet.TabIndex = 5;
			this.imgButtonInternet.Click += new System.EventHandler(this.imgButtonBrowse_Click);
			// 
			// txtInternet
			// 
			this.txtInternet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInternet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtInternet.Location = new System.Drawing.Point(104, 56);
			this.txtInternet.MaxLength = 200;
			this.txtInternet.Name = "txtInternet";
			this.txtInternet.Size = new System.Drawing.Size(192, 22);
			this.txtInternet.TabIndex = 4;
			this.txtInternet.Text = "";
			// 
			// lblInternet
			// 
			this.lblInternet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.txtCustom2_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.txtCustom1_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.imgButtonCustom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonCustom2.ImageOff = null;
			this.imgButtonCustom2.ImageOn = null;
			this.imgButtonCustom2.Location = new System.Drawing.Point(332, 184);
			this.imgButtonCustom2.Name = "imgButtonCustom2";
			this.imgButtonCustom2.ShowFocusRect = true;
			this.imgButtonCustom2.Size = new System.Drawing.Size(80, 24);
			this.imgButtonCustom2.TabIndex = 17;
			this.imgButtonCustom2.Click += new System.EventHandler(this.imgButtonBrowse_Click);
			// 
			// txtCustom2
			// 
			this.txtCustom2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCustom2.Location = new System.Drawing.Point(104, 184);
			this.txtCustom2.MaxLength = 200;
			this.txtCustom2.Name = "txtCustom2";
			this.txtCustom2.Size = new System.Drawing.Size(192, 22);
			this.txtCustom2.TabIndex = 16;
			this.txtCustom2.Text = "";
			// 
			// txtCustom1
			// 
			this.txtCustom1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCustom1.Location = new System.Drawing.Point(104, 152);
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
			this.imgButtonCustom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonCustom1.ImageOff = null;
			this.imgButtonCustom1.ImageOn = null;
			this.imgButtonCustom1.Location = new System.Drawing.Point(332, 152);
			this.imgButtonCustom1.Name = "imgButtonCustom1";
			this.imgButtonCustom1.ShowFocusRect = true;
			this.imgButtonCustom1.Size = new System.Drawing.Size(80, 24);
			this.imgButtonCustom1.TabIndex = 14;
			this.imgButtonCustom1.Click += new System.EventHandler(this.imgButtonBrowse_Click);
			// 
			// lblAppName2
			// 
			this.lblAppName2.Location = new System.Drawing.Point(0, 0);
			this.lblAppName2.Name = "lblAppName2";
			this.lblAppName2.TabIndex = 0;
			// 
			// FrmStdAppProfile
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
			this.ClientSize = new System.Drawing.Size(448, 672);
			this.Controls.Add(this.pnl2);
			this.Controls.Add(this.pnl1);
			this.Controls.Add(this.imgButtonOk);
			this.Controls.Add(this.lblMsg);
			this.DockPadding.Top = 24;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "FrmStdAppProfile";
			this.Text = "FrmStdAppProfile";
			this.Load += new System.EventHandler(this.FrmStdAppProfile_Load);
			this.Controls.SetChildIndex(this.lblMsg, 0);
			this.Controls.SetChildIndex(this.imgButtonOk, 0);
			this.Controls.SetChildIndex(this.pnl1, 0);
			this.Controls.SetChildIndex(this.pnl2, 0);
			this.pnl1.ResumeLayout(false);
			this.pnl2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Opens the shared file dialog in the Program Files folder and copies the chosen path into
		/// the text box stored in the button's Tag. If the dialog is cancelled or returns an empty
		/// file name, the box keeps its current text.
		/// </summary>
		private void imgButtonBrowse_Click(object sender, System.EventArgs e)
		{
			ImgButton btn = (ImgButton) sender;
			openFileDialogApp.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

			DialogResult result = openFileDialogApp.ShowDialog(this);
			
			if(result == DialogResult.OK && openFileDialogApp.FileName.Length > 0)
			{
				TextBox textBox = (TextBox) btn.Tag;
				textBox.Text = openFileDialogApp.FileName;
			}

		}

		/// <summary>
		/// Loads every slot from the stored standard applications, using one string key per slot.
		/// Each key's strLocation fills the location box and, for custom slots, strAppName fills
		/// the name box.
		/// </summary>
		private void FrmStdAppProfile_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception, for example from a missing item, is caught below. The fields
				// already filled keep their values and the rest stay empty.
				StdApps stdApps = GUIFuncLib.DataHandler.StandardApplications;
				
				
				txtVPN.Text = stdApps.GetItem("KeyStdVPN").strLocation;

				txtEmail.Text = stdApps.GetItem("KeyStdEmail").strLocation;
				txtIM.Text = stdApps.GetItem("KeyStdIM").strLocation;
				txtInternet.Text = stdApps.GetItem("KeyStdWeb").strLocation;
				txtIntranet.Text	= stdApps.GetItem("KeyStdIntranet").strLocation;
				

				if (stdApps.GetItem("KeyStdCustom1").strAppName == Common.SalesForce)
					txtCustom1_Name.Text	= Common.SalesForce;
				else
					txtCustom1_Name.Text	= stdApps.GetItem("KeyStdCustom1").strAppName;

  				
				if (stdApps.GetItem("KeyStdCustom1").strAppName == Common.SalesForce)
					txtCustom1.Text	= stdApps.GetItem("KeyStdCustom1").strLocation;
				else
					txtCustom1.Text	= stdApps.GetItem("KeyStdCustom1").strLocation;
				

				if (stdApps.GetItem("KeyStdCustom2").strAppName == Common.WebAct)
					txtCustom2_Name.Text = Common.WebAct;
				else
					txtCustom2_Name.Text = stdApps.GetItem("KeyStdCustom2").strAppName;
				
				
				if (stdApps.GetItem("KeyStdCustom2").strAppName == Common.WebAct)
					txtCustom2.Text = stdApps.GetItem("KeyStdCustom2").strLocation;
				else
					txtCustom2.Text = stdApps.GetItem("KeyStdCustom2").strLocation;

				
				
				
				txtCustom3.Text		= stdApps.GetItem("KeyStdCustom3").strLocation;
				txtCustom3_Name.Text= stdApps.GetItem("KeyStdCustom3").strAppName;

				txtCustom4_Name.Text = stdApps.GetItem("KeyStdCustom4").strAppName;
				txtCustom4.Text = stdApps.GetItem("KeyStdCustom4").strLocation;


				txtCustom5_Name.Text = stdApps.GetItem("KeyStdCustom5").strAppName;
				txtCustom5.Text = stdApps.GetItem("KeyStdCustom5").strLocation;

				txtCustom6_Name.Text = stdApps.GetItem("KeyStdCustom6").strAppName;
				txtCustom6.Text = stdApps.GetItem("KeyStdCustom6").strLocation;

				txtCustom7_Name.Text = stdApps.GetItem("KeyStdCustom7").strAppName;
				txtCustom7.Text = stdApps.GetItem("KeyStdCustom7").strLocation;


				// Disable 'SalesForce' and 'WebAct' in te Melsatia Client Edition
				if ( 
					(stdApps.GetItem("KeyStdCustom1").strAppName == Common.SalesForce && GUIFuncLib.MelsatiaEdition == ZMEdition.cardEdition) || 
					(stdApps.GetItem("KeyStdCustom1").strAppName == Common.MMS && GUIFuncLib.MelsatiaEdition == ZMEdition.FieldForce)
					)
				{
					txtCustom1.Enabled = false;
					txtCustom1_Name.Enabled = false;
					imgButtonCustom1.Enabled = false;
				}
				if (
					(stdApps.GetItem("KeyStdCustom2").strAppName == Common.WebAct && GUIFuncLib.MelsatiaEdition == ZMEdition.cardEdition)
					)
				{
					txtCustom2.Enabled = false;
					txtCustom2_Name.Enabled = false;
					imgButtonCustom2.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				// The error is logged and the dialog still opens.
				GUIFuncLib.ActiveBugsHandler.Log(ex,"VALDAVIO");
			}
		}

		/// <summary>
		/// Returns true only if every visible custom slot has both a name and a location, or
		/// neither. For example, name "Notes" with an empty location fails. The first pair that
		/// fails shows the PleaseEnterAppName error and stops the check. The fixed slots (email,
		/// IM, VPN, web and intranet) are not checked.
		/// </summary>
		private bool setValidValues ()
		{
			bool result = true;
			
			if (txtCustom1.Visible)
				if ((txtCustom1.Text == string.Empty && txtCustom1_Name.Text != string.Empty) || (txtCustom1_Name.Text == string.Empty && txtCustom1.Text != string.Empty))
				{
					result = false;
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName), this, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return result;
				}


			if (txtCustom2.Visible)
				if ((txtCustom2.Text == string.Empty && txtCustom2_Name.Text != string.Empty) || (txtCustom2_Name.Text == string.Empty && txtCustom2.Text != string.Empty))
				{
					result = false;
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName), this, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return result;
				}
			
			if (txtCustom3.Visible)		
				if ((txtCustom3.Text == string.Empty && txtCustom3_Name.Text != string.Empty) || (txtCustom3_Name.Text == string.Empty && txtCustom3.Text != string.Empty))
				{
					result = false;
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName), this, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return result;
				}
			
			
			if (txtCustom4.Visible)		
				if ((txtCustom4.Text == string.Empty && txtCustom4_Name.Text != string.Empty) || (txtCustom4_Name.Text == string.Empty && txtCustom4.Text != string.Empty))
				{
					result = false;
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName), this, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return result;
				}
			
			if (txtCustom5.Visible)		
				if ((txtCustom5.Text == string.Empty && txtCustom5_Name.Text != string.Empty) || (txtCustom5_Name.Text == string.Empty && txtCustom5.Text != string.Empty))
				{
					result = false;
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName), this, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return result;
				}

			if (txtCustom6.Visible)
				if ((txtCustom6.Text == string.Empty && txtCustom6_Name.Text != string.Empty) || (txtCustom6_Name.Text == string.Empty && txtCustom6.Text != string.Empty))
				{
					result = false;
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName), this, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return result;
				}

			if (txtCustom7.Visible)		
				if ((txtCustom7.Text == string.Empty && txtCustom7_Name.Text != string.Empty) || (txtCustom7_Name.Text == string.Empty && txtCustom7.Text != string.Empty))
				{
					result = false;
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName), this, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

			return result;
		}

		/// <summary>
		/// If validation fails, the method returns before the try block, so the dialog stays open
		/// for correction. Once validation passes, the finally block closes the form whether the
		/// save succeeds or throws.
		/// </summary>
		private void imgButtonOk_Click(object sender, System.EventArgs e)
		{
			if (!this.setValidValues())
				return;

			try
			{
				StdApps stdApps = GUIFuncLib.DataHandler.StandardApplications;
				
				stdApps.GetItem("KeyStdVPN").strLocation		= txtVPN.Text;
				stdApps.GetItem("KeyStdEmail").strLocation		= txtEmail.Text;
				stdApps.GetItem("KeyStdIM").strLocation			= txtIM.Text;
				stdApps.GetItem("KeyStdWeb").strLocation		= txtInternet.Text;
				stdApps.GetItem("KeyStdIntranet").strLocation	= txtIntranet.Text;
				
				// Slot 1 is written only when it is not locked under the same rule used in Load. A
				// locked preset keeps its stored name and location even though the boxes show
				// them.
				if (!(stdApps.GetItem("KeyStdCustom1").strAppName == Common.SalesForce && GUIFuncLib.MelsatiaEdition == ZMEdition.cardEdition) && !(stdApps.GetItem("KeyStdCustom1").strAppName == Common.MMS && GUIFuncLib.MelsatiaEdition == ZMEdition.FieldForce))
				{
					stdApps.GetItem("KeyStdCustom1").strLocation = txtCustom1.Text;
					stdApps.GetItem("KeyStdCustom1").strAppName	= txtCustom1_Name.Text;
				}

				if (!(stdApps.GetItem("KeyStdCustom2").strAppName == Common.WebAct && GUIFuncLib.MelsatiaEdition == ZMEdition.cardEdition))
				{
					stdApps.GetItem("KeyStdCustom2").strLocation = txtCustom2.Text;
					stdApps.GetItem("KeyStdCustom2").strAppName	= txtCustom2_Name.Text;
				}

				stdApps.GetItem("KeyStdCustom3").strLocation	= txtCustom3.Text;
				stdApps.GetItem("KeyStdCustom3").strAppName		= txtCustom3_Name.Text;

				stdApps.GetItem("KeyStdCustom4").strLocation = txtCustom4.Text;
				stdApps.GetItem("KeyStdCustom4").strAppName = txtCustom4_Name.Text;

				stdApps.GetItem("KeyStdCustom5").strLocation = txtCustom5.Text;
				stdApps.GetItem("KeyStdCustom5").strAppName = txtCustom5_Name.Text;

				stdApps.GetItem("KeyStdCustom6").strLocation = txtCustom6.Text;
				stdApps.GetItem("KeyStdCustom6").strAppName = txtCustom6_Name.Text;

				stdApps.GetItem("KeyStdCustom7").strLocation = txtCustom7.Text;
				stdApps.GetItem("KeyStdCustom7").strAppName = txtCustom7_Name.Text;

				// Persists the whole set after every item has been updated. It must come after all
				// the assignments above, or later slots would not be saved.
				GUIFuncLib.DataHandler.UpdateStandardApplications();
			}
			catch(Exception ex)
			{
				// A failure in any assignment or in the save is logged and not shown to the user.
				// Items already assigned before the failure stay changed in memory.
				GUIFuncLib.ActiveBugsHandler.Log(ex,"VALDAVIO");
			}
			finally
			{
				this.Close();
			}
		}

		private void pnl2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void imgButtonBrEmail_Load(object sender, System.EventArgs e)
		{
		
		}

	}
}
