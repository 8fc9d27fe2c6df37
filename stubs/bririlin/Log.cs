// Stand-in for the maker's logger (bririlin.unity.lib.Log): writes to standard error.
namespace bririlin.unity.lib
{
	public class Log {
		public static void Info(string text) {
			System.Console.Error.WriteLine(text);
		}
	}
}
