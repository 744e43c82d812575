/*
 * Exposes a noebu property. One method takes a byte range plus an ojnui, and another takes a byte
 * range and returns an int.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal interface tropz
	{
		noebu yihyx { get; }

		void qbdfe(byte[] buffer, int offset, int count, ojnui value);

		int wlgkv(byte[] buffer, int offset, int count);

		int tzesi();
	}
}
