/*
 * Two-valued public option; lgqtn, zero, is the default value.
 */
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
	public enum ebppw {
		lgqtn = 0,
		zvbfq = 1,
	}

}
