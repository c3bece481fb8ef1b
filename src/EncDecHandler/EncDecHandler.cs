using System;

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
		/// Writes the client's data files into a folder.
		/// </summary>
		public void GenerateRemoteDistribution(string strFolder)
		{
			GUIFuncLib.DataHandler.SaveAll(strFolder);
		}
	}
}
