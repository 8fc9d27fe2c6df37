using System.Collections.Generic;
using bririlin.unity.ui;

namespace game
{
	public class GameView {
		public static List<int[]> touch_ = new List<int[]>();	// this frame's touch areas: {type, x, y, w, h, id}

		public static void AddTouch(Graphics g, int type, int x, int y, int w, int h, int id) {
			touch_.Add(new int[] { type, x + g.GetOffsetX(), y + g.GetOffsetY(), w, h, id });
		}

		/// <summary>A touch of the whole screen.</summary>
		public static void AddTouch(int id) {
			touch_.Add(new int[] { id });
		}
	}
}
