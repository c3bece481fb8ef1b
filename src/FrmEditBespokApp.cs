/*
 * Shows the bespoke applications as editable rows inside a scrolling panel and writes the edited
 * rows back when OK is pressed. On load, the shared BespokeApplications list is padded to
 * MaxBespokeApps entries, and each entry becomes one row: a checkbox, a name box, a location box
 * and a Browse button. Saving reads the rows back by position in pnlInner.Controls, keeps the rows
 * that have both a name and a location, pads the list with empty entries, then calls
 * UpdateBespokeApplications. For non-admins, mandatory rows are locked; for admins, the mandatory
 * flag is carried in each checkbox Tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyreZo
{
	public class FrmEditBespokApp : RoundForm
	{
		private ZMPanel pnlOuter;
		private ZMPanel pnlInner;
		private ImgButton imgButtonOk;
		private ZMLabel lblAdd;
		private ZMLabel lblAppName;
		private ZMLabel lblLocation;
		private OpenFileDialog openFileDialogApp;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// m_blnIsAdmin is stored here, before the Load event runs loadApps, because it decides
		/// both locking and how the mandatory flag is stored.
		/// </summary>
		public FrmEditBespokApp(bool blnIsAdmin)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            lblMsg.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
            lblMsg.ForeColor = GUIFuncLib.ActiveSkin.COLORS_FORE_MESSAGE_TEXT;
            lblMsg.Text = GUIFuncLib.ActiveLang.getString(Common.Bespoke_Applications_Message);
            lblAdd.Text = GUIFuncLib.ActiveLang.getString(Common.AddToShortcutBar);
            lblAppName.Text = GUIFuncLib.ActiveLang.getString(Common.ApplicationName);
            lblLocation.Text = GUIFuncLib.ActiveLang.getString(Common.Location);
            lblLocation.Font = lblAppName.Font = lblAdd.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
            pnlInner.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
			this.Text = GUIFuncLib.ActiveLang.getString(Common.Edit_Bespoke_Applications);
            GUIFuncLib.initDialogImages(this, true, "Bespoke Applications", 50, this.Height-65);
            GUIFuncLib.initImgButton28(imgButtonOk);
			imgButtonOk.Caption = "&"+GUIFuncLib.ActiveLang.getString(Common.Ok);
			m_blnIsAdmin = blnIsAdmin;
			// InitializeComponent sets DockPadding.Top to 24; this clears it so the content is not
			// pushed down.
			this.DockPadding.Top = this.DockPadding.Left = this.DockPadding.Right = 0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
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
            this.pnlOuter = new ZMPanel();
            this.pnlInner = new ZMPanel();
            this.lblAdd = new ZMLabel();
            this.lblAppName = new ZMLabel();
            this.lblLocation = new ZMLabel();
            this.imgButtonOk = new ImgButton();
            this.openFileDialogApp = new System.Windows.Forms.OpenFileDialog();
            this.lblMsg = new ZMLabel();
            this.pnlOuter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOuter
            // 
            this.pnlOuter.AutoScroll = true;
            this.pnlOuter.Controls.Add(this.pnlInner);
            this.pnlOuter.Location = new System.Drawing.Point(16, 104);
            this.pnlOuter.Name = "pnlOuter";
            this.pnlOuter.Size = new System.Drawing.Size(552, 200);
            this.pnlOuter.TabIndex = 7;
            // 
            // pnlInner
            // 
            this.pnlInner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlInner.Location = new System.Drawing.Point(0, 0);
            this.pnlInner.Name = "pnlInner";
            this.pnlInner.Size = new System.Drawing.Size(528, 24);
            this.pnlInner.TabIndex = 0;
            // 
            // lblAdd
            // 
            this.lblAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdd.Location = new System.Drawing.Point(16, 72);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(104, 32);
            this.lblAdd.TabIndex = 4;
            this.lblAdd.Text = "Add to Shortcut Bar";
            this.lblAdd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAppName
            // 
            this.lblAppName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppName.Location = new System.Drawing.Point(112, 80);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(136, 16);
            this.lblAppName.TabIndex = 5;
            this.lblAppName.Text = "Application Name";
            this.lblAppName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLocation
            // 
            this.lblLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.Location = new System.Drawing.Point(256, 80);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(184, 16);
            this.lblLocation.TabIndex = 6;
            this.lblLocation.Text = "Location";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imgButtonOk
            // 
            this.imgButtonOk.AutoSize = false;
            this.imgButtonOk.Caption = "";
            this.imgButtonOk.CaptionAtBottom = false;
            this.imgButtonOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonOk.ImageOff = null;
            this.imgButtonOk.ImageOn = null;
            this.imgButtonOk.Location = new System.Drawing.Point(448, 326);
            this.imgButtonOk.Name = "imgButtonOk";
            this.imgButtonOk.ShowFocusRect = false;
            this.imgButtonOk.Size = new System.Drawing.Size(80, 24);
            this.imgButtonOk.TabIndex = 8;
            this.imgButtonOk.Click += new System.EventHandler(this.imgButtonOk_Click);
            // 
            // openFileDialogApp
            // 
            this.openFileDialogApp.AddExtension = false;
            this.openFileDialogApp.DefaultExt = "exe";
            this.openFileDialogApp.Filter = "Executable Files|*.exe";
            this.openFileDialogApp.Title = "Select Application";
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.Location = new System.Drawing.Point(20, 40);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(524, 24);
            this.lblMsg.TabIndex = 3;
            this.lblMsg.Text = "Edit Bespoke Applications, enter its name and location";
            // 
            // FrmEditBespokApp
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.ClientSize = new System.Drawing.Size(584, 368);
            this.Controls.Add(this.lblAdd);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.imgButtonOk);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.lblAppName);
            this.Controls.Add(this.pnlOuter);
            this.DockPadding.Top = 24;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmEditBespokApp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmEditBespokApp";
            this.Load += new System.EventHandler(this.FrmEditBespokApp_Load);
            this.Controls.SetChildIndex(this.pnlOuter, 0);
            this.Controls.SetChildIndex(this.lblAppName, 0);
            this.Controls.SetChildIndex(this.lblLocation, 0);
            this.Controls.SetChildIndex(this.imgButtonOk, 0);
            this.Controls.SetChildIndex(this.lblMsg, 0);
            this.Controls.SetChildIndex(this.lblAdd, 0);
            this.pnlOuter.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void FrmEditBespokApp_Load(object sender, EventArgs e)
		{
			loadApps();
		}

		private void loadApps()
		{
			BespokeApps ba = GUIFuncLib.DataHandler.BespokeApplications;
			int i;
			int max = GUIFuncLib.DataHandler.CriticalDetails.MaxBespokeApps;
			// This mutates the shared list in place. For example, with a max of 5 and 2 stored
			// entries, three new entries are added and five rows are built.
			while (ba.Count < max)
			{
				ba.Add(new BespokeAppConfig(m_blnIsAdmin));
			}
			for (i=0 ; i<ba.Count ; i ++)
			{
				if (m_blnIsAdmin)
				{
					// For admins, blank entries are flagged mandatory; the flag reaches the
					// checkbox Tag and is saved with the row if it gets filled in.
					if (ba[i].strAppName == String.Empty && ba[i].strLocation == String.Empty)
					{
						ba[i].blnIsMandatory = true;
					}
				}
				addAppControls(i,ba[i].blnShortCut,ba[i].strAppName,ba[i].strLocation,ba[i].blnIsMandatory);
			}
		}

		private void saveApps()
		{
			try
			{
				int i, intCount;
				int intMaxApps = GUIFuncLib.DataHandler.CriticalDetails.MaxBespokeApps;
				// addAppControls adds four controls per row in the order checkbox, name, location,
				// button, so row k starts at index 4k. For example, a max of 5 gives 20 controls,
				// read at i = 0, 4, 8, 12 and 16.
				intCount = intMaxApps*4;
				int intIndex;
				CheckBox chkShowInShortcut;
				TextBox txtAppName;
				TextBox txtLocation;
				BespokeApps ba = GUIFuncLib.DataHandler.BespokeApplications;
				// The list is rebuilt from scratch, so a row with an empty name or location is
				// dropped, and the later filled rows move up.
				ba.Clear();
				i=0; 
				intIndex=0;
				while (i<intCount)
				{	
					chkShowInShortcut = (CheckBox)pnlInner.Controls[i];
					txtAppName = (TextBox)pnlInner.Controls[i+1];
					txtLocation = (TextBox)pnlInner.Controls[i+2];
					if (txtLocation.Text.Length > 0 && txtAppName.Text.Length > 0)
					{
						if (m_blnIsAdmin)
						{
							// For admins, the Tag holds the bool that addAppControls stored from
							// blnIsMandatory.
							ba.Add(new BespokeAppConfig(txtAppName.Text,txtLocation.Text,chkShowInShortcut.Checked, Boolean.Parse(chkShowInShortcut.Tag.ToString())));
						}
						else
						{
							// For non-admins, only mandatory rows have a disabled checkbox, so the
							// Enabled state carries the flag back.
							ba.Add(new BespokeAppConfig(txtAppName.Text,txtLocation.Text,chkShowInShortcut.Checked, !chkShowInShortcut.Enabled));
						}
						intIndex++;
					}
					i+=4;
				}
				// Pads the list back to MaxBespokeApps so it has the same length loadApps
				// produces.
				while (ba.Count<intMaxApps)
				{
					ba.Add(new BespokeAppConfig());
					intIndex++;
				}
				GUIFuncLib.DataHandler.UpdateBespokeApplications();
			}
			catch (Exception e)
			{
				// A failure is only logged; imgButtonOk_Click still closes the dialog afterwards.
				GUIFuncLib.ActiveBugsHandler.Log(e,"ABC");
			}
		}

        private ZMLabel lblMsg;
        private bool m_blnIsAdmin;
		private void addAppControls(int intIndex, bool blnShortCut, string strId, string strLocation, bool blnIsMandatory)
		{
			// add a check box
			CheckBox chkShortCut = new CheckBox();
			chkShortCut.Name = "chkShortCut"+intIndex.ToString();
			chkShortCut.Text = "";
			chkShortCut.Width = lblAdd.Width/2;
			chkShortCut.FlatStyle = FlatStyle.Flat;
			chkShortCut.Font = pnlInner.Font;
			chkShortCut.Checked = blnShortCut;

			pnlInner.Controls.Add(chkShortCut);
			// Rows stack by checkbox height, and pnlInner.Top is 0, so row 2 sits at twice the
			// height.
			chkShortCut.Top = pnlInner.Top+intIndex*chkShortCut.Height;
			chkShortCut.Left = (lblAdd.Left)/2;
			if (m_blnIsAdmin == false)
			{
				if (blnIsMandatory == true)
				{
					chkShortCut.Enabled = false;
					chkShortCut.Tag = true;
				}
			}
			else
			{
				chkShortCut.Tag = blnIsMandatory;
			}
			// add a txt box
			TextBox txtApp = new TextBox();
			txtApp.Name = "txtAppName"+intIndex.ToString();
			txtApp.Text = strId;
			txtApp.Width = lblAppName.Width;
			txtApp.BorderStyle = BorderStyle.FixedSingle;
			txtApp.Font  = GUIFuncLib.ActiveSkin.FONTS_DATA;
			txtApp.MaxLength = 20;
			pnlInner.Controls.Add(txtApp);
			txtApp.Top = chkShortCut.Top;
			// Offsets are taken relative to lblAdd because pnlOuter sits at x 16. For example,
			// lblAppName.Left 112 minus 16 gives 96, which lands the box under its header.
			txtApp.Left = (lblAppName.Left)-lblAdd.Left;
			if (m_blnIsAdmin == false)
			{
				if (blnIsMandatory == true)
				{
					txtApp.ReadOnly = true;
				}
			}
			
			// add a txt box
			TextBox txtLocation = new TextBox();
			txtLocation.Name = "txtLocation"+intIndex.ToString();
			// Each pair of backslashes in the stored path is shown as one; saveApps writes back
			// the text as displayed.
			txtLocation.Text = strLocation.Replace(@"\\",@"\");
			txtLocation.Width = lblLocation.Width;
			txtLocation.BorderStyle = BorderStyle.FixedSingle;
			txtLocation.Font  = GUIFuncLib.ActiveSkin.FONTS_DATA;
			pnlInner.Controls.Add(txtLocation);
			txtLocation.Top = chkShortCut.Top;
			txtLocation.Left = (lblLocation.Left)-lblAdd.Left;
			if (m_blnIsAdmin == false)
			{
				if (blnIsMandatory == true)
				{
					txtLocation.ReadOnly = true;
				}
			}
			// add a butt
			ImgButton imgButtonBrowse = new ImgButton(GUIFuncLib.ActiveLang.getString(Common.Browse),null,null);
			imgButtonBrowse.Name = "imgButtonBrowse"+intIndex.ToString();
			GUIFuncLib.initImgButton28(imgButtonBrowse);
			imgButtonBrowse.Height = txtApp.Height;
			imgButtonBrowse.Width = 80;
			imgButtonBrowse.Height = 24;
			imgButtonBrowse.ShowFocusRect = true;
			pnlInner.Controls.Add(imgButtonBrowse);
			imgButtonBrowse.Top = chkShortCut.Top;
			// The Tag links the button to its own location box, which the Browse handler uses.
			imgButtonBrowse.Tag = txtLocation;
			imgButtonBrowse.Left = txtLocation.Left+(txtLocation.Width)+20;
			imgButtonBrowse.Click += new EventHandler(imgButtonBrowse_Click);
			if (m_blnIsAdmin == false)
			{
				if (blnIsMandatory == true)
				{
					imgButtonBrowse.Enabled = false;
				}
			}
			// pnlInner grows by one row height once a row reaches its bottom, so the AutoScroll
			// pnlOuter can scroll to every row.
			if (pnlInner.Height <= chkShortCut.Top+chkShortCut.Height)
			{
				pnlInner.Height +=chkShortCut.Height;
			}
		}

		private void imgButtonBrowse_Click(object sender, EventArgs e)
		{
			ImgButton imgb = (ImgButton)sender;
			DialogResult dr = openFileDialogApp.ShowDialog(this);
			// If the dialog is cancelled or no file is chosen, the location box is left unchanged.
			if (dr == DialogResult.OK && openFileDialogApp.FileName.Length>0)
			{
				TextBox txtLocation = (TextBox)imgb.Tag;
				txtLocation.Text = openFileDialogApp.FileName;
			}
		}

		private void imgButtonOk_Click(object sender, EventArgs e)
		{
			// This is the only shown call to saveApps, so edits are kept only when the dialog is
			// closed through OK.
			saveApps();
			this.Close();
		}
	}
}
