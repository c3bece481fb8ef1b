/*
 * Shows diagnostics for the network bearers whose active plugin is ready. On load, the bearers are
 * listed in a tree. Selecting a bearer node builds a DiagnosticsInfo for it, flattens that into
 * the "Bearer" DataTable and binds the table to a read-only grid. A cell-format handler indents
 * each row by its level and bolds heading rows. The Save button writes the DiagnosticsInfo of the
 * last selection to an XML file, so it depends on a node having been selected first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Runtime.Serialization;

using FensaniaUtilityLib;


namespace CyreZo
{
	#region FrmDiagnostics ...............

	/// <summary>
	/// Shows diagnostics information for the available network bearers.
	/// </summary>
	public class FrmDiagnostics : MDIClientForm
	{
		/// <summary>
		/// Table flattened from the current DiagnosticsInfo. The format handler reads its rows by
		/// index and parses column 0 as an integer level.
		/// </summary>
		private System.Data.DataTable m_dtSource;
		private FlexPanel flexPanelLeft;
		private FlexPanel flexPanelRight;
		private ZMTreeView tvwBearers;
		private ZMDataGrid dgBearer;
		private ImgButton imgButtonOK;
		private ImgButton imgButtonSave;
		private System.Windows.Forms.SaveFileDialog saveFileDialogDiagnostics;
		/// <summary>
		/// Diagnostics for the bearer selected last. Save writes this object to disk, and it is set
		/// to null when retrieval fails.
		/// </summary>
		private DiagnosticsInfo objDiag;
		private ZMLabel lblStatus;
		private System.Windows.Forms.Label lblDiagnostics;
		/// <summary>
		/// Node last accepted by AfterSelect. Save refuses to run while this is still null.
		/// </summary>
		private System.Windows.Forms.TreeNode m_SelNode;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructor

		public FrmDiagnostics()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// This is to inint the text in the form
			//
			
			this.Text							= GUIFuncLib.ActiveLang.getString(Common.Diagnostics);

			//
			// Setting other controls fonts
			//
			tvwBearers.Font						=
			dgBearer.Font						=
			lblStatus.Font						= GUIFuncLib.ActiveSkin.FONTS_DATA;
			lblStatus.ForeColor					= System.Drawing.Color.White;
			GUIFuncLib.initImgButton28(imgButtonOK);
			GUIFuncLib.initImgButton28(imgButtonSave);
			
			// Net shift from the designer positions: OK moves 20 right and 30 down, and Save moves
			// 40 right and 30 down.
			imgButtonOK.Left +=40;
			imgButtonSave.Left +=40;
			imgButtonOK.Top +=30;
			imgButtonOK.Left -= 20;
			imgButtonSave.Top +=30;
			flexPanelLeft.BorderColor			= GUIFuncLib.ActiveSkin.COLORS_BORDER_CONTROL;
			flexPanelRight.BorderColor			= GUIFuncLib.ActiveSkin.COLORS_BORDER_CONTROL;
			imgButtonOK.Caption					= "&" + GUIFuncLib.ActiveLang.getString(Common.Close);
			imgButtonSave.Caption				= "&" +	GUIFuncLib.ActiveLang.getString(Common.Save);
			dgBearer.CaptionText				= GUIFuncLib.ActiveLang.getString(Common.Bearer);

			//
			//Setting the font
			//
			this.lblDiagnostics.Font     = GUIFuncLib.ActiveSkin.FONTS_CAPTION_BOLD;
			dgBearer.CaptionFont         = GUIFuncLib.ActiveSkin.FONTS_HEADER_BOLD;
			// Initialize variables
			m_SelNode = null;
			dgBearer.ReadOnly = true;
			this.MdiClientFormShape				= MDIClientFormShape.FormLeft;
			this.MdiCaptionProperty				= MDIClientCaptionProperty.Top;
			this.BackColor						= GUIFuncLib.ActiveSkin.COLORS_FILL_NEW_PANEL_BACKGROUND;
			this.ClientRegionColor				= System.Drawing.Color.White;
			this.CaptionBackgroundColor			= GUIFuncLib.ActiveSkin.COLORS_FILL_PANEL_HEADER_BACKGROUND;
			this.CaptionText					= "Devices";
			this.ClientCaptionFont				= GUIFuncLib.ActiveSkin.FONTS_CAPTION_BOLD;
			this.CaptionTextColor				= GUIFuncLib.ActiveSkin.COLORS_FILL_NEW_PANEL_BACKGROUND;
			flexPanelLeft.BackColor =			
			flexPanelRight.BackColor = System.Drawing.Color.White;

			// Status text shown in the host as soon as the form is constructed.
			GUIElementPlugin.guiPluginController.StatusMesaages = GUIFuncLib.ActiveLang.getString(Common.DiagnosticsAppearing);
		}

		#endregion Constructor

		#region Destructor

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion Destructor
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.flexPanelLeft = new FlexPanel();
			this.tvwBearers = new ZMTreeView();
			this.flexPanelRight = new FlexPanel();
			this.dgBearer = new ZMDataGrid();
			this.imgButtonOK = new ImgButton();
			this.imgButtonSave = new ImgButton();
			this.saveFileDialogDiagnostics = new System.Windows.Forms.SaveFileDialog();
			this.lblStatus = new ZMLabel();
			this.lblDiagnostics = new System.Windows.Forms.Label();
			this.flexPanelLeft.SuspendLayout();
			this.flexPanelRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgBearer)).BeginInit();
			this.SuspendLayout();
			// 
			// flexPanelLeft
			// 
			this.flexPanelLeft.BorderColor = System.Drawing.Color.Black;
			this.flexPanelLeft.Controls.Add(this.tvwBearers);
			this.flexPanelLeft.DrawImage = null;
			this.flexPanelLeft.Location = new System.Drawing.Point(16, 42);
			this.flexPanelLeft.Name = "flexPanelLeft";
			this.flexPanelLeft.PanelShape = FlexPanelShape.Rectangle;
			this.flexPanelLeft.Size = new System.Drawing.Size(208, 304);
			this.flexPanelLeft.TabIndex = 3;
			// 
			// tvwBearers
			// 
			this.tvwBearers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
							| System.Windows.Forms.AnchorStyles.Left) 
							| System.Windows.Forms.AnchorStyles.Right));
			this.tvwBearers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tvwBearers.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tvwBearers.ImageIndex = -1;
			this.tvwBearers.Location = new System.Drawing.Point(8, 8);
			this.tvwBearers.Name = "tvwBearers";
			this.tvwBearers.SelectedImageIndex = -1;
			this.tvwBearers.Size = new System.Drawing.Size(192, 288);
			this.tvwBearers.TabIndex = 0;
			this.tvwBearers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwBearers_AfterSelect);
			// 
			// flexPanelRight
			// 
			this.flexPanelRight.BorderColor = System.Drawing.Color.Black;
			this.flexPanelRight.Controls.Add(this.dgBearer);
			this.flexPanelRight.DrawImage = null;
			this.flexPanelRight.Location = new System.Drawing.Point(224, 42);
			this.flexPanelRight.Name = "flexPanelRight";
			this.flexPanelRight.PanelShape = FlexPanelShape.Rectangle;
			this.flexPanelRight.Size = new System.Drawing.Size(528, 304);
			this.flexPanelRight.TabIndex = 4;
			// 
			// dgBearer
			// 
			this.dgBearer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
							| System.Windows.Forms.AnchorStyles.Left) 
							| System.Windows.Forms.AnchorStyles.Right));
			this.dgBearer.BackgroundColor = System.Drawing.Color.White;
			this.dgBearer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgBearer.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dgBearer.CaptionText = "Bearer Name";
			this.dgBearer.ColumnHeadersVisible = false;
			this.dgBearer.DataMember = "";
			this.dgBearer.FlatMode = true;
			this.dgBearer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dgBearer.GridLineColor = System.Drawing.Color.Black;
			this.dgBearer.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.dgBearer.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgBearer.Location = new System.Drawing.Point(8, 8);
			this.dgBearer.Name = "dgBearer";
			this.dgBearer.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.dgBearer.SelectionForeColor = System.Drawing.Color.Black;
			this.dgBearer.Size = new System.Drawing.Size(512, 288);
			this.dgBearer.TabIndex = 0;
			this.dgBearer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgBearer_MouseDown);
			// 
			// imgButtonOK
			// 
			this.imgButtonOK.AutoSize = false;
			this.imgButtonOK.Caption = "&OK";
			this.imgButtonOK.CaptionAtBottom = false;
			this.imgButtonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.imgButtonOK.ImageOff = null;
			this.imgButtonOK.ImageOn = null;
			this.imgButtonOK.Location = new System.Drawing.Point(648, 348);
			this.imgButtonOK.Name = "imgButtonOK";
			this.imgButtonOK.ShowFocusRect = true;
			this.imgButtonOK.Size = new System.Drawing.Size(80, 24);
			this.imgButtonOK.TabIndex = 6;
			this.imgButtonOK.Click += new System.EventHandler(this.imgButtonOK_Click);
			// 
			// imgButtonSave
			// 
			this.imgButtonSave.AutoSize = false;
			this.imgButtonSave.Caption = "&Save";
			this.imgButtonSave.CaptionAtBottom = false;
			this.imgButtonSave.ImageOff = null;
			this.imgButtonSave.ImageOn = null;
			this.imgButtonSave.Location = new System.Drawing.Point(536, 348);
			this.imgButtonSave.Name = "imgButtonSave";
			this.imgButtonSave.ShowFocusRect = true;
			this.imgButtonSave.Size = new System.Drawing.Size(80, 24);
			this.imgButtonSave.TabIndex = 5;
			this.imgButtonSave.Click += new System.EventHandler(this.imgButtonSave_Click);
			// 
			// saveFileDialogDiagnostics
			// 
			this.saveFileDialogDiagnostics.DefaultExt = "xml";
			this.saveFileDialogDiagnostics.Filter = "Xml Files|*.xml";
			this.saveFileDialogDiagnostics.Title = "Save Diagnostics Information";
			// 
			// lblStatus
			// 
			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus.Location = new System.Drawing.Point(352, 364);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(160, 16);
			this.lblStatus.TabIndex = 7;
			// 
			// lblDiagnostics
			// 
			this.lblDiagnostics.AutoSize = true;
			this.lblDiagnostics.BackColor = System.Drawing.Color.Transparent;
			this.lblDiagnostics.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDiagnostics.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblDiagnostics.Location = new System.Drawing.Point(12, 8);
			this.lblDiagnostics.Name = "lblDiagnostics";
			this.lblDiagnostics.Size = new System.Drawing.Size(150, 33);
			this.lblDiagnostics.TabIndex = 32;
			this.lblDiagnostics.Text = GUIFuncLib.ActiveLang.getString(Common.Diagnostics);
			this.lblDiagnostics.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblDiagnostics.Visible = false;
			// 
			// FrmDiagnostics
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(760, 400);
			this.Controls.Add(this.lblDiagnostics);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.imgButtonSave);
			this.Controls.Add(this.imgButtonOK);
			this.Controls.Add(this.flexPanelRight);
			this.Controls.Add(this.flexPanelLeft);
			this.DockPadding.Top = 24;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "FrmDiagnostics";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = GUIFuncLib.ActiveLang.getString(Common.FormTitle_Diagnostics);
			this.Load += new System.EventHandler(this.FrmDiagnostics_Load);
			this.flexPanelLeft.ResumeLayout(false);
			this.flexPanelRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgBearer)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		#region Local Methods ...............

		#region getBearers

		/// <summary>
		/// Adds one root node, then one child for each network name that has a ready plugin. Only
		/// WLAN, LAN, DIALUP and GPRS get a child; any other name is skipped. Each child's Tag
		/// holds the name that getDiagnosticsInfo later parses back into a NetworkType.
		/// </summary>
		private void getBearers()
		{
			System.Windows.Forms.TreeNode tnode = tvwBearers.Nodes.Add(GUIFuncLib.ActiveLang.getString(Common.Diagnostics));

			TreeNode tnodeTemp = null;

			DevicePlugin dpDevice = null;

			string[] strBearers = GUIFuncLib.GetDataNetworks(NetworkType.ALL, 0);
			for(int i = 0; i < strBearers.Length; i++)
			{
				
				// Enum.Parse ignores case and throws if the name matches no NetworkType member.
				// Nothing here catches that exception, so it propagates out of Load.
				dpDevice = GUIFuncLib.GetActivePlugin( (NetworkType) Enum.Parse(	typeof(NetworkType), strBearers[i] , true) );
				if( dpDevice != null && dpDevice.IsReady )
				{
					if(strBearers[i] == "WLAN")
					{
						tnodeTemp = tnode.Nodes.Add(strBearers[i]);
						tnodeTemp.Tag = strBearers[i];
					}
					else if (strBearers[i] == "LAN" || strBearers[i] == "DIALUP")
					{
						// LAN and DIALUP are hidden only when the edition is Embedded and the OEM
						// card is ATT at the same time.
						if(!(GUIFuncLib.MelsatiaEdition == ZMEdition.Embedded  && GUIFuncLib.MelsatiaOEMCard == OEMCard.ATT))
						{
							tnodeTemp = tnode.Nodes.Add(strBearers[i]);
							tnodeTemp.Tag = strBearers[i];
						}
					}
					else if (strBearers[i] == "GPRS")
					{
						// The GPRS plugin is cast to ISwitchableNetwork, which throws if it does
						// not implement that interface. When its active type is UMTS, the node is
						// labelled and tagged "UMTS", so diagnostics are fetched for the UMTS
						// plugin instead.
						if(((ISwitchableNetwork)dpDevice).ActiveType == NetworkType.UMTS )
						{
							tnodeTemp = tnode.Nodes.Add("UMTS");
							tnodeTemp.Tag = "UMTS";
						}
						else
						{
							tnodeTemp = tnode.Nodes.Add(strBearers[i]);
							tnodeTemp.Tag = strBearers[i];
						}
					}
				}
			}
			// The root node has no Tag, so AfterSelect ignores clicks on it.
			tnode.ExpandAll();		
		}

		#endregion End getBearer


		#region getDiagnosticsInfo

		/// <summary>
		/// Loads diagnostics for one bearer name into the grid. Success leaves objDiag and
		/// m_dtSource set; failure leaves objDiag null and the grid unbound.
		/// </summary>
		private void getDiagnosticsInfo(string strBearer)
		{
			lblStatus.Text = GUIFuncLib.ActiveLang.getString(Common.RetrievingDiag);
			// Lets the status label repaint before the retrieval blocks the UI thread.
			Application.DoEvents();

			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Close and Save stay disabled while retrieval runs. The finally block enables
				// them again whether or not retrieval succeeds.
				imgButtonOK.Enabled = imgButtonSave.Enabled = false;
				tvwBearers.BeginUpdate();
				dgBearer.CaptionText =  strBearer;
				// The bearer name is parsed twice: once to get the diagnostics type and once to
				// look up the matching plugin.
				objDiag = new DiagnosticsInfo(GUIFuncLib.getZMVersion(), (NetworkType) Enum.Parse(typeof(NetworkType), strBearer, true), GUIFuncLib.GetActivePlugin((NetworkType) Enum.Parse(	typeof(NetworkType), strBearer , true) ) );
				// The table name "Bearer" must equal the MappingName set in setGridStyle, or the
				// custom column styles will not apply.
				m_dtSource = FensaniaUtilityLib.CustomObjectConverter.ObjectToDataTable("Bearer",objDiag);
				GUIFuncLib.GetDisplayProperties(m_dtSource);
				// Stops the grid from showing a blank row for appending.
				m_dtSource.DefaultView.AllowNew = false;
				dgBearer.SetDataBinding(m_dtSource,"");
				setGridStyle();
				lblStatus.Text = "";
			}
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				objDiag = null;
				// Unbinding keeps the previous bearer's values from staying on screen after a
				// failure.
				dgBearer.SetDataBinding(null,"");
				lblStatus.Text = GUIFuncLib.ActiveLang.getString(Common.DiagInfoNotRetrieved);
				GUIFuncLib.ActiveBugsHandler.Log(ex,"CyreZo");
			}
			finally
			{
				this.Cursor = Cursors.Default;
				imgButtonOK.Enabled = imgButtonSave.Enabled = true;
				tvwBearers.EndUpdate();
			}
		}

		#endregion End getDiagnosticsInfo


		#region setGridStyle

		/// <summary>
		/// Builds the grid's table style on the first call only. Later calls return early because
		/// the style added on the first call is still in TableStyles.
		/// </summary>
		private void setGridStyle() 
		{    
			if (dgBearer.TableStyles.Count > 0) return;
			
			DataGridTableStyle dgTS = new DataGridTableStyle();

			DataGridTextBoxColumn dgtColumn;

			dgTS.MappingName = "Bearer";
			dgTS.GridLineStyle = DataGridLineStyle.None;
			dgTS.RowHeadersVisible = false;
			dgTS.BackColor = Color.White;

			dgtColumn = new DataGridTextBoxColumn();
			dgtColumn.MappingName = "Level";
			dgtColumn.HeaderText = "Level";			
			// Width 0 keeps the Level and DataType columns in the style but hides them. The format
			// handler still reads Level through ItemArray[0].
			dgtColumn.Width = 0;
			dgtColumn.TextBox.BackColor = Color.White;
			dgTS.GridColumnStyles.Add(dgtColumn);
			
			dgtColumn = new DataGridTextBoxColumn();
			dgtColumn.MappingName = "DataType";
			dgtColumn.HeaderText = "DataType";			
			dgtColumn.Width = 0;
			dgtColumn.TextBox.BackColor = Color.White;
			dgTS.GridColumnStyles.Add(dgtColumn);

			// This Display column is at index 2, which is the column the format handler bolds.
			DataGridFlatTextBoxColumn dgftColumn = new DataGridFlatTextBoxColumn(2, "Display",GUIFuncLib.ActiveLang.getString(Common.Property), 200, Color.White);
			dgftColumn.ReadOnly = true;
			dgftColumn.FormatCellEvent +=new FormatCellDelegate(dgftColumn_FormatCellEvent);
			dgTS.GridColumnStyles.Add(dgftColumn);
			
			dgtColumn = new DataGridTextBoxColumn();
			dgtColumn.MappingName = "Value";
			dgtColumn.HeaderText = GUIFuncLib.ActiveLang.getString(Common.Value);
			// The Value column fills the rest of the grid's current width; for example, a 512-wide
			// grid gives 292.
			dgtColumn.Width = dgBearer.Width - 220;
			dgtColumn.ReadOnly = true;
			dgtColumn.TextBox.BackColor = Color.White;
			dgTS.GridColumnStyles.Add(dgtColumn);
			
			dgBearer.TableStyles.Add(dgTS);
		}

		#endregion End setGridStyle


		#region Event Handlers ...............

		#region FrmDiagnostics_Load

		private void FrmDiagnostics_Load(object sender, System.EventArgs e)
		{
			getBearers();
		}
		#endregion

		#region tvwBearers_AfterSelect

		private void tvwBearers_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(e.Node.Tag != null && e.Node.Tag.ToString() != "" )
			{
				m_SelNode = e.Node;
				getDiagnosticsInfo(e.Node.Tag.ToString());	
				GUIElementPlugin.guiPluginController.StatusMesaages = m_SelNode.Text + " " + GUIFuncLib.ActiveLang.getString(Common.DiagnosticsAdpaterSelected);
			}
		}

		#endregion

		#region dgColumn_FormatCellEvent

		/// <summary>
		/// Indents each row by its Level. Column 2 is bolded for row 0 and for any row whose next
		/// row has a deeper level.
		/// </summary>
		private void dgftColumn_FormatCellEvent(Object sender, DataGridFlatTextBoxEventArgs e)
		{
			int intCurrentLevel, intNextLevel;

			intCurrentLevel = int.Parse(m_dtSource.Rows[e.Row].ItemArray[0].ToString());

			// Only rows strictly between the first and the last look at the next row; row 0 and
			// the last row use 1. With levels 1,1,2, row 1 sees a next level of 2 and is bolded as
			// a heading. The last row is bolded only if its level is below 1.
			if(e.Row > 0 && e.Row < m_dtSource.Rows.Count-1)
				intNextLevel = int.Parse(m_dtSource.Rows[e.Row+1].ItemArray[0].ToString());
			else
				intNextLevel = 1;
			if(e.Col == 2 )
			{
				if(intCurrentLevel < intNextLevel || e.Row== 0)
					e.CellFont = new System.Drawing.Font(dgBearer.Font.Name,dgBearer.Font.Size,FontStyle.Bold);
			}

			// PrefixSpace comes from the level and is set for every column, not only column 2.
			e.PrefixSpace = intCurrentLevel;
		}

		#endregion

		#region imgButtonOK_Click

		private void imgButtonOK_Click(object sender, System.EventArgs e)
		{
			// The close is requested through the plugin controller, not by calling Close() on the
			// form.
			GUIElementPlugin.guiPluginController.PerformGUIAct(MainPluginActs.CloseMobilityDiagnostics);
		}
		#endregion

		#region imgButtonSave_Click

		private void imgButtonSave_Click(object sender, System.EventArgs e)
		{
			if(m_SelNode == null)
			{
				DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseSelectBearer),this,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			DialogResult result;
			// The dialog opens on the desktop with a file name built from the grid caption, for
			// example "WLAN_Diagnostics.xml".
			DirectoryInfo dinfo = new DirectoryInfo( Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) );
			saveFileDialogDiagnostics.InitialDirectory = dinfo.FullName;
			saveFileDialogDiagnostics.FileName = dgBearer.CaptionText + @"_Diagnostics.xml";
			result = saveFileDialogDiagnostics.ShowDialog();
			if(result == DialogResult.OK)
			{
				// Any existing file is deleted before saving. The delete runs outside the try, so
				// its exceptions are not handled by the message below.
				if(File.Exists(saveFileDialogDiagnostics.FileName) == true)
					File.Delete( saveFileDialogDiagnostics.FileName );
				try
				{
					DiagnosticsInfo.saveDiagnosticsInfo(saveFileDialogDiagnostics.FileName,objDiag);
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.DiagInfoSaved),this,MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				catch(Exception ex)
				{
					GUIFuncLib.ActiveBugsHandler.Log(ex,"CyreZo");
					DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.DiagInfoNotSaved),this,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}		
		#endregion

		#region dgBearer_MouseDown

		/// <summary>
		/// A mouse-down on a cell makes that cell current and selects its whole row. Clicks on
		/// headers or empty space are ignored.
		/// </summary>
		private void dgBearer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			System.Drawing.Point pnt = new System.Drawing.Point(e.X,e.Y);
			System.Windows.Forms.DataGrid.HitTestInfo hitTest = dgBearer.HitTest(pnt);
			if (hitTest.Type == System.Windows.Forms.DataGrid.HitTestType.Cell)
			{
				dgBearer.CurrentCell = new DataGridCell(hitTest.Row,hitTest.Column);
				dgBearer.Select(hitTest.Row);
			}

		}
		#endregion
		#endregion Event Handlers
		#endregion  Local Methods
	}

	#endregion FrmDiagnostics
}
