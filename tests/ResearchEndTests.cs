/*
 * Runs one research at a time. RunResearch steps 100 key-less frames and keeps the last non-empty
 * drawing, and the test then checks game data before and after the confirming select. Stats,
 * skills and shop items change only on that select, which closes the form. Materials and creatures
 * are given while the result is still waiting. Start's FixedRandom(5) makes every roll the same,
 * so the amounts are fixed.
 */
using form;
using main;
using Xunit;
using static tests.Game;

namespace tests
{
	// Research 0 is for blueprints, 1 raises the creature stats, 2 teaches skill 0. Blueprints:
	// 8 develops shop item 4, 10 material 6, 12 gives creature 0, 13 fails. Two labs stand on the map.
	public class ResearchEndTests {
		/// <summary>
		/// The order is know, speed, HP, attack, so that one Assert.Equal covers all four.
		/// </summary>
		static int[] Stats(game.Player p) {
			return new int[] { p.bririlinKnow_, p.bririlinSpeed_, p.bririlinHP_, p.bririlinAttk_ };
		}

		[Fact]
		public void EndToEnd_CreatureStatsRaisedByRolledAmountsOnConfirm() {
			AppData ap = Start("research", "1");
			string text = RunResearch(ap);
			Assert.Contains("\"素早さ\"", text);
			Assert.Contains("\"+5\"", text);		// speed 20+4 at know 13, against 20 at know 10
			// Until confirmed, the stats keep their start values.
			Assert.Equal(new int[] { 10, 20, 50, 15 }, Stats(ap.player_));
			Frame(ap, "select");
			Assert.Null(MyFormBase.Top());
			// On confirm, know rises by 3, speed by 4, HP by 10 and attack by 2.
			Assert.Equal(new int[] { 13, 24, 60, 17 }, Stats(ap.player_));
		}

		[Fact]
		public void SkillResearch_LearnsSkillOnConfirm() {
			AppData ap = Start("research", "2");
			Assert.Contains("\"体当たりを覚えた\"", RunResearch(ap));
			Assert.Equal(1, ap.skillList_[0].findFlag_);
			Frame(ap, "select");
			// The flag goes from 1 to 0 only on the confirming select, which the test counts as
			// the skill being learned.
			Assert.Equal(0, ap.skillList_[0].findFlag_);
		}

		[Fact]
		public void ShopItem_RaisedWithinCapsOnConfirm_UnlessAlreadySet() {
			AppData ap = Start("research", "0", "8");
			data.Item item = ap.itemData_[4];
			item.salePrice_ = 190;		// +30 would pass twice the default price of 100
			item.stockNum_ = 9;			// +3 would pass the stock maximum of 10
			RunResearch(ap);
			// Before the select, none of the three values has changed.
			Assert.Equal(new int[] { 190, 10, 9 }, new int[] { item.salePrice_, item.quality_, item.stockNum_ });
			Frame(ap, "select");
			// Price 190 goes to 196 and stock 9 stops at 10, while quality rises by 5.
			Assert.Equal(new int[] { 196, 15, 10 }, new int[] { item.salePrice_, item.quality_, item.stockNum_ });

			// With the shop flag already set, a second run of the same blueprint changes none of
			// the three values and clears the flag on confirm.
			item.shopSetFlag_ = 1;
			Open(ap, "research", "0", "8");
			RunResearch(ap);
			Frame(ap, "select");
			Assert.Equal(new int[] { 196, 15, 10 }, new int[] { item.salePrice_, item.quality_, item.stockNum_ });
			Assert.Equal(0, item.shopSetFlag_);
		}

		[Fact]
		public void Blueprints_MakeMaterialPerLab_GiveCreature_OrFailChangingNothing() {
			AppData ap = Start("research", "0", "10");
			Assert.Contains("\"2個できた\"", RunResearch(ap));
			// The material count is raised before any select, and the next Open pushes another
			// research on top.
			Assert.Equal(5, ap.itemData_[6].GetHaveNum());
			Open(ap, "research", "0", "12");
			RunResearch(ap);
			Assert.Equal(1, ap.exBririlin_[0].GetNum());
			Open(ap, "research", "0", "13");
			// After a failed blueprint is confirmed, neither the creature stats nor the material
			// count has moved.
			Assert.Contains("\"開発に失敗した\"", RunResearch(ap));
			Frame(ap, "select");
			Assert.Null(MyFormBase.Top());
			Assert.Equal(new int[] { 10, 20, 50, 15 }, Stats(ap.player_));
			Assert.Equal(5, ap.itemData_[6].GetHaveNum());
		}
	}
}
