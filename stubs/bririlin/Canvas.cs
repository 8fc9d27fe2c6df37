// Stand-in for the maker's input canvas (bririlin.unity.ui.Canvas): the keys pulsed this frame.
namespace bririlin.unity.ui
{
	public class Canvas {
		public const int KEY_LEFT	= 1 << 16;
		public const int KEY_UP		= 1 << 17;
		public const int KEY_RIGHT	= 1 << 18;
		public const int KEY_DOWN	= 1 << 19;
		public const int KEY_SELECT	= 1 << 20;
		public const int KEY_SOFT1	= 1 << 21;
		public const int KEY_SOFT2	= 1 << 22;

		int pulse_;

		public void SetKeyPulse(int bits) {
			pulse_ = bits;
		}

		public bool CheckKeyPulse(int bits) {
			return (pulse_ & bits) != 0;
		}
	}
}
