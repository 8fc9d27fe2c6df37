/*
 * Drives the combination book through the Game helpers: Start pushes the screen with the fixed
 * test data, each Frame presses one key and returns the drawing as text, and the asserts look for
 * quoted strings in it. Left and right change the tab, down moves the row cursor, and soft2 closes
 * the book.
 */
using form;
using main;
using Xunit;
using static tests.Game;

namespace tests
{
	// Tabs: shop goods (ｶｲﾛまんじゅう known, 宇宙ラーメン not), materials (鉄くず, researched by two
	// blueprints; 星の砂, by none), creatures (ﾒﾀﾙｶｲﾛ 2, ｺﾞｰｽﾄｶｲﾛ 1).
	public class CombiBookTests {
		[Fact]
		public void EndToEnd_TabRows_AndWhatResearchesTheRowUnderTheCursor() {
			AppData ap = Start("combibook");
			// A key-less first frame draws the shop tab, which lists only known goods.
			string text = Frame(ap, "");
			Assert.Contains("\"ｶｲﾛまんじゅう\"", text);
			Assert.DoesNotContain("宇宙ラーメン", text);
			// On the materials tab the cursor row is 鉄くず, so its count and both of its researching
			// blueprints are drawn.
			text = Frame(ap, "right");
			Assert.Contains("\"鉄くず\"", text);
			Assert.Contains("\"3個\"", text);
			Assert.Contains("\"鉄くず設計図 を研究\"", text);
			Assert.Contains("\"リサイクル設計図 を研究\"", text);
			// 星の砂 is researched by no blueprint, so the cannot-develop line replaces every "を研究"
			// line.
			text = Frame(ap, "down");
			Assert.Contains("\"開発できません\"", text);
			Assert.DoesNotContain("を研究", text);
			Frame(ap, "soft2");
			Assert.Null(MyFormBase.Top());
		}

		[Fact]
		public void EmptyTab_SaysNothingHeld() {
			AppData ap = Start("combibook");
			// With every creature count at zero, the creature tab has no rows.
			foreach (data.ExBririlin ex in ap.exBririlin_) ex.num_ = 0;
			Open(ap, "combibook");
			Assert.DoesNotContain("何も持っていません", Frame(ap, ""));
			Frame(ap, "right");
			// The second right reaches the creature tab, the only empty one.
			Assert.Contains("\"何も持っていません\"", Frame(ap, "right"));
		}

		[Fact]
		public void MovesPastTheEnds_StayInBounds() {
			AppData ap = Start("combibook");
			// Four rights past three tabs and five downs past two rows must clamp to the last tab
			// and the last row.
			for (int i = 0; i < 4; i++) Frame(ap, "right");
			for (int i = 0; i < 5; i++) Frame(ap, "down");
			// Now forces a redraw, because Frame can return an empty string when nothing changed.
			string text = Now(ap);
			Assert.Contains("\"ｺﾞｰｽﾄｶｲﾛ\"", text);
			Assert.Contains("sprite com/94 frame 0 28,136", text);	// the finger at the second row
			for (int i = 0; i < 5; i++) Frame(ap, "left");
			Assert.Contains("\"ｶｲﾛまんじゅう\"", Now(ap));
		}

		[Fact]
		public void ShopItemDevelopedByResearch_AppearsInTheBook() {
			AppData ap = Start("research", "0", "9");
			RunResearch(ap);
			// The research takes effect on this confirming select, before the book is reopened.
			Frame(ap, "select");
			Open(ap, "combibook");
			Assert.Contains("\"宇宙ラーメン\"", Frame(ap, ""));
		}
	}
}
