/*
 * A skill's name and type, and whether it is learned.
 */
namespace data
{
	public class Skill {
		public string name_;
		public int type_;
		public int findFlag_;		// 0: learned
	}
}
