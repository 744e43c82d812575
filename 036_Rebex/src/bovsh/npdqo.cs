/*
 * Three-valued public option; tytbq, zero, is the default.
 */
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
public enum npdqo {
	tytbq = 0,
	xwpjn = 1,
	ricul = 2,
}

}
