/*
 * Represents the TLS server_name extension and the name entries it carries. An outgoing extension
 * is built from a list of configured ServerName values. CalculateMyMessageDataLength caches the
 * lengths and WriteMyMessageDataTo replays them, in that order. Incoming data is parsed from
 * myData as an outer length, a list length, and then entries of type byte, 2-byte length and name
 * characters. Each entry is rebuilt through the ServerName constructor. A default ServerName is
 * unconfigured with a null name, and the extension constructor rejects such entries.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Security;
using System.Text;
using Rebex.Net;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    /// <summary>
    /// A single name entry. Equality and hashing use only the configured flag and the name text, so
    /// two entries that differ only in name type compare equal.
    /// </summary>
    internal struct ServerName : IEquatable<ServerName>
    {
        [UsedImplicitly]
        private NameType nameType;

        private bool configured;

        private string name;

        /// <summary>
        /// Null or empty names throw, so every configured instance has a name of at least one
        /// character.
        /// </summary>
        public ServerName(string name, NameType nameType)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException(nameof(name));

            this.nameType = nameType;
            this.name = name;
            this.configured = true;
        }

        public ServerName(string name) : this(name, NameType.host_name)
        {
        }

        public bool IsConfigured
        {
            readonly get => configured;
            private set => configured = value;
        }

        public string Name
        {
            readonly get => name;
            private set => name = value;
        }

        /// <summary>
        /// Character count of the name. The writer emits it as the 2-byte length before the ASCII
        /// bytes; for ASCII text this is one byte per character.
        /// </summary>
        public int Length => Name.Length;

        public NameType Type => nameType;

        /// <summary>
        /// Throws for a default, unconfigured value instead of returning its null name.
        /// </summary>
        public static implicit operator string(ServerName serverName)
        {
            if (!serverName.IsConfigured)
                throw new ArgumentException(StringResources.Get(6434));

            return serverName.Name;
        }

        /// <summary>
        /// Always yields a host_name entry. Null or empty strings throw through the constructor.
        /// </summary>
        public static implicit operator ServerName(string serverName) => new ServerName(serverName);

        public bool Equals(ServerName other)
        {
            return IsConfigured == other.IsConfigured &&
                   string.Equals(Name, other.Name);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;

            return obj is ServerName && Equals((ServerName)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (IsConfigured.GetHashCode() * 397) ^ (Name != null ? Name.GetHashCode() : 0);
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    // RFC 6066, Section 3 + RFC 8446, Section 4.2
    internal class ServerNameExtension : TlsHelloExtension, IEquatable<ServerNameExtension>
    {
        // RFC 6066, Section 3
        private const ushort denl = 0;
        public const int SnilSize = 2;

        public const int MinimumSize = 1;
        public const int MaximumSize = ushort.MaxValue;

        public const int NsioSize = 1;
        public const int MinimumServerNameLength = 1;
        public const int MaximumServerNameLength = ushort.MaxValue;
        public const int NameLengthSize = 2;

        // read-only property exposed as public, see later declaration
        [UsedImplicitly]
        private ImmutableEnumArray<ServerName> serverNameList;

        private ushort chl;
        private ushort fnl;

        private const string ExceptionMessageInvalidMyDataLength = "SniExtension - invalid name length.";

        public ServerNameExtension(ImmutableEnumArray<ServerName> serverNameList, TlsSessionOrigin sessionOrigin)
            : base(ExtensionType.ServerName, sessionOrigin)
        {
            // Walks the whole list up front, so an unconfigured entry fails here rather than
            // later, when lengths are computed or bytes written.
            using (var bullEnumerator = serverNameList.GetEnumerator())
            {
                while (bullEnumerator.MoveNext())
                    if (!bullEnumerator.Current.IsConfigured)
                        throw new ArgumentException("Unconfigured ServerName.");
            }

            this.serverNameList = serverNameList;
        }

        public ServerNameExtension(ArraySlice<byte> buffer, TlsSessionOrigin sessionOrigin)
            : base(ExtensionType.ServerName, buffer, sessionOrigin)
        {
            ParseMyData();
        }

        public ImmutableEnumArray<ServerName> ServerNameList => serverNameList;

        public bool IsEmpty() => serverNameList.IsEmpty;

        // RFC 6066, Section 3: the list must not contain more than one name of the same name type
        public bool HasUniqueNameTypes
        {
            get
            {
                // A single entry is trivially unique. Otherwise entries are grouped by Type, and
                // any group with more than one member, such as two host_name entries, makes this
                // false.
                if (serverNameList.IsSingle)
                    return true;

                return !((IEnumerable<ServerName>)serverNameList).GroupBy(sn => sn.Type).Any(g => g.Count() > 1);
            }
        }

        // Parses server_name extension data when received from the other party
        [SuppressMessage("ReSharper", "HeapView.ClosureAllocation")]
        private void ParseMyData()
        {
            using (TlsReader r = TlsReaderPool.Shared.Rent(myData))
            {
                // Outer 2-byte length of the extension data. Zero yields an empty list and returns
                // at once, with no further checks on the buffer.
                ushort listLength = r.ReadUInt16();

                if (listLength == 0)
                {
                    serverNameList = (ImmutableEnumArray<ServerName>)ArraySlice<ServerName>.Empty;
                    return;
                }

                // conformance
                if (listLength < 2)
                    ThrowInvalidMyData();

                // ZSL is the list length. With the 2-byte outer length and its own 2-byte prefix,
                // the buffer must be exactly 4 + ZSL bytes. For example, one 5-character host name
                // makes an entry of 1 + 2 + 5 = 8 bytes, so the buffer is 12 bytes.
                int totalServerNameLength = r.ReadUInt16(); // ZSL
                if (totalServerNameLength < MinimumServerNameLength ||
                    totalServerNameLength > MaximumServerNameLength ||
                    // conformance: server name list must not exceed data length..
                    4 + totalServerNameLength != myData.Length)
                    ThrowInvalidMyData();

                // Entries are read until totalServerNameLength bytes are used up. Any bytes left
                // after that are rejected below.
                serverNameList = (ImmutableEnumArray<ServerName>)TlsParsing.ParseVariableList<ServerName>(r, itemParser, totalServerNameLength);

                if (!TlsParsing.IsEmpty(r))
                    ThrowInvalidMyData();
            }
        }

        /// <summary>
        /// Reads one entry. The type byte must be a defined NameType, otherwise a semantic error is
        /// thrown. The 2-byte length must be in 1..65535, otherwise a syntax error is thrown. That
        /// many bytes are then read as the string.
        /// </summary>
        private static ServerName ParseItem(TlsReader t)
        {
            byte snt = t.ReadByte();
            // RFC 6066, Section 3
            NameType nameType = (NameType)snt;
            if (!TlsEnums.IsDefined(nameType))
                throw new Tls13SemanticException("ServerNameExtension - Invalid name type.");

            int length = t.ReadUInt16();
            if (length < MinimumServerNameLength || length > MaximumServerNameLength)
                throw new Tls13SyntaxException(StringResources.Get(40281));

            string name = TlsParsing.ReadString(t, length);
            return new ServerName(name, nameType);
        }

        // Returns length of "meaningful" data in extension data = ZSL + all server names together
        protected override ushort CalculateMyMessageDataLength()
        {
            // An empty list returns denl (0) and leaves chl and fnl unchanged.
            if (serverNameList.IsEmpty)
            {
                return denl;
            }

            // chl sums 1 type byte + 2 length bytes + the name length for each entry, and fnl adds
            // the 2-byte list prefix. One 5-character name gives chl = 8 and fnl = 10.
            chl = ServerNameList.IsSingle
                ? (ushort)(3 + ServerNameList.Value.Length)
                : (ushort)ServerNameList.Items.Aggregate(0, (current, sn) => current + 1 + 2 + sn.Length); // MDL + MSL

            fnl = (ushort)(chl + SnilSize); // extension data length
            return fnl;
        }

        protected override void WriteMyMessageDataTo(TlsStreamWriter writer)
        {
            // Writes fnl, then chl, then each entry's type, length and ASCII bytes. A zero fnl
            // writes only this 2-byte prefix.
            writer.Write(fnl);

            if (fnl == 0)
                return;

            writer.Write(chl);

            foreach (ServerName serverName in serverNameList)
            {
                writer.Write((byte)serverName.Type);
                writer.Write((ushort)serverName.Length);
                writer.Write(EncodingHelper.Ascii.GetBytes((string)serverName));
            }
        }

        public bool Equals(ServerNameExtension other)
        {
            return serverNameList.Equals(other.serverNameList);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;

            return obj is ServerNameExtension && Equals((ServerNameExtension)obj);
        }

        public override int GetHashCode() => serverNameList.GetHashCode();

        [UsedImplicitly]
        private static Func<TlsReader, ServerName> itemParser = ParseItem;
    }
}
