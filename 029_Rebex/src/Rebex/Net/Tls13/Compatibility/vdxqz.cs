/*
 * Writes single handshake extensions into an ahifc packet stream. The extensions are an hrhhv
 * built from a protocol-name list or from one selected protocol, a bisie carrying a length, and
 * the shared fbqnq.qntnl. Each method rejects a null stream, then has the extension write itself
 * through mlucv.
 */
using System;

namespace Rebex.Net.Tls13.Compatibility
{
    internal static class vdxqz
    {
        public static void llfqm(ahifc packetStream, cvgth<string> applicationLayerProtocolNegotiationList)
        {
            if (packetStream == null)
            {
                throw new ArgumentNullException(nameof(packetStream));
            }
            // The list reaches hrhhv unchecked, tagged bcrsz.ycsna. The single-protocol variant
            // below uses bcrsz.nitfi instead.
            hrhhv applicationLayerProtocolNegotiationExtension = new hrhhv(applicationLayerProtocolNegotiationList, bcrsz.ycsna);
            applicationLayerProtocolNegotiationExtension.mlucv(packetStream);
        }

        public static void pgyvl(ahifc packetStream, string selectedProtocol)
        {
            if (packetStream == null)
            {
                throw new ArgumentNullException(nameof(packetStream));
            }
            hrhhv applicationLayerProtocol = new hrhhv(selectedProtocol, bcrsz.nitfi);
            applicationLayerProtocol.mlucv(packetStream);
        }

        public static void hmmdj(ahifc packetStream, int dataLength)
        {
            if (packetStream == null)
            {
                throw new ArgumentNullException(nameof(packetStream));
            }
            // dataLength must lie in 0 to 65535 to reach bisie unchanged, since it is narrowed to
            // ushort here.
            bisie payloadInHeader = new bisie((ushort)dataLength, bcrsz.ycsna);
            payloadInHeader.mlucv(packetStream);
        }

        public static void oouim(ahifc extensions)
        {
            if (extensions == null)
            {
                throw new ArgumentNullException(nameof(extensions));
            }
            // No extension is built here; the shared fbqnq.qntnl instance writes itself into the
            // stream.
            fbqnq.qntnl.mlucv(extensions);
        }
    }
}
