/*
 * A string's length that counts null as 0, which FillString uses for box widths.
 */
namespace util
{
	public class StringEx {
		public static int Length(string text) {
			return text == null ? 0 : text.Length;
		}
	}
}
