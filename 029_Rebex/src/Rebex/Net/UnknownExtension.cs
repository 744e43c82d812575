/*
 * Represents a handshake extension whose type has no dedicated handler, keeping its type, raw data
 * and handshake type in the base class. It can be created from received data, but any attempt to
 * size or write it throws, so it is never sent back.
 */
using System;

namespace Rebex.Net
{
    /// <summary>
    /// Unknown extension, handled as-is.
    /// </summary>
    internal class UnknownExtension : HandshakeExtension
    {
        /// <summary>
        /// The {0} placeholder receives the extension's type when either override throws.
        /// </summary>
        private const string UnknownExtensionMessage = "Could not process unknown extension {0}.";

        /// <summary>
        /// Creates an instance of an unknown extension, extension data are handled as-is.
        /// </summary>
        /// <param name="extensionType">Extension type (id).</param>
        /// <param name="extensionData">Extension data.</param>
        /// <param name="handshakeType">Type of handshake message in which this extension was received.</param>
        public UnknownExtension(HandshakeExtensionType extensionType, ArrayView<byte> extensionData, HandshakeType handshakeType)
            : base(extensionType, extensionData, handshakeType)
        {
        }

        /// <exception cref="NotImplementedException">
        /// Unknown extension cannot be stored back to data.
        /// </exception>
        protected override void WriteContentTo(IOutputBuffer buffer)
        {
            // Reached whenever the base class tries to serialise this extension, so it must never
            // be included in an outgoing message.
            throw new NotImplementedException(string.Format(UnknownExtensionMessage, HandshakeExtensionType));
        }

        /// <exception cref="NotImplementedException">
        /// Unknown extension cannot be stored back to data.
        /// </exception>
        protected override ushort GetExtensionDataLengthCore()
        {
            // Throws before WriteContentTo can run, since sizing normally comes first.
            throw new NotImplementedException(string.Format(UnknownExtensionMessage, HandshakeExtensionType));
        }
    }
}
