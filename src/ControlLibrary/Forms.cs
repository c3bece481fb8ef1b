/*
 * Windows for the client shell. MDIClientForm paints its own caption strip. ZMNotificatioWindow
 * shows a notice in the lower right of the screen for three seconds. DisplayMessage lays out a
 * message box by hand on the plain RoundForm. Each Show overload ends in the five-argument one,
 * which builds the box, shows it modally over the owner and disposes it. The shorter overloads
 * take their caption from the language string for Common.MobilityClient.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyreZo
{
	public enum MDIClientFormShape { Rect, FormLeft }
	public enum MDIClientCaptionProperty { BarOnlyProperty, Top }

	/// <summary>
	/// The client's dialog window.
	/// </summary>
	public class RoundForm : Form
	{
	}

	/// <summary>
	/// A window shown inside the client's main window, with a caption bar
	/// painted over its top padding.
	/// </summary>
	public class MDIClientForm : Form
	{
		public MDIClientFormShape MdiClientFormShape;
		public MDIClientCaptionProperty MdiCaptionProperty;
		public Color ClientRegionColor = Color.White;
		public Color CaptionBackgroundColor = SystemColors.ActiveCaption;
		public Color CaptionTextColor = SystemColors.ActiveCaptionText;
		public string CaptionText = "";
		public Font ClientCaptionFont = SystemFonts.CaptionFont;
		public Image CaptionImage;

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The bar is the taller of the top dock padding and the caption font plus 4 pixels: a
			// 13-pixel font with no padding gives 17, and a padding of 30 gives 30. Docked
			// children start at DockPadding.Top, so a smaller padding lets them cover the bar.
			int intHeight = Math.Max(DockPadding.Top, ClientCaptionFont.Height + 4);
			int intLeft = 4;
			using (Brush brBack = new SolidBrush(CaptionBackgroundColor))
				e.Graphics.FillRectangle(brBack, 0, 0, ClientSize.Width, intHeight);
			if (CaptionImage != null)
			{
				// The image is a square 4 pixels shorter than the bar, and the text moves right by
				// the bar's height: in a 17-pixel bar a 13 by 13 image sits at x 4 and the text
				// starts at x 21.
				e.Graphics.DrawImage(CaptionImage, intLeft, 2, intHeight - 4, intHeight - 4);
				intLeft += intHeight;
			}
			using (Brush brText = new SolidBrush(CaptionTextColor))
				e.Graphics.DrawString(CaptionText, ClientCaptionFont, brText, intLeft, 2);
		}
	}

	/// <summary>
	/// A small window that shows a notification for a few seconds.
	/// </summary>
	public class ZMNotificatioWindow : Form
	{
		public enum ClockStates { Off }

		public Image NotificationImage;
		public ClockStates ClockState;
		private Label lblText = new Label();

		public ZMNotificatioWindow(bool blnTopMost)
		{
			TopMost = blnTopMost;
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Size = new Size(280, 100);
			Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - Width, Screen.PrimaryScreen.WorkingArea.Bottom - Height);
			lblText.Dock = DockStyle.Fill;
			lblText.ImageAlign = ContentAlignment.MiddleLeft;
			lblText.TextAlign = ContentAlignment.MiddleCenter;
			Controls.Add(lblText);
		}

		public void Notify(string title, string text)
		{
			Text = title;
			lblText.Text = text;
			lblText.Image = NotificationImage;
			// The timer must start before ShowDialog, which blocks until the window closes. Its
			// Tick runs on the UI thread through the modal loop and closes the window after 3000
			// ms, so Notify returns about three seconds later.
			Timer tmrClose = new Timer();
			tmrClose.Interval = 3000;
			tmrClose.Tick += delegate { tmrClose.Stop(); Close(); };
			tmrClose.Start();
			ShowDialog();
		}
	}

	/// <summary>
	/// The client's message box: the text, an icon and the buttons asked for.
	/// </summary>
	public class DisplayMessage : RoundForm
	{
		private DisplayMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Font = GUIFuncLib.ActiveSkin.FONTS_DATA;

			Label lblText = new Label();
			lblText.Text = text;
			lblText.Location = new Point(64, 20);
			Controls.Add(lblText);
			// The label is measured after it is added, so it carries the form's skin font. Its
			// preferred size is asked for at a width of 400 pixels, so longer text wraps.
			lblText.Size = lblText.GetPreferredSize(new Size(400, 0));
			Icon icoMessage = null;
			// Error also matches Hand and Stop, Warning matches Exclamation, and Information
			// matches Asterisk, because they share values. None gives no picture.
			if (icon == MessageBoxIcon.Error) icoMessage = SystemIcons.Error;
			else if (icon == MessageBoxIcon.Warning) icoMessage = SystemIcons.Warning;
			else if (icon == MessageBoxIcon.Information) icoMessage = SystemIcons.Information;
			else if (icon == MessageBoxIcon.Question) icoMessage = SystemIcons.Question;
			if (icoMessage != null)
			{
				PictureBox picIcon = new PictureBox();
				picIcon.Image = icoMessage.ToBitmap();
				picIcon.Bounds = new Rectangle(16, 20, 32, 32);
				Controls.Add(picIcon);
			}

			DialogResult[] results;
			// Any other choice, OK included, gives a single OK button. The button texts are the
			// DialogResult names, such as Yes or Cancel.
			if (buttons == MessageBoxButtons.OKCancel) results = new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
			else if (buttons == MessageBoxButtons.YesNo) results = new DialogResult[] { DialogResult.Yes, DialogResult.No };
			else if (buttons == MessageBoxButtons.YesNoCancel) results = new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
			else if (buttons == MessageBoxButtons.RetryCancel) results = new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
			else if (buttons == MessageBoxButtons.AbortRetryIgnore) results = new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
			else results = new DialogResult[] { DialogResult.OK };
			// Buttons go 16 pixels below the label or the icon, whichever ends lower (the icon
			// ends at 52), so a label ending at 35 puts them at 68.
			int intTop = Math.Max(lblText.Bottom, 52) + 16;
			for (int i = 0; i < results.Length; i++)
			{
				Button btn = new Button();
				btn.Text = results[i].ToString();
				btn.DialogResult = results[i];
				// Each button is 80 wide on a 90-pixel step from x 64, so three buttons start at
				// 64, 154 and 244.
				btn.Bounds = new Rectangle(64 + i * 90, intTop, 80, 28);
				Controls.Add(btn);
				if (i == 0) AcceptButton = btn;
			}
			Padding = new Padding(0, 0, 16, 12);
		}

		public static DialogResult Show(string text, IWin32Window owner)
		{
			return Show(text, GUIFuncLib.ActiveLang.getString(Common.MobilityClient), owner, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		public static DialogResult Show(string text, IWin32Window owner, MessageBoxButtons buttons)
		{
			return Show(text, GUIFuncLib.ActiveLang.getString(Common.MobilityClient), owner, buttons, MessageBoxIcon.None);
		}

		public static DialogResult Show(string text, IWin32Window owner, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(text, GUIFuncLib.ActiveLang.getString(Common.MobilityClient), owner, buttons, icon);
		}

		public static DialogResult Show(string text, string caption, IWin32Window owner, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			using (DisplayMessage frmMessage = new DisplayMessage(text, caption, buttons, icon))
				return frmMessage.ShowDialog(owner);
		}
	}
}
