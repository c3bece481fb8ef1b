/*
 * Plain classes for the client's settings, edition details and application lists, each read and
 * written whole by XmlSerializer in DataHandler. The serializer builds each object with its field
 * initializers and then sets only the elements present in the file. So an initializer is the value
 * a missing element gets, and also the value of a new part when neither a file nor a shipped
 * default exists.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CyreZo
{
	/// <summary>
	/// XmlSerializer writes enum members by name, so renaming a member makes older files fail to
	/// load, while reordering members does not.
	/// </summary>
	public enum ZMEdition { Standard, BRIRENIX, GARVAVEL_ZENLERA, MELSATIA, PALMTREO_BRIRENIX, ZENLERA, CELL, Embedded, ZEOEMCard, ZEStandard, cardEdition, corporateEdition, personalEdition, MobileEdition, FieldForce, OEM, DialUp, VPN, MML }
	public enum OEMCard { None, ZENLERA, GARVAVEL_ZENLERA, PALMTREO_ZENLERA, PERFECT_COMM, HUTCH, ICELL, ONETOUCH, ATT, Zenlera, Garvavel, Telvonor, VALDAVIO, Priterio, TreoHomeEdge, JCMobile, Treo, OEM1 }
	public enum PrefFrequency { Daily, Weekly, Monthly }
	public enum PowerMgmtPrefs { HibernateAndStandby, NoHibernateAndStandby }

	public class ZMPreferences
	{
		public MelsatiaPrefs MelsatiaPreferences = new MelsatiaPrefs();
		public HibernatePrefs HibernatePreferences = new HibernatePrefs();
	}

	public class MelsatiaPrefs
	{
		public bool AlwaysOnTop, MinimizeOnUse, AppsOnStart, AutoConnectToVPN, AutoConnectToWLAN, ShowNonBroadCastWiFi, EnableAutoUpdates;
		/// <summary>
		/// BugsHandler turns on both of its targets from this field when it first builds them.
		/// </summary>
		public bool EnableLogs = true;
		public bool AskLocAtStartup, AdhocWifiConnection;
		public string SiteAddress = "", SMTPServer = "", UserName = "", Password = "", EmailAddress = "", SupportLogsEmailAddress = "";
		/// <summary>"DAILY", "WEEKLY", "MONTHLY", or "" for none.</summary>
		public string UsageStatistics = "";
		/// <summary>Days, 1 to 31.</summary>
		public int PurgeDuration = 7;
		/// <summary>Seconds, 3 to 10.</summary>
		public int ScanDuration = 5;
	}

	public class HibernatePrefs
	{
		public PowerMgmtPrefs PowerManagement = PowerMgmtPrefs.HibernateAndStandby;
	}

	public class ZMToolkitPreferences
	{
		public AutoUpdatePrefs AutoUpdates = new AutoUpdatePrefs();
		public bool EnableSIMAuthentication, EnableCASetup, EnableCAAlerts, EnableUsageStats, EnablePassword, AutoVPN, EnableSessionLog, AdHocWiFi;
		/// <summary>
		/// Of this class, BugsHandler reads only LogFrequency, to name the log file.
		/// </summary>
		public bool EnableLog = true;
		public PrefFrequency LogFrequency = PrefFrequency.Daily;
		public PrefFrequency StatFrequency = PrefFrequency.Daily;
	}

	public class AutoUpdatePrefs
	{
		public bool EnableAutoUpdate, ViaHome, ViaOffice, ViaRoaming;
	}

	public class CriticalDetails
	{
		public ZMEdition Edition = ZMEdition.MELSATIA;
		public OEMCard OEMFlag = OEMCard.None;
		public int MaxBespokeApps = 5;
		public CriticalUserData UserSecurityDetails = new CriticalUserData();
	}

	public class CriticalUserData
	{
		public bool UserPwdEnabled;
		public string UserLoginID = "", UserPassword = "", UserQues1 = "", UserAns1 = "", UserQues2 = "", UserAns2 = "";
	}

	/// <summary>
	/// The standard applications, each under its key (KeyStdVPN, KeyStdEmail, ..., KeyStdCustom7).
	/// </summary>
	public class StdApps
	{
		/// <summary>
		/// Items are written as repeated App elements directly under the root, with no wrapper
		/// element.
		/// </summary>
		[XmlElement("App")]
		public List<StdAppItem> Items = new List<StdAppItem>();

		/// <summary>
		/// A key that is not found is appended as an empty item, so a lookup changes Items and the
		/// next save writes that item. Keys match case-sensitively, and the first match wins.
		/// </summary>
		public StdAppItem GetItem(string strKey)
		{
			foreach (StdAppItem item in Items)
				if (item.Key == strKey)
					return item;
			StdAppItem newItem = new StdAppItem();
			newItem.Key = strKey;
			Items.Add(newItem);
			return newItem;
		}
	}

	public class StdAppItem
	{
		[XmlAttribute]
		public string Key = "";
		public string strAppName = "", strLocation = "";
	}

	public class BespokeApps : List<BespokeAppConfig>
	{
	}

	public class BespokeAppConfig
	{
		public string strAppName = "", strLocation = "";
		public bool blnShortCut, blnIsMandatory;

		/// <summary>
		/// XmlSerializer needs this parameterless constructor, since the class declares others.
		/// </summary>
		public BespokeAppConfig() { }

		public BespokeAppConfig(bool blnIsAdmin)
		{
			blnIsMandatory = blnIsAdmin;
		}

		public BespokeAppConfig(string appName, string location, bool shortCut, bool isMandatory)
		{
			strAppName = appName;
			strLocation = location;
			blnShortCut = shortCut;
			blnIsMandatory = isMandatory;
		}
	}
}
