/*
 * Creates record cipher entries from a suite, a secret and parameters, then computes binders over
 * a transcript from those entries.
 */
using System;
using Rebex.Security.Cryptography;

namespace idwzl
{

	internal interface IRecordCipherFactory : IDisposable
	{

		lvmhq CreateEntry(ohjlb suite, rhoes secret, hblmm parameters);

		gplik<gqeoo> ComputeBinders(gplik<lvmhq> entries, supgy<byte> transcript, ijynx options);
	}
}
