/*
 * Wraps a TLS 1.3 extension together with a typed value. The value is either parsed on demand from
 * received bytes through a supplied deserializer, or given directly along with a writer for
 * sending. GetTypedExtension returns it.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    internal class Extension<TExtension> : Extension
        where TExtension : struct
    {
        private readonly Func<Extension, TExtension> _getTypedExtensionFunc;

        public Extension(ExtensionType extensionType, ArrayView<byte> extensionData, HandshakeMessageType handshakeType, Func<Extension, TExtension> deserializeTypedExtension)
            : base(extensionType, extensionData, handshakeType)
        {
            if (deserializeTypedExtension == null)
            {
                throw new ArgumentNullException(nameof(deserializeTypedExtension));
            }

            // The deserializer is wrapped with FuncUtils.Memoize and only invoked when
            // GetTypedExtension is called, receiving this extension as its argument.
            _getTypedExtensionFunc = FuncUtils.Memoize<TExtension, Extension>(deserializeTypedExtension);
        }

        public Extension(ExtensionType extensionType,TExtension extension, Action<PacketStream> writeDataWithoutTypeFunc, HandshakeMessageType handshakeType, ushort extensionTlsLength)
            : base(extensionType, writeDataWithoutTypeFunc, handshakeType, extensionTlsLength)
        {
            // Outgoing case: the value is already known, so the function ignores its argument and
            // returns the captured value.
            _getTypedExtensionFunc = _ => extension;
        }

        public Extension(ExtensionType extensionType, TExtension extension, Action<PacketStream> writeDataWithoutTypeFunc, ushort extensionTlsLength) : base(extensionType, writeDataWithoutTypeFunc, extensionTlsLength)
        {
            _getTypedExtensionFunc = _ => extension;
        }


        public TExtension GetTypedExtension() => _getTypedExtensionFunc(this);

    }
}
