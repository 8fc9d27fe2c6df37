// Stand-in for the maker's build settings (bririlin.common.cfg.Config): a release build.
namespace bririlin.common.cfg
{
	public class Config {
		public const bool DEBUG = false;
	}
}
