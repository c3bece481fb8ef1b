/*
 * Tests the advanced VPN form, which opens on a FrmVPNSettings and writes its choices back to that
 * object on save.
 */
using System.Windows.Forms;
using Xunit;

namespace CyreZo.Tests
{
	public class VpnTests
	{
		[Fact]
		public void AdvancedSettingsAreWrittenBackToTheVpnSettings()
		{
			FrmVPNSettings settings = new FrmVPNSettings();
			using (FrmVPNMoreSettings form = new FrmVPNMoreSettings(settings))
			{
				form.Show();
				// The encryption list is expected to open at the index held in the settings'
				// EncryptionType.
				Assert.Equal(settings.EncryptionType, Ui.Get<FlexComboBox>(form, "flexDataEncrypt").SelectedIndex);
				Ui.Get<FlexComboBox>(form, "flexDataEncrypt").SelectedIndex = 3;
				Ui.Get<CheckBox>(form, "chkMSCHAP").Checked = false;
				Ui.Get<CheckBox>(form, "chkUserWindowsLogon").Checked = true;
				Ui.Click(form, "imgSave");
				Assert.True(form.IsDisposed);
			}
			Assert.Equal(3, settings.EncryptionType);
			Assert.False(settings.MSCHAPRequired);
			// MSCHAPv2 was not touched and is expected to stay required, while only the MSCHAP box
			// was cleared. EAP is expected off.
			Assert.True(settings.MSCHAPv2Required);
			Assert.True(settings.UseWindowLogon);
			Assert.False(settings.UseEAP);
		}

		[Fact]
		public void NoProtocolIsRefusedAndUnencryptedProtocolsAreClearedOnNo()
		{
			FrmVPNSettings settings = new FrmVPNSettings();
			using (FrmVPNMoreSettings form = new FrmVPNMoreSettings(settings))
			using (MessageAnswerer answerer = new MessageAnswerer(DialogResult.No))
			{
				form.Show();
				Ui.Get<CheckBox>(form, "chkMSCHAP").Checked = false;
				Ui.Get<CheckBox>(form, "chkMSCHAPV2").Checked = false;
				Ui.Click(form, "imgSave");
				Assert.Equal(new string[] { "You must select at least one password authentication protocol." }, answerer.Texts);
				Assert.False(form.IsDisposed);

				Ui.Get<CheckBox>(form, "chkPAP").Checked = true;
				Ui.Get<CheckBox>(form, "chkCHAP").Checked = true;
				Ui.Click(form, "imgSave");
				Assert.StartsWith("The protocols you have selected include PAP, SPAP, and/or CHAP.", answerer.Texts[1]);
				Assert.False(Ui.Get<CheckBox>(form, "chkPAP").Checked);
				Assert.False(Ui.Get<CheckBox>(form, "chkCHAP").Checked);
				Assert.False(form.IsDisposed);
				Assert.True(settings.MSCHAPRequired);
			}
		}
	}
}
