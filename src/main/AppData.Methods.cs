using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;
using bririlin.unity.ui;
using form;
using game;
using surface;

namespace main
{
	public partial class AppData {
		public static AppData instance_;		// the one AppData, for the classes that have no other way to it
		public static string[] softLabels_ = { "", "決定", "終了", "戻る", "はい", "いいえ", "確認", "セーブ", "メニュー", "サイト",
			"宇宙", "コロニー", "撤去", "収穫", "設定", "次へ", "外す", "進む", "戦闘", "惑星一覧" };	// one a SOFT_ constant

		public Canvas gc_;
		public Random rand_ = new Random();
		HashSet<int> tutorialDone_ = new HashSet<int>();

		/// <summary>Loads the master data and the starting state from resDir, and the placeholder art.</summary>
		public AppData(Canvas gc, string resDir) {
			instance_ = this;
			gc_ = gc;
			JsonSerializerOptions opt = new JsonSerializerOptions { IncludeFields = true };
			// data.json: one property an AppData field, named as the field
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(Path.Combine(resDir, "data.json")))) {
				foreach (JsonProperty p in doc.RootElement.EnumerateObject()) {
					FieldInfo f = GetType().GetField(p.Name);
					f.SetValue(this, p.Value.Deserialize(f.FieldType, opt));
				}
			}
			for (int i = 0; i < itemData_.Length; i++) itemData_[i].ID_ = i;
			for (int i = 0; i < mapBlock_.Length; i++) mapBlock_[i].id_ = i;
			for (int i = 0; i < exBririlin_.Length; i++) exBririlin_[i].ID_ = i;
			resCom_ = new ResourceManager("com", RESCOM_SEB_WND_OPT + 1);
			resGame_ = new ResourceManager("game", RESGAME_SEB_TOUCH_SCR_BAR + 1);
			resSpace_ = new ResourceManager("space", RESSPACE_SEB_GRID + 1);
			resBody_ = new ResourceManager("body", RESBODY_SEB_WAVES_2 + 1);
			resBririlin_ = new ResourceManager("bririlin", RESKAIRO_SIT + 1);
			resEffect_ = new ResourceManager("effect", RESEFFECT_GET_KNOW + 1);
			// seb.json: {pack field: {seb index: frames}} for the sebs whose numbers the code reads
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(Path.Combine(resDir, "seb.json")))) {
				foreach (JsonProperty pack in doc.RootElement.EnumerateObject()) {
					ResourceManager res = (ResourceManager)GetType().GetField(pack.Name).GetValue(this);
					foreach (JsonProperty seb in pack.Value.EnumerateObject()) {
						res.seb[int.Parse(seb.Name)] = new Seb(seb.Value.Deserialize<int[][][]>());
					}
				}
			}
			map_.Build();
			frmGame_ = new GameForm(this);
		}

		/// <summary>A soft key pulsed this frame whose label is softLabels_[id].</summary>
		public bool IsPushSoftLabel(int id) {
			return (gc_.CheckKeyPulse(Canvas.KEY_SOFT1) && MyFormBase.softLabel_[0] == softLabels_[id])
				|| (gc_.CheckKeyPulse(Canvas.KEY_SOFT2) && MyFormBase.softLabel_[1] == softLabels_[id]);
		}

		// Sound and the talk and event scenes are not in this commit: these say what would start.
		public void PlaySe(int id) {
			Console.WriteLine("se " + id);
		}

		/// <summary>Runs the tutorial the first time only, and says whether it ran.</summary>
		public bool ExeTutorial(int id) {
			if (!tutorialDone_.Add(id)) return false;
			Console.WriteLine("tutorial " + id);
			return true;
		}

		public void StartEvent(int id, object target, int index, string text) {
			Console.WriteLine("event " + id);
		}

		/// <summary>A number from min to max, both included.</summary>
		public int GetRand(int min, int max) {
			return rand_.Next(min, max + 1);
		}

		public int GetRandInt(int num) {
			return rand_.Next(num);
		}

		public void DrawItemIcon(Graphics g, int itemID, int x, int y) {
			resCom_.DrawSeb(g, x, y, RESCOM_SEB_ITEM_ICON, itemID);
		}

		/// <summary>A meter w wide, filled to ratio percent.</summary>
		public void DrawMater(Graphics g, int w, int x, int y, int ratio) {
			g.SetColor(GraphicsEx.DEF_COLOR_GRAY);
			g.DrawRect(x, y, w, 5);
			g.FillRect(x, y, w * ratio / 100, 5);
		}

		/// <summary>A window of w by h in the middle of the screen; the drawing offset moves to its corner.</summary>
		public static void DrawWindow(Graphics g, int touchID, string title, int w, int h, int type, bool titleBar, bool scrollBar) {
			g.SetOffset((g.GetWidth() - w) / 2, (g.GetHeight() - h) / 2);
			g.SetColor(0xffffff);
			g.FillRect(0, 0, w, h);
			g.SetColor(GraphicsEx.DEF_COLOR_GRAY);
			g.DrawRect(0, 0, w, h);
			if (titleBar) {
				g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
				g.DrawString(title, w / 2, 6, 2);
			}
		}

		public static void DrawWindowLRArrow(Graphics g, int x, int y, int w, bool blink) {
			g.SetColor(GraphicsEx.DEF_COLOR_BLACK);
			g.DrawString("◀", x, y, 2);
			g.DrawString("▶", x + w, y, 2);
		}

		public static void DrawBox(Graphics g, int x, int y, int w, int h) {
			int color = g.GetColor();
			g.SetColor(GraphicsEx.DEF_COLOR_GRAY);
			g.DrawRect(x, y, w, h);
			g.SetColor(color);
		}

		/// <summary>The cursor: a frame round the area, with the finger at its left when asked.</summary>
		public static void DrawRectFinger(Graphics g, bool finger, int x, int y, int w, int h, int space) {
			g.SetColor(GraphicsEx.DEF_CURSOR_COLOR);
			g.DrawRect(x, y, w, h);
			if (finger) {
				instance_.resCom_.DrawSeb(g, x - space, y + h / 2, RESCOM_SEB_FINGER_L, 0);
			}
		}

		public static void DrawRectFinger(Graphics g, bool finger, int[] area, int space) {
			DrawRectFinger(g, finger, area[0], area[1], area[2], area[3], space);
		}

		public static string CommaSeparate(long num) {
			return num.ToString("#,0", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Moves the cursor of a list of count rows, shown rows at a time, by this frame's up and down:
		/// {cursor, top row}. With loop it wraps round the ends, else it stops at them.
		/// </summary>
		public static int[] ScrollControl(int cur, int top, int count, int shown, bool loop) {
			Canvas gc = instance_.gc_;
			if (gc.CheckKeyPulse(Canvas.KEY_UP)) cur--;
			if (gc.CheckKeyPulse(Canvas.KEY_DOWN)) cur++;
			if (cur < 0) cur = loop ? count - 1 : 0;
			if (count <= cur) cur = loop ? 0 : count - 1;
			if (cur < 0) cur = 0;
			if (cur < top) top = cur;
			if (top + shown <= cur) top = cur - shown + 1;
			return new int[] { cur, top };
		}
	}
}
