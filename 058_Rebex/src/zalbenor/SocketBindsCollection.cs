using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Net;
using System.Net.Sockets;

namespace zalbenor;

/// <summary>
/// Represents a collection of IP endpoints for binding server sockets. This class keeps socket binding entries
/// and detects conflicting (overlapping) bindings.
/// </summary>
/// <remarks>Conflicts include wildcard addresses (any IPv4 or IPv6 address). Collections can be created
/// empty or populated with bindings.</remarks>
public class SocketBindsCollection
{
    /// <summary>
    /// Endpoints of this collection.
    /// </summary>
    private readonly List<IPEndPoint> binds = [];

    /// <summary>
    /// Creates new empty SocketBindsCollection.
    /// </summary>
    public SocketBindsCollection()
    {
    }

    /// <summary>
    /// Creates new SocketBindsCollection populated with the given endpoints.
    /// </summary>
    public SocketBindsCollection(IEnumerable<IPEndPoint> endpoints)
    {
        // Conflicts among the initial endpoints are resolved by Add's rules, and the list of
        // dropped entries is discarded.
        this.AddRange(endpoints, out _);
    }

    /// <summary>
    /// Adds each endpoint of the input collection into this collection
    /// and gives back all overlapping entries.
    /// Complexity is O(n²) where n is items count in this collection.
    /// </summary>
    public void AddRange(IEnumerable<IPEndPoint> endpoints, out IPEndPoint[] removed)
    {
        var removedCollection = new SocketBindsCollection();

        foreach (var endpoint in endpoints)
        {
            this.Add(endpoint, out var returnedRemoved);
            foreach (var item in returnedRemoved)
            {
                removedCollection.Add(item, out _);
            }
        }

        removed = removedCollection.ToArray();
    }

    /// <summary>
    /// Returns all endpoints of this collection.
    /// </summary>
    public IPEndPoint[] ToArray() => binds.ToArray();

    /// <summary>
    /// Adds <paramref name="endpoint"/> into the collection. For any overlapping entries, return them in <paramref name="removed"/>.
    /// Both <paramref name="endpoint"/> and <paramref name="removed"/> must host either IPv4 or IPv6 address.
    /// </summary>
    public void Add(IPEndPoint endpoint, out IPEndPoint[] removed)
    {
        // An identical endpoint counts as a conflict too, so duplicates are never stored twice.
        removed = this.GetConflicts(endpoint);

        // With conflicts, only a wildcard is added, replacing every same-family bind on its port.
        // A specific address that overlaps an existing bind is not added, and the existing binds
        // stay.
        if (removed.Length is 0)
        {
            // no overlapping binds, all good
            binds.Add(endpoint);
        }
        else
        {
            // need to handle eventual wildcards in existing binds

            var address = endpoint.Address;
            if (address.Equals(IPAddress.Any))
            {
                // this is 0.0.0.0, remove all IPv4 binds on the same port
                binds.RemoveAll(
                    e => e.Port == endpoint.Port && e.Address.AddressFamily == AddressFamily.InterNetwork);
                binds.Add(endpoint);
            }
            else if (address.Equals(IPAddress.IPv6Any))
            {
                // this is [::], remove all IPv6 binds on the same port
                binds.RemoveAll(
                    e => e.Port == endpoint.Port && e.Address.AddressFamily == AddressFamily.InterNetworkV6);
                binds.Add(endpoint);
            }
        }
    }

    /// <summary>
    /// Return collection of endpoints from this collection conflicting with provided endpoint.
    /// Conflict means same port and IP addresses are not different, including wildcard conflict.
    /// Provided endpoint must host either IPv4 or IPv6 address.
    /// </summary>
    public IPEndPoint[] GetConflicts(IPEndPoint endpoint) =>
        binds
            .Where(
                x => x.Port == endpoint.Port &&
                     SocketHelper.AddressesMatch(x.Address, endpoint.Address))
            .ToArray();

    /// <summary>
    /// Flatmaps over endpoints. Returns all endpoints of this collection conflicting with any of them.
    /// </summary>
    public IPEndPoint[] GetAllConflicts(IEnumerable<IPEndPoint> endpoints) =>
        endpoints.SelectMany(this.GetConflicts).ToArray();
}
