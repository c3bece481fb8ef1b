/*
 * Checks persistence and logging. One test writes each part of the data through its own Update
 * call into a fresh temporary folder, then reads it back through a second DataHandler. The other
 * toggles the file log target around two logged exceptions and checks which of them reaches the
 * log file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CyreZo.Tests
{
	public class DataTests
	{
		[Fact]
		public void PartsSavedByUpdateAreReadBackByANewDataHandler()
		{
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			DataHandler data = new DataHandler(folder);
			// A new folder starts from defaults: the third custom slot has an empty location,
			// while the first already carries a preset name.
			Assert.Equal("", data.StandardApplications.GetItem("KeyStdCustom3").strLocation);
			Assert.Equal(Common.SalesForce, data.StandardApplications.GetItem("KeyStdCustom1").strAppName);

			data.ZMPreferences.MelsatiaPreferences.SiteAddress = "vpn.example.com";
			data.ZMToolkitPreferences.LogFrequency = PrefFrequency.Monthly;
			data.CriticalDetails.UserSecurityDetails.UserLoginID = "anna";
			data.StandardApplications.GetItem("KeyStdCustom3").strLocation = "/usr/bin/app";
			data.BespokeApplications.Add(new BespokeAppConfig("Notes", "/usr/bin/notes", true, false));
			// Every changed part is saved by its own Update call before the second handler reads
			// the folder.
			data.UpdateZMPreferences();
			data.UpdateZMToolkitPreferences();
			data.UpdateCriticalData();
			data.UpdateStandardApplications();
			data.UpdateBespokeApplications();

			DataHandler later = new DataHandler(folder);
			Assert.Equal("vpn.example.com", later.ZMPreferences.MelsatiaPreferences.SiteAddress);
			Assert.Equal(PrefFrequency.Monthly, later.ZMToolkitPreferences.LogFrequency);
			Assert.Equal("anna", later.CriticalDetails.UserSecurityDetails.UserLoginID);
			Assert.Equal("/usr/bin/app", later.StandardApplications.GetItem("KeyStdCustom3").strLocation);
			Assert.Equal("Notes", later.BespokeApplications[0].strAppName);
			Directory.Delete(folder, true);
		}

		[Fact]
		public void LoggedExceptionGoesToTodaysLogOnlyWhileFileTargetIsEnabled()
		{
			// The log is expected under Logs beside the application, named by getLogFileName for
			// the current frequency and today.
			string log = Path.Combine(Path.Combine(Application.StartupPath, "Logs"),
				GUIFuncLib.getLogFileName(GUIFuncLib.DataHandler.ZMToolkitPreferences.LogFrequency, DateTime.Now));
			string first = "first " + Guid.NewGuid(), second = "second " + Guid.NewGuid();

			BugsHandler.Targets.EnableTargets(LogTargets.FILE);
			BugsHandler.Instance.Log(new InvalidOperationException(first), "Tests");
			// With FILE disabled, the second exception is expected to stay out of the file. FILE
			// is enabled again afterwards because other tests share the static BugsHandler.
			BugsHandler.Targets.DisableTargets(LogTargets.FILE);
			BugsHandler.Instance.Log(new InvalidOperationException(second), "Tests");
			BugsHandler.Targets.EnableTargets(LogTargets.FILE);

			string text = File.ReadAllText(log);
			// The expected line gives the level, the source in brackets, then the exception type
			// and message.
			Assert.Contains("ERROR [Tests] System.InvalidOperationException: " + first, text);
			Assert.DoesNotContain(second, text);
		}
	}
}
