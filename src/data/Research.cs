namespace data
{
	/// <summary>A research: type 1 raises the creature stats, 2 to 4 teach a skill, 0 is for blueprints.</summary>
	public class Research {
		public int type_;
		public int[] stateAddKnow_;		// {min, max}
		public int[] stateAddSpeed_;
		public int[] stateAddHP_;
		public int[] stateAddAttack_;
		public int getSkill_;
	}
}
