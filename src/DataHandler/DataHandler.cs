using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace CyreZo
{
	/// <summary>
	/// The client's data: each part is kept in its own XML file in the data folder,
	/// read when the handler is made and written by its Update method.
	/// </summary>
	public class DataHandler
	{
		private string m_strFolder;
		public readonly ZMPreferences ZMPreferences;
		public readonly ZMToolkitPreferences ZMToolkitPreferences;
		public readonly CriticalDetails CriticalDetails;
		public readonly StdApps StandardApplications;
		public readonly BespokeApps BespokeApplications;

		public DataHandler(string strFolder)
		{
			m_strFolder = strFolder;
			ZMPreferences = (ZMPreferences)load(typeof(ZMPreferences));
			ZMToolkitPreferences = (ZMToolkitPreferences)load(typeof(ZMToolkitPreferences));
			CriticalDetails = (CriticalDetails)load(typeof(CriticalDetails));
			StandardApplications = (StdApps)load(typeof(StdApps));
			BespokeApplications = (BespokeApps)load(typeof(BespokeApps));
		}

		public void UpdateZMPreferences() { save(m_strFolder, ZMPreferences); }
		public void UpdateZMToolkitPreferences() { save(m_strFolder, ZMToolkitPreferences); }
		public void UpdateCriticalData() { save(m_strFolder, CriticalDetails); }
		public void UpdateStandardApplications() { save(m_strFolder, StandardApplications); }
		public void UpdateBespokeApplications() { save(m_strFolder, BespokeApplications); }

		/// <summary>
		/// Writes every part's file into a folder.
		/// </summary>
		public void SaveAll(string strFolder)
		{
			save(strFolder, ZMPreferences);
			save(strFolder, ZMToolkitPreferences);
			save(strFolder, CriticalDetails);
			save(strFolder, StandardApplications);
			save(strFolder, BespokeApplications);
		}

		private static string fileName(Type type)
		{
			return (type == typeof(StdApps) ? "StandardApplications" : type == typeof(BespokeApps) ? "BespokeApplications" : type.Name) + ".xml";
		}

		/// <summary>
		/// A part from its file; with none, from the defaults shipped with the plug-in, else a new one.
		/// </summary>
		private object load(Type type)
		{
			string strPath = Path.Combine(m_strFolder, fileName(type));
			XmlSerializer serializer = new XmlSerializer(type);
			if (File.Exists(strPath))
				using (Stream stream = File.OpenRead(strPath))
					return serializer.Deserialize(stream);
			using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName(type)))
				return stream != null ? serializer.Deserialize(stream) : Activator.CreateInstance(type);
		}

		private static void save(string strFolder, object data)
		{
			using (Stream stream = File.Create(Path.Combine(strFolder, fileName(data.GetType()))))
				new XmlSerializer(data.GetType()).Serialize(stream, data);
		}
	}
}
