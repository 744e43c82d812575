/*
 * Disposable extension of atarx that adds one method taking a buffer and a start offset and
 * returning an int.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal interface vhcfk : atarx, IDisposable
	{
		int vsvho(byte[] buffer, int offset);
	}
}
