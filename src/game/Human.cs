using data;
using main;

namespace game
{
	/// <summary>A tourist, and what the visit gave.</summary>
	public class Human {
		public int guestPlanet_;
		public int characterIndex_;
		public int knowledge_;
		public int satisfaction_;

		public Character GetChar() {
			return AppData.instance_.charData_[characterIndex_];
		}
	}
}
