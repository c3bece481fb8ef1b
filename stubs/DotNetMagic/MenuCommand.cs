// Stand-in for the DotNetMagic library (Crownwood.DotNetMagic.dll), which cannot be had here:
// only the menu command that the plug-in builds its menus from.
using System;

namespace Crownwood.DotNetMagic.Menus
{
	/// <summary>
	/// A menu entry with a caption; the host shows it and raises Click.
	/// </summary>
	public class MenuCommand
	{
		private string m_strText;

		public event EventHandler Click;

		public MenuCommand(string text)
		{
			m_strText = text;
		}

		public string Text
		{
			get { return m_strText; }
		}

		public void PerformClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
		}
	}
}
