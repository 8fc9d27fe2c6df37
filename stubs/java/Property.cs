// Stand-in for the maker's save record (java.util.Property): nothing is saved here, so it is empty.
// java.lang, which the code imports and uses nothing of, is declared here too.
namespace java.util
{
	public class Property {
	}
}

namespace java.lang
{
}
