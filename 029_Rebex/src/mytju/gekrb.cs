using System;
using System.Diagnostics.CodeAnalysis;

namespace mytju
{
    /// <summary>
    /// Represents a supported_versions extensions, defined for TLS 1.3.
    /// </summary>
    internal struct gekrb : IEquatable<gekrb>
    {
        /// <summary>
        /// Length of a version field of this extension, in bytes.
        /// </summary>
        private const int ytzxm = 2;

        /// <summary>
        /// Upper limit of the extension data length, in bytes.
        /// </summary>
        private const int wgbty = 254;

        /// <summary>
        /// Type of the handshake message holding this extension.
        /// </summary>
        [wbgkc] private fopfb headerType;

        /// <summary>
        /// List of supported versions.
        /// </summary>
        [wbgkc] private txedd<buroo> supportedVersions;

        /// <summary>
        /// Version chosen by the server from the list of List of supported versions.
        /// </summary>
        [wbgkc] private buroo chosenVersion;

        /// <summary>
        /// Whether this extension holds a list of supported versions.
        /// </summary>
        [wbgkc] private bool holdsList;

        /// <summary>
        /// Whether this extension holds a chosen version.
        /// </summary>
        [wbgkc] private bool holdsChosenVersion;

        /// <summary>
        /// Gets whether this extension is valid during parsing.
        /// </summary>
        [wbgkc] private bool isValid;

        /// <summary>
        /// Initializes a new instance of <see cref="gekrb"/>.
        /// </summary>
        public gekrb(txedd<buroo> versions, fopfb handshakeType)
            : this()
        {
            // An empty list is refused, so a list-holding instance always has at least one
            // version.
            if (versions.vbrqz)
                throw new ArgumentNullException(nameof(versions));

            headerType = handshakeType;
            supportedVersions = versions;

            isValid = true;
            holdsChosenVersion = false;
            // Exactly one of holdsList and holdsChosenVersion is set by each constructor.
            holdsList = true;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="gekrb"/>.
        /// </summary>
        public gekrb(buroo selectedVersion, fopfb parentHeaderType)
            : this()
        {
            headerType = parentHeaderType;
            chosenVersion = selectedVersion;

            // A default instance has both flags false and isValid false, so ydbiq rejects it.
            isValid = true;
            holdsChosenVersion = true;
            holdsList = false;
        }

        /// <summary>
        /// Gets list of supported versions.
        /// </summary>
        public txedd<buroo> cflux
        {
            get { return supportedVersions; }
        }

        /// <summary>
        /// Gets version chosen by the server from the list of <see cref="cflux"/>.
        /// </summary>
        public buroo ufwxy
        {
            get { return chosenVersion; }
        }

        /// <summary>
        /// Gets value indicating whether the extension holds a list of supported versions.
        /// </summary>
        public bool yqzpb
        {
            get { return holdsList; }
        }

        /// <summary>
        /// Gets value indicating whether the extension holds a chosen version.
        /// </summary>
        public bool rxpdg
        {
            get { return holdsChosenVersion; }
        }

        /// <summary>
        /// Gets whether this extension is valid during parsing.
        /// </summary>
        public bool tosed
        {
            get { return isValid; }
        }

        /// <summary>
        /// Gets <see cref="Func{T, TResult}"/> that converts <see cref="uzjjj"/> to <see cref="gekrb"/>.
        /// </summary>
        public static Func<uzjjj, gekrb> esfox
        {
            get { return converter; }
        }

        /// <summary>
        /// Converts a <see cref="gekrb"/> object to a <see cref="uzjjj"/> object.
        /// </summary>
        /// <param name="supportedVersionsExtension">The <see cref="gekrb"/> object to convert.</param>
        /// <returns>Converted <see cref="uzjjj"/> object.</returns>
        public static implicit operator uzjjj(gekrb supportedVersionsExtension)
        {
            return supportedVersionsExtension.ydbiq();
        }

        /// <summary>
        /// Converts a <see cref="uzjjj"/> object to a <see cref="gekrb"/> object.
        /// </summary>
        /// <param name="extension">The <see cref="uzjjj"/> object to convert.</param>
        /// <returns>Converted <see cref="gekrb"/> object.</returns>
        /// <exception cref="InvalidCastException">Thrown if the conversion fails.</exception>
        public static explicit operator gekrb(uzjjj extension)
        {
            return ConvertFrom(extension);
        }

        /// <summary>
        /// Implements cast from <see cref="uzjjj"/> to <see cref="gekrb"/>.
        /// </summary>
        /// <param name="extension">The <see cref="uzjjj"/> object to convert.</param>
        /// <returns>Converted <see cref="gekrb"/> object.</returns>
        /// <exception cref="InvalidCastException">Thrown if the conversion fails.</exception>
        private static gekrb ConvertFrom(uzjjj extension)
        {
            if (extension.tbazy != rofdf.oevul)
                throw new InvalidCastException();

            txedd<byte> data = extension.hapcz;
            var handshakeType = extension.ojqxi;

            switch (handshakeType)
            {
                // Only the fopfb.ofvay handshake type carries a single chosen version; every other
                // type is parsed as a list.
                case fopfb.ofvay:
                    return ParseChosenVersion(data, handshakeType);
                default:
                    return ParseVersionList(data, handshakeType);
            }
        }

        /// <summary>
        /// Converts this <see cref="gekrb"/> to a <see cref="uzjjj"/>.
        /// </summary>
        /// <returns>Converted <see cref="uzjjj"/> object.</returns>
        public uzjjj ydbiq()
        {
            // An instance not built by a constructor is never written.
            if (!tosed)
                lgvhx.lbobt<gekrb>();

            ushort extensionLength;
            // The chosen-version writer is picked whenever rxpdg is set; otherwise the list writer
            // is used.
            Action<glscb> writer = rxpdg ? yeevn(out extensionLength) : qyifx(out extensionLength);

            return new ghovv<gekrb>(rofdf.oevul, this, writer, headerType, extensionLength);
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other">other</paramref> parameter; otherwise, false.
        /// </returns>
        public bool Equals(gekrb other)
        {
            // All state except headerType takes part in equality, so the same versions in
            // different messages compare equal.
            return cflux.Equals(other.cflux) && ufwxy == other.ufwxy && yqzpb == other.yqzpb && rxpdg == other.rxpdg && tosed == other.tosed;
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>true if <paramref name="obj">obj</paramref> is an instance of <see cref="gekrb"/> and equals the value of this instance; otherwise, false .</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            return obj is gekrb && Equals((gekrb)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = cflux.GetHashCode();
                hashCode = (hashCode * 397) ^ ufwxy.GetHashCode();
                hashCode = (hashCode * 397) ^ yqzpb.GetHashCode();
                hashCode = (hashCode * 397) ^ rxpdg.GetHashCode();
                hashCode = (hashCode * 397) ^ tosed.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Converts data from <see cref="txedd{Byte}">binary buffer</see> in network-byte-order to <see cref="gekrb"/>.
        /// </summary>
        /// <param name="extension">The <see cref="txedd{Byte}">binary buffer</see> object to convert.</param>
        /// <param name="type"><see cref="fopfb">Handshake type</see> to create the <see cref="gekrb"/> from.</param>
        /// <returns>Converted <see cref="gekrb"/> object.</returns>
        private static gekrb ParseVersionList(txedd<byte> extension, fopfb type)
        {
            buroo[] versions;

            using (var inputStream = lobxe.rlqbm.gwgjq(extension))
            {
                // ParseListLength/TryParseHeader
                short list_length;
                // The outer length must lie between 2 and 254 bytes.
                if ((list_length = inputStream.fstgq()) < ytzxm || list_length > wgbty)
                    throw new cbhjk("Malformed extension data.");

                // list length must be a multiple of the version length
                byte payload_length;
                // An odd payload cannot be split into two-byte versions; for example, 6 bytes give
                // 3 versions, while 5 is rejected.
                if (IsOdd(payload_length = inputStream.yaeyc()))
                    throw new cbhjk("Malformed extension data.");

                int versions_count = payload_length / ytzxm;
                versions = ztsge.hknop<buroo>(inputStream, versionParser, versions_count);

                // Trailing bytes after the declared versions make the extension malformed.
                if (!ztsge.ekapr(inputStream))
                    throw new cbhjk("Malformed extension data.");
            }

            return new gekrb((txedd<buroo>)versions, type);
        }

        /// <summary>
        /// Parses <see cref="buroo"/> from raw stream.
        /// </summary>
        /// <param name="stream">Source stream.</param>
        private static buroo ParseVersion(lyjiw stream)
        {
            return (buroo)stream.vkxow();
        }

        /// <summary>
        /// Identifies whether the specifed value is odd.
        /// </summary>
        /// <param name="value">Number to identify.</param>
        private static bool IsOdd(byte value)
        {
            return (value % ytzxm) != 0;
        }

        /// <summary>
        /// Converts data from <see cref="txedd{Byte}">binary buffer</see> in network-byte-order to <see cref="gekrb"/>.
        /// </summary>
        /// <param name="extension">The <see cref="txedd{Byte}">binary buffer</see> object to convert.</param>
        /// <param name="type"><see cref="fopfb">Handshake type</see> to create the <see cref="gekrb"/> from.</param>
        /// <returns>Converted <see cref="gekrb"/> object.</returns>
        private static gekrb ParseChosenVersion(txedd<byte> extension, fopfb type)
        {
            var inputStream = lobxe.rlqbm.gwgjq(extension);

            // ParseListLength/TryParseHeader
            short list_length;
            // The same 2 to 254 byte bound is applied to the chosen-version form.
            if ((list_length = inputStream.fstgq()) < ytzxm || list_length > wgbty)
                throw new cbhjk("Malformed extension data.");

            // Only one two-byte version is read.
            return new gekrb((buroo)inputStream.vkxow(), type);
        }

        /// <summary>
        /// Generates content of this <see cref="gekrb"/> holding the chosen version.
        /// </summary>
        private Action<glscb> yeevn(out ushort extensionLength)
        {
            var chosen = ufwxy;

            // The body of this form is one two-byte version, so its length is always 2.
            extensionLength = ytzxm;
            return stream =>
            {
                stream.ketel((ushort)ytzxm);
                stream.ketel((ushort)chosen);
            };
        }

        /// <summary>
        /// Generates content of this <see cref="gekrb"/> holding the list of supported versions.
        /// </summary>
        private Action<glscb> qyifx(out ushort extensionLength)
        {
            var versions = cflux;
            int payload_length = versions.qkqxh * ytzxm;
            // One byte is added for the list-length prefix; for example, 3 versions give 6 + 1 =
            // 7.
            var extension_length = (ushort)(payload_length + 1);

            extensionLength = extension_length;
            return stream =>
            {
                // extension length + list length (1 byte) + versions
                stream.ketel(extension_length);
                // This byte is the list length in bytes, so the list must stay within 255 bytes.
                stream.iuokh((byte)payload_length);
                versions.xpnpv(version => stream.ketel((ushort)version));
            };
        }

        [wbgkc]
        private static Func<uzjjj, gekrb> converter = ConvertFrom;

        [wbgkc]
        private static Func<lyjiw, buroo> versionParser = ParseVersion;
    }
}
