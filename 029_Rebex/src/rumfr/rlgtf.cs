/*
 * rpinu returns a bool from a uoyvz, an ltkvx, bytes and a hash id. onsqe returns bytes from the
 * same uoyvz, ltkvx and hash id.
 */
using System;
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Cryptography;

using Rebex.Security.Cryptography;

namespace rumfr
{
	internal interface rlgtf : IDisposable
	{
		bool rpinu(uoyvz p0, ltkvx p1, gspbg<byte> p2, HashingAlgorithmId p3);

		gspbg<byte> onsqe(uoyvz p0, ltkvx p1, HashingAlgorithmId p2);
	}
}
