/*
 * Splits text on a whole separator string, and drops empty pieces only when skipEmpty is set.
 */
using System;

namespace util
{
	public class StringUtil {
		public static string[] Split(string text, string separator, bool skipEmpty) {
			return text.Split(new string[] { separator }, skipEmpty ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
		}
	}
}
