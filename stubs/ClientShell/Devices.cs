// Stand-ins for the client's network device plug-ins (WLAN card, network adapter, modem, GPRS/UMTS
// card): hardware that is not here. The LAN one reads this machine's network interface; the others
// answer as a plain device of their kind would. Devices.Register hands them to the plug-in.
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using CyreZo;

namespace ClientShell
{
	public class Devices
	{
		public static void Register()
		{
			GUIFuncLib.RegisterDevicePlugin(NetworkType.WLAN, new PlainDevice(true, "Wireless LAN Card", "Generic", "0.0.0.0", "00-00-00-00-00-01", 70));
			GUIFuncLib.RegisterDevicePlugin(NetworkType.LAN, new LanDevice());
			GUIFuncLib.RegisterDevicePlugin(NetworkType.DIALUP, new PlainDevice(false, "Dial-up Modem", "Generic", "", "", 0));
			GUIFuncLib.RegisterDevicePlugin(NetworkType.GPRS, new GprsDevice());
		}
	}

	public class PlainDevice : DevicePlugin
	{
		private bool m_blnReady;
		private string m_strName, m_strManufacturer, m_strAddress, m_strPhysicalAddress;
		private int m_intSignal;

		public PlainDevice(bool blnReady, string strName, string strManufacturer, string strAddress, string strPhysicalAddress, int intSignal)
		{
			m_blnReady = blnReady;
			m_strName = strName;
			m_strManufacturer = strManufacturer;
			m_strAddress = strAddress;
			m_strPhysicalAddress = strPhysicalAddress;
			m_intSignal = intSignal;
		}

		public override bool IsReady { get { return m_blnReady; } }
		public override string DeviceName { get { return m_strName; } }
		public override string Manufacturer { get { return m_strManufacturer; } }
		public override string Address { get { return m_strAddress; } }
		public override string PhysicalAddress { get { return m_strPhysicalAddress; } }
		public override int SignalStrength { get { return m_intSignal; } }
	}

	public class GprsDevice : PlainDevice, ISwitchableNetwork
	{
		public GprsDevice() : base(true, "GPRS/UMTS Card", "Generic", "0.0.0.0", "", 60) { }

		public NetworkType ActiveType { get { return NetworkType.UMTS; } }
	}

	/// <summary>
	/// This machine's first network interface that is up and not the loopback.
	/// </summary>
	public class LanDevice : DevicePlugin
	{
		private NetworkInterface m_nic;

		public LanDevice()
		{
			foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
				if (nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && m_nic == null)
					m_nic = nic;
		}

		public override bool IsReady { get { return m_nic != null; } }
		public override string DeviceName { get { return m_nic.Name; } }
		public override string Manufacturer { get { return m_nic.Description; } }
		public override string PhysicalAddress { get { return m_nic.GetPhysicalAddress().ToString(); } }
		public override int SignalStrength { get { return m_nic.Speed > 0 ? 100 : 0; } }

		public override string Address
		{
			get
			{
				foreach (UnicastIPAddressInformation address in m_nic.GetIPProperties().UnicastAddresses)
					if (address.Address.AddressFamily == AddressFamily.InterNetwork)
						return address.Address.ToString();
				return "";
			}
		}
	}
}
