/*
 * Helpers for putting servers on endpoints: ResolveAllAsync turns each endpoint into an array of
 * IP endpoints, keeping input order, and throws if any yields none; Listen logs each IP endpoint
 * and registers it with a server for one protocol.
 */
using Rebex.Net.Servers;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Threading.Tasks;

namespace dorvifen.pipeline
{
	public static class EndpointExtensions
	{
		public static void Listen(this IEnumerable<IPEndPoint> endpoints, abbyn server, FileServerProtocol protocol)
		{
			foreach (var endpoint in endpoints)
			{
				// IPv6 addresses get brackets so the logged host:port reads clearly, e.g. [::1]:21
				// rather than ::1:21.
				var host = endpoint.Address.AddressFamily == AddressFamily.InterNetworkV6
					? $"[{endpoint.Address}]"
					: endpoint.Address.ToString();

				qoxgo.dfbtu.ivbfy($"{protocol} server listening on {host}:{endpoint.Port}");

				server.zzgqb(endpoint, protocol);
			}
		}
		public static async Task<IPEndPoint[][]> ResolveAllAsync(this IEnumerable<EndPoint> endPoints)
		{
			var addinfo = await Task.WhenAll(endPoints.Select(q => nbguv.pgivg(q))).ConfigureAwait(false);
			var ipEndpoints = addinfo.Select(q => cfzwh.sgpxz(q)).ToArray();
			// The index i pairs each input endpoint with its result, which relies on WhenAll and
			// Select keeping input order.
			var needAdds = endPoints.Where((q, i) => ipEndpoints[i].Length == 0).ToArray();
			if (needAdds.Length != 0)
			{
				foreach (var add in needAdds)
				{
					Log.Error($"Listening neccessity failed on {add}.");
				}
				throw new InvalidOperationException();
			}
			return ipEndpoints;
		}
	}
}
