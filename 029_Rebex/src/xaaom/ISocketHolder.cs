/*
 * Holds an ISocket and reports whether it is still alive.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

using xaaom;

namespace xaaom
{
	internal interface ISocketHolder
	{
		bool IsAlive();

		ISocket Socket { get; }

	}
}
