/*
 * Extends ljcep with a long property and methods taking byte ranges. kbgho takes a jkvzg origin
 * and a long offset and returns a long.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal interface utqvl : ljcep
	{
		long jfhrs { get; }

		int vnznq(byte[] buffer, int offset, int count);

		void qaqll(byte[] buffer, int offset, int count);

		long kbgho(jkvzg origin, long offset);

		void ofala();
	}
}
