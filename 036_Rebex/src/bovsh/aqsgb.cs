/*
 * Generic contract with one method taking a source and a long position.
 */
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	interface aqsgb<T0>
	{
		void aekyy(T0 source, long position);
	}

}
