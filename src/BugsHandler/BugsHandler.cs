using System;
using System.IO;
using System.Windows.Forms;

namespace CyreZo
{
	[Flags]
	public enum LogTargets { FILE = 1, CONSOLE = 2 }
	public enum LogInfoLevel { INFO, ERROR }

	/// <summary>
	/// Which of the bugs handler's targets are written to.
	/// </summary>
	public class LogTargetSwitch
	{
		internal LogTargets Enabled;

		public void EnableTargets(LogTargets targets) { Enabled |= targets; }
		public void DisableTargets(LogTargets targets) { Enabled &= ~targets; }
	}

	/// <summary>
	/// The client's bugs handler: writes a line with time, level and module to the current log file
	/// in the Logs folder and to the console, while those targets are enabled.
	/// </summary>
	public class BugsHandler
	{
		private static BugsHandler m_instance;
		private static LogTargetSwitch m_targets;

		public static BugsHandler Instance
		{
			get
			{
				if (m_instance == null)
					m_instance = new BugsHandler();
				return m_instance;
			}
		}

		/// <summary>
		/// At start both targets follow the "Enable logs" preference.
		/// </summary>
		public static LogTargetSwitch Targets
		{
			get
			{
				if (m_targets == null)
				{
					m_targets = new LogTargetSwitch();
					if (GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.EnableLogs)
						m_targets.EnableTargets(LogTargets.FILE | LogTargets.CONSOLE);
				}
				return m_targets;
			}
		}

		public void Log(Exception ex, string strModule)
		{
			Log(LogInfoLevel.ERROR, ex.ToString(), strModule);
		}

		public void Log(LogInfoLevel level, string strMessage, string strModule)
		{
			string strLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level + " [" + strModule + "] " + strMessage;
			if ((Targets.Enabled & LogTargets.CONSOLE) != 0)
				Console.WriteLine(strLine);
			if ((Targets.Enabled & LogTargets.FILE) != 0)
			{
				string strFolder = Path.Combine(Application.StartupPath, "Logs");
				Directory.CreateDirectory(strFolder);
				File.AppendAllText(Path.Combine(strFolder, GUIFuncLib.getLogFileName(GUIFuncLib.DataHandler.ZMToolkitPreferences.LogFrequency, DateTime.Now)), strLine + Environment.NewLine);
			}
		}
	}
}
