/*
 * A three-level state, with None as the zero default value.
 */
using System.Runtime.CompilerServices;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace alvodor
{
	internal enum TriState
	{
		None,
		Partial,
		Full
	}
}
