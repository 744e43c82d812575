/*
 * Wraps an extension whose type has no dedicated class, keeping its type and raw bytes through the
 * base constructor. It never parses the bytes. Both serialization hooks throw
 * NotImplementedException with the extension type in the message, so an instance can be received
 * and inspected but not written out.
 */
using System;
using ExtensionType = global::ollck.ExtensionType;
using StringHelper = global::Rebex.StringUtil;

namespace Rebex.Security.Cryptography
{
    /// <summary>
    ///     Represents an unknown TLS extension.
    /// </summary>
    internal class UnknownExtension : TlsExtension
    {
        private const string ErrorNotParsed = "Could not process unknown extension {0}.";

        /// <summary>
        ///     Creates a <see cref="UnknownExtension" /> extension from the specified array contents.
        /// </summary>
        /// <param name="extensionType">
        ///     The TLS extension type.
        /// </param>
        /// <param name="extensionData">
        ///     The byte array containing the encoded extension.
        /// </param>
        /// <param name="parentMessageType">
        /// <para>
        ///     The type of TLS message in which this instance of <see cref="TlsExtension" /> is conveyed. This is important for correct serialization.
        /// </para>
        /// <para>
        ///     For example, custom extension may appear in extendend client hello but
        ///     not in <see cref="MessageType.ServerHello" />.
        /// </para>
        /// </param>
        public UnknownExtension(ExtensionType extensionType, FixedList<byte> extensionData, MessageType parentMessageType) : base(extensionType, extensionData, parentMessageType)
        {
        }

        /// <inheritdoc />
        protected override void WriteExtensionData(IDataWriter writer)
        {
            // Throws whenever the base asks for this extension's data to be written.
            throw new NotImplementedException(StringHelper.Format(ErrorNotParsed, ExtensionType));
        }

        /// <inheritdoc />
        protected override ushort ComputeDataLength()
        {
            // Length computation fails the same way, naming the extension type in the message.
            throw new NotImplementedException(StringHelper.Format(ErrorNotParsed, ExtensionType));
        }
    }
}
