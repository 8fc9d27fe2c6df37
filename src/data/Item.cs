using System;

namespace data
{
	/// <summary>An item: usable goods, shop goods (type 4), materials (type 5) or blueprints.</summary>
	public class Item {
		public int ID_;
		public string name_;
		public int type_;
		public int haveNum_;
		public int newFlag_;
		public int findFlag_;						// 0: known
		public int researchNum_;
		public int[] research_ = { -1, -1 };		// {research type, index}: 0 develops item N, 1 gives creature N
		public int[] goodAttr_ = new int[0];		// block attributes it suits
		public int[] badAttr_ = new int[0];		// block attributes it clashes with
		public int itemAddCost_;
		public int itemlookPrice_;
		public int itemAddSatisfaction_;
		public int itemAddKnow_;
		public int salePrice_;
		public int defSalePrice_;
		public int quality_;
		public int defQualityMax_;
		public int stockNum_;
		public int defStockNumMax_;
		public int shopSetFlag_;

		public int GetHaveNum() { return haveNum_; }
		public void AddNum(int num) { haveNum_ += num; }
		public int GetResearchType() { return research_[0]; }
		public int GetResearchIndex() { return research_[1]; }

		/// <summary>0: it suits the attribute, 1: neither, 2: it clashes.</summary>
		public int CheckCombi(int attribute) {
			if (0 <= Array.IndexOf(goodAttr_, attribute)) return 0;
			if (0 <= Array.IndexOf(badAttr_, attribute)) return 2;
			return 1;
		}
	}
}
