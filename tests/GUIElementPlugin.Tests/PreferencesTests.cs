/*
 * Tests the preferences and toolkit preferences forms. Values set in their private controls are
 * saved with OK and read back through a new DataHandler from the startup folder. The first test
 * also checks that turning logs off in the form stops writes to today's log file, then turns logs
 * on again. Other tests check that a failed save is reported as not updated, and check the up and
 * down buttons of the provider priority list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ClientShell;
using Xunit;

namespace CyreZo.Tests
{
	public class PreferencesTests
	{
		[Fact]
		public void PreferencesSavedInTheFormAreReadBackAndDisablingLogsStopsTheLog()
		{
			string log = Path.Combine(Path.Combine(Application.StartupPath, "Logs"),
				GUIFuncLib.getLogFileName(GUIFuncLib.DataHandler.ZMToolkitPreferences.LogFrequency, DateTime.Now));
			string support = Guid.NewGuid() + "@example.com";
			BugsHandler.Targets.EnableTargets(LogTargets.FILE);
			// Logging a line first makes sure today's log file exists, because its size is read
			// below.
			GUIFuncLib.ActiveBugsHandler.Log(LogInfoLevel.INFO, "logged", "Tests");
			using (FrmShell shell = new FrmShell())
			using (MessageAnswerer answerer = new MessageAnswerer(DialogResult.OK))
			{
				new GUIElementPlugin().SetControllerRef(shell);
				FrmPreferences form = new FrmPreferences();
				shell.ShowMDIClient(form);
				Ui.Get<TextBox>(form, "txtSupportLogs").Text = support;
				Ui.Get<CheckBox>(form, "chkAlwaysOnTop").Checked = true;
				// Index 29 of the days list is expected to save as a purge duration of 30.
				Ui.Get<FlexComboBox>(form, "cmbDays").SelectedIndex = 29;
				Ui.Get<CheckBox>(form, "chkEnableLogs").Checked = false;
				Ui.Click(form, "imgButtonOK");
				Assert.Equal(new string[] { GUIFuncLib.ActiveLang.getString(Common.PreferencesUpdatedSuccessfully) }, answerer.Texts);

				// With logs disabled, the file's length is expected to stay the same across
				// another Log call.
				long size = new FileInfo(log).Length;
				GUIFuncLib.ActiveBugsHandler.Log(LogInfoLevel.INFO, "not logged", "Tests");
				Assert.Equal(size, new FileInfo(log).Length);

				// Logs are switched back on and saved, so the read-back sees EnableLogs true and
				// later tests keep logging.
				Ui.Get<CheckBox>(form, "chkEnableLogs").Checked = true;
				Ui.Click(form, "imgButtonOK");
			}
			MelsatiaPrefs read = new DataHandler(Application.StartupPath).ZMPreferences.MelsatiaPreferences;
			Assert.Equal(support, read.SupportLogsEmailAddress);
			Assert.True(read.AlwaysOnTop);
			Assert.Equal(30, read.PurgeDuration);
			Assert.True(read.EnableLogs);
		}

		[Fact]
		public void PreferencesThatCannotBeSavedAreNotShownAsUpdated()
		{
			using (FrmShell shell = new FrmShell())
			using (MessageAnswerer answerer = new MessageAnswerer(DialogResult.OK))
			{
				new GUIElementPlugin().SetControllerRef(shell);
				FrmPreferences form = new FrmPreferences();
				shell.ShowMDIClient(form);
				// A scan duration with no selection is expected to make the save fail, so the
				// not-updated message shows instead of the success one.
				Ui.Get<FlexComboBox>(form, "flexComboNetworkScanDuration").SelectedIndex = -1;
				Ui.Click(form, "imgButtonOK");
				Assert.Equal(new string[] { GUIFuncLib.ActiveLang.getString(Common.PreferencesNotUpdated) }, answerer.Texts);
			}
		}

		[Fact]
		public void ToolkitPreferencesSavedInTheFormAreReadBack()
		{
			// Each box is set to the opposite of the stored value, so the read-back shows a change
			// whatever an earlier run saved.
			bool session = !GUIFuncLib.DataHandler.ZMToolkitPreferences.EnableSessionLog;
			bool adHoc = !GUIFuncLib.DataHandler.ZMToolkitPreferences.AdHocWiFi;
			using (FrmToolkitPrefs form = new FrmToolkitPrefs())
			{
				form.Show();
				Ui.Get<CheckBox>(form, "chkSessionLog").Checked = session;
				Ui.Get<CheckBox>(form, "chkAskAdHoc").Checked = adHoc;
				Ui.Get<CheckBox>(form, "chkUsage").Checked = true;
				Ui.Get<RadioButton>(form, "radioButtonUsgMonthly").Checked = true;
				Ui.Click(form, "imgButtonOK");
			}
			ZMToolkitPreferences read = new DataHandler(Application.StartupPath).ZMToolkitPreferences;
			Assert.Equal(session, read.EnableSessionLog);
			Assert.Equal(adHoc, read.AdHocWiFi);
			Assert.True(read.EnableUsageStats);
			Assert.Equal(PrefFrequency.Monthly, read.StatFrequency);
		}

		[Fact]
		public void ProviderPriorityMovesNeedASelectionAndSwapKeepsChecks()
		{
			using (FrmToolkitPrefs form = new FrmToolkitPrefs())
			using (MessageAnswerer answerer = new MessageAnswerer(DialogResult.OK))
			{
				form.Show();
				CheckedListBox providers = Ui.Get<CheckedListBox>(form, "checkedListBoxProvs");
				providers.Items.Add("Home", true);
				providers.Items.Add("Office", false);
				// With no provider selected, a move is expected to be refused with a message.
				Ui.Click(form, "imgButtonUp");
				Assert.Equal(new string[] { GUIFuncLib.ActiveLang.getString(Common.PleaseSelectProvider) }, answerer.Texts);

				providers.SelectedIndex = 0;
				// Moving the first item down swaps it with the second. Each item keeps its check
				// state, and the selection follows the moved item to index 1.
				Ui.Click(form, "imgButtonDown");
				Assert.Equal(new object[] { "Office", "Home" }, new object[] { providers.Items[0], providers.Items[1] });
				Assert.False(providers.GetItemChecked(0));
				Assert.True(providers.GetItemChecked(1));
				Assert.Equal(1, providers.SelectedIndex);
			}
		}
	}
}
