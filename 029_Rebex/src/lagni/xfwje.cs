/*
 * Asynchronous lifecycle contract: start the operation, negotiate a TLS version from security
 * settings, retry with a cookie list and a selected version, and shut down, with a Completion task
 * that can be observed.
 */
using System;
using System.Threading.Tasks;

using Rebex.Net;

namespace lagni
{
	internal interface xfwje : yrtwy, IDisposable
	{
		Task Completion { get; }

		Task<btsme> StartAsync();

		Task<cjnxc<TlsVersion>> NegotiateAsync(fujmz securitySettings);

		Task RetryAsync(cjnxc<bztko> cookieList, bcfcl selectedVersion);

		Task ShutdownAsync();
	}
}
