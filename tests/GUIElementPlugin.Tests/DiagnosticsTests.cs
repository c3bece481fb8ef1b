/*
 * Tests the diagnostics form, the device registry behind its bearer tree, and the converter that
 * flattens a diagnostics object into rows. The bearer tests open the form inside a shell joined to
 * a plug-in, select a node, and read the form's private DataTable and DiagnosticsInfo through Ui.
 * Saving is checked twice: through the Save button, against an existing file with a cancelling
 * answer, and directly through saveDiagnosticsInfo.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClientShell;
using Xunit;

namespace CyreZo.Tests
{
	public class DiagnosticsTests
	{
		[Fact]
		public void SelectingABearerShowsItsDeviceAndSavingWritesThemAsXml()
		{
			using (FrmShell shell = new FrmShell())
			{
				new GUIElementPlugin().SetControllerRef(shell);
				using (FrmDiagnostics form = new FrmDiagnostics())
				{
					form.Show();
					TreeView bearers = Ui.Get<TreeView>(form, "tvwBearers");
					string[] names = bearers.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
					Assert.Contains("WLAN", names);
					Assert.Contains("UMTS", names);
					// The tree is expected to list WLAN and UMTS but to leave DIALUP out.
					Assert.DoesNotContain("DIALUP", names);

					// Setting SelectedNode on a shown tree raises its selection events, which are
					// expected to fill m_dtSource with the bearer's device rows.
					bearers.SelectedNode = bearers.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "UMTS");
					DataTable table = Ui.Get<DataTable>(form, "m_dtSource");
					Assert.Contains(table.Rows.Cast<DataRow>(), r => (string)r["Display"] == "Device Name" && (string)r["Value"] == "GPRS/UMTS Card");
					Assert.Contains(table.Rows.Cast<DataRow>(), r => (string)r["Display"] == "Bearer" && (string)r["Value"] == "UMTS");

					string desktop = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
					// .NET on Unix reads XDG_DESKTOP_DIR to find the desktop, so the save lands in
					// a temporary folder that already holds a file with the name the save would
					// use.
					Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
					File.WriteAllText(Path.Combine(desktop, "UMTS_Diagnostics.xml"), "earlier");
					// Cancel answers the overwrite question, so the earlier file is expected to
					// stay unchanged.
					using (new MessageAnswerer(DialogResult.Cancel))
						Ui.Click(form, "imgButtonSave");
					// The variable is cleared before asserting, so a failure cannot leave it
					// pointing at a folder that is about to be deleted.
					Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
					Assert.Equal("earlier", File.ReadAllText(Path.Combine(desktop, "UMTS_Diagnostics.xml")));
					Directory.Delete(desktop, true);

					string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "_Diagnostics.xml");
					// Saving the form's own DiagnosticsInfo directly checks the XML layout, in
					// which each row has Display and Value elements.
					DiagnosticsInfo.saveDiagnosticsInfo(file, Ui.Get<DiagnosticsInfo>(form, "objDiag"));
					string xml = File.ReadAllText(file);
					File.Delete(file);
					Assert.Contains("<Value>GPRS/UMTS Card</Value>", xml);
					Assert.Contains("<Display>Signal Strength</Display>", xml);
				}
			}
		}

		/// <summary>
		/// A device whose Address throws, used to check that the form survives a failing device.
		/// </summary>
		private class UnpluggedDevice : PlainDevice
		{
			public UnpluggedDevice() : base(true, "Card", "Maker", "", "", 0) { }

			public override string Address { get { throw new InvalidOperationException("unplugged"); } }
		}

		[Fact]
		public void ADeviceThatFailsLeavesTheBearerTreeWorking()
		{
			using (FrmShell shell = new FrmShell())
			{
				new GUIElementPlugin().SetControllerRef(shell);
				using (FrmDiagnostics form = new FrmDiagnostics())
				{
					form.Show();
					// The throwing device is registered for WLAN after the form is shown and
					// before WLAN is selected.
					GUIFuncLib.RegisterDevicePlugin(NetworkType.WLAN, new UnpluggedDevice());
					TreeView bearers = Ui.Get<TreeView>(form, "tvwBearers");
					bearers.SelectedNode = bearers.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "WLAN");
					// Register is called again, as the shell does at start, to restore the
					// registered devices for later tests.
					Devices.Register();
					// A node that is added and shown proves the tree still responds after the
					// failure.
					Assert.True(bearers.Nodes[0].Nodes.Add("LAN").IsVisible);
				}
			}
		}

		[Fact]
		public void SaveWithNoBearerSelectedAsksForOneAndCloseAsksTheShell()
		{
			using (FrmShell shell = new FrmShell())
			{
				new GUIElementPlugin().SetControllerRef(shell);
				// The form is opened as an MDI child, so the shell's PerformGUIAct, given
				// CloseMobilityDiagnostics, can find it among MdiChildren and close it when OK is
				// clicked.
				FrmDiagnostics form = new FrmDiagnostics();
				shell.ShowMDIClient(form);
				using (MessageAnswerer answerer = new MessageAnswerer(DialogResult.OK))
				{
					Ui.Click(form, "imgButtonSave");
					Assert.Equal(new string[] { GUIFuncLib.ActiveLang.getString(Common.PleaseSelectBearer) }, answerer.Texts);
				}
				Ui.Click(form, "imgButtonOK");
				Assert.True(form.IsDisposed);
			}
		}

		[Fact]
		public void ObjectToDataTablePutsNestedObjectsOneLevelDeeper()
		{
			// The root row has level 0 and an empty value. Each DiagnosticsInfo property is at
			// level 1, and the Device's own properties are at level 2. Object rows keep an empty
			// value.
			DataTable table = FensaniaUtilityLib.CustomObjectConverter.ObjectToDataTable("Bearer",
				new DiagnosticsInfo("1.2", NetworkType.WLAN, new PlainDevice(true, "Card", "Maker", "10.0.0.2", "AA", 40)));

			Assert.Equal("Bearer", table.TableName);
			string[] rows = table.Rows.Cast<DataRow>().Select(r => r["Level"] + " " + r["Display"] + "=" + r["Value"]).ToArray();
			Assert.Equal(new string[] { "0 Bearer=", "1 ClientVersion=1.2", "1 Bearer=WLAN", "1 Device=",
				"2 IsReady=True", "2 DeviceName=Card", "2 Manufacturer=Maker", "2 Address=10.0.0.2", "2 PhysicalAddress=AA", "2 SignalStrength=40" }, rows);
		}
	}
}
