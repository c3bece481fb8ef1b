/*
 * A dialog that lets the user email the current log file or an older one. On load it works out the
 * name of today's log file and enables the current-log button only if that file exists under the
 * Logs folder, then fills the combo with the other log files. Emailing copies the chosen log into
 * an emptied ZMLogs staging folder, packs that folder into ZMLogs.CAB with CabArc.exe, and passes
 * the CAB to an email helper. It then removes the staging folder and closes the dialog. Success
 * and failure are reported through a notification window or a message box.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyreZo
{
	/// <summary>
	/// Summary description for FrmLogFiles.
	/// </summary>
	public class FrmLogFiles : RoundForm
	{
		private ZMLabel lblMsg;
		private ZMLabel lblCurLog;
		private ZMLabel lblPrevLog;
		/// <summary>
		/// Its Tag holds the full path of today's log file, or null when that file does not exist;
		/// imgButtonCurEmail_Click reads that path.
		/// </summary>
		private ZMLabel lblCurDate;
		/// <summary>
		/// Each item shows a log file name without its extension and carries the file's full path
		/// as its value.
		/// </summary>
		private FlexComboBox	flexComboBoxDates;
		private ImgButton		imgButtonCurEmail;
		private ImgButton		imgButtonPrevEmail;
		private ImgButton		imgButtonOk;
		private System.ComponentModel.Container components = null;
		
		public FrmLogFiles()
		{
			InitializeComponent();
			
			this.Text	= GUIFuncLib.ActiveLang.getString(Common.Log_Files);

			GUIFuncLib.initDialogImages(this,true, "Log", 50, this.Height - 65);
			lblMsg.Text		= GUIFuncLib.ActiveLang.getString(Common.Error_Log_Msg);
			lblCurLog.Text	= GUIFuncLib.ActiveLang.getString(Common.Current_Log);
			lblPrevLog.Text	= GUIFuncLib.ActiveLang.getString(Common.Previous_Logs);
			// This placeholder is replaced in FrmLogFiles_Load by today's log file name.
			lblCurDate.Text = System.DateTime.Today.ToShortDateString();
			lblMsg.Font			= GUIFuncLib.ActiveSkin.FONTS_DATA;
			lblMsg.ForeColor	= GUIFuncLib.ActiveSkin.COLORS_FORE_MESSAGE_TEXT;
			lblCurLog.Font		= lblPrevLog.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
			flexComboBoxDates.Font	= GUIFuncLib.ActiveSkin.FONTS_DATA;
			lblCurDate.Font		= GUIFuncLib.ActiveSkin.FONTS_DATA;
			GUIFuncLib.initImgButton28(imgButtonCurEmail);
			GUIFuncLib.initImgButton28(imgButtonPrevEmail);
			GUIFuncLib.initImgButton28(imgButtonOk);

			imgButtonPrevEmail.Caption	= "&" + GUIFuncLib.ActiveLang.getString(Common.Email);
			// Putting "&" before each lowercase "m" gives this button a different access key from
			// the previous-log button, which uses the first letter.
			imgButtonCurEmail.Caption	= GUIFuncLib.ActiveLang.getString(Common.Email).Replace("m","&m"); 
			imgButtonOk.Caption			= "&" + GUIFuncLib.ActiveLang.getString(Common.Ok);
			GUIFuncLib.initCombo(flexComboBoxDates);
			this.DockPadding.Top = this.DockPadding.Left = this.DockPadding.Right = 0; 			
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
		}
		
		/// <summary>
		/// Needs FrmLogFiles_Load to have set lblCurDate first, because it compares each file name
		/// against that label's text.
		/// </summary>
		private void fillLogs()
		{
			string[] logs=null;
			string strPart=null;
			FlexListItem item;
			string strLogPath = System.IO.Path.Combine(Application.StartupPath,"Logs");//C8199

			// The path is cut back to the folder before its last backslash only when logging is on
			// and the path ends in "txt".
			if(GUIFuncLib.DataHandler.ZMToolkitPreferences.EnableLog && strLogPath.EndsWith("txt"))
			{
				strLogPath = strLogPath.Substring(0,strLogPath.LastIndexOf(@"\"));//C8199
			}
            logs = GUIFuncLib.getLogFiles(strLogPath, GUIFuncLib.DataHandler.ZMToolkitPreferences.LogFrequency);//C8199
            for (int i = 0; i < logs.Length; i++)
			{
				strPart = Path.GetFileNameWithoutExtension(logs[i]);
				item = new FlexListItem(strPart, logs[i], null);
				// Skips today's log so it is not listed twice; when lblCurDate was cleared because
				// today's file is missing, nothing is skipped.
				if(lblCurDate.Text != "" && item.ItemText == lblCurDate.Text)
				{
					continue;
				}
				flexComboBoxDates.Items.Add(item);
				
			}
			// The previous-log email button works only when at least one older log is listed.
			if(flexComboBoxDates.Items.Count > 0)
				imgButtonPrevEmail.Enabled = true;
			else
				imgButtonPrevEmail.Enabled = false;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblMsg = new ZMLabel();
			this.lblCurLog = new ZMLabel();
			this.lblPrevLog = new ZMLabel();
			this.lblCurDate = new ZMLabel();
			this.flexComboBoxDates = new FlexComboBox();
			this.imgButtonCurEmail = new ImgButton();
			this.imgButtonPrevEmail = new ImgButton();
			this.imgButtonOk = new ImgButton();
			this.SuspendLayout();
			// 
			// lblMsg
			// 
            this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMsg.Location = new System.Drawing.Point(16, 32);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(432, 56);
			this.lblMsg.TabIndex = 3;
			// 
			// lblCurLog
			// 
            this.lblCurLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCurLog.Location = new System.Drawing.Point(16, 120);
			this.lblCurLog.Name = "lblCurLog";
			this.lblCurLog.Size = new System.Drawing.Size(112, 16);
			this.lblCurLog.TabIndex = 4;
			this.lblCurLog.Text = GUIFuncLib.ActiveLang.getString(Common.Current_Log);
			// 
			// lblPrevLog
			// 
            this.lblPrevLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPrevLog.Location = new System.Drawing.Point(16, 176);
			this.lblPrevLog.Name = "lblPrevLog";
			this.lblPrevLog.Size = new System.Drawing.Size(112, 16);
			this.lblPrevLog.TabIndex = 7;
			this.lblPrevLog.Text = GUIFuncLib.ActiveLang.getString(Common.Previous_Logs);
			// 
			// lblCurDate
			// 
            this.lblCurDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCurDate.Location = new System.Drawing.Point(144, 120);
			this.lblCurDate.Name = "lblCurDate";
			this.lblCurDate.Size = new System.Drawing.Size(145, 16);
			this.lblCurDate.TabIndex = 5;
			// 
			// flexComboBoxDates
			// 
			this.flexComboBoxDates.BackGroundColorDropDown = System.Drawing.SystemColors.Control;
			this.flexComboBoxDates.BackGroundColorDropDownTwo = System.Drawing.Color.Empty;
			this.flexComboBoxDates.BorderColor = System.Drawing.Color.Black;
			this.flexComboBoxDates.CaptionImage = null;
			this.flexComboBoxDates.DefaultBGColor = System.Drawing.Color.White;
			this.flexComboBoxDates.DefaultSelColor = System.Drawing.Color.Cyan;
			this.flexComboBoxDates.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.flexComboBoxDates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.flexComboBoxDates.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.flexComboBoxDates.ForeSelColor = System.Drawing.Color.Black;
			this.flexComboBoxDates.HorizontalItemMargin = 0;
			this.flexComboBoxDates.ImageWidth = 0;
			this.flexComboBoxDates.IndicatorColor = System.Drawing.Color.Black;
			this.flexComboBoxDates.ItemSelectionMode = FlexListBoxSelMode.NoSelect;
			this.flexComboBoxDates.Location = new System.Drawing.Point(136, 176);
			this.flexComboBoxDates.Name = "flexComboBoxDates";
			this.flexComboBoxDates.Size = new System.Drawing.Size(152, 23);
			this.flexComboBoxDates.TabIndex = 8;
			this.flexComboBoxDates.VerticalItemMargin = 0;
			// 
			// imgButtonCurEmail
			// 
			this.imgButtonCurEmail.AutoSize = false;
			this.imgButtonCurEmail.Caption = "";
			this.imgButtonCurEmail.CaptionAtBottom = false;
            this.imgButtonCurEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonCurEmail.ImageOff = null;
			this.imgButtonCurEmail.ImageOn = null;
			this.imgButtonCurEmail.Location = new System.Drawing.Point(336, 120);
			this.imgButtonCurEmail.Name = "imgButtonCurEmail";
			this.imgButtonCurEmail.ShowFocusRect = false;
			this.imgButtonCurEmail.Size = new System.Drawing.Size(80, 24);
			this.imgButtonCurEmail.TabIndex = 6;
			this.imgButtonCurEmail.Click += new System.EventHandler(this.imgButtonCurEmail_Click);
			// 
			// imgButtonPrevEmail
			// 
			this.imgButtonPrevEmail.AutoSize = false;
			this.imgButtonPrevEmail.Caption = "";
			this.imgButtonPrevEmail.CaptionAtBottom = false;
            this.imgButtonPrevEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonPrevEmail.ImageOff = null;
			this.imgButtonPrevEmail.ImageOn = null;
			this.imgButtonPrevEmail.Location = new System.Drawing.Point(336, 176);
			this.imgButtonPrevEmail.Name = "imgButtonPrevEmail";
			this.imgButtonPrevEmail.ShowFocusRect = false;
			this.imgButtonPrevEmail.Size = new System.Drawing.Size(80, 24);
			this.imgButtonPrevEmail.TabIndex = 9;
			this.imgButtonPrevEmail.Click += new System.EventHandler(this.imgButtonPrevEmail_Click);
			// 
			// imgButtonOk
			// 
			this.imgButtonOk.AutoSize = false;
			this.imgButtonOk.Caption = "";
			this.imgButtonOk.CaptionAtBottom = false;
            this.imgButtonOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonOk.ImageOff = null;
			this.imgButtonOk.ImageOn = null;
			this.imgButtonOk.Location = new System.Drawing.Point(336, 248);
			this.imgButtonOk.Name = "imgButtonOk";
			this.imgButtonOk.ShowFocusRect = false;
			this.imgButtonOk.Size = new System.Drawing.Size(80, 24);
			this.imgButtonOk.TabIndex = 10;
			this.imgButtonOk.Click += new System.EventHandler(this.imgButtonOk_Click);
			// 
			// FrmLogFiles
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
			this.ClientSize = new System.Drawing.Size(472, 280);
			this.Controls.Add(this.imgButtonOk);
			this.Controls.Add(this.imgButtonPrevEmail);
			this.Controls.Add(this.imgButtonCurEmail);
			this.Controls.Add(this.flexComboBoxDates);
			this.Controls.Add(this.lblCurDate);
			this.Controls.Add(this.lblPrevLog);
			this.Controls.Add(this.lblCurLog);
			this.Controls.Add(this.lblMsg);
			this.DockPadding.Top = 22;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "FrmLogFiles";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FrmLogFiles";
			this.Load += new System.EventHandler(this.FrmLogFiles_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmLogFiles_Load(object sender, System.EventArgs e)
		{
			// The ".txt" is removed for display, so the text matches the extension-less names that
			// fillLogs compares against.
			lblCurDate.Text						= GUIFuncLib.getLogFileName(GUIFuncLib.DataHandler.ZMToolkitPreferences.LogFrequency, DateTime.Now).Replace(".txt","");
			lblCurDate.Tag = System.IO.Path.Combine( System.IO.Path.Combine(Application.StartupPath,"Logs"), lblCurDate.Text + ".txt");
			// When the file is missing, the button is disabled and the Tag cleared, so the click
			// handler cannot run with a null Tag.
			if(!System.IO.File.Exists(lblCurDate.Tag.ToString()))
			{
				imgButtonCurEmail.Enabled = false;
				lblCurDate.Text = "";
				lblCurDate.Tag = null;
            }
			else
				imgButtonCurEmail.Enabled = true;
			fillLogs();
		}

		private void imgButtonCurEmail_Click(object sender, System.EventArgs e)
		{
			emailLog(lblCurDate.Tag.ToString());
		}

		private void imgButtonPrevEmail_Click(object sender, System.EventArgs e)
		{
			if(flexComboBoxDates.SelectedItem != null)
			{
				FlexListItem item = (FlexListItem)flexComboBoxDates.SelectedItem;
				emailLog(item.ItemValue);
			}
			else
				DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.SelLogBeforeEmail),this,MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
		/// <summary>
		/// Opens the given file in Notepad through the shared openApp helper.
		/// </summary>
		void viewLog(string strPath)
		{
			GUIFuncLib.openApp(strPath, ExternalApplications.Notepad);
		}

		void emailLog(string strPath)
		{
			string strDestPath=null;			
			bool CABGenerated = false;
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;//C6960
			try
			{
				// Any earlier staging folder is deleted and recreated, so the CAB holds only this
				// send's files.
				if (System.IO.Directory.Exists(System.IO.Path.Combine(Application.StartupPath,"ZMLogs")))
					System.IO.Directory.Delete(System.IO.Path.Combine(Application.StartupPath,"ZMLogs"),true);
				if (!System.IO.Directory.Exists(System.IO.Path.Combine(Application.StartupPath,"ZMLogs")))
					System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Application.StartupPath,"ZMLogs"));
				strDestPath = System.IO.Path.Combine(Application.StartupPath,"ZMLogs");
				// The log is always stored under one fixed name, whichever dated file was chosen.
				System.IO.File.Copy(strPath,System.IO.Path.Combine(strDestPath, "MelsatiaLog.txt"));
				// When an EncDecHandler instance exists, it may add more content to the staging
				// folder before packing.
				if(EncDecHandler.Instance != null)
					EncDecHandler.Instance.GenerateRemoteDistribution(strDestPath);

				// Any old CAB is removed before a new one is written.
				if (System.IO.File.Exists(Application.StartupPath + "\\ZMLogs.CAB"))
					System.IO.File.Delete(Application.StartupPath + "\\ZMLogs.CAB");
				CABGenerated = GenerateCAB(Application.StartupPath, strDestPath);
				if ( !CABGenerated )
				{
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.UnableToGenerateCABFile),GUIFuncLib.ActiveLang.getString(Common.EmailLogs),this,MessageBoxButtons.OK,MessageBoxIcon.Information);
					// On this early return, the staging folder stays and the dialog stays open;
					// the finally block still restores the cursor.
					return ;
				}else
				{
					try
					{
						SendEmailAsync(Application.StartupPath + "\\ZMLogs.CAB");
					}
					catch(Exception ee)
					{						
						// Errors whose message mentions "install" are shown as a warning; any
						// other error gives a generic notification.
						if(ee.Message.ToLower().IndexOf("install")>=0)
							DisplayMessage.Show(ee.Message,GUIFuncLib.ActiveLang.getString(Common.MobilityClient), GUIElementPlugin.guiPluginController,MessageBoxButtons.OK,MessageBoxIcon.Warning);
						else
							showNotification("Unable to send the Email.");
					}
					// Cleanup and closing happen whether or not sending threw.
					if (System.IO.Directory.Exists(System.IO.Path.Combine(Application.StartupPath,"ZMLogs")))
						System.IO.Directory.Delete(System.IO.Path.Combine(Application.StartupPath,"ZMLogs"),true);
					this.Close();
				}
			}
			catch ( Exception e )
			{
				// Copy or delete failures are logged, not shown to the user, and the dialog stays
				// open.
				GUIFuncLib.ActiveBugsHandler.Log(e,"CyreZo");
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;//C6960
			}
		}

		private void imgButtonOk_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		//C5458 Start
		private bool GenerateCAB(string AppPath,string strPath)
		{
			// Runs CabArc with "N ZMLogs.CAB ZMLogs\*.*" from the executable's folder, so relative
			// paths resolve to the staging folder and the CAB is written next to it.
			bool bGenerated = false;

			try
			{
				string	strDirName	= "" ;
				bGenerated						= false;
				string strCommandLine = "N ";
				strCommandLine += " ZMLogs.CAB ZMLogs\\*.*";
				strDirName = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
				System.Diagnostics.Process	proc	= new System.Diagnostics.Process();
				System.Diagnostics.ProcessStartInfo		psi		= new System.Diagnostics.ProcessStartInfo();
				psi.Arguments							= strCommandLine;
				psi.FileName							= "CabArc.exe";
				psi.WorkingDirectory					= strDirName;
				psi.WindowStyle							= System.Diagnostics.ProcessWindowStyle.Hidden;
				psi.CreateNoWindow						= true;
				psi.UseShellExecute						= false;

				psi.WindowStyle							= System.Diagnostics.ProcessWindowStyle.Hidden;
				proc.StartInfo							= psi;
				proc.Start();
				// Succeeds only if the archiver exits within 25 000 ms (25*1000) with exit code 0;
				// a timeout or a non-zero code returns false.
				bGenerated = proc.WaitForExit(25*1000) && proc.ExitCode == 0;
				proc.Close();
			}
			catch(Exception ex)
			{
				BugsHandler.Instance.Log(ex,"CyreZo");
				bGenerated = false;
			}
			return bGenerated;
		}
		#region Asynch Methods
		/// <summary>
		/// The signature the callback casts to, so EndInvoke can return the send result.
		/// </summary>
		public delegate bool SendEmailDelegate(string strDestFile);
		#region Getting the value in Callback method
		private void GetResultsOnCallback( System.IAsyncResult ar )
		{
			// Gets the original delegate back from the AsyncResult; any exception from the send
			// surfaces at EndInvoke and is logged.
			SendEmailDelegate del = (SendEmailDelegate) ((AsyncResult) ar).AsyncDelegate;
			try
			{
				result = del.EndInvoke(ar);
                if (result)
                    showNotification("Email has been sent successfully.");
                else
                    showNotification("Unable to send the Email.");
            }
			catch(Exception ex)
			{
				BugsHandler.Instance.Log(ex,"CyreZo");
			}
		}

        #endregion

        bool result = false;
        /// <summary>
        /// Sends on the caller's thread, so any exception reaches the inner catch in emailLog.
        /// </summary>
        private void SendEmailAsync(string strDestFile)
		{
			AsyncEmail asyncEmail = null;

			asyncEmail = new AsyncEmail();
			asyncEmail.sendMailViaOutlook(strDestFile);
		}
		#endregion //Asynch Methods

		//C5458 End

		private void showNotification(string text)
		{
			// DoEvents lets pending UI messages run before the window appears. The window is
			// disposed after Notify, or in the catch block if a step fails, and errors are
			// swallowed.
			ZMNotificatioWindow window = null ;
			try
			{
				Application.DoEvents();
				window = new ZMNotificatioWindow(false);
				window.NotificationImage = GUIFuncLib.ActiveSkin.IMAGES_NOTIFICATION_IMAGE;
				window.ClockState = ZMNotificatioWindow.ClockStates.Off;
				lock(window)
				{
					window.Notify(" ", text);
				}
				window.Dispose();
				window = null ;
			}
			catch(Exception)
			{
				if ( window != null )
				{
					window.Dispose() ;
					window = null ;
				}
			}
		}
	}
}
