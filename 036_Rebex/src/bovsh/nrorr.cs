/*
 * Three-valued public option whose default, zero, is vdwfn.
 */
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
public enum nrorr {
	vdwfn = 0,
	rzzel = 1,
	asmdp = 2,
}

}
