/*
 * Fixed fonts, colours and blank bitmaps that make up the client's look; each Skin instance
 * creates its own Font and Bitmap objects. DisplayMessage takes its font from FONTS_DATA of the
 * active skin.
 */
using System;
using System.Drawing;

namespace CyreZo
{
	/// <summary>
	/// The client's fonts, colours and images. There is no art here: the images are blank.
	/// </summary>
	public class Skin
	{
		public readonly Font FONTS_DATA = new Font("Microsoft Sans Serif", 9.75F);
		public readonly Font FONTS_DATA_BOLD = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
		public readonly Font FONTS_CAPTION_BOLD = new Font("Arial", 12F, FontStyle.Bold);
		public readonly Font FONTS_HEADER_BOLD = new Font("Arial", 10F, FontStyle.Bold);
		public readonly Color COLORS_FORE_MESSAGE_TEXT = Color.Navy;
		public readonly Color COLORS_BORDER_CONTROL = Color.SteelBlue;
		public readonly Color COLORS_FILL_NEW_PANEL_BACKGROUND = Color.FromArgb(235, 240, 248);
		public readonly Color COLORS_FILL_PANEL_HEADER_BACKGROUND = Color.FromArgb(40, 80, 140);
		public readonly Image IMAGES_NOTIFICATION_IMAGE = new Bitmap(32, 32);
		public readonly Image IMAGES_PREFERENCES = new Bitmap(24, 24);
	}
}
