// Stand-in for the maker's renderer (bririlin.unity.ui.Graphics), which can't be had here.
// It draws nothing: each call is written as one text line (text with its position and anchor,
// rectangles, lines, sprites) for the start to print. Offset, clip and colour are kept.
using System.Text;

namespace bririlin.unity.ui
{
	public class Graphics {
		StringBuilder out_ = new StringBuilder();
		int width_;
		int height_;
		int offX_;
		int offY_;
		int color_;

		public Graphics(int width, int height) {
			width_ = width;
			height_ = height;
		}

		public int GetWidth() { return width_; }
		public int GetHeight() { return height_; }
		public int GetOffsetX() { return offX_; }
		public int GetOffsetY() { return offY_; }

		public void SetOffset(int x, int y) {
			offX_ = x;
			offY_ = y;
		}

		public static int GetColorOfRGB(int r, int g, int b) {
			return (r << 16) | (g << 8) | b;
		}

		public int GetColor() { return color_; }
		public void SetColor(int color) { color_ = color; }
		public void SetColor(int r, int g, int b) { color_ = GetColorOfRGB(r, g, b); }

		public void SetClip(float x, float y, float w, float h) {
			Write("clip " + Pos(x, y) + " " + (int)w + "x" + (int)h);
		}

		public void ClearClip() {
			Write("clip off");
		}

		public void DrawRect(float x, float y, float w, float h) {
			Write("rect " + Pos(x, y) + " " + (int)w + "x" + (int)h + Color());
		}

		public void FillRect(float x, float y, float w, float h) {
			Write("fill " + Pos(x, y) + " " + (int)w + "x" + (int)h + Color());
		}

		public void DrawLine(float x1, float y1, float x2, float y2, float width) {
			Write("line " + Pos(x1, y1) + " " + Pos(x2, y2) + Color());
		}

		public void DrawString(string text, float x, float y) {
			DrawString(null, text, x, y, 0);
		}

		public void DrawString(string text, float x, float y, int anchor) {
			DrawString(null, text, x, y, anchor);
		}

		public void DrawString(Font font, string text, float x, float y) {
			DrawString(font, text, x, y, 0);
		}

		public void DrawString(Font font, string text, float x, float y, int anchor) {
			Write("text " + Pos(x, y) + " a" + anchor + (font == null ? "" : " s" + font.size_) + Color() + " \"" + text + "\"");
		}

		/// <summary>A sprite of a pack: art is missing, so only its name and frame are written.</summary>
		public void DrawSprite(string name, int frame, float x, float y) {
			Write("sprite " + name + " frame " + frame + " " + Pos(x, y));
		}

		string Pos(float x, float y) {
			return (int)(x + offX_) + "," + (int)(y + offY_);
		}

		string Color() {
			return " #" + color_.ToString("x6");
		}

		void Write(string line) {
			out_.Append(line).Append('\n');
		}

		public override string ToString() {
			return out_.ToString();
		}
	}
}
