namespace data
{
	public class Plant {
		public string name_;
		public int findFlag_;		// 0: found
		public int[][] script_;		// rows {item, uses}

		/// <summary>True when it is still unfound and every row's item was used that often.</summary>
		public bool CheckScript(byte[] useNum) {
			if (findFlag_ == 0) return false;
			foreach (int[] row in script_) {
				if (useNum[row[0]] < row[1]) return false;
			}
			return true;
		}
	}
}
