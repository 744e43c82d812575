/*
 * Bundles the lower-layer channel, socket, old TlsSocket and entry-nodes factory into one object.
 * The constructor rejects a null for any of them. The properties have private setters that nothing
 * in the class calls after construction, so each value stays as given.
 */
using System;

namespace mwgvd
{
	internal class qkntz
	{
		public qkntz(bpcwg lowerLayerChannel, global::Rebex.Net.ISocket socket, global::Rebex.Net.TlsSocket oldTlsSocket, arkut entryNodesFactory)
		{
			if (lowerLayerChannel == null)
			{
				throw new ArgumentNullException("lowerLayerChannel");
			}
			if (socket == null)
			{
				throw new ArgumentNullException("socket");
			}
			if (oldTlsSocket == null)
			{
				throw new ArgumentNullException("oldTlsSocket");
			}
			if (entryNodesFactory == null)
			{
				throw new ArgumentNullException("entryNodesFactory");
			}
			this.rebbq = lowerLayerChannel;
			this.efkff = socket;
			this.dgcss = oldTlsSocket;
			this.gpsvo = entryNodesFactory;
		}

		public bpcwg rebbq { get; private set; }

		public global::Rebex.Net.ISocket efkff { get; private set; }

		public global::Rebex.Net.TlsSocket dgcss { get; private set; }

		public arkut gpsvo { get; private set; }
	}
}
