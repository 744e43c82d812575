/*
 * Single method that produces a Rebex KeyMaterialDeriver from a byte array.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;
using Rebex.Security.Cryptography;

namespace xaaom
{
	internal interface zlppg
	{
		KeyMaterialDeriver pgczt(byte[] data);
	}
}
