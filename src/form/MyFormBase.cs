using System.Collections.Generic;
using bririlin.unity.ui;
using game;

namespace form
{
	/// <summary>
	/// A screen. The open forms make a stack: the start pushes one, Pop() takes it off again, and
	/// each frame the top one is processed and drawn.
	/// </summary>
	public abstract class MyFormBase {
		public static List<MyFormBase> forms_ = new List<MyFormBase>();
		public static string[] softLabel_ = new string[4];	// the soft keys' labels: soft1, soft2, ...
		public static bool refresh_;						// the next frame is printed even if unchanged

		public abstract bool Process();
		public abstract void Draw(Graphics g);

		public static void Push(MyFormBase form) {
			forms_.Add(form);
		}

		public static MyFormBase Top() {
			return forms_.Count == 0 ? null : forms_[forms_.Count - 1];
		}

		public bool Pop() {
			forms_.Remove(this);
			return false;
		}

		public void SetSoftLabel(string soft1, string soft2, string soft3, string soft4) {
			softLabel_ = new string[] { soft1, soft2, soft3, soft4 };
		}

		public void Refresh(bool flag) {
			refresh_ = flag;
		}

		public void DrawScrollBar(Graphics g, int x, int y, int w, int h, int top, int count, int shown, int idUp, int idDown) {
			g.DrawRect(x, y, w, h);
			if (shown < count) {
				g.FillRect(x, y + h * top / count, w, h * shown / count);
			}
			GameView.AddTouch(g, 3, x, y, w, h / 2, idUp);
			GameView.AddTouch(g, 3, x, y + h / 2, w, h / 2, idDown);
		}

		/// <summary>A font from "size, dx, dy": the offsets are for other languages than Japanese.</summary>
		public static Font LF(string spec) {
			return new Font(int.Parse(spec.Split(',')[0]));
		}

		/// <summary>The text with each argument put at its mark, &lt;0&gt;, &lt;1&gt;, ...</summary>
		public static string LT(string text, params object[] args) {
			for (int i = 0; i < args.Length; i++) {
				text = text.Replace("<" + i + ">", "" + args[i]);
			}
			return text;
		}

		public static string YEN(long amount, string unit) {
			return main.AppData.CommaSeparate(amount) + unit + "円";
		}

		/// <summary>The strings exist only in Japanese.</summary>
		public static bool Jp() {
			return true;
		}
	}
}
