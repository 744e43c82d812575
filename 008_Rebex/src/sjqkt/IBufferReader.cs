/*
 * Single-method contract for copying up to count bytes into a byte array at an offset.
 */
using System.IO.Compression;
using Rebex.Net;

namespace sjqkt;

internal interface IBufferReader
{
	int Read(byte[] buffer, int offset, int count);
}
