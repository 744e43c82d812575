/*
 * Contract whose gbgzt is where gelya stores the mount-context flag; it also yields a ghgjg and
 * two ntvjs nodes.
 */
using Rebex.IO;
using Rebex.IO.FileSystem;
namespace swhhl {
	interface uixvj {
		ghgjg ifnnt();
		fbpdf gbgzt {
			get;
		}

		ntvjs gxtex();
		ntvjs ixdkp();
	}
}
