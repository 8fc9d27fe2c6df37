using data;
using main;

namespace game
{
	/// <summary>One map cell of a placed building.</summary>
	public class MapChip {
		public int runningCost_;
		public int lookPrice_;
		public int satisfaction_;
		public int knowledge_;
		public byte[] itemUseNum_;		// uses of each item on this cell
		public int blockIndex_;
		public int ax_;					// the building's top-left cell
		public int ay_;

		public MapBlock GetMapBlock() {
			return AppData.instance_.mapBlock_[blockIndex_];
		}

		/// <summary>Base stats from the chip model, use counts cleared; blockIndex_ is left as it is.</summary>
		public void Setup(Map map, int chipModel) {
			AppData ap = AppData.instance_;
			ChipModel model = ap.chipModel_[chipModel];
			runningCost_ = model.runningCost_;
			lookPrice_ = model.lookPrice_;
			satisfaction_ = model.satisfaction_;
			knowledge_ = model.knowledge_;
			itemUseNum_ = new byte[ap.itemData_.Length];
		}

		/// <summary>
		/// {percent, roll}: the percent falls by 10 with each use of the item on this cell, from 100
		/// down to 10; a roll of 0 is a great success.
		/// </summary>
		public int[] GetItemEffectRatio(int itemID) {
			int percent = 100 - itemUseNum_[itemID] * 10;
			if (percent < 10) percent = 10;
			return new int[] { percent, AppData.instance_.GetRandInt(10) };
		}
	}
}
