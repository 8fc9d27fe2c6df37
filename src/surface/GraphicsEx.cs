using bririlin.unity.ui;
using util;

namespace surface
{
	public class GraphicsEx {
		public const int DEF_COLOR_BLACK	= 0x000000;
		public const int DEF_COLOR_GRAY		= 0x808080;
		public const int DEF_ITEM_COLOR		= 0x4b6e3c;
		public const int DEF_CURSOR_COLOR	= 0xffb400;
		const int FONT_SIZE					= 12;

		public static Graphics g_;			// the frame's Graphics
		public static int[] fillStrArea;	// {x, y, w, h} of the last FillString

		public static void AddOffSet(Graphics g, int x, int y) {
			g.SetOffset(g.GetOffsetX() + x, g.GetOffsetY() + y);
		}

		/// <summary>The text on a box, spaceW and spaceH wider than the text on each side.</summary>
		public static void FillString(string text, int x, int y, int color, bool fill, int fillColor, int anchor, int spaceW, int spaceH) {
			int w = StringEx.Length(text) * FONT_SIZE;
			int left = anchor == 2 ? x - w / 2 : anchor == 4 ? x - w : x;
			fillStrArea = new int[] { left - spaceW, y - spaceH, w + spaceW * 2, FONT_SIZE + spaceH * 2 };
			if (fill) {
				g_.SetColor(fillColor);
				g_.FillRect(fillStrArea[0], fillStrArea[1], fillStrArea[2], fillStrArea[3]);
			}
			g_.SetColor(color);
			g_.DrawString(text, x, y, anchor);
		}
	}
}
