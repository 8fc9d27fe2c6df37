/*
 * A character with two percent ratios and a walk sprite drawn from the body pack.
 */
using bririlin.unity.ui;
using main;

namespace data
{
	public class Character {
		public int knowRatio_;				// percent
		public int satisfactionRatio_;		// percent

		public void Draw(Graphics g, int dir, int x, int y, int frame) {
			// A dir of 0 gives the walk-up sprite, and each higher dir gives the next sprite
			// index.
			AppData.instance_.resBody_.DrawSeb(g, x, y, AppData.RESBODY_SEB_WALK_UP + dir, frame);
		}

		public int GetKnowRatio() { return knowRatio_; }
		public int GetSatisfactionRatio() { return satisfactionRatio_; }
	}
}
