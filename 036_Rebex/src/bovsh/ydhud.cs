/*
 * Values fit sixteen bits; tlqhq alone uses the top bit, 0x8000.
 */
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	enum ydhud {
		avybl = 0x0000,
		dfrde = 0x0001,
		hmhvo = 0x0002,
		tlqhq = 0x8000,
	}

}
