using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;

namespace mytju
{
    /// <summary>
    /// Represents a per-SNI server_name (0x0000) extension.
    /// </summary>
    /// <see href="https://datatracker.ietf.org/doc/rfc6066/">RFC 6066 Transport Layer Security (TLS) Extensions: Extension Definitions</see>
    internal struct pdqih : IEquatable<pdqih>
    {
        /// <summary>
        /// Unique ID of this extension, defined by Internet Assigned Numbers Authority (IANA);
        /// see <a href="https://www.iana.org/assignments/tls-extensiontype-values/tls-extensiontype-values.xhtml">Transport Layer Security(TLS) Extensions</a>.
        /// </summary>
        private const ushort yiqtu = 0x0000;

        /// <summary>
        /// The most popular name type for TLS SNI extension is host name.
        /// </summary>
        public const int irjkf = 1;

        /// <summary>
        /// Upper limit of a host name (in octets).
        /// </summary>
        /// <remarks>The extension has a 16-bit length field that is followed by a byte-oriented string. As a result an individual string is limited to 65535 bytes.</remarks>
        public const int upshp = 65535;

        /// <summary>
        /// Lower limit of a host name length (in octets).
        /// </summary>
        public const int qjjqr = 1;

        /// <summary>
        /// Upper limit of a host name length (in octets).
        /// </summary>
        public const int smxsi = 65535;

        /// <summary>
        /// Length of the name type field of each <see cref="ysjqw"/> (in octets).
        /// </summary>
        public const int faghj = 1;

        /// <summary>
        /// Length of the length field of each <see cref="ysjqw"/> (in octets).
        /// </summary>
        public const int aocww = 2;

        /// <summary>
        /// Length of the length field of <see cref="pdqih"/> (in octets).
        /// </summary>
        public const int nlzal = 2;

        /// <summary>
        /// Gets whether this extension is valid during RFC 6066 parsing.
        /// </summary>
        [wbgkc]
        private bool valid;

        /// <summary>
        /// The extension data of the sni.
        /// </summary>
        [wbgkc]
        private txedd<ysjqw> serverNames;

        /// <summary>
        /// Initializes a new instance of <see cref="pdqih"/>.
        /// </summary>
        /// <param name="hostName"><see cref="ysjqw"/> to initialize <see cref="pctep"/> with.</param>
        public pdqih(ysjqw hostName)
            : this((txedd<ysjqw>)new ysjqw[] { hostName })
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="pdqih"/>.
        /// </summary>
        /// <param name="hostNames"><see cref="txedd{T}"/> to initialize <see cref="pctep"/> with.</param>
        public pdqih(txedd<ysjqw> hostNames)
            : this()
        {
            // Every name is checked before any field is set, so a rejected list leaves no partly
            // built instance behind.
            foreach (var hostname in hostNames)
            {
                if (!hostname.cxuey)
                    throw new ArgumentException("Invalid host name.");
            }

            // The list is stored as given; later reads through pctep return this same value.
            serverNames = hostNames;
            // Only the constructors set this flag, so a default instance stays invalid and toolk
            // rejects it.
            valid = true;
        }

        /// <summary>
        /// Gets list of <see cref="ysjqw">server names</see>.
        /// </summary>
        /// <remarks>There may be multiple host names of the same <see cref="ueczc">name type</see>, but not more than one host name per a single <see cref="ueczc">name type</see>.</remarks>
        public txedd<ysjqw> pctep
        {
            get { return serverNames; }
        }

        /// <summary>
        /// Gets whether this extension is valid during RFC 6066 parsing.
        /// </summary>
        public bool oznhq
        {
            get { return valid; }
        }

        /// <summary>
        /// Checks whether list of <see cref="pctep"/> is empty.
        /// </summary>
        /// <returns><b>true</b> if <see cref="pctep"/> is empty; otherwise <b>false</b>.</returns>
        public bool wybja()
        {
            return serverNames.vbrqz;
        }

        /// <summary>
        /// Gets whether <see cref="pctep"/> holds at most one server name of each <see cref="ueczc">name type</see>.
        /// </summary>
        public bool osycp
        {
            get
            {
                // With zero or one name there can be no duplicate name type, so the grouping is
                // skipped.
                switch (serverNames.qkqxh)
                {
                    case 0:
                    case 1:
                        // no requested hosts or 1:1 request => RFC compliance
                        return true;
                    default:
                        // check RFC compliance:
                        // (1) at most one sni of any given type (hostname, uri, ...)
                        // (2) not more than one sni of hostname type
                        return !serverNames.GroupBy(name => name.zdpva).Any(group => group.Count() > 1);
                }
            }
        }

        /// <summary>
        /// Gets <see cref="Func{T, TResult}"/> that converts <see cref="uzjjj"/> to <see cref="pdqih"/>.
        /// </summary>
        public static Func<uzjjj, pdqih> izjzx
        {
            get { return converter; }
        }

        /// <summary>
        /// Converts a <see cref="pdqih"/> object to a <see cref="uzjjj"/> object.
        /// </summary>
        /// <param name="sniExtension">The <see cref="pdqih"/> object to convert.</param>
        /// <returns>Converted <see cref="uzjjj"/> object.</returns>
        public static implicit operator uzjjj(pdqih sniExtension)
        {
            return sniExtension.toolk();
        }

        /// <summary>
        /// Converts a <see cref="uzjjj"/> object to a <see cref="pdqih"/> object.
        /// </summary>
        /// <param name="extension">The <see cref="uzjjj"/> object to convert.</param>
        /// <returns>Converted <see cref="pdqih"/> object.</returns>
        public static explicit operator pdqih(uzjjj extension)
        {
            return ConvertFrom(extension);
        }

        /// <summary>
        /// Implements cast from <see cref="uzjjj"/> to <see cref="pdqih"/>.
        /// </summary>
        /// <param name="extension">The <see cref="uzjjj"/> object to convert.</param>
        /// <returns>Converted <see cref="pdqih"/> object.</returns>
        private static pdqih ConvertFrom(uzjjj extension)
        {
            // Any other extension type is refused before its data is read.
            if ((ushort)extension.tbazy != yiqtu) throw new InvalidCastException();

            txedd<byte> data = extension.hapcz;
            lyjiw reader = lobxe.rlqbm.gwgjq(data);
            txedd<ysjqw> names;

            try
            {
                // extension_data length (an empty extension yields an empty list)
                if (data.qkqxh == 0)
                    return empty;
                var list_length = reader.vkxow();
                // A zero outer length yields the shared empty instance instead of parsing further.
                if (list_length == 0)
                    return empty;
                // Anything shorter than four bytes cannot hold a type byte, a two-byte length and
                // at least one octet of name.
                if (list_length < 4)
                    throw new cbhjk("Malformed extension data.");

                // server_name_list length
                int item_length = reader.vkxow();
                // The inner length plus the four length bytes must equal the whole buffer; for
                // example, an inner length of 11 needs a 15-byte buffer.
                if (item_length < qjjqr || item_length > smxsi || 4 + item_length != data.qkqxh)
                    throw new cbhjk("Malformed extension data.");

                names = ztsge.sxtrm<ysjqw>(reader, serverNameParser, item_length);
                // Bytes left after the list mean the lengths disagree with the data, so the data
                // is rejected.
                if (!ztsge.ekapr(reader))
                    throw new cbhjk("Malformed extension data.");
            }
            finally
            {
                // The reader is released on both the success and the exception path.
                if (reader != null)
                    ((IDisposable)reader).Dispose();
            }

            // Going through the public constructor applies the same per-name validity check as
            // callers get.
            return new pdqih(names);
        }

        /// <summary>
        /// Converts this <see cref="pdqih"/> to a <see cref="uzjjj"/>.
        /// </summary>
        /// <returns>Converted <see cref="uzjjj"/> object.</returns>
        public uzjjj toolk()
        {
            // An invalid instance, such as a default one, is never written.
            if (!oznhq)
                lgvhx.lbobt<pdqih>();

            // An empty list is written as a zero-length extension with no body.
            if (serverNames.vbrqz)
                return new ghovv<pdqih>((rofdf)yiqtu, this, stream => { }, 0);

            var names = pctep;
            // Each entry costs one type byte, two length bytes and its name; for example, names of
            // 11 and 7 octets give 3+11 + 3+7 = 24.
            var list_length = (ushort)names.zchob<int>(0, (length, name) => length + 1 + 2 + name.bpyut);
            // Two more bytes are added for the list-length field that precedes the entries.
            var extension_length = (ushort)(list_length + 2);

            return new ghovv<pdqih>((rofdf)yiqtu, this, stream =>
            {
                stream.ketel(extension_length);
                stream.ketel(list_length);

                foreach (var host in names)
                {
                    // name_type
                    stream.iuokh((byte)host.zdpva);

                    // host_name
                    stream.ketel((ushort)host.bpyut);
                    // The bytes written here must match bpyut, since that count was already
                    // written as the length prefix.
                    stream.hhovm(xlpok.kcvyq.GetBytes((string)host));
                }
            }, extension_length);
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other">other</paramref> parameter; otherwise, false.
        /// </returns>
        public bool Equals(pdqih other)
        {
            // Only the name list is compared; the validity flag does not take part.
            return pctep.Equals(other.pctep);
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>true if <paramref name="obj">obj</paramref> is an instance of <see cref="pdqih"/> and equals the value of this instance; otherwise, false .</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            return obj is pdqih && Equals((pdqih)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            return pctep.GetHashCode();
        }

        /// <summary>
        /// Parses <see cref="ysjqw"/> from raw stream.
        /// </summary>
        /// <param name="stream">Stream to parse <see cref="ysjqw"/> from.</param>
        private static ysjqw ParseServerName(lyjiw stream)
        {
            byte name_type_raw = stream.yaeyc();
            var name_type = (ueczc)name_type_raw;
            // A name type that cztwf.ovcef does not accept stops parsing of the whole extension.
            if (!cztwf.ovcef(name_type))
                throw new bnvaw("Unknown server name type.");

            // parse host_name
            int host_name_length = stream.vkxow();
            // Each host name must hold between 1 and 65535 octets.
            if (host_name_length < qjjqr || host_name_length > smxsi)
                throw new cbhjk("Malformed extension data.");

            return new ysjqw(ztsge.xdlnd(stream, host_name_length), name_type);
        }

        /// <summary>
        /// One shared empty instance is returned for every zero-length extension.
        /// </summary>
        [wbgkc]
        private static pdqih empty = new pdqih(txedd<ysjqw>.dosci);

        [wbgkc]
        private static Func<uzjjj, pdqih> converter = ConvertFrom;

        [wbgkc]
        private static Func<lyjiw, ysjqw> serverNameParser = ParseServerName;
    }
}
