/*
 * Creature stats, where speed and attack rise by bririlinKnow_ percent.
 */
namespace game
{
	/// <summary>The player's creature stats.</summary>
	public class Player {
		public int bririlinKnow_;
		public int bririlinSpeed_;
		public int bririlinHP_;
		public int bririlinAttk_;

		public int GetSpeed() {
			// With speed 50 and know 20, 50 + 1000 / 100 = 60, and integer division drops any
			// fraction.
			return bririlinSpeed_ + bririlinSpeed_ * bririlinKnow_ / 100;
		}

		public int GetAttack() {
			return bririlinAttk_ + bririlinAttk_ * bririlinKnow_ / 100;
		}
	}
}
