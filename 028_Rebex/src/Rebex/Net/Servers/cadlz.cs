using System.Collections.Generic;
using System.Linq;
using System.Net;
using System;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Represents an advertised endpoint.
	/// </summary>
	public class AdvertisedEndPoint
	{
        /// <summary>
        /// Network endpoint to be used by clients.
        /// </summary>
        public EndPoint EndPoint { get; private set; }

        /// <summary>
        /// Configuration of the endpoint.
        /// </summary>
        public SocketConfiguration SocketConfiguration { get; private set; }

        internal AdvertisedEndPoint(EndPoint endPoint, SocketConfiguration socketConfiguration)
        {
            EndPoint = endPoint;
            SocketConfiguration = socketConfiguration;
        }

        /// <summary>
        /// Address is null and Port is 0 for endpoints that are not IP endpoints. Such entries
        /// never match a non-null address filter or a port filter.
        /// </summary>
        internal IPAddress Address
        {
            get
            {
                return (EndPoint as IPEndPoint)?.Address;
            }
        }

        internal int Port
        {
            get
            {
                return (EndPoint as IPEndPoint)?.Port ?? 0;
            }
        }
    }

	/// <summary>
	/// Represents a collection of advertised endpoints. Collection is read-only.
	/// </summary>
	public class AdvertisedEndPointList : ICollection<AdvertisedEndPoint>
	{
		private readonly List<AdvertisedEndPoint> list;

		internal AdvertisedEndPointList()
		{
			list = new List<AdvertisedEndPoint>();
		}

		internal void AddEndPoint(EndPoint endPoint, SocketConfiguration socketConfiguration)
		{
			list.Add(new AdvertisedEndPoint(endPoint, socketConfiguration));
		}

		internal bool RemoveEndPoint(AdvertisedEndPoint advertisedEndPoint)
		{
			return list.Remove(advertisedEndPoint);
		}

		/// <summary>
		/// Gets the number of advertised endpoints in the collection.
		/// </summary>
		public int Count => list.Count;

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		public IEnumerator<AdvertisedEndPoint> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		/// <summary>
		/// Gets an <see cref="AdvertisedEndPointList"/> with advertised endpoints corresponding to the specified endpoint.
		/// </summary>
		public AdvertisedEndPointList GetByEndPoint(EndPoint endpoint)
		{
			if (endpoint == null)
			{
				throw new ArgumentNullException(cf.cu(22383));
			}

			// Non-IP endpoints cannot match any entry, so the result is an empty list instead of
			// an exception.
			if (!(endpoint is IPEndPoint iPEndPoint))
			{
				return new AdvertisedEndPointList();
			}

			return GetFiltered(iPEndPoint.Address, iPEndPoint.Port);
		}

		/// <summary>
		/// Gets an <see cref="AdvertisedEndPointList"/> with advertised endpoints corresponding to the specified port.
		/// </summary>
		public AdvertisedEndPointList GetByPort(int port)
		{
			// Port 0 is rejected here, but GetFiltered still accepts it; a negative port means
			// "any port".
			if (port <= 0 || port > 65535)
			{
				throw ExceptionHelper.CreateArgumentOutOfRange(cf.cu(22390), port, cf.cu(22385));
			}

			return GetFiltered(null, port);
		}

		/// <summary>
		/// Gets an <see cref="AdvertisedEndPointList"/> with advertised endpoints corresponding to the specified address.
		/// </summary>
		public AdvertisedEndPointList GetByAddress(IPAddress address)
		{
			if (address == null)
			{
				throw new ArgumentNullException(cf.cu(22275));
			}

			// -1 disables the port filter, so entries on every port at this address are returned.
			return GetFiltered(address, -1);
		}

		/// <summary>
		/// Gets an <see cref="AdvertisedEndPointList"/> with advertised endpoints corresponding to the specified socket configuration.
		/// </summary>
		public AdvertisedEndPointList GetBySocketConfiguration(SocketConfiguration socketConfiguration)
		{
			if (socketConfiguration == null)
			{
				throw new ArgumentNullException(cf.cu(22283));
			}

			return GetFiltered(null, -1, socketConfiguration);
		}

		/// <summary>
		/// Shallow copy: the new list shares the same AdvertisedEndPoint instances.
		/// </summary>
		internal AdvertisedEndPointList Clone()
		{
			AdvertisedEndPointList advertisedEndPointList = new AdvertisedEndPointList();
			foreach (AdvertisedEndPoint item in list)
			{
				advertisedEndPointList.list.Add(item);
			}

			return advertisedEndPointList;
		}

		/// <summary>
		/// Filters combine with AND. A null address, a negative port, or a null configuration means
		/// that criterion is skipped. Configurations are compared by reference.
		/// </summary>
		private AdvertisedEndPointList GetFiltered(IPAddress address, int port, SocketConfiguration socketConfiguration = null)
		{
			AdvertisedEndPointList advertisedEndPointList = new AdvertisedEndPointList();
			foreach (AdvertisedEndPoint item in list)
			{
				if (socketConfiguration != null && item.SocketConfiguration != socketConfiguration)
				{
					continue;
				}

				if (address != null && !address.Equals(item.Address))
				{
					continue;
				}

				if (port >= 0 && item.Port != port)
				{
					continue;
				}

				advertisedEndPointList.list.Add(item);
			}

			return advertisedEndPointList;
		}

		/// <summary>
		/// All mutating members of the public collection interface throw; only the internal methods
		/// change contents.
		/// </summary>
		private void ShowError()
		{
			throw new NotSupportedException(cf.cu(22292));
		}

		void ICollection<AdvertisedEndPoint>.Add(AdvertisedEndPoint item)
		{
			ShowError();
		}

		void ICollection<AdvertisedEndPoint>.Clear()
		{
			ShowError();
		}

		bool ICollection<AdvertisedEndPoint>.Contains(AdvertisedEndPoint item)
		{
			return list.Contains(item);
		}

		void ICollection<AdvertisedEndPoint>.CopyTo(AdvertisedEndPoint[] array, int arrayIndex)
		{
			list.CopyTo(array, arrayIndex);
		}

		bool ICollection<AdvertisedEndPoint>.IsReadOnly => true;

		bool ICollection<AdvertisedEndPoint>.Remove(AdvertisedEndPoint item)
		{
			ShowError();
			return false;
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
