using main;

namespace form
{
	/// <summary>The game screen: of it, this commit needs only the offscreen reset.</summary>
	public class GameForm {
		AppData ap_;

		public GameForm(AppData ap) {
			ap_ = ap;
		}

		public void ResetOffscreen() {
			ap_.gameOffScreen_ = null;
		}
	}
}
