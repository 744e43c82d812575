/*
 * Bit flags in which RsaSha256 (3) and RsaSha512 (5) each include the Default bit.
 */
using System;

namespace Rebex.Net
{
	[Flags()]
	internal enum SignatureFlags
	{
		None = 0,
		Default = 1,
		RsaSha256 = 3,
		RsaSha512 = 5
	}
}
