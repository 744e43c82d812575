/*
 * Three-valued public option; rbndf, zero, is the default.
 */
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
public enum iehar {
	rbndf = 0,
	hmwjm = 1,
	vhqqm = 2,
}

}
