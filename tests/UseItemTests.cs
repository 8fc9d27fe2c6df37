/*
 * Uses items on map cells through the item screen. PickItem opens the screen on a cell, moves down
 * the list and selects an item. SelectUntilList then presses select until winExeState_ is 0 again,
 * which is the list. A use on any cell of a block acts on that block's top-left chip, and its
 * stats change only on the confirming select. A suiting block doubles the helpful adds and halves
 * the harmful ones, and a clashing block does the reverse. A rise in running cost counts as harm.
 */
using form;
using game;
using main;
using Xunit;
using static tests.Game;

namespace tests
{
	// Items: 0 ふかふか布団 (cost +2, satisfaction +5; suits attribute 5), 1 宇宙図鑑 (cost +1,
	// satisfaction -2, knowledge +6; suits 3, clashes with 5), 2 節電装置 (cost -5; suits 3, clashes
	// with 5). Blocks: lab at 0,0 (attribute 3), ｶｲﾛ団地 at 2,0 (5), plant planet at 5,0 (6).
	public class UseItemTests {
		/// <summary>
		/// The order is running cost, look price, satisfaction, knowledge.
		/// </summary>
		static int[] Stats(MapChip c) {
			return new int[] { c.runningCost_, c.lookPrice_, c.satisfaction_, c.knowledge_ };
		}

		[Fact]
		public void EndToEnd_ConfirmWritesStatsOntoChip_AndSpendsItem() {
			AppData ap = Start("useitem", "3", "1");		// a cell of the ｶｲﾛ団地: its top-left chip is used
			// mapChip_ is indexed [y][x], so [0][2] is the top-left chip of the block at 2,0.
			MapChip chip = ap.map_.mapChip_[0][2];
			Assert.Contains("\"ふかふか布団\"", Frame(ap, ""));
			for (int i = 0; i < 5; i++) Frame(ap, "select");
			Assert.Equal(4, ap.itemData_[0].GetHaveNum());
			Assert.Equal(new int[] { 20, 10, 20, 5 }, Stats(chip));	// not yet confirmed
			Frame(ap, "select");
			Assert.Equal(0, Screen().winExeState_);
			// ふかふか布団 suits attribute 5: its cost +2 is halved to +1 (20 to 21) and its
			// satisfaction +5 is doubled to +10 (20 to 30).
			Assert.Equal(new int[] { 21, 10, 30, 5 }, Stats(chip));
			Frame(ap, "soft2");
			Assert.Null(MyFormBase.Top());
		}

		[Fact]
		public void Combi_SuitingDoublesHelpAndHalvesHarm_ClashingTheReverse_CostInverted() {
			AppData ap = Start("useitem", "0", "0");
			UseItem(ap, 0, 0, 1);		// lab, combi 0
			Assert.Equal(new int[] { 30, 5, 4, 32 }, Stats(ap.map_.mapChip_[0][0]));
			// 節電装置 suits the lab, so its cost -5 is doubled to -10, taking cost from 30 to 20.
			UseItem(ap, 0, 0, 2);
			Assert.Equal(new int[] { 20, 5, 4, 32 }, Stats(ap.map_.mapChip_[0][0]));
			UseItem(ap, 2, 0, 1);		// ｶｲﾛ団地, combi 2
			// 宇宙図鑑 clashes here: cost +1 doubles to +2 (20 to 22), satisfaction -2 doubles to -4
			// (20 to 16), and knowledge +6 halves to +3 (5 to 8).
			Assert.Equal(new int[] { 22, 10, 16, 8 }, Stats(ap.map_.mapChip_[0][2]));
			UseItem(ap, 2, 0, 2);
			// The cost cut -5 is halved to -2 when it clashes, taking 22 to 20.
			Assert.Equal(new int[] { 20, 10, 16, 8 }, Stats(ap.map_.mapChip_[0][2]));
		}

		[Fact]
		public void GreatSuccess_KeepsOnlyHelpfulAdds() {
			AppData ap = Start("useitem", "2", "0");
			// A roll of 0 gives the great success, so the harmful cost and satisfaction changes
			// are dropped and only knowledge +3 stays.
			ap.rand_ = new FixedRandom(0);
			UseItem(ap, 2, 0, 1);
			Assert.Equal(new int[] { 20, 10, 20, 8 }, Stats(ap.map_.mapChip_[0][2]));
		}

		[Fact]
		public void AddThatWouldTakeStatToZero_IsDropped() {
			AppData ap = Start("useitem", "5", "0");
			// At the plant planet, neither suiting nor clashing, cost -5 on a cost of 3 would
			// reach zero, so the result says there was no effect.
			PickItem(ap, 5, 0, 2);
			Frame(ap, "select");
			Assert.Contains("\"効果がなかった\"", Frame(ap, "select"));
			SelectUntilList(ap);
			Assert.Equal(3, ap.map_.mapChip_[0][5].runningCost_);
		}

		[Fact]
		public void EffectFallsWithUsesOnSameChip() {
			AppData ap = Start("useitem", "0", "0");
			UseItem(ap, 0, 0, 0);
			Assert.Equal(10, ap.map_.mapChip_[0][0].satisfaction_);
			UseItem(ap, 0, 0, 0);		// 90%: 5 gives 4
			Assert.Equal(14, ap.map_.mapChip_[0][0].satisfaction_);
			// Cost also rises on each of the two uses.
			Assert.Equal(33, ap.map_.mapChip_[0][0].runningCost_);
		}

		[Fact]
		public void PlantFoundFromUseCounts_FlagSetOnlyOnConfirm() {
			AppData ap = Start("useitem", "5", "0");
			// This first use changes no stat but still counts as a use on the chip.
			UseItem(ap, 5, 0, 2);
			Assert.Equal(1, ap.plantdata_[0].findFlag_);
			PickItem(ap, 5, 0, 2);
			Frame(ap, "select");
			// The second use on the same chip finds the plant.
			Assert.Contains("\"ほしくさを発見した\"", Frame(ap, "select"));
			Frame(ap, "select");
			Assert.Equal(1, ap.plantdata_[0].findFlag_);
			Frame(ap, "select");
			Assert.Equal(0, Screen().winExeState_);
			// The flag changes only on the select that takes the screen back to the list.
			Assert.Equal(0, ap.plantdata_[0].findFlag_);
		}

		[Fact]
		public void LevelUp_MakesEveryCellTheNextBlock_KeepingStatsAndUses() {
			AppData ap = Start("useitem", "2", "0");
			UseItem(ap, 2, 0, 0);
			// After one use, the bottom-right cell of the 2x2 block is still at level 1.
			Assert.Equal(1, ap.map_.mapChip_[1][3].blockIndex_);
			UseItem(ap, 2, 0, 0);		// satisfaction 38 meets the script's 35
			MapChip[][] m = ap.map_.mapChip_;
			Assert.Equal(new int[] { 21, 10, 38, 5 }, Stats(m[0][2]));
			// The used chip keeps both its stats and its use count through the level up.
			Assert.Equal(2, m[0][2].itemUseNum_[0]);
			foreach (MapChip c in new MapChip[] { m[0][2], m[0][3], m[1][2], m[1][3] }) {
				Assert.Equal(2, c.blockIndex_);
			}
			foreach (MapChip c in new MapChip[] { m[0][3], m[1][2], m[1][3] }) {
				// The other three cells take the new block's own stats, and their use counts are
				// reset.
				Assert.Equal(new int[] { 30, 20, 40, 10 }, Stats(c));
				Assert.Equal(0, c.itemUseNum_[0]);
			}
		}

		[Fact]
		public void EmptyListCloses_AndItemWithNoneLeftDoesNothing() {
			AppData ap = Start("useitem", "0", "0");
			// Selecting an item with none left takes the screen back to the list without spending
			// anything.
			ap.itemData_[0].haveNum_ = 0;
			Frame(ap, "select");
			Assert.Equal(0, Screen().winExeState_);
			Assert.Equal(0, ap.itemData_[0].GetHaveNum());
			foreach (data.Item item in ap.itemData_) item.haveNum_ = 0;
			Open(ap, "useitem", "0", "0");
			Frame(ap, "");
			// With every item at zero the list is empty, so the screen closes on its first frame.
			Assert.Null(MyFormBase.Top());
		}
	}
}
