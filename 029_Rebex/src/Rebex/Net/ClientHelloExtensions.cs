/*
 * Splits the raw extensions block of a ClientHello into TLS 1.3 Extension objects, one per entry,
 * produced lazily as the caller enumerates.
 */
using System;
using System.Collections.Generic;

using Rebex.IO;
using Rebex.Utils;
using Rebex.Net.Tls13.Utils;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net
{
	internal static class ClientHelloExtensions
	{
		public static IEnumerable<Extension> GetExtensionsInTls13Format(this ClientHello clientHello)
		{
			// The null check is in a non-iterator method, so it throws when the method is called
			// rather than on first enumeration.
			if (clientHello == null)
			{
				throw new ArgumentNullException(nameof(clientHello));
			}

			return getExtensionsInTls13FormatInner(clientHello);
		}

		private static IEnumerable<Extension> getExtensionsInTls13FormatInner(ClientHello clientHello)
		{
			if (clientHello.Extensions == null || clientHello.Extensions.Length == 0)
				yield break;

			ArrayView<byte> extensions = clientHello.Extensions;
			using var exReader = PacketStreamPool.DefaultBigEndianReaderPool.Rent(extensions);

			while (!IBigEndianDataReaderExtensions.IsPositionAtEnd(exReader))
			{
				var exType = (ExtensionType)exReader.ReadUInt16();
				// Each entry is a 2-byte type, a 2-byte length and the data; the slice keeps the
				// length prefix, so a 10-byte body gives a 12-byte view.
				int startingPosition = exReader.Position;
				ushort exLength = exReader.ReadUInt16();
				var exData = exReader.GetBufferView().Slice(startingPosition, exLength + 2);
				exReader.Ignore(exLength);

				yield return Extension.Create(exType, exData, HandshakeMessageType.ClientHello);
			}
		}
	}
}
