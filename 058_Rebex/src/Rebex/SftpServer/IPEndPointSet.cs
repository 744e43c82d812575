using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Rebex.SftpServer;

/// <summary>
/// Represents a set of IP endpoints in which wildcard addresses replace specific ones.
/// </summary>
public class IPEndPointSet
{
	/// <summary>
	/// Keeps insertion order; wildcard additions remove entries and append at the end.
	/// </summary>
	private readonly List<IPEndPoint> m_endpoints = [];

	/// <summary>
	/// Initializes a new instance of the <see cref="IPEndPointSet"/> class.
	/// </summary>
	public IPEndPointSet() { }

	/// <summary>
	/// Initializes a set with specified endpoints.
	/// </summary>
	/// <param name="endpoints">Specified IP endpoints.</param>
	public IPEndPointSet(IEnumerable<IPEndPoint> endpoints)
	{
		FixEndpoints(endpoints, out _);
	}

	/// <summary>
	/// eps lists the existing endpoints that the given ones affected. A temporary set records each
	/// of them once.
	/// </summary>
	public void FixEndpoints(IEnumerable<IPEndPoint> endpoints, out IPEndPoint[] eps)
	{
		var affected = new IPEndPointSet();

		// for each specified endpoint
		foreach (var eq in endpoints)
		{
			// add the endpoint and find all endpoints it affects
			Add(eq, out var affEndpoints);

			// for each affected endpoint
			foreach (var ep in affEndpoints)
			{
				// add affected endpoint to the result set
				affected.Add(ep, out eps);
			}
		}

		eps = affected.GetEndpoints();
	}

	/// <summary>
	/// Gets specified endpoints.
	/// </summary>
	/// <returns>
	/// Array of <see cref="System.Net.IPEndPoint"/> instances that represents endpoints in this set.
	/// </returns>
	public IPEndPoint[] GetEndpoints()
	{
		return m_endpoints.ToArray();
	}

	/// <summary>
	/// Adds the endpoint to the set.
	/// </summary>
	/// <param name="endpoint">The endpoint.</param>
	/// <param name="affected">Endpoints of the set affected by the specified endpoint.</param>
	public void Add(IPEndPoint endpoint, out IPEndPoint[] affected)
	{
		// An entry is affected when it is on the same port and its address is equal or matched
		// through EqualOrAny.
		affected = GetAffectedEndpoints(endpoint);

		// Nothing on this port overlaps, so the endpoint simply joins the set.
		if (affected.Length == 0)
		{
			m_endpoints.Add(endpoint);
			return;
		}

		// A specific address that overlaps an existing entry is not added, since neither branch
		// below matches it.
		var addr = endpoint.Address;

		if (addr.Equals(IPAddress.Any))
		{
			// if endpoint is IPv4 wildcard, remove all ep with same port in the list and add the new ep
			m_endpoints.RemoveAll(e => e.Port == endpoint.Port && e.Address.AddressFamily == AddressFamily.InterNetwork);
			m_endpoints.Add(endpoint);
		}
		else if (addr.Equals(IPAddress.IPv6Any))
		{
			// if endpoint is IPv6 wildcard, remove all ep with same port in the list and add the new ep
			m_endpoints.RemoveAll(e => e.Port == endpoint.Port && e.Address.AddressFamily == AddressFamily.InterNetworkV6);
			m_endpoints.Add(endpoint);
		}
	}

	/// <summary>
	/// Gets endpoints that are affected by a specified endpoint.
	/// </summary>
	/// <param name="endpoint">The endpoint.</param>
	/// <returns>
	/// Array of <see cref="System.Net.IPEndPoint"/> instances that represents endpoints affected by the specified endpoint.
	/// </returns>
	public IPEndPoint[] GetAffectedEndpoints(IPEndPoint endpoint)
	{
		return m_endpoints.Where(e => e.Port == endpoint.Port && Helpers.EqualOrAny(e.Address, endpoint.Address)).ToArray();
	}

	/// <summary>
	/// Gets endpoints that are affected by specified endpoints.
	/// </summary>
	/// <param name="endpoints">The endpoints.</param>
	/// <returns>
	/// Array of <see cref="System.Net.IPEndPoint"/> instances that represents endpoints affected by the specified endpoints.
	/// </returns>
	public IPEndPoint[] GetAffectedEndpoints(IEnumerable<IPEndPoint> endpoints)
	{
		// Results are concatenated, so one endpoint may appear more than once.
		return endpoints.SelectMany(GetAffectedEndpoints).ToArray();
	}
}
