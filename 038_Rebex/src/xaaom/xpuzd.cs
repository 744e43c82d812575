/*
 * Single parameterless method that returns a byte array.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal interface xpuzd
	{
		byte[] zzjjm();
	}
}
