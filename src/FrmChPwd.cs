/*
 * Shows a dialog that turns password protection on or off and edits a login name, a password and
 * two security questions with answers, all read from and written back to
 * GUIFuncLib.DataHandler.CriticalDetails.UserSecurityDetails. The constructor localizes and skins
 * the controls. On Load, both question lists get the same twelve items, then loadSecurityInfo
 * copies the stored values into the fields. The enable checkbox decides which fields can be
 * edited, through loadSecurityInfo at start and chkEnablePwd_CheckedChanged afterwards. OK runs
 * saveSecurityInfo, which validates with IsValidToSave, writes the values, calls
 * UpdateCriticalData and closes; Cancel only closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CommonInterfaces;

namespace CyreZo
{
	/// <summary>
	/// Summary description for FrmChPwd.
	/// </summary>
	public class FrmChPwd : RoundForm
	{
        /// <summary>
        /// Controls built in InitializeComponent; the constructor then replaces their designer
        /// texts and fonts with the active language strings and the skin font.
        /// </summary>
        private ZMTextBox txtUsername;
        private ZMLabel lblUsername;
        private ZMTextBox txtConfNew;
        private ZMTextBox txtNew;
        private ZMTextBox txtOld;
        private ZMLabel lblConfNew;
        private ZMLabel lblNew;
        private ZMLabel lblOld;
        private ZMTextBox txtA2;
        private ZMTextBox txtA1;
        private ZMLabel lblA2;
        private ZMLabel lblQ2;
        private ZMLabel lblA1;
        private ZMLabel lblQ1;
        private ImgButton imgButtonOk;
        private ImgButton imgButtonCancel;
        private ZMCheckBox chkEnablePwd;
		private FlexComboBox flexComboBoxQ1;
        private FlexComboBox flexComboBoxQ2;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first, because every later line writes to the controls it
		/// creates.
		/// </summary>
		public FrmChPwd()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //Initializing data
            if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.CELL && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.PERFECT_COMM)
                this.Text = GUIFuncLib.ActiveLang.getString(Common.ChangePassword);
            else if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.CELL && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.HUTCH)
                this.Text = GUIFuncLib.ActiveLang.getString(Common.ChangePassword);
            else if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.CELL && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.ICELL)
                this.Text = GUIFuncLib.ActiveLang.getString(Common.ChangePassword);
            else if (GUIFuncLib.DataHandler.CriticalDetails.Edition == ZMEdition.CELL && GUIFuncLib.DataHandler.CriticalDetails.OEMFlag == OEMCard.ONETOUCH)
                this.Text = GUIFuncLib.ActiveLang.getString(Common.ChangePassword);
            else
                this.Text = GUIFuncLib.ActiveLang.getString(Common.Change_Safari_Password);

            // The last argument is measured from the form height set by the designer (ClientSize
            // 440x384), so it must come after InitializeComponent.
            GUIFuncLib.initDialogImages(this, true, "User Password", 50, this.Height - 65);

			// One chained assignment gives every label and the checkbox the skin's data font,
			// replacing the designer's Microsoft Sans Serif 9.75.
			this.chkEnablePwd.Font = this.lblUsername.Font = this.lblOld.Font = this.lblNew.Font = this.lblConfNew.Font =
				this.lblQ1.Font = this.lblQ2.Font = this.lblA1.Font = this.lblA2.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;
			this.txtUsername.Font = this.txtOld.Font = this.txtNew.Font = this.txtConfNew.Font = this.flexComboBoxQ1.Font = this.flexComboBoxQ2.Font =
				this.txtA1.Font = this.txtA2.Font = GUIFuncLib.ActiveSkin.FONTS_DATA;

            // Skins the OK and Cancel buttons before their captions are set below.
            GUIFuncLib.initImgButton2(imgButtonOk);
            GUIFuncLib.initImgButton2(imgButtonCancel);

			// The leading "&" makes the first letter of the translated caption the access key, as
			// in the designer's "&OK".
			imgButtonOk.Caption = "&" + GUIFuncLib.ActiveLang.getString(Common.Ok);
			imgButtonCancel.Caption = "&" + GUIFuncLib.ActiveLang.getString(Common.Cancel);

            this.chkEnablePwd.Text = GUIFuncLib.ActiveLang.getString(Common.EnablePassword);
            this.lblUsername.Text = GUIFuncLib.ActiveLang.getString(Common.User_Name);
            // The label texts are built from separate words, so "Old Password" comes from
            // getString(Common.Old), a space and getString(Common.Password).
            this.lblOld.Text = GUIFuncLib.ActiveLang.getString(Common.Old) + " " + GUIFuncLib.ActiveLang.getString(Common.Password);
            this.lblNew.Text = GUIFuncLib.ActiveLang.getString(Common.New) + " " + GUIFuncLib.ActiveLang.getString(Common.Password);
            this.lblConfNew.Text = GUIFuncLib.ActiveLang.getString(Common.Confirm) + " " +
                GUIFuncLib.ActiveLang.getString(Common.New) + " " + GUIFuncLib.ActiveLang.getString(Common.Password);
            // Question labels add a literal digit to the translated word, giving for example
            // "Question1" with no space.
            this.lblQ1.Text = GUIFuncLib.ActiveLang.getString(Common.Question) + "1";
            this.lblQ2.Text = GUIFuncLib.ActiveLang.getString(Common.Question) + "2";
            this.lblA1.Text = GUIFuncLib.ActiveLang.getString(Common.Answer);
            this.lblA2.Text = GUIFuncLib.ActiveLang.getString(Common.Answer);

            //Initialize combo boxes
			GUIFuncLib.initCombo(flexComboBoxQ1);
			// Only prepares the combos; the question items are added later in FrmChPwd_Load by
			// fillQuestions.
			GUIFuncLib.initCombo(flexComboBoxQ2);

			// Sets the Top padding to 0, replacing the 24 that InitializeComponent set, and also
			// clears Left and Right.
			this.DockPadding.Right = this.DockPadding.Left = this.DockPadding.Top = 0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not during
			// finalization.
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
            this.chkEnablePwd = new ZMCheckBox();
            this.txtUsername = new ZMTextBox();
            this.lblUsername = new ZMLabel();
            this.txtConfNew = new ZMTextBox();
            this.txtNew = new ZMTextBox();
            this.txtOld = new ZMTextBox();
            this.lblConfNew = new ZMLabel();
            this.lblNew = new ZMLabel();
            this.lblOld = new ZMLabel();
            this.txtA2 = new ZMTextBox();
            this.txtA1 = new ZMTextBox();
            this.lblA2 = new ZMLabel();
            this.lblQ2 = new ZMLabel();
            this.lblA1 = new ZMLabel();
            this.lblQ1 = new ZMLabel();
            this.flexComboBoxQ1 = new FlexComboBox();
            this.flexComboBoxQ2 = new FlexComboBox();
            this.imgButtonOk = new ImgButton();
            this.imgButtonCancel = new ImgButton();
            this.SuspendLayout();
            // 
            // chkEnablePwd
            // 
            this.chkEnablePwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEnablePwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnablePwd.Location = new System.Drawing.Point(16, 32);
            this.chkEnablePwd.Name = "chkEnablePwd";
            this.chkEnablePwd.Size = new System.Drawing.Size(296, 24);
            this.chkEnablePwd.TabIndex = 3;
            this.chkEnablePwd.Text = "Enable Melsatia Password protection";
            this.chkEnablePwd.CheckedChanged += new System.EventHandler(this.chkEnablePwd_CheckedChanged);
            // 
            // txtUsername
            // 
            this.txtUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsername.Location = new System.Drawing.Point(200, 64);
            this.txtUsername.MaxLength = 50;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(224, 22);
            this.txtUsername.TabIndex = 5;
            this.txtUsername.Text = "";
            this.txtUsername.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTextKeyDown);
            this.txtUsername.LostFocus += new System.EventHandler(this.checkToEnableSecurity);
            // 
            // lblUsername
            // 
            this.lblUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsername.Location = new System.Drawing.Point(16, 64);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(96, 16);
            this.lblUsername.TabIndex = 4;
            this.lblUsername.Text = "Username";
            // 
            // txtConfNew
            // 
            this.txtConfNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConfNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConfNew.Location = new System.Drawing.Point(200, 160);
            this.txtConfNew.MaxLength = 15;
            this.txtConfNew.Name = "txtConfNew";
            this.txtConfNew.PasswordChar = '*';
            this.txtConfNew.Size = new System.Drawing.Size(224, 22);
            this.txtConfNew.TabIndex = 11;
            this.txtConfNew.Text = "";
            this.txtConfNew.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTextKeyDown);
            // 
            // txtNew
            // 
            this.txtNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNew.Location = new System.Drawing.Point(200, 128);
            this.txtNew.MaxLength = 15;
            this.txtNew.Name = "txtNew";
            this.txtNew.PasswordChar = '*';
            this.txtNew.Size = new System.Drawing.Size(224, 22);
            this.txtNew.TabIndex = 9;
            this.txtNew.Text = "";
            this.txtNew.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTextKeyDown);
            // 
            // txtOld
            // 
            this.txtOld.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOld.Location = new System.Drawing.Point(200, 96);
            this.txtOld.MaxLength = 15;
            this.txtOld.Name = "txtOld";
            this.txtOld.PasswordChar = '*';
            this.txtOld.Size = new System.Drawing.Size(224, 22);
            this.txtOld.TabIndex = 7;
            this.txtOld.Text = "";
            this.txtOld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTextKeyDown);
            this.txtOld.LostFocus += new System.EventHandler(this.checkToEnableSecurity);
            // 
            // lblConfNew
            // 
            this.lblConfNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfNew.Location = new System.Drawing.Point(16, 160);
            this.lblConfNew.Name = "lblConfNew";
            this.lblConfNew.Size = new System.Drawing.Size(176, 16);
            this.lblConfNew.TabIndex = 10;
            this.lblConfNew.Text = "Confirm New Password";
            // 
            // lblNew
            // 
            this.lblNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNew.Location = new System.Drawing.Point(16, 128);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(152, 16);
            this.lblNew.TabIndex = 8;
            this.lblNew.Text = "New Password";
            // 
            // lblOld
            // 
            this.lblOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOld.Location = new System.Drawing.Point(16, 96);
            this.lblOld.Name = "lblOld";
            this.lblOld.Size = new System.Drawing.Size(128, 16);
            this.lblOld.TabIndex = 6;
            this.lblOld.Text = "Old Password";
            // 
            // txtA2
            // 
            this.txtA2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtA2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtA2.Location = new System.Drawing.Point(200, 288);
            this.txtA2.MaxLength = 50;
            this.txtA2.Name = "txtA2";
            this.txtA2.Size = new System.Drawing.Size(224, 22);
            this.txtA2.TabIndex = 19;
            this.txtA2.Text = "";
            this.txtA2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTextKeyDown);
            this.txtA2.LostFocus += new System.EventHandler(this.checkToEnableSecurity);
            // 
            // txtA1
            // 
            this.txtA1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtA1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtA1.Location = new System.Drawing.Point(200, 224);
            this.txtA1.MaxLength = 50;
            this.txtA1.Name = "txtA1";
            this.txtA1.Size = new System.Drawing.Size(224, 22);
            this.txtA1.TabIndex = 15;
            this.txtA1.Text = "";
            this.txtA1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTextKeyDown);
            this.txtA1.LostFocus += new System.EventHandler(this.checkToEnableSecurity);
            // 
            // lblA2
            // 
            this.lblA2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblA2.Location = new System.Drawing.Point(16, 288);
            this.lblA2.Name = "lblA2";
            this.lblA2.Size = new System.Drawing.Size(96, 16);
            this.lblA2.TabIndex = 18;
            this.lblA2.Text = "Answer";
            // 
            // lblQ2
            // 
            this.lblQ2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQ2.Location = new System.Drawing.Point(16, 256);
            this.lblQ2.Name = "lblQ2";
            this.lblQ2.Size = new System.Drawing.Size(96, 16);
            this.lblQ2.TabIndex = 16;
            this.lblQ2.Text = "Question 2";
            // 
            // lblA1
            // 
            this.lblA1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblA1.Location = new System.Drawing.Point(16, 224);
            this.lblA1.Name = "lblA1";
            this.lblA1.Size = new System.Drawing.Size(96, 16);
            this.lblA1.TabIndex = 14;
            this.lblA1.Text = "Answer";
            // 
            // lblQ1
            // 
            this.lblQ1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQ1.Location = new System.Drawing.Point(16, 192);
            this.lblQ1.Name = "lblQ1";
            this.lblQ1.Size = new System.Drawing.Size(96, 16);
            this.lblQ1.TabIndex = 12;
            this.lblQ1.Text = "Question 1";
            // 
            // flexComboBoxQ1
            // 
            this.flexComboBoxQ1.BackGroundColorDropDown = System.Drawing.SystemColors.Control;
            this.flexComboBoxQ1.BackGroundColorDropDownTwo = System.Drawing.Color.Empty;
            this.flexComboBoxQ1.BorderColor = System.Drawing.Color.Black;
            this.flexComboBoxQ1.CaptionImage = null;
            this.flexComboBoxQ1.DefaultBGColor = System.Drawing.Color.White;
            this.flexComboBoxQ1.DefaultSelColor = System.Drawing.Color.Cyan;
            this.flexComboBoxQ1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.flexComboBoxQ1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.flexComboBoxQ1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flexComboBoxQ1.ForeSelColor = System.Drawing.Color.Black;
            this.flexComboBoxQ1.HorizontalItemMargin = 0;
            this.flexComboBoxQ1.ImageWidth = 0;
            this.flexComboBoxQ1.IndicatorColor = System.Drawing.Color.Black;
            this.flexComboBoxQ1.ItemSelectionMode = FlexListBoxSelMode.Normal;
            this.flexComboBoxQ1.Location = new System.Drawing.Point(200, 192);
            this.flexComboBoxQ1.Name = "flexComboBoxQ1";
            this.flexComboBoxQ1.Size = new System.Drawing.Size(224, 23);
            this.flexComboBoxQ1.TabIndex = 13;
            this.flexComboBoxQ1.VerticalItemMargin = 0;
            this.flexComboBoxQ1.LostFocus += new System.EventHandler(this.checkToEnableSecurity);
            // 
            // flexComboBoxQ2
            // 
            this.flexComboBoxQ2.BackGroundColorDropDown = System.Drawing.SystemColors.Control;
            this.flexComboBoxQ2.BackGroundColorDropDownTwo = System.Drawing.Color.Empty;
            this.flexComboBoxQ2.BorderColor = System.Drawing.Color.Black;
            this.flexComboBoxQ2.CaptionImage = null;
            this.flexComboBoxQ2.DefaultBGColor = System.Drawing.Color.White;
            this.flexComboBoxQ2.DefaultSelColor = System.Drawing.Color.Cyan;
            this.flexComboBoxQ2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.flexComboBoxQ2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.flexComboBoxQ2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flexComboBoxQ2.ForeSelColor = System.Drawing.Color.Black;
            this.flexComboBoxQ2.HorizontalItemMargin = 0;
            this.flexComboBoxQ2.ImageWidth = 0;
            this.flexComboBoxQ2.IndicatorColor = System.Drawing.Color.Black;
            this.flexComboBoxQ2.ItemSelectionMode = FlexListBoxSelMode.Normal;
            this.flexComboBoxQ2.Location = new System.Drawing.Point(200, 256);
            this.flexComboBoxQ2.Name = "flexComboBoxQ2";
            this.flexComboBoxQ2.Size = new System.Drawing.Size(224, 23);
            this.flexComboBoxQ2.TabIndex = 17;
            this.flexComboBoxQ2.VerticalItemMargin = 0;
            this.flexComboBoxQ2.LostFocus += new System.EventHandler(this.checkToEnableSecurity);
            // 
            // imgButtonOk
            // 
            this.imgButtonOk.Caption = "&OK";
            this.imgButtonOk.CaptionAtBottom = false;
            this.imgButtonOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonOk.ImageOff = null;
            this.imgButtonOk.ImageOn = null;
            this.imgButtonOk.Location = new System.Drawing.Point(205, 344);
            this.imgButtonOk.Name = "imgButtonOk";
            this.imgButtonOk.ShowFocusRect = true;
            this.imgButtonOk.Size = new System.Drawing.Size(96, 20);
            this.imgButtonOk.TabIndex = 20;
            this.imgButtonOk.Click += new System.EventHandler(this.imgButtonOk_Click);
            // 
            // imgButtonCancel
            // 
            this.imgButtonCancel.Caption = "&Cancel";
            this.imgButtonCancel.CaptionAtBottom = false;
            this.imgButtonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imgButtonCancel.ImageOff = null;
            this.imgButtonCancel.ImageOn = null;
            this.imgButtonCancel.Location = new System.Drawing.Point(309, 344);
            this.imgButtonCancel.Name = "imgButtonCancel";
            this.imgButtonCancel.ShowFocusRect = true;
            this.imgButtonCancel.Size = new System.Drawing.Size(96, 20);
            this.imgButtonCancel.TabIndex = 21;
            this.imgButtonCancel.Click += new System.EventHandler(this.imgButtonCancel_Click);
            // 
            // FrmChPwd
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.ClientSize = new System.Drawing.Size(440, 384);
            this.Controls.Add(this.imgButtonCancel);
            this.Controls.Add(this.imgButtonOk);
            this.Controls.Add(this.flexComboBoxQ2);
            this.Controls.Add(this.flexComboBoxQ1);
            this.Controls.Add(this.txtA2);
            this.Controls.Add(this.txtA1);
            this.Controls.Add(this.lblA2);
            this.Controls.Add(this.lblQ2);
            this.Controls.Add(this.lblA1);
            this.Controls.Add(this.lblQ1);
            this.Controls.Add(this.txtConfNew);
            this.Controls.Add(this.txtNew);
            this.Controls.Add(this.txtOld);
            this.Controls.Add(this.lblConfNew);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.lblOld);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.chkEnablePwd);
            this.DockPadding.Top = 24;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmChPwd";
            this.Text = "FrmChPwd";
            this.Load += new System.EventHandler(this.FrmChPwd_Load);
            this.Controls.SetChildIndex(this.chkEnablePwd, 0);
            this.Controls.SetChildIndex(this.lblUsername, 0);
            this.Controls.SetChildIndex(this.txtUsername, 0);
            this.Controls.SetChildIndex(this.lblOld, 0);
            this.Controls.SetChildIndex(this.lblNew, 0);
            this.Controls.SetChildIndex(this.lblConfNew, 0);
            this.Controls.SetChildIndex(this.txtOld, 0);
            this.Controls.SetChildIndex(this.txtNew, 0);
            this.Controls.SetChildIndex(this.txtConfNew, 0);
            this.Controls.SetChildIndex(this.lblQ1, 0);
            this.Controls.SetChildIndex(this.lblA1, 0);
            this.Controls.SetChildIndex(this.lblQ2, 0);
            this.Controls.SetChildIndex(this.lblA2, 0);
            this.Controls.SetChildIndex(this.txtA1, 0);
            this.Controls.SetChildIndex(this.txtA2, 0);
            this.Controls.SetChildIndex(this.flexComboBoxQ1, 0);
            this.Controls.SetChildIndex(this.flexComboBoxQ2, 0);
            this.Controls.SetChildIndex(this.imgButtonOk, 0);
            this.Controls.SetChildIndex(this.imgButtonCancel, 0);
            this.ResumeLayout(false);

        }
		#endregion

		#region OTHER STUFF
        /// <summary>
        /// Syncs the dialog with the stored security record: the checkbox follows UserPwdEnabled,
        /// and the fields are either cleared and locked or unlocked and filled.
        /// </summary>
        private void loadSecurityInfo()
        {
            CriticalUserData userDetails = GUIFuncLib.DataHandler.CriticalDetails.UserSecurityDetails;
			// If the stored flag is true, this change from the default unchecked state raises
			// CheckedChanged, so the handler's enabled branch also runs before the branch below;
			// both leave the same state.
			this.chkEnablePwd.Checked = userDetails.UserPwdEnabled;

			if (this.chkEnablePwd.Checked == false)
			{
				// With protection off, every field is blanked and disabled, including txtOld; the
				// CheckedChanged handler instead leaves txtOld enabled when protection is stored
				// as on.
				emptyAppData();

				this.txtUsername.Enabled = false;
				this.txtOld.Enabled = false;
				this.txtNew.Enabled = false;
				this.txtConfNew.Enabled = false;
				this.txtA1.Enabled = false;
				this.txtA2.Enabled = false;

				this.flexComboBoxQ1.SelectedItem = this.flexComboBoxQ2.SelectedItem = null;
				this.flexComboBoxQ1.Enabled = this.flexComboBoxQ2.Enabled = false;
			}
			else if (this.chkEnablePwd.Checked == true)
			{
				// Protection is on, so all inputs are unlocked before the stored values are loaded
				// into them.
				this.txtUsername.Enabled = true;
				this.txtOld.Enabled = true;
				this.txtNew.Enabled = true;
				this.txtConfNew.Enabled = true;
				this.txtA1.Enabled = true;
				this.txtA2.Enabled = true;

				this.flexComboBoxQ1.SelectedItem = this.flexComboBoxQ2.SelectedItem = null;
				this.flexComboBoxQ1.Enabled = this.flexComboBoxQ2.Enabled = true;

				// Runs after the combos were reset to no selection, so a stored question that
				// FindByValueInFlexCombo cannot match leaves that combo empty.
				loadFromAppData();
			}
        }

		/// <summary>
		/// Clears every input, both question selections included, without touching the stored
		/// record.
		/// </summary>
		private void emptyAppData()
		{
			this.txtUsername.Text = this.txtConfNew.Text = this.txtNew.Text = this.txtOld.Text = "";
			this.flexComboBoxQ1.SelectedItem = this.flexComboBoxQ2.SelectedItem = null;
			this.txtA1.Text = this.txtA2.Text = "";
		}

		/// <summary>
		/// The username and answers come from the stored record, while all three password boxes
		/// start empty, so the old password must be typed again before saving.
		/// </summary>
		private void loadFromAppData()
		{
			CriticalUserData userDetails = GUIFuncLib.DataHandler.CriticalDetails.UserSecurityDetails;
			this.txtUsername.Text = userDetails.UserLoginID;
			this.txtOld.Text = "";
			this.txtNew.Text = this.txtConfNew.Text = "";
			// Selects the list item whose value equals the stored question key, since
			// fillQuestions stores the Common constant as each item's value.
			GUIFuncLib.FindByValueInFlexCombo(this.flexComboBoxQ1, userDetails.UserQues1, true);
			this.txtA1.Text = userDetails.UserAns1;
			GUIFuncLib.FindByValueInFlexCombo(this.flexComboBoxQ2, userDetails.UserQues2, true);
			this.txtA2.Text = userDetails.UserAns2;
		}

        /// <summary>
        /// Called each time when user is done with editing a textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void checkToEnableSecurity(object sender, EventArgs e)
		{
		}       

		/// <summary>
		/// Returns true only when the checkbox is checked and every check passes; when unchecked it
		/// always returns false. The checks run in order and only the first failure is reported,
		/// with focus moved to the field concerned.
		/// </summary>
		private bool IsValidToSave()
		{
			// Stays false unless the final else is reached.
			bool retVal = false;

            if (this.chkEnablePwd.Checked == true)
            {
                if (this.txtUsername.Text.Length == 0)
                {
                    DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterUName), 
                        this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtUsername.Focus();
                }
                else if (this.txtOld.Text != GUIFuncLib.DataHandler.CriticalDetails.UserSecurityDetails.UserPassword)
                {
                    DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterPwd), 
                        this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtOld.Focus();
                }
                else if (this.txtNew.Text.Length > 0 && this.txtConfNew.Text.Length == 0)
                {
                    DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.MismatchedPwd), 
                        this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtConfNew.Focus();
                }
                else if (this.txtNew.Text.Length > 0 && this.txtConfNew.Text.Length > 0 && this.txtConfNew.Text != this.txtNew.Text)
                {
                    DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.MismatchedPwd), 
                        this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtNew.Focus();
                }
                else if (this.flexComboBoxQ1.SelectedItem != null && this.txtA1.Text.Length == 0)
                {
                    DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAns1), 
                        this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtA1.Focus();
                }
                else if (this.flexComboBoxQ2.SelectedItem != null && this.txtA2.Text.Length == 0)
                {
                    DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAns2), 
                        this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtA2.Focus();
                }
                else retVal = true;
            }

			return retVal;
		}

		/// <summary>
		/// Writes the dialog state into the stored record, calls UpdateCriticalData and closes. Any
		/// failed check shows its message and returns early, so the dialog stays open and nothing
		/// is written.
		/// </summary>
		private void saveSecurityInfo()
		{
            CriticalUserData currentData = GUIFuncLib.DataHandler.CriticalDetails.UserSecurityDetails;
			// Validation only applies when enabling; the disabling path does its own password
			// check further down.
			if (this.chkEnablePwd.Checked == true && IsValidToSave() == false) return;
            if (this.chkEnablePwd.Checked == true)
            {
                currentData.UserPwdEnabled = this.chkEnablePwd.Checked;
                currentData.UserLoginID = this.txtUsername.Text;
				// Keeps the old password unless both new boxes hold the same non-empty text.
				// Example: new "x1", confirm "x1" stores "x1"; new and confirm both empty store
				// txtOld, which IsValidToSave already matched to the stored password.
				if (this.txtNew.Text.Length > 0 && this.txtConfNew.Text.Length > 0 && this.txtNew.Text == this.txtConfNew.Text)
					currentData.UserPassword = this.txtNew.Text;
				else
					currentData.UserPassword = this.txtOld.Text;

				// Stores the item's value (the Common key), not the translated text, so
				// loadFromAppData can find it again in any language.
				if (this.flexComboBoxQ1.SelectedItem != null)
				{
					FlexListItem selItem = ((FlexListItem)this.flexComboBoxQ1.SelectedItem);
					currentData.UserQues1 = selItem.ItemValue;
					currentData.UserAns1 = this.txtA1.Text;
				}
				else
				{
					// With no question chosen, the question and its answer are both stored empty,
					// even if text was typed in the answer box.
					currentData.UserQues1 = "";
					currentData.UserAns1 = "";
				}
				if (this.flexComboBoxQ2.SelectedItem != null)
				{
					FlexListItem selItem = ((FlexListItem)this.flexComboBoxQ2.SelectedItem);
					currentData.UserQues2 = selItem.ItemValue;
					currentData.UserAns2 = this.txtA2.Text;
				}
				else
				{
					currentData.UserQues2 = "";
					currentData.UserAns2 = "";
				}
            }
            else if (this.txtOld.Text != currentData.UserPassword)
            {
                DisplayMessage.Show(GUIFuncLib.ActiveLang.getString(Common.PleaseEnterPwd), 
                    this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtOld.Focus();
                return;
            }
            else
            {
                // Once the password is confirmed, every credential and question field is emptied
                // along with the flag.
                currentData.UserPwdEnabled = false;
                currentData.UserLoginID = currentData.UserPassword = "";
                currentData.UserQues1 = "";
                currentData.UserAns1 = "";
                currentData.UserQues2 = "";
                currentData.UserAns2 = "";
            }

            // Reached only by the two writing paths; both early returns skip this and the Close
            // below.
            GUIFuncLib.DataHandler.UpdateCriticalData();

            this.Close();
		}

		/// <summary>
		/// Adds twelve fixed questions, each shown in the active language and holding its Common
		/// key as the value; FrmChPwd_Load calls it once per combo, so both combos offer the same
		/// list.
		/// </summary>
		private void fillQuestions(FlexComboBox flCombo)
		{
			flCombo.Items.Add(new FlexListItem(GUIFuncLib.ActiveLang.getString(Common.YrFavColor), Common.YrFavColor));
			flCombo.Items.Add(new FlexListItem(GUIFuncLib.ActiveLang.getString(Common.YrBirthDate), Common.YrBirthDate));
			flCombo.Items.Add(new FlexListItem(GUIFuncLib.ActiveLang.getString(Common.YrFirstCar), Common.YrFirstCar));
			flCombo.Items.Add(new FlexListItem(GUIFuncLib.ActiveLang.getString(Common.YrMotherName), Common.YrMotherName));
			flCombo.Items.Add(new FlexListItem(GUIFuncLib.ActiveLang.getString(Common.YrPlaceBirth), Common.YrPlaceBirth));
			flCombo.Items.Add(new FlexListItem(GUIFuncLib.ActiveLang.getString(Common.YrFavActor), Common.YrFavActor));
			flCombo.Items.Add(new FlexListItem(GUIFuncLib.ActiveLang.getString(Common.YrFavActress), Common.YrFavActress));
			flCombo.Items.Add(new FlexListItem(GUIFuncLib.ActiveLang.getString(Common.YrFavFlower), Common.YrFavFlower));
			flCombo.Items.Add(new FlexListItem(GUIFuncLib.ActiveLang.getString(Common.YrFavAnimal), Common.YrFavAnimal));
			flCombo.Items.Add(new FlexListItem(GUIFuncLib.ActiveLang.getString(Common.YrDrvLicense), Common.YrDrvLicense));
			flCombo.Items.Add(new FlexListItem(GUIFuncLib.ActiveLang.getString(Common.YrFavSong), Common.YrFavSong));
			flCombo.Items.Add(new FlexListItem(GUIFuncLib.ActiveLang.getString(Common.YrFavCity), Common.YrFavCity));
		}

        /// <summary>
        /// The lists must be filled before loadSecurityInfo, or FindByValueInFlexCombo would have
        /// no items to select.
        /// </summary>
        private void FrmChPwd_Load(object sender, EventArgs e)
        {
            fillQuestions(this.flexComboBoxQ1);
            fillQuestions(this.flexComboBoxQ2);
            loadSecurityInfo();
        }

		private void imgButtonCancel_Click(object sender, EventArgs e) { this.Close(); }
		private void imgButtonOk_Click(object sender, EventArgs e) { saveSecurityInfo(); }
		/// <summary>
		/// Enter acts as Tab and moves focus to the next control by TabIndex: username, old, new,
		/// confirm, question 1, answer 1, question 2, answer 2, then OK.
		/// </summary>
		private void OnTextKeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) SendKeys.Send("{TAB}"); }
        #endregion

        /// <summary>
        /// Runs on every checkbox change, including the one made by loadSecurityInfo; checking
        /// reloads the stored values, and unchecking clears all fields.
        /// </summary>
        private void chkEnablePwd_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkEnablePwd.Checked == false)
            {
                emptyAppData();

                this.txtUsername.Enabled = false;
                // When protection is stored as on, txtOld stays editable after unchecking, because
                // saveSecurityInfo asks for the current password before turning it off.
                this.txtOld.Enabled = GUIFuncLib.DataHandler.CriticalDetails.UserSecurityDetails.UserPwdEnabled;
                this.txtNew.Enabled = false;
                this.txtConfNew.Enabled = false;
                this.txtA1.Enabled = false;
                this.txtA2.Enabled = false;

                this.flexComboBoxQ1.SelectedItem = this.flexComboBoxQ2.SelectedItem = null;
                this.flexComboBoxQ1.Enabled = this.flexComboBoxQ2.Enabled = false;
            }
            else if (this.chkEnablePwd.Checked == true)
            {
                this.txtUsername.Enabled = true;
                this.txtOld.Enabled = true;
                this.txtNew.Enabled = true;
                this.txtConfNew.Enabled = true;
                this.txtA1.Enabled = true;
                this.txtA2.Enabled = true;

                this.flexComboBoxQ1.SelectedItem = this.flexComboBoxQ2.SelectedItem = null;
                this.flexComboBoxQ1.Enabled = this.flexComboBoxQ2.Enabled = true;

                // Re-checking after an uncheck loads the stored values again, so any edits made
                // before unchecking are lost.
                loadFromAppData();
            }
        }
	}
}
