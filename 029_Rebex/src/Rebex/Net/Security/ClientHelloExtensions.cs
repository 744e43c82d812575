/*
 * Splits a ClientHello's raw extension block into TlsExtension objects, one for each type and
 * length-prefixed entry, read lazily as the caller enumerates.
 */
using System.Collections.Generic;
using TlsHandshakeType = global::Rebex.Networking.Internal.TlsHandshakeType;

namespace Rebex.Net.Security
{
	internal static class ClientHelloExtensions
	{
		/// <summary>
		/// The null check lives outside the iterator so it fails at call time. An iterator body
		/// only runs at the first MoveNext.
		/// </summary>
		public static IEnumerable<TlsExtension> GetExtensions(this ClientHello clientHello)
		{
			if (clientHello == null)
            {
				throw new System.ArgumentNullException(nameof(clientHello));
			}

			return EnumerateExtensions(clientHello);
		}

		private static IEnumerable<TlsExtension> EnumerateExtensions(ClientHello clientHello)
		{
			if (clientHello.ExtensionData != null && clientHello.ExtensionData.Length > 0)
			{
				// The reader is disposed when enumeration finishes or the enumerator is disposed
				// early.
				using (var reader = BufferReaderFactory.Shared.Create(clientHello.ExtensionData))
                {
				    while (!BufferReaderHelper.IsAtEnd(reader))
                    {
					    TlsExtensionType type = (TlsExtensionType)reader.ReadUInt16();
					    int start = reader.Position;
					    ushort end = reader.ReadUInt16(); // length
					    MemoryBlock<byte> payload = reader.GetBuffer();
					    // The slice starts at the 2-byte length field and spans the length plus 2
					    // bytes, so each extension keeps its length prefix but not its type.
					    // Example: a length of 5 gives a 7-byte slice.
					    MemoryBlock<byte> content = payload.Slice(start, end + 2);
					    reader.Skip(end);
					    yield return TlsExtension.Create(type, content, TlsHandshakeType.ClientHello);
				    }
				}
            }
        }
	}
}
