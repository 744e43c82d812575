/*
 * Flags with combined masks: pmljv is thnkc|ewkve (3), ffpul is 0xF.
 */
using System;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	[Flags]
	enum wwguc {
		thnkc = 1,
		ewkve = 2,
		pmljv = ewkve | thnkc,
		pdwth = 7,
		ffpul = 0xF,
		cpqjk = 256,
		hskls = 0x4000,
	}

}
