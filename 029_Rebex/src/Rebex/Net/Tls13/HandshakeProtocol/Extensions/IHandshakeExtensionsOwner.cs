using System;
using System.Collections.Generic;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
	/// <summary>
	/// Something that carries handshake extensions: a handshake message or a certificate entry.
	/// </summary>
	internal interface IHandshakeExtensionsOwner : IDisposable
	{
		IEnumerable<Extension> Extensions { get; }

		Optional<Extension> LastExtension { get; }

		int ExtensionsCount { get; }

		Optional<Extension> GetExtension(ExtensionType extensionType);

		int GetExtensionsTlsVectorLength();

		bool HasExtension(ExtensionType extensionType);

		void ReplaceExtension(Extension extension);

		void NotifyExtensionChanged();
	}
}
