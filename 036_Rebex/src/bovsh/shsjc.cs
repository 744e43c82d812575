/*
 * Two-valued public option; loahg, zero, is the default.
 */
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
public enum shsjc {
	loahg = 0,
	dkjon = 1,
}

}
