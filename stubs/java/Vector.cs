// Stand-in for java.util.Vector as the maker's framework ports it: a growable list.
using System.Collections.Generic;

namespace java.util
{
	public class Vector {
		List<object> items_ = new List<object>();

		public int Size() { return items_.Count; }
		public object ElementAt(int index) { return items_[index]; }
		public void AddElement(object item) { items_.Add(item); }
	}
}
