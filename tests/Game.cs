using System;
using System.IO;
using bririlin.unity.ui;
using form;
using main;
using Xunit;

// AppData and the form stack are static: the tests must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
	/// <summary>Rolls that are known: Next(n) gives roll, Next(min, max) the top of the range.</summary>
	class FixedRandom : Random {
		int roll_;

		public FixedRandom(int roll) { roll_ = roll; }
		public override int Next(int max) { return roll_; }
		public override int Next(int min, int max) { return max - 1; }
	}

	/// <summary>The game as the start joins it: data loaded, the screen of args pushed, frames run.</summary>
	static class Game {
		public static AppData Start(params string[] args) {
			AppData ap = new AppData(new Canvas(), Path.Combine(AppContext.BaseDirectory, "res"));
			ap.rand_ = new FixedRandom(5);
			return Open(ap, args);
		}

		public static AppData Open(AppData ap, params string[] args) {
			Assert.NotNull(Program.Open(ap, args));
			return ap;
		}

		public static string Frame(AppData ap, string keys) {
			return Program.Frame(ap, keys);
		}

		/// <summary>A frame with no key, its drawing given even if unchanged.</summary>
		public static string Now(AppData ap) {
			MyFormBase.refresh_ = true;
			return Frame(ap, "");
		}

		public static SubForm Screen() {
			return (SubForm)MyFormBase.Top();
		}

		/// <summary>Presses select until the screen is back at its list, as many times as that takes.</summary>
		public static void SelectUntilList(AppData ap) {
			for (int i = 0; i < 30 && Screen().winExeState_ != 0; i++) Frame(ap, "select");
			Assert.Equal(0, Screen().winExeState_);
		}

		/// <summary>Opens the item screen on x,y and uses the item `downs` rows down the list.</summary>
		public static void PickItem(AppData ap, int x, int y, int downs) {
			Open(ap, "useitem", "" + x, "" + y);
			Frame(ap, "");
			for (int i = 0; i < downs; i++) Frame(ap, "down");
			Frame(ap, "select");
		}

		/// <summary>Uses the item `downs` rows down the list and confirms it.</summary>
		public static void UseItem(AppData ap, int x, int y, int downs) {
			PickItem(ap, x, y, downs);
			SelectUntilList(ap);
		}

		/// <summary>Runs the research animation until the result waits for confirming.</summary>
		public static string RunResearch(AppData ap) {
			string last = "";
			for (int i = 0; i < 100; i++) {
				string text = Frame(ap, "");
				if (text != "") last = text;
			}
			return last;
		}
	}
}
