/*
 * Stores the raw client hello and server hello bytes as one pair, and gives static access to two
 * client extension prefixes cast from ClientExtensionPrefixes.
 */
using System;

namespace Rebex.Net
{
	internal class Response_5_ServerHello
	{
		public Response_5_ServerHello(BufferSegment<byte> clientHelloRawData, BufferSegment<byte> serverHelloRawData)
		{
			// Only the client hello must be non-empty; an empty server hello is accepted.
			if (clientHelloRawData.IsEmpty)
			{
				throw new ArgumentNullException(nameof(clientHelloRawData));
			}
			ClientHelloRawData = clientHelloRawData;
			ServerHelloRawData = serverHelloRawData;
		}

		public BufferSegment<byte> ClientHelloRawData { get; private set; }
		public BufferSegment<byte> ServerHelloRawData { get; private set; }

		/// <summary>
		/// Each read evaluates the cast again.
		/// </summary>
		public static BufferSegment<byte> PrefixOfRawApplicationLayerProtocolNegotiationClientExtension => (BufferSegment<byte>)ClientExtensionPrefixes.ApplicationLayerProtocolNegotiation;
		public static BufferSegment<byte> PrefixOfRawServerNameClientExtension => (BufferSegment<byte>)ClientExtensionPrefixes.ServerName;
	}
}
