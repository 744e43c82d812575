using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using DorviFen.Utils;
using ResolvableEndPoint = beldadex.HostAddress;

namespace Rebex.SftpServer.Tool
{
	public static class EndPointUtils
	{
		// parses host address and returned EndPoint that can be either DnsEndPoint or IPEndPoint
		public static EndPoint ParseEndPoint(string host, int port, IPAddress any)
		{
			// A null host means no address was given, so the caller's wildcard address is used; an
			// empty or blank host is rejected.
			if (host is null)
				return new IPEndPoint(any, port);

			if (string.IsNullOrWhiteSpace(host))
				throw new ArgumentException(message: "Address cannot be null.");

			// Literal IP text becomes an IPEndPoint; any other text is kept as a DnsEndPoint and
			// resolved later.
			if (IPAddress.TryParse(host, out IPAddress address))
			{
				return new IPEndPoint(address, port);
			}
			else
			{
				return new DnsEndPoint(host, port);
			}
		}

		/// <summary>
		/// Returns whether or not the two <see cref="IPAddress"/> instances are equivalent.
		/// </summary>
		/// <param name="a">First IP address.</param>
		/// <param name="b">Second IP address.</param>
		/// <returns>True if two <see cref="IPAddress"/> instances are equivalent; otherwise, false.</returns>
		public static bool AreEquivalent(IPAddress a, IPAddress b)
		{
			// Addresses of different families never match, even when one is a wildcard.
			if (a.AddressFamily != b.AddressFamily)
				return false;

			if (a.Equals(b))
				return true;

			return a.AddressFamily == AddressFamily.InterNetwork ?
					(a.Equals(IPAddress.Any) || b.Equals(IPAddress.Any)) :
					(a.Equals(IPAddress.IPv6Any) || b.Equals(IPAddress.IPv6Any));
		}

		public static string GetHost(this EndPoint endPoint)
		{
			// Throws InvalidCastException unless the endpoint is a ResolvableEndPoint.
			return ((ResolvableEndPoint)endPoint).Host;
		}

		public static int GetPort(this EndPoint endPoint)
		{
			switch (endPoint)
			{
				case DnsEndPoint dnsEndPoint: return dnsEndPoint.Port;
				case IPEndPoint ipEndPoint: return ipEndPoint.Port;
			}

			// Only DnsEndPoint and IPEndPoint carry a port here; any other endpoint type is
			// rejected.
			throw new NotSupportedException();
		}

		public static async Task<Result<IPEndPoint[]>> ResolveAsync(this EndPoint point)
		{
			// Same cast rule as GetHost: the endpoint must be a ResolvableEndPoint.
			var endPoint = (ResolvableEndPoint)point;

			return await endPoint.ResolveEndPointsAsync(point.GetPort());
		}

		public static async Task<IPEndPoint[]> ResolveAllAsync(IEnumerable<EndPoint> points)
		{
			var task = points.Select(ResolveAsync);
			// All endpoints resolve concurrently and the results keep the input order.
			var results = await Task.WhenAll(task).ConfigureAwait(false);
			// An endpoint whose result has no value adds nothing, so the flattened array can be
			// shorter than the input or empty.
			return results.SelectMany(point => point.GetValueOrDefault(Array.Empty<IPEndPoint>())).ToArray();
		}
	}
}
