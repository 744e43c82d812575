/*
 * Contract of operations on string paths. One takes a path and a pattern, one opens a utqvl,
 * several take a single path, two take source and target paths, and one takes no arguments.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal interface xwcpb
	{
		iulev jchyh(string path, string pattern);

		/// <summary>
		/// access is a uqopn flag set, so passing yxpvh requests both the gzqlz and vmyjc bits.
		/// </summary>
		utqvl xiywg(string path, ixgva mode, uqopn access);

		void bqnns(string path);

		void qtgvr(string path);

		void bsxyr(string path);

		omftc luygm(string path);

		void muysv(string path, omftc info);

		void xdauc(string sourcePath, string targetPath);

		void exvri(string sourcePath, string targetPath);

		rqhth kkkhw();
	}
}
