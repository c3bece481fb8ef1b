using System;
using System.Collections;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Menus;
using CyreZo;

namespace CommonInterfaces
{
	/// <summary>
	/// A GUI plug-in as the client shell loads it.
	/// </summary>
	public interface IGUIPlugin
	{
		bool IsActSupported(int actCode);
		object[] PerformAct(int actCode, object[] arguments);
		void UnloadMenus();
		GUIPluginMenus LoadMenus();
		void SetControllerRef(IGUIPluginController refToController);
	}

	public interface IGUIPluginExtension
	{
		object[] PerformAct(int actCode, object[] arguments, out string flag);
	}

	/// <summary>
	/// The client shell's main window, as the plug-ins see it.
	/// </summary>
	public interface IGUIPluginController : IWin32Window
	{
		string StatusMesaages { set; }
		void PerformGUIAct(MainPluginActs act);
		void ShowMDIClient(MDIClientForm form);
		void OnCreateShortCutBar();
		void OnCheckAppsButtons();
	}

	/// <summary>
	/// A plug-in's menu command, for the shell's menu bar.
	/// </summary>
	public class GUIPluginMenu
	{
		public MenuCommand Command;

		public GUIPluginMenu(MenuCommand command)
		{
			Command = command;
		}
	}

	public class GUIPluginMenus : CollectionBase
	{
		public GUIPluginMenu this[int index]
		{
			get { return (GUIPluginMenu)List[index]; }
		}

		public void Add(GUIPluginMenu menu)
		{
			List.Add(menu);
		}
	}
}
