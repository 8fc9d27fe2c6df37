/*
 * A plain pair of integer x and y coordinates.
 */
namespace util
{
	public class Vector2D {
		public int x;
		public int y;
	}
}
