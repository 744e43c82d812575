/*
 * Values run 0, 1, 2, 4 and 5; no member uses 3.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

using Rebex.Security.Cryptography;

namespace rumfr
{
	public enum mmtzb : int
	{
		cciqs = 0, qezjy = 1, hewcr = 2, fosej = 4, aedvl = 5
	}
}
