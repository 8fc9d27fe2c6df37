namespace data
{
	/// <summary>A building: one or more map cells, each of a chip model.</summary>
	public class MapBlock {
		public int id_;
		public string name_;
		public int attribute_;
		public int Lv_;
		public int[][] block_;						// rows of chip-model numbers
		public int[][] lvUpScript_ = new int[0][];	// rows {stat, threshold, next block}
		public int homeCapacity_;
		public int createMax_;

		public int GetWidth() { return block_[0].Length; }
		public int GetHeight() { return block_.Length; }
	}
}
