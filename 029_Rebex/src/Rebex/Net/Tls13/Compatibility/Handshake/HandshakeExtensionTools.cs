/*
 * Serializes single handshake extensions into a PacketStream. One overload writes ALPN as a list
 * of offered protocols in ClientHello form. Another writes ALPN as one selected protocol in
 * ServerHello form. The last writes a ClientHello padding extension. Each method checks only the
 * stream for null.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Utils;
namespace Rebex.Net.Tls13.Compatibility.Handshake
{
	internal static class HandshakeExtensionTools
	{
		
		public static void WriteAppLayerProtocolNegotiationExtension(PacketStream packetStream, ArrayView<string> protocolNames)
		{
			if (packetStream == null)
			{
				throw new ArgumentNullException("packetStream");
			}
			AppLayerProtocolNegotiationExtension appLayerProtocolNegotiationExtension = new AppLayerProtocolNegotiationExtension(protocolNames, HandshakeMessageType.ClientHello);
			appLayerProtocolNegotiationExtension.ToTlsStream(packetStream);
		}

		
		public static void WriteAppLayerProtocolNegotiationExtension(PacketStream packetStream, string selectedProtocolName)
		{
			if (packetStream == null)
			{
				throw new ArgumentNullException("packetStream");
			}
			AppLayerProtocolNegotiationExtension appLayerProtocolNegotiationExtension = new AppLayerProtocolNegotiationExtension(selectedProtocolName, HandshakeMessageType.ServerHello);
			appLayerProtocolNegotiationExtension.ToTlsStream(packetStream);
		}

		
		public static void WritePaddingExtension(PacketStream packetStream, int clientHelloPaddingSize)
		{
			if (packetStream == null)
			{
				throw new ArgumentNullException("packetStream");
			}
			// The cast keeps only the low 16 bits, so a size of 65536 becomes 0 and negative sizes
			// wrap.
			PaddingExtension paddingExtension = new PaddingExtension((ushort)clientHelloPaddingSize, HandshakeMessageType.ClientHello);
			paddingExtension.ToTlsStream(packetStream);
		}
	}
}
