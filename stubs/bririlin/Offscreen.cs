// Stand-in for the maker's offscreen buffer (bririlin.unity.graphics.Offscreen): nothing is drawn
// off screen here, so it holds nothing. The other bririlin namespaces that the code imports and
// uses nothing of are declared here too.
namespace bririlin.unity.graphics
{
	public class Offscreen {
	}
}

namespace bririlin.unity.framework
{
}
