/*
 * File system provider extending xwcpb with an Open taking a path, a mode and options.
 */
using Rebex.IO;

namespace xaaom {
	internal interface IFileSystemProvider:xwcpb {
		fccng Open(string path, xaaom.ixgva mode, xaaom.uqopn options);
	}
}
