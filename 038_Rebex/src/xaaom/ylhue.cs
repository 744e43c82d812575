/*
 * Value type with one string and three byte-array fields. Copying it shares the same arrays.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal struct ylhue
	{
		public string reayn;

		public byte[] pbhss;

		public byte[] pkjrf;

		public byte[] aqylb;
	}
}
