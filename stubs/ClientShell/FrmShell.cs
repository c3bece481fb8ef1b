// Stand-in for the client shell (the mobility client's main program), which is not part of this
// repository: a main MDI window that loads the GUI element plug-in the way the shell does, shows
// its menus, and opens the plug-in's forms.
using System;
using System.Windows.Forms;
using CommonInterfaces;
using CyreZo;

namespace ClientShell
{
	public class FrmShell : Form, IGUIPluginController
	{
		private const int INT_ACT_PLUGIN_CODE = 1000;
		private GUIElementPlugin m_plugin = new GUIElementPlugin();
		private MenuStrip mnuMain = new MenuStrip();
		private ToolStripStatusLabel lblStatus = new ToolStripStatusLabel();

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new FrmShell());
		}

		public FrmShell()
		{
			Text = "CyreZo Mobility Client";
			IsMdiContainer = true;
			Size = new System.Drawing.Size(1200, 780);
			Devices.Register();
			m_plugin.SetControllerRef(this);

			ToolStripMenuItem mnuClient = new ToolStripMenuItem("&Client");
			addAct(mnuClient, "&Log Files", "OPENLOGS");
			addAct(mnuClient, "&Diagnostics", "OPENDIAGNOSTICS");
			addAct(mnuClient, "&Preferences", "OPENPREFERENCES");
			mnuClient.DropDownItems.Add(new ToolStripSeparator());
			mnuClient.DropDownItems.Add("&Toolkit Preferences", null, delegate { ShowMDIClient(new FrmToolkitPrefs()); });
			mnuClient.DropDownItems.Add("&Standard Applications", null, delegate { new FrmStdAppProfile().ShowDialog(this); });
			mnuClient.DropDownItems.Add("&Bespoke Applications", null, delegate { new FrmEditBespokApp(false).ShowDialog(this); });
			mnuClient.DropDownItems.Add(new ToolStripSeparator());
			mnuClient.DropDownItems.Add("E&xit", null, delegate { Close(); });
			mnuMain.Items.Add(mnuClient);

			ToolStripMenuItem mnuPlugin = new ToolStripMenuItem("&Tools");
			GUIPluginMenus menus = m_plugin.LoadMenus();
			if (menus != null)
				foreach (GUIPluginMenu menu in menus)
				{
					Crownwood.DotNetMagic.Menus.MenuCommand command = menu.Command;
					mnuPlugin.DropDownItems.Add(command.Text, null, delegate { command.PerformClick(); });
				}
			mnuMain.Items.Add(mnuPlugin);

			StatusStrip stsMain = new StatusStrip();
			stsMain.Items.Add(lblStatus);
			Controls.Add(stsMain);
			Controls.Add(mnuMain);
			MainMenuStrip = mnuMain;
		}

		private void addAct(ToolStripMenuItem mnuParent, string strText, string strAct)
		{
			mnuParent.DropDownItems.Add(strText, null, delegate
			{
				if (m_plugin.IsActSupported(INT_ACT_PLUGIN_CODE))
					m_plugin.PerformAct(INT_ACT_PLUGIN_CODE, new object[] { strAct });
			});
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			m_plugin.UnloadMenus();
			base.OnFormClosed(e);
		}

		#region IGUIPluginController

		public string StatusMesaages
		{
			set { lblStatus.Text = value; }
		}

		public void PerformGUIAct(MainPluginActs act)
		{
			lblStatus.Text = "PerformGUIAct: " + act;
			foreach (Form child in MdiChildren)
				if ((act == MainPluginActs.CloseMobilityDiagnostics && child is FrmDiagnostics)
					|| (act == MainPluginActs.PROFILES_SHOW && child is FrmPreferences))
					child.Close();
		}

		public void ShowMDIClient(MDIClientForm form)
		{
			form.MdiParent = this;
			form.Show();
		}

		public void OnCreateShortCutBar()
		{
			lblStatus.Text = "OnCreateShortCutBar";
		}

		public void OnCheckAppsButtons()
		{
			lblStatus.Text = "OnCheckAppsButtons";
		}

		#endregion
	}
}
