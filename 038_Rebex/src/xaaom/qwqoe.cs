/*
 * Mutable value type holding four int fields, copied whole on assignment.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal struct qwqoe
	{
		public int kriyu;

		public int eonyp;

		public int yecvx;

		public int onbpe;
	}
}
