using data;
using main;

namespace game
{
	/// <summary>The colony map: its placed buildings and its tourists.</summary>
	public class Map {
		public int width_;
		public int height_;
		public int[][] blocks_;			// placed buildings: {block, x, y}
		public Human[] human_;
		public MapChip[][] mapChip_;	// [y][x], null where nothing stands

		public void Build() {
			AppData ap = AppData.instance_;
			mapChip_ = new MapChip[height_][];
			for (int y = 0; y < height_; y++) {
				mapChip_[y] = new MapChip[width_];
			}
			foreach (int[] placed in blocks_) {
				MapBlock block = ap.mapBlock_[placed[0]];
				for (int y = 0; y < block.GetHeight(); y++) {
					for (int x = 0; x < block.GetWidth(); x++) {
						MapChip chip = new MapChip();
						chip.blockIndex_ = block.id_;
						chip.ax_ = placed[1];
						chip.ay_ = placed[2];
						chip.Setup(this, block.block_[y][x]);
						mapChip_[placed[2] + y][placed[1] + x] = chip;
					}
				}
			}
		}

		/// <summary>How many placed buildings have that attribute.</summary>
		public int GetMapChipTypeNum(int attribute) {
			int num = 0;
			for (int y = 0; y < height_; y++) {
				for (int x = 0; x < width_; x++) {
					MapChip chip = mapChip_[y][x];
					if (chip != null && chip.ax_ == x && chip.ay_ == y && chip.GetMapBlock().attribute_ == attribute) num++;
				}
			}
			return num;
		}
	}
}
