/*
 * A planet's name, image number, culture level and interest.
 */
using main;

namespace data
{
	public class Planet {
		public string name_;
		public int imgID_;
		public int cultureLv_;
		public int interest_;		// 0: knowledge, 1: satisfaction

		public int GetCultureLv() { return cultureLv_; }

		/// <summary>
		/// An interest of 0 gives the knowledge string, and any other value gives the satisfaction
		/// string.
		/// </summary>
		public string InterestStr() {
			return interest_ == 0 ? AppData.knowStr_ : AppData.satisfactionStr_;
		}
	}
}
