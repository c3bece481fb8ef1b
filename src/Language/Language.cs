using System;
using System.Collections;
using System.IO;
using System.Reflection;

namespace CyreZo
{
	/// <summary>
	/// The client's language strings, read from the English strings file shipped with the plug-in
	/// (one "key=text" a line).
	/// </summary>
	public class Language
	{
		private Hashtable m_strings = new Hashtable();

		public Language()
		{
			using (StreamReader reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("English.txt")))
			{
				string strLine;
				while ((strLine = reader.ReadLine()) != null)
				{
					int p = strLine.IndexOf('=');
					if (p > 0)
						m_strings[strLine.Substring(0, p)] = strLine.Substring(p + 1);
				}
			}
		}

		/// <summary>
		/// The text of a key; the key itself where the strings file has none.
		/// </summary>
		public string getString(string strKey)
		{
			string strText = (string)m_strings[strKey];
			return strText != null ? strText : strKey;
		}
	}
}
