// Stand-in for the maker's resource pack (bririlin.unity.ui.ResourceManager). The art is missing:
// every seb of a pack is blank (one frame), and drawing one writes a placeholder line.
namespace bririlin.unity.ui
{
	public class ResourceManager {
		public string name_;
		public Seb[] seb;

		public ResourceManager(string name, int sebNum) {
			name_ = name;
			seb = new Seb[sebNum];
			for (int i = 0; i < sebNum; i++) {
				seb[i] = new Seb(new int[][][] { new int[][] { new int[0] } });
			}
		}

		public void DrawSeb(Graphics g, float x, float y, int index) {
			DrawSeb(g, x, y, index, seb[index].GetCurFrame());
		}

		public void DrawSeb(Graphics g, float x, float y, int index, int frame) {
			g.DrawSprite(name_ + "/" + index, frame, x, y);
		}
	}
}
