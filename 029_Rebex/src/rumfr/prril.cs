/*
 * efqsx returns a dhtus<byte>, alongside two bools and a long.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal interface prril
	{
		dhtus<byte> efqsx();

		bool hydrs { get; }

		long crplw { get; }

		bool klkoh { get; }

	}
}
