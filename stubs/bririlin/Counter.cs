// Stand-in for the maker's blink counter (bririlin.unity.util.Counter): every `interval` counts
// the flag turns over and one more pass is counted.
namespace bririlin.unity.util
{
	public class Counter {
		int interval_;
		int count_;
		int pass_;
		bool flag_ = true;

		public Counter(int interval) {
			interval_ = interval;
		}

		public void SetFlag(bool flag) {
			flag_ = flag;
		}

		public void BlinkCount() {
			count_++;
			if (interval_ <= count_) {
				count_ = 0;
				flag_ = !flag_;
				pass_++;
			}
		}

		public int GetBlinkPassCount() {
			return pass_;
		}
	}
}
