/*
 * Adds six menu commands to a host GUI and opens a form for each, and also answers a single
 * numeric act code whose first argument names one of three forms to open. The host is expected to
 * call SetControllerRef first, because it stores the controller in a static field that every click
 * handler and PerformAct dereference. LoadMenus then builds localized menu commands, wires their
 * click handlers and returns them wrapped in a GUIPluginMenus collection, which UnloadMenus later
 * clears. Forms are shown either modally with the controller as owner and then disposed, or handed
 * to the controller as MDI children. Most methods log exceptions under the "CyreZo" tag instead of
 * rethrowing, but PerformAct has no such guard.
 */
using System;
using CommonInterfaces;

namespace CyreZo
{
	public class GUIElementPlugin :IGUIPlugin,IGUIPluginExtension
	{	
        /// <summary>
        /// The only act code this plugin accepts; IsActSupported and PerformAct both compare
        /// against it.
        /// </summary>
        private const int INT_ACT_PLUGIN_CODE=1000;//Header code for this plugin

        #region IGUIPlugin Members

        /// <summary>
        /// Returns true only for an exact match with the plugin code: for example, 1000 gives true
        /// and 999 gives false.
        /// </summary>
        public bool IsActSupported(int actCode)
        {
            bool isSupported=false;
            try
            {
                if(actCode==INT_ACT_PLUGIN_CODE)
                    isSupported=true;
            }
            catch (Exception err)
            {
                GUIFuncLib.ActiveBugsHandler.Log(err,"CyreZo");  
            }
            return isSupported;
        }

        /// <summary>
        /// Action implementations by Plugin
        /// </summary>
        /// <param name="actCode"></param>
        /// <param name="arguments"></param>
        /// <returns></returns>
        public object[] PerformAct(int actCode, object[] arguments)
        {
            // Unmatched codes, null arguments and unrecognized command strings all fall through to
            // return null with no effect.
            if (actCode == INT_ACT_PLUGIN_CODE && arguments!=null)
            {
                 // Requires at least one element whose value is not null: an empty array or a null
                 // first element throws here, and nothing in this method catches it.
                 if (arguments[0].ToString() == "OPENLOGS")
                 {
                     FrmLogFiles frmLogFilesTemp = new FrmLogFiles();
                     // The form's TopMost setting follows the user's always-on-top preference at
                     // the moment it opens.
                     frmLogFilesTemp.TopMost = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.AlwaysOnTop;
                     // Blocks until the user closes the form, using the controller as owner
                     // window.
                     frmLogFilesTemp.ShowDialog(guiPluginController);
                     // A form shown with ShowDialog is not disposed when closed, so it is released
                     // here explicitly.
                     frmLogFilesTemp.Dispose();
                 }
                 if (arguments[0].ToString() == "OPENDIAGNOSTICS")
                 {
                     FrmDiagnostics frmDiagnosticsTemp = new FrmDiagnostics();
                     // Shown as an MDI child through the controller and not disposed here, so the
                     // form's lifetime passes to the host.
                     guiPluginController.ShowMDIClient(frmDiagnosticsTemp);
                 }
                if (arguments[0].ToString() == "OPENPREFERENCES")
                {
                    FrmPreferences frmPreferencesTemp = new FrmPreferences();
                    guiPluginController.ShowMDIClient(frmPreferencesTemp);
                }
            }
            return null;
        }

        /// <summary>
        /// Action implementations by Plugin
        /// </summary>
        /// <param name="actCode"></param>
        /// <param name="arguments"></param>
        /// <returns></returns>
        public object[] PerformAct(int actCode, object[] arguments, out string flag)
        {
            flag = "";
            return null;
        }  

        /// <summary>
        /// Method to Unload the Menus added by the Plugin
        /// </summary>
        public void UnloadMenus()
        {
            try
            {
                if (guiPluginController != null)
                {
                }

                // Only the collection is emptied; the menu command fields and their click handlers
                // are left in place.
                if (guiPluginMenus != null)
                    guiPluginMenus.Clear();
            }
            catch (Exception err)
            {  
                GUIFuncLib.ActiveBugsHandler.Log(err,"CyreZo");
            }
        }  

        /// <summary>
        /// Method to load the Menus which has to be added by the Plugin
        /// </summary>
        public GUIPluginMenus LoadMenus()
        {
            try
            {
                // Each call builds a fresh collection and new commands, replacing those from any
                // earlier call. If a step throws, the error is logged and the current collection
                // is returned, possibly with fewer than six entries.
                guiPluginMenus = new GUIPluginMenus();
                // Captions are looked up by key in the active language, so the menu text follows
                // the current localization.
                menuCommandLogFiles = new Crownwood.DotNetMagic.Menus.MenuCommand(GUIFuncLib.ActiveLang.getString(Common.Log_Files));
                menuCommandDiagnostics = new Crownwood.DotNetMagic.Menus.MenuCommand(GUIFuncLib.ActiveLang.getString(Common.Diagnostics));
                menuCommandPreferences = new Crownwood.DotNetMagic.Menus.MenuCommand(GUIFuncLib.ActiveLang.getString(Common.Preferences));
                menuCommandAppProfMgr = new Crownwood.DotNetMagic.Menus.MenuCommand(GUIFuncLib.ActiveLang.getString(Common.ApplicationManager));
                menuCommandPassword = new Crownwood.DotNetMagic.Menus.MenuCommand(GUIFuncLib.ActiveLang.getString(Common.ChangePassword));
                menuCommandVPNMgr = new Crownwood.DotNetMagic.Menus.MenuCommand(GUIFuncLib.ActiveLang.getString(Common.VPN));
                // Each command is bound to its own private handler below, so clicks reach this
                // plugin without going through PerformAct.
                menuCommandLogFiles.Click += new EventHandler(menuCommandLogFiles_Click);
                menuCommandDiagnostics.Click += new EventHandler(menuCommandDiagnostics_Click);
                menuCommandPreferences.Click += new EventHandler(menuCommandPreferences_Click);
                menuCommandAppProfMgr.Click += new EventHandler(menuCommandAppProfMgr_Click);
                menuCommandPassword.Click += new EventHandler(menuCommandPassword_Click);
                menuCommandVPNMgr.Click += new EventHandler(menuCommandVPNMgr_Click);
                guiPluginMenus.Add(mnuLogFiles = new GUIPluginMenu(menuCommandLogFiles));
                guiPluginMenus.Add(mnuDiagnostics = new GUIPluginMenu(menuCommandDiagnostics));
                guiPluginMenus.Add(mnuPreferences = new GUIPluginMenu(menuCommandPreferences));
                guiPluginMenus.Add(mnuAppProfMgr = new GUIPluginMenu(menuCommandAppProfMgr));
                guiPluginMenus.Add(mnuPassword = new GUIPluginMenu(menuCommandPassword));
                guiPluginMenus.Add(mnuVPNMgr = new GUIPluginMenu(menuCommandVPNMgr));
            }
            catch (Exception err)
            {
                GUIFuncLib.ActiveBugsHandler.Log(err,"CyreZo"); 
                      
            }
            return guiPluginMenus;
        }

        /// <summary>
        /// A null argument is logged at INFO level and leaves any previously stored controller
        /// unchanged.
        /// </summary>
        public void SetControllerRef(IGUIPluginController refToController)
        {
            try
            {
                if(refToController!=null)
                    guiPluginController=refToController;
                else
                    GUIFuncLib.ActiveBugsHandler.Log(LogInfoLevel.INFO, "refToController is Null.","CyreZo");
            }
            catch (Exception err)
            {
                GUIFuncLib.ActiveBugsHandler.Log(err, "CyreZo");  
            }
        }

        #endregion

        private GUIPluginMenu mnuLogFiles;
        private GUIPluginMenu mnuDiagnostics;
        private GUIPluginMenu mnuPreferences;
        private GUIPluginMenu mnuAppProfMgr;
        private GUIPluginMenu mnuPassword;
        private GUIPluginMenu mnuVPNMgr;

        private Crownwood.DotNetMagic.Menus.MenuCommand menuCommandLogFiles;
        private Crownwood.DotNetMagic.Menus.MenuCommand menuCommandDiagnostics;
        private Crownwood.DotNetMagic.Menus.MenuCommand menuCommandPreferences;
        private Crownwood.DotNetMagic.Menus.MenuCommand menuCommandAppProfMgr;
        private Crownwood.DotNetMagic.Menus.MenuCommand menuCommandPassword;
        private Crownwood.DotNetMagic.Menus.MenuCommand menuCommandVPNMgr;

        /// <summary>
        /// Static, so every instance of this plugin and other classes in the assembly share one
        /// controller; it stays null until SetControllerRef receives a non-null value.
        /// </summary>
        internal static IGUIPluginController guiPluginController = null;

        /// <summary>
        /// Holds the collection returned by LoadMenus so that UnloadMenus can clear the same
        /// instance.
        /// </summary>
        private GUIPluginMenus guiPluginMenus = null;       

        private void menuCommandLogFiles_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmLogFiles frmLogFilesTemp = new FrmLogFiles();
                // Setting TopMost only when the preference is true has the same effect as the
                // direct assignment in PerformAct, because a new form starts with TopMost false.
                if (GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences.AlwaysOnTop)
                    frmLogFilesTemp.TopMost = true;
                // Modal with the controller as owner, then disposed once closed.
                frmLogFilesTemp.ShowDialog(guiPluginController);
                frmLogFilesTemp.Dispose();
            }
            catch (Exception err)
            {
                GUIFuncLib.ActiveBugsHandler.Log(err, "CyreZo");
            }
        }

        private void menuCommandDiagnostics_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmDiagnostics frmDiagnosticsTemp = new FrmDiagnostics();
                // If no controller has been set, the resulting NullReferenceException is caught
                // and logged, and no form appears.
                guiPluginController.ShowMDIClient(frmDiagnosticsTemp);
            }
            catch (Exception err)
            {
                GUIFuncLib.ActiveBugsHandler.Log(err, "CyreZo");
            }
        }

        private void menuCommandPreferences_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmPreferences frmPreferencesTemp = new FrmPreferences();
                // Like the diagnostics form, this is an MDI child that the host owns once shown.
                guiPluginController.ShowMDIClient(frmPreferencesTemp);
            }
            catch (Exception err)
            {
                GUIFuncLib.ActiveBugsHandler.Log(err, "CyreZo");
            }
        }

        private void menuCommandAppProfMgr_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmApplicationManager frmApplicationManagerTemp = new FrmApplicationManager();
                // Opens through the controller as an MDI child, so the host owns it from here on.
                guiPluginController.ShowMDIClient(frmApplicationManagerTemp);
            }
            catch (Exception err)
            {
                GUIFuncLib.ActiveBugsHandler.Log(err, "CyreZo");
            }
        }

        private void menuCommandPassword_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmChPwd frmChPwdTemp = new FrmChPwd();
                // Modal, so the menu click does not return until the user closes the form, which
                // is then disposed.
                frmChPwdTemp.ShowDialog(guiPluginController);
                frmChPwdTemp.Dispose();
            }
            catch (Exception err)
            {
                GUIFuncLib.ActiveBugsHandler.Log(err, "CyreZo");
            }
        }

        private void menuCommandVPNMgr_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmVPNSettings frmVPNSettingsTemp = new FrmVPNSettings();
                // Shown modally with the controller as owner and disposed after it closes, the
                // same pattern as the password and log file forms.
                frmVPNSettingsTemp.ShowDialog(guiPluginController);
                frmVPNSettingsTemp.Dispose();
            }
            catch (Exception err)
            {
                GUIFuncLib.ActiveBugsHandler.Log(err, "CyreZo");
            }
        }
	}
}
