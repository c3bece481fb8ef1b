/*
 * Checks the plug-in's act and menu entry points when it is joined to a shell, by counting the MDI
 * children each one opens.
 */
using System.Linq;
using ClientShell;
using Xunit;

namespace CyreZo.Tests
{
	public class PluginTests
	{
		[Fact]
		public void ShellJoinedPluginOpensPreferencesOnAct1000()
		{
			using (FrmShell shell = new FrmShell())
			{
				GUIElementPlugin plugin = new GUIElementPlugin();
				plugin.SetControllerRef(shell);

				Assert.True(plugin.IsActSupported(1000));
				Assert.False(plugin.IsActSupported(999));
				plugin.PerformAct(1000, new object[] { "OPENPREFERENCES" });
				Assert.Single(shell.MdiChildren.OfType<FrmPreferences>());
			}
		}

		[Fact]
		public void LoadMenusGivesSixMenusAndDiagnosticsMenuOpensDiagnostics()
		{
			using (FrmShell shell = new FrmShell())
			{
				GUIElementPlugin plugin = new GUIElementPlugin();
				plugin.SetControllerRef(shell);
				CommonInterfaces.GUIPluginMenus menus = plugin.LoadMenus();

				// Of the six menus, the one at index 1 is expected to open diagnostics as an MDI
				// child.
				Assert.Equal(6, menus.Count);
				menus[1].Command.PerformClick();
				Assert.Single(shell.MdiChildren.OfType<FrmDiagnostics>());
			}
		}
	}
}
