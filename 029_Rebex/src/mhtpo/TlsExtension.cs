/*
 * Models handshake extension payloads for TLS pre-shared-key handling: OID filters, post-handshake
 * auth, pre_shared_key and PSK key exchange modes, plus the PSK identity, binder and server-name
 * values they use. Each extension struct turns into a bekqw through ToExtension, which builds a
 * bjcjm with a wduwb type code and a writer lambda. Each is parsed back through a static Parse,
 * reachable via the Parser delegate or a conversion operator. Parse checks slrws against the
 * expected code and reads qaoit through a reader from jttgb.xsdhw.xdkwg. It then demands
 * rdgsj.xvdzz(reader) or throws kxmuw. Every struct keeps a HasValue or IsValid flag that is false
 * in a default instance, and the write paths check it through goabp.ircev.
 */
using System;
using Rebex.Utils;

namespace mhtpo
{
    /// <summary>
    /// Pairs an OID byte sequence with its value bytes. Only the constructor sets _isValid, so
    /// default(OidFilter) reports IsValid false.
    /// </summary>
    internal struct OidFilter : IEquatable<OidFilter>
    {
        [ReadOnlyField]
        private readonly bool _isValid;

        [ReadOnlyField]
        private readonly didvb<byte> _extensionOid;
        [ReadOnlyField]
        private readonly didvb<byte> _extensionValues;

        public OidFilter(didvb<byte> certificateExtensionOid, didvb<byte> certificateExtensionValues)
        {
            // Each argument is rejected when it equals the didvb<byte> converted from a null
            // array, so a filter can never be built around a missing sequence.
            if (certificateExtensionOid == (didvb<byte>)(byte[])null)
                throw new ArgumentNullException(nameof(certificateExtensionOid));
            if (certificateExtensionValues == (didvb<byte>)(byte[])null)
                throw new ArgumentNullException(nameof(certificateExtensionValues));

            _extensionOid = certificateExtensionOid;
            _extensionValues = certificateExtensionValues;

            _isValid = true;
        }

        public bool IsValid => _isValid;

        public didvb<byte> ExtensionOid => _extensionOid;

        public didvb<byte> ExtensionValues => _extensionValues;

        /// <summary>
        /// Only the two byte sequences are compared; IsValid takes no part in equality.
        /// </summary>
        public bool Equals(OidFilter other) => ExtensionOid.Equals(other.ExtensionOid) && ExtensionValues.Equals(other.ExtensionValues);

        public override bool Equals(object obj)
        {
            if (!(obj is OidFilter))
                return false;

            return Equals((OidFilter) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The 397 multiplier spreads the OID hash before the XOR. unchecked lets the
                // product wrap instead of throwing when the build uses checked arithmetic.
                return ExtensionOid.GetHashCode() * 397 ^ ExtensionValues.GetHashCode();
            }
        }
    }

    /// <summary>
    /// Wraps a list of OidFilter values. It has no ToExtension or parser, so it only carries data.
    /// </summary>
    internal struct OidFiltersExtension : IEquatable<OidFiltersExtension>
    {
        [ReadOnlyField]
        private readonly bool _isValid;

        [ReadOnlyField]
        private readonly didvb<OidFilter> _filters;

        public OidFiltersExtension(didvb<OidFilter> filters)
        {
            // A list whose tacgp is true is reported as a null argument.
            if (filters.tacgp)
                throw new ArgumentNullException(nameof(filters));

            _filters = filters;
            _isValid = true;
        }

        public didvb<OidFilter> Filters => _filters;

        public bool IsValid => _isValid;

        public bool Equals(OidFiltersExtension other) => Filters.Equals(other.Filters);

        public override bool Equals(object obj)
        {
            if (!(obj is OidFiltersExtension))
                return false;

            return Equals((OidFiltersExtension) obj);
        }

        public override int GetHashCode() => Filters.GetHashCode();
    }

    /// <summary>
    /// Carries no data. Equals is always true and the hash is the type's hash, so every instance is
    /// interchangeable.
    /// </summary>
    internal struct PostHandshakeAuthExtension : IEquatable<PostHandshakeAuthExtension>
    {
        public static Func<bekqw, PostHandshakeAuthExtension> Parser => _parser;

        public bool Equals(PostHandshakeAuthExtension other) => true;

        public override bool Equals(object obj)
        {
            if (!(obj is PostHandshakeAuthExtension))
                return false;

            return Equals((PostHandshakeAuthExtension) obj);
        }

        public override int GetHashCode() => GetType().GetHashCode();

        public static implicit operator bekqw(PostHandshakeAuthExtension postHandshakeAuthExtension) =>
            postHandshakeAuthExtension.ToExtension();

        /// <summary>
        /// Converting a bekqw of any other type code throws InvalidCastException through Parse, so
        /// this implicit cast can fail.
        /// </summary>
        public static implicit operator PostHandshakeAuthExtension(bekqw extension) => Parse(extension);

        private static PostHandshakeAuthExtension Parse(bekqw extension)
        {
            if (extension.slrws != wduwb.gwsif)
                throw new InvalidCastException();

            using (var reader = jttgb.xsdhw.xdkwg(extension.qaoit))
            {
                // The body must yield 0 from its first oyihk read and nothing may follow it. Any
                // other content throws kxmuw.
                var dataLength = reader.oyihk();
                if (dataLength != 0 || !rdgsj.xvdzz(reader))
                    throw new kxmuw(et.fi(58903));
            }

            return new PostHandshakeAuthExtension();
        }

        public bekqw ToExtension()
        {
            // The lambda writes a single zero through rtmto, which mirrors the zero that Parse
            // requires. The trailing 0 is passed to bjcjm as the size.
            return new bjcjm<PostHandshakeAuthExtension>(wduwb.gwsif, this, writer => writer.rtmto((ushort)0), (ushort)0);
        }

        [ReadOnlyField]
        private static readonly Func<bekqw, PostHandshakeAuthExtension> _parser = Parse;
    }

    /// <summary>
    /// Holds one of two shapes. The client form carries an offered PSK list (beddp) and a
    /// truncation flag. The server form carries a selected identity index. _isClientHello picks
    /// which shape ToExtension writes and which body GetSize counts.
    /// </summary>
    internal struct PreSharedKeyExtension : IEquatable<PreSharedKeyExtension>
    {
        [ReadOnlyField]
        private bool _hasValue;

        [ReadOnlyField]
        private beddp _offeredPsks;
        [ReadOnlyField]
        private bool _isTruncated;

        [ReadOnlyField]
        private ushort _selectedIdentity;
        [ReadOnlyField]
        private bool _isClientHello;

        [ReadOnlyField]
        private bool _hasSelectedIdentity;

        internal PreSharedKeyExtension(beddp offeredPsks, bool isTruncated)
        {
            // Zeroing the whole struct first leaves the fields this constructor does not set at
            // their defaults, for example _selectedIdentity at 0.
            this = default;

            // The offered list must report ygnvm true, otherwise an ArgumentException is thrown
            // before any field is set.
            if (!offeredPsks.ygnvm)
                throw new ArgumentException(et.fi(53098));

            _offeredPsks = offeredPsks;
            _isTruncated = isTruncated;

            _hasValue = true;
            _isClientHello = true;

            _hasSelectedIdentity = false;
        }

        /// <summary>
        /// Builds a client form with IsTruncated false. Parsing uses this constructor, so parsed
        /// lists are never marked truncated.
        /// </summary>
        internal PreSharedKeyExtension(beddp offeredPsks)
            : this(offeredPsks, false)
        { }

        public PreSharedKeyExtension(ushort selectedIdentity)
        {
            // Clearing the struct leaves _offeredPsks at its default and _isTruncated false for
            // the server form.
            this = default;

            _selectedIdentity = selectedIdentity;

            _hasValue = true;

            _hasSelectedIdentity = true;
            _isClientHello = false;
        }

        public beddp OfferedPsks => _offeredPsks;

        public ushort SelectedIdentity => _selectedIdentity;

        public bool HasValue => _hasValue;
        public bool IsClientHello => _isClientHello;
        public bool HasSelectedIdentity => _hasSelectedIdentity;
        public bool IsTruncated => _isTruncated;

        public static Func<bekqw, PreSharedKeyExtension> Parser => _parser;

        public int GetSize()
        {
            // The server body is the 2-byte selected identity, so a server form gives 4 + 2 = 6.
            // The client form adds mcdbv() of the offered list instead.
            return 4 + (IsClientHello ? OfferedPsks.mcdbv() : 2);
        }

        public int GetBindersSize()
        {
            // Only the client form has binders; the server form counts 0.
            if (!IsClientHello)
                return 0;

            return OfferedPsks.lwsoh();
        }

        /// <summary>
        /// Compares SelectedIdentity and OfferedPsks only, so IsClientHello, IsTruncated and
        /// HasValue do not affect equality.
        /// </summary>
        public bool Equals(PreSharedKeyExtension other) => SelectedIdentity == other.SelectedIdentity && OfferedPsks.Equals(other.OfferedPsks);

        public override bool Equals(object obj)
        {
            if (!(obj is PreSharedKeyExtension))
                return false;

            return Equals((PreSharedKeyExtension)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // unchecked lets the multiply-and-XOR wrap instead of throwing.
                return OfferedPsks.GetHashCode() * 397 ^ SelectedIdentity.GetHashCode();
            }
        }

        public static implicit operator bekqw(PreSharedKeyExtension presharedKeyExtension) => presharedKeyExtension.ToExtension();

        public static explicit operator PreSharedKeyExtension(bekqw extension) => Parse(extension);

        public bekqw ToExtension()
        {
            // A default instance (HasValue false) goes through goabp.ircev before either writer is
            // chosen.
            if (!HasValue)
                goabp.ircev<PreSharedKeyExtension>();

            return IsClientHello ? CreateClientHelloExtension() : CreateServerHelloExtension();
        }

        private static PreSharedKeyExtension Parse(bekqw extension)
        {
            // Only the wduwb.mlwew type code is accepted; any other code throws
            // InvalidCastException.
            if (extension.slrws != wduwb.mlwew)
                throw new InvalidCastException();

            using (xoyzy reader = jttgb.xsdhw.xdkwg(extension.qaoit))
            {
                // read "selected_identity" or ("identity" and "obfuscated_ticket_age")
                if (reader.oyihk() < 2)
                    throw new kxmuw(et.fi(58903));

                // tiygw equal to uzlsy.mlhlq selects the client layout, matching the value
                // CreateClientHelloExtension passes. Any other value, such as the uzlsy.rkghj used
                // by CreateServerHelloExtension, is read as a selected identity. The first oyihk
                // value is only required to be at least 2.
                if (extension.tiygw == uzlsy.mlhlq)
                    return ReadOfferedPsks(reader);

                return ReadSelectedIdentity(reader);
            }
        }

        private bekqw CreateServerHelloExtension()
        {
            // The body is rtmto(2) followed by rtmto(selectedIdentity). The field is copied to a
            // local because a lambda inside a struct instance method cannot capture this.
            const ushort selectedIdentityLength = 2;
            var selectedIdentity = _selectedIdentity;

            return new bjcjm<PreSharedKeyExtension>(wduwb.mlwew, this, writer =>
            {
                writer.rtmto(selectedIdentityLength);
                writer.rtmto(selectedIdentity);
            }, uzlsy.rkghj, selectedIdentityLength);
        }

        private bekqw CreateClientHelloExtension()
        {
            var offeredPsks = _offeredPsks;
            // The offered list size is cast to ushort, so a size above 65535 would wrap. The local
            // copies let the lambda avoid capturing this.
            var dataLength = (ushort) offeredPsks.mcdbv();

            return new bjcjm<PreSharedKeyExtension>(wduwb.mlwew, this, writer =>
                                               {
                                                   writer.rtmto(dataLength);

                                                   offeredPsks.iphss(writer);
                                               }, uzlsy.mlhlq, dataLength);
        }

        private static PreSharedKeyExtension ReadSelectedIdentity(xoyzy reader)
        {
            // The index is read with oyihk. Any bytes left after it fail the xvdzz check and throw
            // kxmuw.
            var selectedIdentity = reader.oyihk();

            if (!rdgsj.xvdzz(reader))
                throw new kxmuw(et.fi(58903));

            return new PreSharedKeyExtension(selectedIdentity);
        }

        private static PreSharedKeyExtension ReadOfferedPsks(xoyzy reader)
        {
            // beddp.yxbkt reads the whole offered list. Trailing bytes are rejected in the same
            // way as in ReadSelectedIdentity.
            var offeredPsks = beddp.yxbkt(reader);

            if (!rdgsj.xvdzz(reader))
                throw new kxmuw(et.fi(58903));

            return new PreSharedKeyExtension(offeredPsks);
        }

        [ReadOnlyField]
        private static readonly Func<bekqw, PreSharedKeyExtension> _parser = Parse;
    }

    /// <summary>
    /// Holds one PSK binder of 32 to 255 bytes. It is written as one length byte plus the bytes, so
    /// a 32-byte binder takes 33. The 255 cap keeps the length within the (byte) cast in Write.
    /// </summary>
    internal struct PskBinderEntry : IEquatable<PskBinderEntry>
    {
        public const int MaxLength = 255;

        public const int MinLength = 32;

        [ReadOnlyField]
        private bool _hasValue;
        [ReadOnlyField]
        private didvb<byte> _value;

        public PskBinderEntry(didvb<byte> value)
        {
            // The constructor rejects tacgp values and lengths outside 32..255. Read goes through
            // it, so a parsed binder that is too short throws ArgumentException rather than kxmuw.
            if (value.tacgp || value.sozgo < MinLength || value.sozgo > MaxLength)
                throw new ArgumentException(et.fi(19145));

            _value = value;

            _hasValue = true;
        }

        public didvb<byte> Value => _value;

        public bool HasValue => _hasValue;

        public bool Equals(PskBinderEntry other) => Value.Equals(other.Value);

        public override bool Equals(object obj)
        {
            if (!(obj is PskBinderEntry))
                return false;

            return Equals((PskBinderEntry) obj);
        }

        public override int GetHashCode() => Value.GetHashCode();

        public int GetSize()
        {
            EnsureValue();

            return 1 + Value.sozgo;
        }

        public void Write(mkkwr writer)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));

            EnsureValue();
            writer.mmnwe((byte) _value.sozgo);

            // The bytes follow the length byte through qpxaj.wypvq, the same order that Read
            // consumes.
            qpxaj.wypvq(writer, _value);
        }

        public static PskBinderEntry Read(xoyzy reader)
        {
            if (reader == null)
                throw new ArgumentNullException(nameof(reader));

            // wrbzi supplies the length that ucups uses, so the layout mirrors Write.
            var valueLength = reader.wrbzi();

            return new PskBinderEntry(reader.ucups(valueLength));
        }

        private void EnsureValue()
        {
            if (!HasValue)
                goabp.ircev<PskBinderEntry>();
        }
    }

    internal struct PskIdentity : IEquatable<PskIdentity>
    {
        public const int MaxIdentityLength = 65535;

        public const int MinIdentityLength = 1;

        [ReadOnlyField]
        private bool _isValid;

        [ReadOnlyField]
        private didvb<byte> _identity;

        [ReadOnlyField]
        private uint _obfuscatedTicketAge;

        public PskIdentity(didvb<byte> identity, uint obfuscatedTicketAge)
        {
            // opaque identity<1..2^16-1>;
            if (identity.tacgp || identity.sozgo < MinIdentityLength || identity.sozgo > MaxIdentityLength)
                throw new ArgumentException(et.fi(53118));

            _identity = identity;
            _obfuscatedTicketAge = obfuscatedTicketAge;

            _isValid = true;
        }

        public bool IsValid => _isValid;

        public didvb<byte> Identity => _identity;

        public uint ObfuscatedTicketAge => _obfuscatedTicketAge;

        public bool Equals(PskIdentity other) => Identity.Equals(other.Identity) && ObfuscatedTicketAge == other.ObfuscatedTicketAge;

        public override bool Equals(object obj)
        {
            if (!(obj is PskIdentity))
                return false;

            return Equals((PskIdentity) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Casting the uint age to int inside unchecked turns values above int.MaxValue
                // negative without throwing, which is fine for hashing.
                return Identity.GetHashCode() * 397 ^ (int)ObfuscatedTicketAge;
            }
        }

        public int GetSize()
        {
            EnsureValid();

            // length of identity length + length of identity + length of obfuscated_ticket_age
            return 2 + _identity.sozgo + 4;
        }

        public static PskIdentity Read(xoyzy reader)
        {
            if (reader == null)
                throw new ArgumentNullException(nameof(reader));

            // An identity length of 0 passes this read but is then rejected by the constructor
            // with ArgumentException.
            var identityLength = reader.oyihk();

            var identity = reader.ucups(identityLength);
            var obfuscatedTicketAge = reader.cdtob();

            return new PskIdentity(identity, obfuscatedTicketAge);
        }

        public void Write(mkkwr writer)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));

            EnsureValid();

            // The (ushort) cast cannot wrap, because the constructor caps the length at 65535.
            writer.rtmto((ushort)_identity.sozgo);

            qpxaj.wypvq(writer, _identity);

            writer.myxlb(_obfuscatedTicketAge);
        }

        private void EnsureValid()
        {
            if (!IsValid)
                goabp.ircev<PskIdentity>();
        }
    }

    /// <summary>
    /// Carries a list of dbpot key exchange modes. The body is rtmto(count + 1), then one count
    /// byte, then each mode as a byte. With two modes, for example, the outer length is 3 and the
    /// body is 5 bytes.
    /// </summary>
    internal struct PskKeyExchangeModesExtension : IEquatable<PskKeyExchangeModesExtension>
    {
        [ReadOnlyField]
        private bool _hasValue;

        [ReadOnlyField]
        private didvb<dbpot> _keModes;

        public PskKeyExchangeModesExtension(didvb<dbpot> keModes)
        {
            // Only a tacgp list is rejected; an empty list is accepted here.
            if (keModes.tacgp)
                throw new ArgumentException(et.fi(53127));

            _keModes = keModes;

            _hasValue = true;
        }

        public didvb<dbpot> KeModes => _keModes;

        public bool HasValue => _hasValue;

        public static Func<bekqw, PskKeyExchangeModesExtension> Parser => _parser;

        public bool SupportsPskKe()
        {
            return ContainsMode(dbpot.xulfr);
        }

        public bool SupportsPskDheKe()
        {
            return ContainsMode(dbpot.ffmud);
        }

        private bool ContainsMode(dbpot keMode)
        {
            // mjvng is given a predicate that matches by Equals. SupportsPskKe tests dbpot.xulfr
            // and SupportsPskDheKe tests dbpot.ffmud.
            return _keModes.mjvng(mode => mode.Equals(keMode));
        }

        public static implicit operator PskKeyExchangeModesExtension(bekqw extension) => Parse(extension);

        private static PskKeyExchangeModesExtension Parse(bekqw extension)
        {
            if (extension.slrws != wduwb.kyvxh)
                throw new InvalidCastException();

            using (var reader = jttgb.xsdhw.xdkwg(extension.qaoit))
            {
                // The outer value from oyihk must be at least 1. After it, wrbzi gives the count
                // that rdgsj.okvrm uses to call ReadMode.
                if (reader.oyihk() < 1)
                    throw new kxmuw(et.fi(58903));

                var length = reader.wrbzi();

                var keModes = rdgsj.okvrm<dbpot>(reader, ReadMode, length);

                // must be just truncated
                if (!rdgsj.xvdzz(reader))
                    throw new kxmuw(et.fi(58903));

                return new PskKeyExchangeModesExtension((didvb<dbpot>)keModes);
            }
        }

        private static dbpot ReadMode(xoyzy reader)
        {
            var value = reader.wrbzi();
            // Any byte that emwkh.dchhy rejects as a dbpot stops parsing with kxmuw.
            if (!emwkh.dchhy((dbpot) value))
                throw new kxmuw(et.fi(58903));

            return (dbpot) value;
        }

        public static implicit operator bekqw(PskKeyExchangeModesExtension keyShareHelloRetryRequest) => keyShareHelloRetryRequest.ToExtension();

        public bekqw ToExtension()
        {
            if (!HasValue)
                goabp.ircev<PskKeyExchangeModesExtension>();

            // length of keModes + keModes header
            var keModes = KeModes;
            var valueListLength = keModes.sozgo;
            // The count goes in one byte at the (byte) cast below, so more than 255 modes would
            // wrap that byte. The +1 counts the count byte itself.
            var dataLength = (ushort) (valueListLength + 1);

            return new bjcjm<PskKeyExchangeModesExtension>(wduwb.kyvxh, this, writer =>
            {
                writer.rtmto(dataLength);
                writer.mmnwe((byte)valueListLength);

                // Each mode is narrowed to a byte, which matches ReadMode reading one value per
                // mode.
                keModes.xngst(mode => writer.mmnwe((byte)mode));
            }, dataLength);
        }

        public bool Equals(PskKeyExchangeModesExtension other) => KeModes.Equals(other.KeModes);

        public override bool Equals(object obj)
        {
            if (!(obj is PskKeyExchangeModesExtension))
                return false;

            return Equals((PskKeyExchangeModesExtension) obj);
        }

        public override int GetHashCode() => KeModes.GetHashCode();

        [ReadOnlyField]
        private static readonly Func<bekqw, PskKeyExchangeModesExtension> _parser = Parse;
    }

    /// <summary>
    /// Wraps a non-empty host name with a bxzqh encoding. default(ServerName) has IsValid false and
    /// HostName null, so its Length throws NullReferenceException and ToString returns null.
    /// </summary>
    internal struct ServerName : IEquatable<ServerName>
    {
        private bool _isValid;
        private string _hostname;

        [ReadOnlyField]
        private bxzqh _encoding;

        public ServerName(string serverName, bxzqh type)
        {
            // A null or empty name throws ArgumentException, so every constructed instance has
            // IsValid true.
            if (string.IsNullOrEmpty(serverName))
                throw new ArgumentException(et.fi(60901));

            _hostname = serverName;
            _encoding = type;

            _isValid = true;
        }

        public ServerName(string serverName)
            : this(serverName, default(bxzqh))
        { }

        public bool IsValid
        {
            readonly get => _isValid;
            private set => _isValid = value;
        }

        public string HostName
        {
            readonly get => _hostname;
            private set => _hostname = value;
        }

        public int Length => HostName.Length;

        public bxzqh Encoding => _encoding;

        public static implicit operator string(ServerName serverName)
        {
            // An invalid instance throws instead of yielding null.
            if (!serverName.IsValid)
                throw new ArgumentException(et.fi(14408));

            return serverName.HostName;
        }

        /// <summary>
        /// Goes through the constructor, so a null or empty string throws ArgumentException.
        /// </summary>
        public static implicit operator ServerName(string serverName) => new ServerName(serverName);

        /// <summary>
        /// Compares IsValid and HostName with ordinal string.Equals; Encoding is not compared.
        /// </summary>
        public bool Equals(ServerName other) => IsValid == other.IsValid && string.Equals(HostName, other.HostName);

        public override bool Equals(object obj)
        {
            if (!(obj is ServerName))
                return false;

            return Equals((ServerName) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null HostName hashes as 0, so default instances hash consistently.
                return (IsValid.GetHashCode() * 397) ^ (HostName != null ? HostName.GetHashCode() : 0);
            }
        }

        public override string ToString() => HostName;
    }
}
