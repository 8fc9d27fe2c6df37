namespace data
{
	/// <summary>A kind of creature, with how many of it the player has.</summary>
	public class ExBririlin {
		public int ID_;
		public string name_;
		public int num_;

		public int GetNum() { return num_; }
		public void AddNum(int num) { num_ += num; }
	}
}
