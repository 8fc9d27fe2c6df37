namespace data
{
	/// <summary>Not in this commit: AppData only declares a field of it.</summary>
	public class Enemy {
	}
}
