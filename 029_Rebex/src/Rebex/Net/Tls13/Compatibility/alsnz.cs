/*
 * Bundles four required collaborators: an ldqbu lower-layer channel, an ISocket, the older
 * TlsSocket and an exfiz entry-node factory. The constructor rejects a null for any of them with
 * ArgumentNullException, so every property is non-null once the object exists. The private setters
 * are assigned only in the constructor, so the values never change afterwards.
 */
namespace Rebex.Net.Tls13.Compatibility
{
    internal class alsnz
    {
        public alsnz(ldqbu lowerLayerChannel, Rebex.Net.ISocket socket, Rebex.Net.TlsSocket oldTlsSocket, exfiz entryNodesFactory)
        {
            if (lowerLayerChannel == null)
            {
                throw new System.ArgumentNullException(nameof(lowerLayerChannel));
            }

            if (socket == null)
            {
                throw new System.ArgumentNullException(nameof(socket));
            }

            if (oldTlsSocket == null)
            {
                throw new System.ArgumentNullException(nameof(oldTlsSocket));
            }

            if (entryNodesFactory == null)
            {
                throw new System.ArgumentNullException(nameof(entryNodesFactory));
            }

            LowerLayerChannel = lowerLayerChannel;
            Socket = socket;
            OldTlsSocket = oldTlsSocket;
            EntryNodesFactory = entryNodesFactory;
        }

        public ldqbu LowerLayerChannel { get; private set; }

        public Rebex.Net.ISocket Socket { get; private set; }

        public Rebex.Net.TlsSocket OldTlsSocket { get; private set; }

        public exfiz EntryNodesFactory { get; private set; }
    }
}
