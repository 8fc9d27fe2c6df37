// Stand-in for the maker's sprite animation (bririlin.unity.ui.Seb): frames of sprites, each
// sprite a row of numbers. Blank unless placeholder data in res/ gives its frames.
namespace bririlin.unity.ui
{
	public class Seb {
		int[][][] frames_;
		int curFrame_;

		public Seb(int[][][] frames) {
			frames_ = frames;
		}

		public void SetCurFrame(int frame) { curFrame_ = frame; }
		public int GetCurFrame() { return curFrame_; }
		public int GetMaxFrame() { return frames_.Length; }

		public int[] GetSprite(int frame, int sprite) {
			return frames_[frame][sprite];
		}
	}
}
