/*
 * Combines many interfaces into a session object that has an int id, an inner xvjbg, completion
 * and start tasks, and asynchronous negotiation and shutdown.
 */
using System;
using System.Threading.Tasks;
using Rebex.Net;

namespace lagni
{
	internal interface xmuff : xvjbg, jrqro, coinl, IDisposable, yrtwy, mwqly, vubff
	{
		int SessionId { get; }

		xvjbg Inner { get; }

		Task Completion { get; }

		Task<btsme> Started { get; }

		Task<cjnxc<TlsVersion>> NegotiateAsync(fujmz securitySettings);

		Task ShutdownAsync();
	}
}
