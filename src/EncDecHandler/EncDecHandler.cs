using System;
using System.IO;
using System.Xml;

namespace CyreZo
{
	/// <summary>
	/// Prepares the client's data for distribution to support.
	/// </summary>
	public class EncDecHandler
	{
		private static EncDecHandler m_instance;

		public static EncDecHandler Instance
		{
			get
			{
				if (m_instance == null)
					m_instance = new EncDecHandler();
				return m_instance;
			}
		}

		/// <summary>
		/// Writes the client's data files into a folder, with the passwords and the security answers left empty.
		/// </summary>
		public void GenerateRemoteDistribution(string strFolder)
		{
			// All data is saved before the files are read, so the blanking works on current
			// content.
			GUIFuncLib.DataHandler.SaveAll(strFolder);
			// Only .xml files directly in the folder are processed, not those in subfolders.
			foreach (string strFile in Directory.GetFiles(strFolder, "*.xml"))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(strFile);
				foreach (XmlNode node in doc.SelectNodes("//UserPassword | //UserAns1 | //UserAns2 | //Password"))
					((XmlElement)node).IsEmpty = true;
				doc.Save(strFile);
			}
		}
	}
}
