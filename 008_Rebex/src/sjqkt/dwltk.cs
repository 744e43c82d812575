using System.IO.Compression;
using Rebex.Net;

namespace sjqkt;

/// <summary>
/// Single method taking a buffer, an offset and a count and returning an int.
/// </summary>
internal interface dwltk
{
	int tkvgh(byte[] p0, int p1, int p2);
}
