/*
 * Drives the application forms through Ui, which reads their private controls and invokes their
 * clicks, then checks what a fresh DataHandler reads back from the startup folder. Each test uses
 * a new random location under /opt so its saved row can be told apart from rows left by earlier
 * runs, because the data persists in the shared application folder. MessageAnswerer answers the
 * dialogs that open during a click and collects their texts for the assertions.
 */
using System;
using System.Windows.Forms;
using ClientShell;
using Xunit;

namespace CyreZo.Tests
{
	public class ApplicationsTests
	{
		[Fact]
		public void ApplicationManagerSavesStandardAndShortcutApplications()
		{
			string location = "/opt/" + Guid.NewGuid();
			using (FrmShell shell = new FrmShell())
			{
				shell.Show();
				new GUIElementPlugin().SetControllerRef(shell);
				FrmApplicationManager form = new FrmApplicationManager();
				shell.ShowMDIClient(form);
				Ui.Get<Crownwood.DotNetMagic.Controls.TabControl>(form, "tabAppMgr").SelectedIndex = 0;
				Ui.Get<TextBox>(form, "txtCustom1").Text = Ui.Get<TextBox>(form, "txtCustom2").Text = "/opt/crm";
				Ui.Get<TextBox>(form, "txtCustom4_Name").Text = "Maps";
				// A named slot with an empty location is expected to be refused: the click shows
				// only the enter-name message, and the form stays open for another try.
				Ui.Get<TextBox>(form, "txtCustom4").Text = "";
				using (MessageAnswerer answerer = new MessageAnswerer(DialogResult.OK))
				{
					Ui.Click(form, "imgButtonOk");
					Assert.Equal(new string[] { GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName) }, answerer.Texts);
					Assert.False(form.IsDisposed);
				}
				// No answerer is active from here on, so a message box here would block the test;
				// the save is expected to go through silently.
				Ui.Get<TextBox>(form, "txtCustom4").Text = location;
				Ui.Click(form, "imgButtonOk");

				// A second manager opens. pnlInner holds the bespoke rows as loose controls, read
				// by position: the check box at index 0, the name at 1 and the location at 2.
				form = new FrmApplicationManager();
				shell.ShowMDIClient(form);
				Control.ControlCollection rows = Ui.Get<Panel>(form, "pnlInner").Controls;
				rows[1].Text = "Notes";
				rows[2].Text = location;
				((CheckBox)rows[0]).Checked = true;
				Ui.Click(form, "imgButtonShortOk");
			}
			DataHandler read = new DataHandler(Application.StartupPath);
			Assert.Equal("Maps", read.StandardApplications.GetItem("KeyStdCustom4").strAppName);
			Assert.Equal(location, read.StandardApplications.GetItem("KeyStdCustom4").strLocation);
			// The bespoke list is expected to hold exactly MaxBespokeApps rows, with the new row
			// at index 0 and its shortcut flag taken from the check box.
			Assert.Equal(read.CriticalDetails.MaxBespokeApps, read.BespokeApplications.Count);
			Assert.Equal(location, read.BespokeApplications[0].strLocation);
			Assert.True(read.BespokeApplications[0].blnShortCut);
		}

		[Fact]
		public void StandardApplicationProfileSavesAndRefusesANameWithoutLocation()
		{
			string location = "/opt/" + Guid.NewGuid();
			using (FrmStdAppProfile form = new FrmStdAppProfile())
			{
				form.Show();
				Ui.Get<TextBox>(form, "txtCustom1").Text = Ui.Get<TextBox>(form, "txtCustom2").Text = "/opt/crm";
				Ui.Get<TextBox>(form, "txtCustom5_Name").Text = "Chat";
				Ui.Get<TextBox>(form, "txtCustom5").Text = location;
				Ui.Click(form, "imgButtonOk");
			}
			Assert.Equal(location, new DataHandler(Application.StartupPath).StandardApplications.GetItem("KeyStdCustom5").strLocation);

			// The second form must show the saved location back, and clearing it must be refused
			// without touching the stored value.
			using (FrmStdAppProfile form = new FrmStdAppProfile())
			using (MessageAnswerer answerer = new MessageAnswerer(DialogResult.OK))
			{
				form.Show();
				Assert.Equal(location, Ui.Get<TextBox>(form, "txtCustom5").Text);
				Ui.Get<TextBox>(form, "txtCustom5").Text = "";
				Ui.Click(form, "imgButtonOk");
				Assert.Equal(new string[] { GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAppName) }, answerer.Texts);
				Assert.False(form.IsDisposed);
			}
			Assert.Equal(location, new DataHandler(Application.StartupPath).StandardApplications.GetItem("KeyStdCustom5").strLocation);
		}

		[Fact]
		public void BespokeApplicationsAreSavedWithTheirShortcutChoice()
		{
			string location = "/opt/" + Guid.NewGuid();
			using (FrmEditBespokApp form = new FrmEditBespokApp(false))
			{
				form.Show();
				Control.ControlCollection rows = Ui.Get<Panel>(form, "pnlInner").Controls;
				// Only the name and location are set and the row's shortcut box is left alone, so
				// the saved row is expected to have no shortcut.
				rows[5].Text = "Notes";
				rows[6].Text = location;
				Ui.Click(form, "imgButtonOk");
			}
			// The row is found by its unique location because rows from earlier tests may still be
			// in the list.
			BespokeAppConfig saved = new DataHandler(Application.StartupPath).BespokeApplications.Find(app => app.strLocation == location);
			Assert.Equal("Notes", saved.strAppName);
			Assert.False(saved.blnShortCut);
		}
	}
}
