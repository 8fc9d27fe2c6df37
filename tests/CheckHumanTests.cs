/*
 * These tests open the tourist check screen with Start and feed it key lines through Frame, which
 * gives each frame's drawing as text. They check what the screen shows and which keys close it.
 */
using form;
using main;
using Xunit;
using static tests.Game;

namespace tests
{
	public class CheckHumanTests {
		[Fact]
		public void ShowsPlanetVisitAndInterest_AndSelectCloses() {
			AppData ap = Start("checkhuman", "0");
			string text = Frame(ap, "");
			Assert.Contains("sprite space/2 frame 0", text);
			Assert.Contains("\"ミルク星の住民\"", text);
			Assert.Contains("\"3\"", text);
			Assert.Contains("\"+12\"", text);
			Assert.Contains("\"+5\"", text);
			// DrawMater's w * ratio / 100 drops fractions, so a meter 33 wide gives 23 at 70 and 9
			// at 30.
			Assert.Contains("fill 108,162 23x5", text);		// 70% of the knowledge meter
			Assert.Contains("fill 108,178 9x5", text);		// 30% of the satisfaction meter
			Assert.Contains("\"教養\"", text);
			Assert.Contains("\"閉じる\"", text);
			Frame(ap, "select");
			Assert.Null(MyFormBase.Top());
		}

		[Fact]
		public void ResultsAtOrBelowZero_HaveNoPlusSign() {
			AppData ap = Start("checkhuman", "1");
			string text = Frame(ap, "");
			Assert.Contains("\"0\"", text);
			Assert.Contains("\"-3\"", text);
			Assert.DoesNotContain("\"+0\"", text);
			Assert.Contains("\"娯楽\"", text);
		}

		[Fact]
		public void ClosesOnSoft2_NotOnOtherKeys() {
			AppData ap = Start("checkhuman", "0");
			// Every key but soft2 is pulsed in one frame, and the form must stay on top.
			Frame(ap, "up down left right soft1");
			Assert.NotNull(MyFormBase.Top());
			Frame(ap, "soft2");
			Assert.Null(MyFormBase.Top());
		}
	}
}
