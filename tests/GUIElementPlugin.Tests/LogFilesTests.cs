/*
 * Tests the log files form and the helpers that name and list log files. The email test writes a
 * marker to the log, clicks the current-log email button, and opens the .eml file left in the
 * Outbox. It then decodes the base64 attachment as a zip archive and checks the log and data files
 * inside. The naming test uses a fixed day and a temporary folder of sample files.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace CyreZo.Tests
{
	public class LogFilesTests
	{
		[Fact]
		public void EmailingTodaysLogLeavesAMailWithTheLogInTheOutbox()
		{
			// A random value is put into the password and into an answer, so the test can check
			// that it appears in no file of the attachment.
			GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.SupportLogsEmailAddress = "support@example.com";
			string secret = "secret " + Guid.NewGuid();
			GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.Password = secret;
			GUIFuncLib.DataHandler.CriticalDetails.UserSecurityDetails.UserAns1 = secret;
			BugsHandler.Targets.EnableTargets(LogTargets.FILE);
			string marker = "log line " + Guid.NewGuid();
			GUIFuncLib.ActiveBugsHandler.Log(LogInfoLevel.INFO, marker, "Tests");
			string outbox = Path.Combine(Application.StartupPath, "Outbox");
			// The outbox is emptied first, so the single .eml read below is the one this click
			// wrote.
			if (Directory.Exists(outbox))
				Directory.Delete(outbox, true);

			using (FrmLogFiles form = new FrmLogFiles())
			{
				form.Show();
				Ui.Click(form, "imgButtonCurEmail");
			}

			string mail = File.ReadAllText(Directory.GetFiles(outbox, "*.eml")[0]);
			Assert.Contains("To: support@example.com", mail);
			// Finds the attachment part by its Content-Disposition header, skips that part's other
			// headers up to the blank line, and captures the base64 body lines.
			Match attachment = Regex.Match(mail, "Content-Disposition: attachment[^\\n]*\\r?\\n(?:[^\\r\\n]+\\r?\\n)*\\r?\\n([A-Za-z0-9+/=\\r\\n]+)", RegexOptions.IgnoreCase);
			using (ZipArchive cab = new ZipArchive(new MemoryStream(Convert.FromBase64String(attachment.Groups[1].Value))))
			{
				using (StreamReader log = new StreamReader(cab.GetEntry("MelsatiaLog.txt").Open()))
					Assert.Contains(marker, log.ReadToEnd());
				Assert.NotNull(cab.GetEntry("CriticalDetails.xml"));
				foreach (ZipArchiveEntry entry in cab.Entries)
					using (StreamReader data = new StreamReader(entry.Open()))
						Assert.DoesNotContain(secret, data.ReadToEnd());
			}
			// The value kept out of the attachment is expected still to be held in the live
			// details after mailing.
			Assert.Equal(secret, GUIFuncLib.DataHandler.CriticalDetails.UserSecurityDetails.UserAns1);
		}

		[Fact]
		public void LogFileNamesAndListsFollowTheFrequency()
		{
			// The day is a Thursday. Weekly names are expected to carry the date of the Monday
			// that starts the week, so the Sunday three days later gets the same name. Monthly
			// names carry only the year and month.
			DateTime day = new DateTime(2026, 12, 10);
			Assert.Equal("Daily_2026-12-10.txt", GUIFuncLib.getLogFileName(PrefFrequency.Daily, day));
			Assert.Equal("Weekly_2026-12-07.txt", GUIFuncLib.getLogFileName(PrefFrequency.Weekly, day));
			Assert.Equal("Weekly_2026-12-07.txt", GUIFuncLib.getLogFileName(PrefFrequency.Weekly, day.AddDays(3)));
			Assert.Equal("Monthly_2026-12.txt", GUIFuncLib.getLogFileName(PrefFrequency.Monthly, day));

			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			foreach (string name in new string[] { "Daily_2026-12-09.txt", "Daily_2026-12-10.txt", "Weekly_2026-12-07.txt", "Monthly_2026-11.txt", "notes.txt" })
				File.WriteAllText(Path.Combine(folder, name), "");
			// Listing is expected to keep only the files with the frequency's prefix, newest
			// first, and to ignore other names such as notes.txt.
			Assert.Equal(new string[] { "Daily_2026-12-10.txt", "Daily_2026-12-09.txt" }, Array.ConvertAll(GUIFuncLib.getLogFiles(folder, PrefFrequency.Daily), Path.GetFileName));
			Assert.Equal(new string[] { "Monthly_2026-11.txt" }, Array.ConvertAll(GUIFuncLib.getLogFiles(folder, PrefFrequency.Monthly), Path.GetFileName));
			// A folder that does not exist is expected to give an empty list instead of an error.
			Assert.Empty(GUIFuncLib.getLogFiles(Path.Combine(folder, "none"), PrefFrequency.Weekly));
			Directory.Delete(folder, true);
		}

		[Fact]
		public void EmailOfPreviousLogWithNoneSelectedAsksForOne()
		{
			// With no earlier log selected, the button is expected only to show the select-a-log
			// message.
			using (FrmLogFiles form = new FrmLogFiles())
			using (MessageAnswerer answerer = new MessageAnswerer(DialogResult.OK))
			{
				form.Show();
				Ui.Click(form, "imgButtonPrevEmail");
				Assert.Equal(new string[] { GUIFuncLib.ActiveLang.getString(Common.SelLogBeforeEmail) }, answerer.Texts);
			}
		}
	}
}
