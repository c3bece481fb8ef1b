using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace CyreZo
{
	public enum ExternalApplications { Notepad }
	public enum MainPluginActs { CLIENT_CONNECT, PROFILES_SHOW, CloseMobilityDiagnostics }

	/// <summary>
	/// The client's shared GUI functions, and its active language, skin, data and bugs handler.
	/// </summary>
	public class GUIFuncLib
	{
		private static Language m_activeLang;
		private static Skin m_activeSkin;
		private static DataHandler m_dataHandler;
		private static SortedList m_devicePlugins = new SortedList();

		public static Language ActiveLang
		{
			get
			{
				if (m_activeLang == null)
					m_activeLang = new Language();
				return m_activeLang;
			}
		}

		public static Skin ActiveSkin
		{
			get
			{
				if (m_activeSkin == null)
					m_activeSkin = new Skin();
				return m_activeSkin;
			}
		}

		public static DataHandler DataHandler
		{
			get
			{
				if (m_dataHandler == null)
					m_dataHandler = new DataHandler(Application.StartupPath);
				return m_dataHandler;
			}
		}

		public static BugsHandler ActiveBugsHandler
		{
			get { return BugsHandler.Instance; }
		}

		public static ZMEdition MelsatiaEdition
		{
			get { return DataHandler.CriticalDetails.Edition; }
		}

		public static OEMCard MelsatiaOEMCard
		{
			get { return DataHandler.CriticalDetails.OEMFlag; }
		}

		#region Controls

		public static void initDialogImages(Form frm, bool blnDialog)
		{
			frm.BackColor = ActiveSkin.COLORS_FILL_NEW_PANEL_BACKGROUND;
			frm.Font = ActiveSkin.FONTS_DATA;
			if (blnDialog)
			{
				frm.MaximizeBox = frm.MinimizeBox = frm.ShowInTaskbar = false;
				frm.FormBorderStyle = FormBorderStyle.FixedDialog;
			}
		}

		/// <summary>
		/// Sets up a dialog and writes its caption faintly at (x, y).
		/// </summary>
		public static void initDialogImages(Form frm, bool blnDialog, string strCaption, int x, int y)
		{
			initDialogImages(frm, blnDialog);
			// Each call adds another Paint handler that keeps this caption and position, so
			// calling it twice on one form draws the caption twice.
			frm.Paint += delegate(object sender, PaintEventArgs e)
			{
				using (Brush brCaption = new SolidBrush(ActiveSkin.COLORS_BORDER_CONTROL))
					e.Graphics.DrawString(strCaption, ActiveSkin.FONTS_CAPTION_BOLD, brCaption, x, y);
			};
		}

		public static void initImgButton28(ImgButton btn)
		{
			initImgButton2(btn);
			btn.Height = 28;
		}

		public static void initImgButton2(ImgButton btn)
		{
			btn.Font = ActiveSkin.FONTS_DATA;
			btn.ForeColor = ActiveSkin.COLORS_FORE_MESSAGE_TEXT;
		}

		public static void initCombo(FlexComboBox cmb)
		{
			cmb.Font = ActiveSkin.FONTS_DATA;
			cmb.BorderColor = ActiveSkin.COLORS_BORDER_CONTROL;
			cmb.DefaultBGColor = Color.White;
			cmb.DefaultSelColor = ActiveSkin.COLORS_FILL_PANEL_HEADER_BACKGROUND;
			cmb.ForeSelColor = Color.White;
		}

		/// <summary>
		/// Returns the first exact, case-sensitive match, or -1, leaving the selection as it was.
		/// Every item must be a FlexListItem, or the cast throws.
		/// </summary>
		public static int FindByValueInFlexCombo(FlexComboBox cmb, string strValue, bool blnSelect)
		{
			for (int i = 0; i < cmb.Items.Count; i++)
				if (((FlexListItem)cmb.Items[i]).ItemValue == strValue)
					return selectFound(cmb, i, blnSelect);
			return -1;
		}

		public static int FindByTextInFlexCombo(FlexComboBox cmb, string strText, bool blnSelect)
		{
			for (int i = 0; i < cmb.Items.Count; i++)
				if (((FlexListItem)cmb.Items[i]).ItemText == strText)
					return selectFound(cmb, i, blnSelect);
			return -1;
		}

		private static int selectFound(FlexComboBox cmb, int index, bool blnSelect)
		{
			if (blnSelect)
				cmb.SelectedIndex = index;
			return index;
		}

		/// <summary>
		/// Swaps two items of a checked list box, each keeping its check.
		/// </summary>
		public static void swapCheckedListItems(CheckedListBox lst, int first, int second)
		{
			// Saves the first slot's item and check before they are overwritten; without that,
			// both slots would end up with the second's.
			object item = lst.Items[first];
			bool blnChecked = lst.GetItemChecked(first);
			lst.Items[first] = lst.Items[second];
			lst.SetItemChecked(first, lst.GetItemChecked(second));
			lst.Items[second] = item;
			lst.SetItemChecked(second, blnChecked);
		}

		#endregion

		#region Logs

		/// <summary>
		/// The name of the log file that holds the given date's log.
		/// </summary>
		public static string getLogFileName(PrefFrequency frequency, DateTime date)
		{
			if (frequency == PrefFrequency.Weekly)
				return "Weekly_" + date.Date.AddDays(-(((int)date.DayOfWeek + 6) % 7)).ToString("yyyy-MM-dd") + ".txt";
			if (frequency == PrefFrequency.Monthly)
				return "Monthly_" + date.ToString("yyyy-MM") + ".txt";
			// Any frequency other than Weekly and Monthly gets a daily name.
			return "Daily_" + date.ToString("yyyy-MM-dd") + ".txt";
		}

		/// <summary>
		/// The log files of the given frequency in a folder, newest first.
		/// </summary>
		public static string[] getLogFiles(string strFolder, PrefFrequency frequency)
		{
			if (!Directory.Exists(strFolder))
				return new string[0];
			// The pattern is built from the enum name, so it finds getLogFileName's files only
			// while those names and prefixes match.
			string[] logs = Directory.GetFiles(strFolder, frequency.ToString() + "_*.txt");
			// The dates in the names are zero-padded, so sorting by name sorts by date within a
			// prefix; reversing then puts the newest first.
			Array.Sort(logs);
			Array.Reverse(logs);
			return logs;
		}

		public static void openApp(string strPath, ExternalApplications app)
		{
			// The path is quoted so that a path with spaces stays one argument; Notepad gives
			// notepad.exe.
			Process.Start(app.ToString().ToLower() + ".exe", "\"" + strPath + "\"");
		}

		#endregion

		#region Devices and diagnostics

		/// <summary>
		/// Where the client hands its device plug-ins to the GUI.
		/// </summary>
		public static void RegisterDevicePlugin(NetworkType type, DevicePlugin plugin)
		{
			m_devicePlugins[type] = plugin;
		}

		/// <summary>
		/// The names of the data networks that have a device plug-in (ALL: every one).
		/// </summary>
		public static string[] GetDataNetworks(NetworkType type, int intReserved)
		{
			ArrayList names = new ArrayList();
			foreach (NetworkType key in m_devicePlugins.Keys)
				if (type == NetworkType.ALL || type == key)
					names.Add(key.ToString());
			return (string[])names.ToArray(typeof(string));
		}

		/// <summary>
		/// The device plug-in of a network type, or the switchable one whose active type it is.
		/// </summary>
		public static DevicePlugin GetActivePlugin(NetworkType type)
		{
			// An exact registration wins. Otherwise the result is the first switchable plug-in in
			// key order whose ActiveType matches, or null.
			if (m_devicePlugins.ContainsKey(type))
				return (DevicePlugin)m_devicePlugins[type];
			foreach (DevicePlugin plugin in m_devicePlugins.Values)
				if (plugin is ISwitchableNetwork && ((ISwitchableNetwork)plugin).ActiveType == type)
					return plugin;
			return null;
		}

		public static string getZMVersion()
		{
			return Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		/// <summary>
		/// Turns each row's property name into the text shown: "SignalStrength" becomes "Signal Strength".
		/// </summary>
		public static void GetDisplayProperties(DataTable table)
		{
			foreach (DataRow row in table.Rows)
			{
				string strName = row["Display"].ToString();
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < strName.Length; i++)
				{
					// A space goes only before a capital that follows a non-capital, so a run of
					// capitals stays whole: "MACAddress" is unchanged. Running this twice doubles
					// the spaces, since a space is not a capital.
					if (i > 0 && char.IsUpper(strName[i]) && !char.IsUpper(strName[i - 1]))
						sb.Append(' ');
					sb.Append(strName[i]);
				}
				row["Display"] = sb.ToString();
			}
		}

		#endregion
	}
}
