// Stand-in for the maker's tween helper (bririlin.unity.graph.Graph).
namespace bririlin.unity.graph
{
	public class Graph {
		/// <summary>
		/// The value from start to end at frame of max: rate percent of it eased out (quadratic),
		/// the rest linear.
		/// </summary>
		public static int Easing(int start, int end, int max, int frame, int rate) {
			long linear = (long)(end - start) * frame / max;
			long eased = (long)(end - start) * frame * (2 * max - frame) / ((long)max * max);
			return start + (int)((linear * (100 - rate) + eased * rate) / 100);
		}
	}
}
