// Stand-in for the maker's font (bririlin.unity.ui.Font): only its size is kept.
namespace bririlin.unity.ui
{
	public class Font {
		public int size_;

		public Font(int size) {
			size_ = size;
		}
	}
}
