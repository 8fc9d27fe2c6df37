using System;
using System.IO;
using bririlin.unity.ui;
using form;
using game;
using surface;

namespace main
{
	/// <summary>
	/// The start: stands in for the Unity player loop. It opens the screen that its arguments name,
	/// then runs one frame per line of standard input; a line names the keys pulsed in that frame.
	/// </summary>
	public class Program {
		public const int SCREEN_W = 240;
		public const int SCREEN_H = 320;
		const string USAGE = "usage: useitem X Y | combibook | checkhuman N | research R [I]\n"
			+ "then one line a frame, of the keys pulsed in it: select up down left right soft1 soft2";
		static readonly string[] KEYS = { "select", "up", "down", "left", "right", "soft1", "soft2" };
		static readonly int[] KEY_BITS = { Canvas.KEY_SELECT, Canvas.KEY_UP, Canvas.KEY_DOWN, Canvas.KEY_LEFT,
			Canvas.KEY_RIGHT, Canvas.KEY_SOFT1, Canvas.KEY_SOFT2 };

		static int frame_;
		static string last_;

		public static int Main(string[] args) {
			AppData ap = new AppData(new Canvas(), Path.Combine(AppContext.BaseDirectory, "res"));
			MyFormBase form = null;
			try {
				form = Open(ap, args);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			}
			if (form == null) {
				Console.WriteLine(USAGE);
				return 2;
			}
			string line;
			while (MyFormBase.Top() != null && (line = Console.ReadLine()) != null) {
				Console.Write(Frame(ap, line));
			}
			return 0;
		}

		/// <summary>Opens the screen named by the arguments, or gives null for an unknown one.</summary>
		public static MyFormBase Open(AppData ap, string[] args) {
			MyFormBase.forms_.Clear();
			frame_ = 0;
			last_ = null;
			SubForm form = null;
			string screen = args.Length == 0 ? "" : args[0];
			if (screen == "useitem" && args.Length == 3) {
				MapChip chip = ap.map_.mapChip_[int.Parse(args[2])][int.Parse(args[1])];
				if (chip != null) form = SubForm.CreateUseItem(ap.map_.mapChip_[chip.ay_][chip.ax_]);
			} else if (screen == "combibook" && args.Length == 1) {
				form = SubForm.CreateCombiBook();
			} else if (screen == "checkhuman" && args.Length == 2) {
				form = SubForm.CreateCheckHuman(ap.map_.human_[int.Parse(args[1])]);
			} else if (screen == "research" && (args.Length == 2 || args.Length == 3)) {
				int item = args.Length == 3 ? int.Parse(args[2]) : AppData.ERR_NUM;
				form = SubForm.CreateResearchEnd(null, int.Parse(args[1]), item);
			}
			if (form != null) MyFormBase.Push(form);
			return form;
		}

		/// <summary>
		/// One frame with the keys of the line: the top form's process, then its draw. Gives the
		/// drawing when it differs from the last one given (or a refresh was asked), else "".
		/// </summary>
		public static string Frame(AppData ap, string line) {
			int bits = 0;
			foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
				int i = Array.IndexOf(KEYS, word);
				if (i < 0) Console.Error.WriteLine("unknown key: " + word);
				else bits |= KEY_BITS[i];
			}
			ap.gc_.SetKeyPulse(bits);
			GameView.touch_.Clear();
			frame_++;
			MyFormBase.Top().Process();
			MyFormBase form = MyFormBase.Top();
			if (form == null) return "";
			Graphics g = new Graphics(SCREEN_W, SCREEN_H);
			GraphicsEx.g_ = g;
			form.Draw(g);
			string text = g.ToString();
			if (text == last_ && !MyFormBase.refresh_) return "";
			last_ = text;
			MyFormBase.refresh_ = false;
			return "--- frame " + frame_ + "\n" + text;
		}
	}
}
