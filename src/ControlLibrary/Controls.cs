/*
 * Controls drawn in the client's colours. ZMLabel, FlexPanel, FlexComboBox and ImgButton replace
 * or add to the standard painting; the plain ZM classes only subclass their WinForms bases.
 * FlexComboBox draws FlexListItems, with an optional picture, at a height set by its margins.
 * ImgButton chooses between two images by hover state and raises Click from the keyboard and from
 * its mnemonic. DataGridFlatTextBoxColumn raises FormatCellEvent before painting each cell so that
 * handlers can choose the cell's font and indent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace CyreZo
{
	public enum FlexPanelShape { Rect, Rectangle }
	public enum FlexListBoxSelMode { Normal, NoSelect, Register }

	public class ZMLabel : Label
	{
		protected override void OnPaint(PaintEventArgs e)
		{
			// The base Label paints only when the label is at least one font line tall; a shorter
			// label has its text drawn from its top-left corner with TextRenderer, in the grey
			// text colour while disabled.
			if (Height >= Font.Height)
				base.OnPaint(e);
			else
				TextRenderer.DrawText(e.Graphics, Text, Font, Point.Empty, Enabled ? ForeColor : SystemColors.GrayText);
		}
	}
	public class ZMTextBox : TextBox { }
	public class ZMCheckBox : CheckBox { }
	public class ZMRadioButton : RadioButton { }
	public class ZMPanel : Panel { }
	public class ZMTreeView : TreeView { }
	public class ZMDataGrid : DataGrid { }

	/// <summary>
	/// A panel with a coloured border and an optional background picture.
	/// </summary>
	public class FlexPanel : Panel
	{
		public Color BorderColor = Color.Black;
		public Image DrawImage;
		public FlexPanelShape PanelShape;

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The picture is stretched over the whole client area on top of the base background,
			// and the border is drawn after it so that it stays visible.
			if (DrawImage != null)
				e.Graphics.DrawImage(DrawImage, ClientRectangle);
			// DrawRectangle's right and bottom edges fall one pixel past the given size, so a
			// 100x50 panel gets a rectangle from (0,0) to (99,49), just inside the client area.
			using (Pen penBorder = new Pen(BorderColor))
				e.Graphics.DrawRectangle(penBorder, 0, 0, Width - 1, Height - 1);
		}
	}

	/// <summary>
	/// An item of a FlexComboBox: the text shown and the value kept.
	/// </summary>
	public class FlexListItem
	{
		public string ItemText = "";
		public string ItemValue = "";
		internal Image ItemImage;

		public FlexListItem() { }

		public FlexListItem(string text, string value) : this(text, value, null) { }

		public FlexListItem(string text, string value, Image image)
		{
			ItemText = text;
			ItemValue = value;
			ItemImage = image;
		}

		public FlexListItem(string text, string value, Image image, object tag) : this(text, value, image) { }

		/// <summary>
		/// The combo box shows the result of ToString, so the list displays ItemText while
		/// ItemValue stays hidden.
		/// </summary>
		public override string ToString()
		{
			return ItemText;
		}
	}

	/// <summary>
	/// A drop-down list that draws its FlexListItems in the client's colours.
	/// </summary>
	public class FlexComboBox : ComboBox
	{
		public Color BackGroundColorDropDown, BackGroundColorDropDownTwo;
		public Color BorderColor = Color.Black;
		public Color DefaultBGColor = Color.White;
		public Color DefaultSelColor = Color.Cyan;
		public Color ForeSelColor = Color.Black;
		public Color IndicatorColor = Color.Black;
		public Image CaptionImage;
		public int HorizontalItemMargin, ImageWidth, VerticalItemMargin;
		public FlexListBoxSelMode ItemSelectionMode;

		public FlexComboBox()
		{
			// OwnerDrawVariable makes the combo call OnMeasureItem for each item and OnDrawItem to
			// paint it; DropDownList allows picking only, with no free typing.
			DrawMode = DrawMode.OwnerDrawVariable;
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			// Item height is the font height plus both vertical margins plus 2, so a 13-pixel font
			// with a margin of 3 gives 13 + 6 + 2 = 21.
			e.ItemHeight = Font.Height + 2 * VerticalItemMargin + 2;
			base.OnMeasureItem(e);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// An index of -1 means there is no item to draw.
			if (e.Index < 0)
				return;
			// In NoSelect mode a selected item is painted in the normal colours.
			bool blnSelected = (e.State & DrawItemState.Selected) != 0 && ItemSelectionMode != FlexListBoxSelMode.NoSelect;
			using (Brush brBack = new SolidBrush(blnSelected ? DefaultSelColor : DefaultBGColor))
				e.Graphics.FillRectangle(brBack, e.Bounds);
			int intLeft = e.Bounds.Left + HorizontalItemMargin;
			// Items that are not FlexListItems are still drawn as text, without a picture.
			FlexListItem item = Items[e.Index] as FlexListItem;
			// A picture is drawn only when the item has one and ImageWidth is positive. It is
			// stretched to ImageWidth by the item's height and moves the text right: with a margin
			// of 4 and a width of 16, the text starts 20 pixels in.
			if (item != null && item.ItemImage != null && ImageWidth > 0)
			{
				e.Graphics.DrawImage(item.ItemImage, intLeft, e.Bounds.Top, ImageWidth, e.Bounds.Height);
				intLeft += ImageWidth;
			}
			using (Brush brText = new SolidBrush(blnSelected ? ForeSelColor : ForeColor))
				e.Graphics.DrawString(GetItemText(Items[e.Index]), Font, brText, intLeft, e.Bounds.Top + VerticalItemMargin);
		}
	}

	/// <summary>
	/// The client's picture button: an image (ImageOn while the mouse is over it) with a caption.
	/// </summary>
	public class ImgButton : UserControl
	{
		private string m_strCaption = "";
		private Image m_imgOff, m_imgOn;
		private bool m_blnMouseOver;
		public bool CaptionAtBottom, ShowFocusRect, CaptionAlignment;

		public ImgButton()
		{
			// UserPaint with AllPaintingInWmPaint and double buffering makes OnPaint draw the
			// whole button without flicker; Selectable lets it take focus, so the key and focus
			// handlers can run.
			SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public ImgButton(string caption, Image imageOff, Image imageOn) : this()
		{
			Caption = caption;
			ImageOff = imageOff;
			ImageOn = imageOn;
		}

		public string Caption
		{
			get { return m_strCaption; }
			// Each setter invalidates the control so that the change shows at once.
			set { m_strCaption = value; Invalidate(); }
		}

		public Image ImageOff
		{
			get { return m_imgOff; }
			set { m_imgOff = value; Invalidate(); }
		}

		public Image ImageOn
		{
			get { return m_imgOn; }
			set { m_imgOn = value; Invalidate(); }
		}

		/// <summary>
		/// The hover flag chooses the image in OnPaint, and every state change redraws the button.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e) { m_blnMouseOver = true; Invalidate(); base.OnMouseEnter(e); }
		protected override void OnMouseLeave(EventArgs e) { m_blnMouseOver = false; Invalidate(); base.OnMouseLeave(e); }
		protected override void OnEnabledChanged(EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }
		protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
		protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }

		protected override void OnKeyUp(KeyEventArgs e)
		{
			// Releasing Space or Enter raises Click, as pressing a button from the keyboard would.
			if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
				OnClick(EventArgs.Empty);
			base.OnKeyUp(e);
		}

		protected override bool ProcessMnemonic(char charCode)
		{
			// IsMnemonic matches the letter after '&' in the caption, so "&Advanced..." answers
			// Alt+A; returning true stops further processing of that key.
			if (Enabled && Visible && IsMnemonic(charCode, m_strCaption))
			{
				OnClick(EventArgs.Empty);
				return true;
			}
			return false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// ImageOn is used only while the mouse is over the button and ImageOn is set. With no
			// image at all, a system button is drawn instead: normal while hovered, flat
			// otherwise.
			Image img = (m_blnMouseOver && m_imgOn != null) ? m_imgOn : m_imgOff;
			if (img != null)
				e.Graphics.DrawImage(img, ClientRectangle);
			else
				ControlPaint.DrawButton(e.Graphics, ClientRectangle, m_blnMouseOver ? ButtonState.Normal : ButtonState.Flat);
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = CaptionAtBottom ? StringAlignment.Far : StringAlignment.Center;
			// The letter after '&' is underlined and the ampersand itself is not drawn.
			sf.HotkeyPrefix = HotkeyPrefix.Show;
			using (Brush brText = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
				e.Graphics.DrawString(m_strCaption, Font, brText, ClientRectangle, sf);
			sf.Dispose();
			if (ShowFocusRect && Focused)
				ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -3, -3));
		}
	}

	public delegate void FormatCellDelegate(object sender, DataGridFlatTextBoxEventArgs e);

	public class DataGridFlatTextBoxEventArgs : EventArgs
	{
		/// <summary>
		/// Row and Col come from the column; handlers fill in CellFont and PrefixSpace.
		/// </summary>
		public readonly int Row, Col;
		public Font CellFont;
		public int PrefixSpace;

		public DataGridFlatTextBoxEventArgs(int row, int col)
		{
			Row = row;
			Col = col;
		}
	}

	/// <summary>
	/// A text column that asks its FormatCellEvent for each cell's font and indent before painting it.
	/// </summary>
	public class DataGridFlatTextBoxColumn : DataGridTextBoxColumn
	{
		/// <summary>
		/// Pixels added per PrefixSpace step.
		/// </summary>
		private const int INDENT_WIDTH = 12;
		/// <summary>
		/// The column index given to the constructor, passed to handlers as Col.
		/// </summary>
		private int m_intColumn;
		private Color m_clrBack;

		public event FormatCellDelegate FormatCellEvent;

		public DataGridFlatTextBoxColumn(int column, string mappingName, string headerText, int width, Color backColor)
		{
			m_intColumn = column;
			MappingName = mappingName;
			HeaderText = headerText;
			Width = width;
			m_clrBack = backColor;
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			DataGridFlatTextBoxEventArgs e = new DataGridFlatTextBoxEventArgs(rowNum, m_intColumn);
			// With no handler, or one that sets nothing, the cell uses the grid's font and has no
			// indent.
			if (FormatCellEvent != null)
				FormatCellEvent(this, e);
			// The cell is filled with the colour given to the constructor, not with the backBrush
			// argument.
			using (Brush brBack = new SolidBrush(m_clrBack))
				g.FillRectangle(brBack, bounds);
			Font fntCell = e.CellFont != null ? e.CellFont : DataGridTableStyle.DataGrid.Font;
			object value = GetColumnValueAtRow(source, rowNum);
			// Text is indented by PrefixSpace times 12 pixels (2 gives 24) and drawn 2 pixels
			// below the top; a null value shows as empty.
			g.DrawString(value == null ? "" : value.ToString(), fntCell, foreBrush, bounds.X + e.PrefixSpace * INDENT_WIDTH, bounds.Y + 2);
		}
	}
}
