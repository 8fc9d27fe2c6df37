namespace data
{
	/// <summary>The base stats of one map cell of a building.</summary>
	public class ChipModel {
		public int runningCost_;
		public int lookPrice_;
		public int satisfaction_;
		public int knowledge_;
	}
}
