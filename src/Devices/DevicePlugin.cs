using System;
using System.Data;

namespace CyreZo
{
	public enum NetworkType { ALL, WLAN, LAN, DIALUP, GPRS, UMTS }

	/// <summary>
	/// A network device plug-in of the client, as the client hands it to the GUI.
	/// </summary>
	public abstract class DevicePlugin
	{
		public abstract bool IsReady { get; }
		public abstract string DeviceName { get; }
		public abstract string Manufacturer { get; }
		public abstract string Address { get; }
		public abstract string PhysicalAddress { get; }
		public abstract int SignalStrength { get; }
	}

	/// <summary>
	/// A device that works on more than one network type (GPRS or UMTS).
	/// </summary>
	public interface ISwitchableNetwork
	{
		NetworkType ActiveType { get; }
	}

	/// <summary>
	/// The diagnostics of one bearer: the client's version, the bearer and its device.
	/// </summary>
	public class DiagnosticsInfo
	{
		private string m_strClientVersion;
		private NetworkType m_bearer;
		private DevicePlugin m_device;

		/// <summary>
		/// strZMVersion is kept as ClientVersion.
		/// </summary>
		public DiagnosticsInfo(string strZMVersion, NetworkType bearer, DevicePlugin device)
		{
			m_strClientVersion = strZMVersion;
			m_bearer = bearer;
			m_device = device;
		}

		public string ClientVersion { get { return m_strClientVersion; } }
		public NetworkType Bearer { get { return m_bearer; } }
		public DevicePlugin Device { get { return m_device; } }

		/// <summary>
		/// The object becomes a DataTable named "Bearer", and GetDisplayProperties runs on it
		/// before writing. The file therefore holds the table as that call leaves it, and WriteXml
		/// replaces any existing file.
		/// </summary>
		public static void saveDiagnosticsInfo(string strFileName, DiagnosticsInfo info)
		{
			DataTable table = FensaniaUtilityLib.CustomObjectConverter.ObjectToDataTable("Bearer", info);
			GUIFuncLib.GetDisplayProperties(table);
			table.WriteXml(strFileName);
		}
	}
}
