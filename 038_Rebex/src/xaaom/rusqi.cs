/*
 * Single-method contract that maps one byte array to another byte array.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal interface rusqi
	{
		byte[] adxln(byte[] data);
	}
}
