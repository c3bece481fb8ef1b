/*
 * A small dialog whose public fields carry VPN security options. The Advanced button opens
 * FrmVPNMoreSettings with this form passed in, and the Close button closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyreZo
{
	/// <summary>
	/// The VPN settings window: holds the VPN security settings that the advanced settings edit.
	/// </summary>
	public class FrmVPNSettings : RoundForm
	{
		/// <summary>
		/// Defaults for a new window: EncryptionType 2, both MS-CHAP flags set, and the other
		/// options false or 0.
		/// </summary>
		public int EncryptionType = 2;
		public int EAPOptions;
		public bool UseEAP;
		public bool CHAPRequired, MSCHAPRequired = true, MSCHAPv2Required = true, olderMSCHAPRequired;
		public bool PAPRequired, SPAPRequired, UseWindowLogon;
		private ImgButton imgButtonAdvanced;
		private ImgButton imgButtonClose;

		public FrmVPNSettings()
		{
			imgButtonAdvanced = new ImgButton("&Advanced...", null, null);
			// The '&' prefix makes the first letter of the localised Close text the button's
			// mnemonic.
			imgButtonClose = new ImgButton("&" + GUIFuncLib.ActiveLang.getString(Common.Close), null, null);
			GUIFuncLib.initImgButton28(imgButtonAdvanced);
			GUIFuncLib.initImgButton28(imgButtonClose);
			imgButtonAdvanced.Bounds = new Rectangle(20, 30, 120, 28);
			imgButtonClose.Bounds = new Rectangle(160, 30, 120, 28);
			imgButtonAdvanced.Click += new EventHandler(imgButtonAdvanced_Click);
			imgButtonClose.Click += new EventHandler(imgButtonClose_Click);
			Controls.Add(imgButtonAdvanced);
			Controls.Add(imgButtonClose);
			ClientSize = new Size(300, 90);
			Text = GUIFuncLib.ActiveLang.getString(Common.VPN);
			StartPosition = FormStartPosition.CenterParent;
			GUIFuncLib.initDialogImages(this, true);
		}

		private void imgButtonAdvanced_Click(object sender, EventArgs e)
		{
			// The advanced window is modal, with this form as its owner, and is disposed once it
			// closes.
			using (FrmVPNMoreSettings frmMore = new FrmVPNMoreSettings(this))
				frmMore.ShowDialog(this);
		}

		private void imgButtonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
