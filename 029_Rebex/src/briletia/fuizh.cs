using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using briletia;
namespace briletia
{
    /// <summary>
    /// Information about a key share.
    /// </summary>
    internal struct KeyShareEntry : IEquatable<KeyShareEntry>
    {
        [bsvfq]
        private jonny namedGroup;
        [bsvfq]
        private ekhih<byte> keyExchange;
        [bsvfq]
        private bool isInitialized;
        /// <summary>
        /// Minimum length of the key exchange value.
        /// </summary>
        public const int MinKeyExchangeLength = 1;

        /// <summary>
        /// Maximum size of a key share.
        /// </summary>
        public const int MaxKeyExchangeLength = 65535;

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyShareEntry"/> struct.
        /// </summary>
        /// <param name="keyExchange">The group-specific key exchange value.</param>
        /// <param name="namedGroup">The named group for which this information applies.</param>
        /// <exception cref="ArgumentNullException"><paramref name="keyExchange"/> is <see langword="null"/>.</exception>
        public KeyShareEntry(jonny namedGroup, ekhih<byte> keyExchange)
        {
            // Clearing the struct first means isInitialized stays false if the argument check
            // throws.
            this = default(KeyShareEntry);

            if (keyExchange.mtkwa)
            {
                throw new ArgumentNullException(fb.fq(57441));
            }

            this.namedGroup = namedGroup;
            this.keyExchange = keyExchange;
            isInitialized = true;
        }

        /// <summary>
        /// Gets named group for which this information applies.
        /// </summary>
        public jonny NamedGroup => namedGroup;

        /// <summary>
        /// Gets the group-specific key exchange value.
        /// </summary>
        public ekhih<byte> KeyExchange => keyExchange;

        /// <summary>
        /// Determines whether this instance is initialized.
        /// </summary>
        public bool IsInitialized => isInitialized;

        /// <summary>
        /// Returns the number of bytes that should be written by the <see cref="Write"/>.
        /// </summary>
        public ushort GetSerializedLength()
        {
            // The 4 bytes cover the 2-byte group and the 2-byte key_exchange length. For example,
            // a 32-byte key exchange gives 36.
            return (ushort)(4 + KeyExchange.phksg);
        }

        /// <summary>
        /// Writes this instance to the specified <paramref name="writer"/>.
        /// </summary>
        /// <param name="writer">The <see cref="eduit"/> to write to.</param>
        /// <exception cref="ArgumentNullException"><paramref name="writer"/> is <see langword="null"/>.</exception>
        public void Write(eduit writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException(fb.fq(57429));
            }

            // A default-constructed entry has no group or key, so writing it is refused.
            if (!IsInitialized)
            {
                // Writing goes through seqox.dhlxi for an uninitialized entry before any bytes are
                // emitted.
                seqox.dhlxi<KeyShareEntry>();
            }

            writer.xkmyn((ushort)NamedGroup); // group
            writer.xkmyn((ushort)KeyExchange.phksg); // key_exchange_length
            twihr.qlxcj(writer, KeyExchange); // key_exchange
        }

        /// <summary>
        /// Parses a key share from the specified <paramref name="reader"/>.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>The information about the key share.</returns>
        public static KeyShareEntry Parse(epwjl reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(fb.fq(57426));
            }

            ushort group = reader.mhhkf();
            ushort keyExchangeLength = reader.mhhkf();

            // The key_exchange value must be at least 1 byte long, so a zero length is rejected
            // before any bytes are read.
            if (keyExchangeLength < 1 || keyExchangeLength
 > MaxKeyExchangeLength)
            {
                throw new ugzvj(fb.fq(35472));
            }

            // key_exchange
            ekhih<byte> keyExchange = reader.pqbpl(keyExchangeLength);
            // This goes through the constructor, so the parsed entry comes back marked as
            // initialized.
            return new KeyShareEntry((jonny)group, keyExchange);
        }

        /// <inheritdoc />
        public bool Equals(KeyShareEntry other)
        {
            // IsInitialized is part of equality, so a default entry never equals a constructed
            // one, even when their other fields match.
            return IsInitialized == other.IsInitialized && NamedGroup == other.NamedGroup && this.KeyExchange.Equals(other.KeyExchange);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is KeyShareEntry && Equals((KeyShareEntry)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            int hashCode = IsInitialized.GetHashCode();
            hashCode = (hashCode * 397) ^ (ushort)NamedGroup;
            hashCode = (hashCode * 397) ^ this.KeyExchange.GetHashCode();
            return hashCode;
        }
    }

    /// <summary>
    /// <c>key_share</c> TLS extension with a selected group (RFC 8446).
    /// </summary>
    internal class SelectedGroupKeyShareExtension : hbidj, IEquatable<SelectedGroupKeyShareExtension>
    {
        /// <summary>
        /// A <c>key_share</c> extension with one selected group.
        /// </summary>
        public const ushort ExtensionDataLength = 2;

        [bsvfq]
        private jonny selectedGroup;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectedGroupKeyShareExtension"/> class.
        /// </summary>
        /// <param name="selectedGroup">The selected group for which this information applies.</param>
        /// <param name="handshakeType">Type of the handshake.</param>
        public SelectedGroupKeyShareExtension(jonny selectedGroup, ccgmz handshakeType) : base(gkhji.KeyShare, handshakeType)
        {
            // selectedGroup is passed to okswl.pudiy before it is stored.
            okswl.pudiy(selectedGroup); // selected_group
            this.selectedGroup = selectedGroup;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectedGroupKeyShareExtension"/> class.
        /// </summary>
        /// <param name="extensionData">The raw extension data.</param>
        /// <param name="handshakeType">Type of the handshake.</param>
        public SelectedGroupKeyShareExtension(ekhih<byte> extensionData, ccgmz handshakeType) : base(gkhji.KeyShare, extensionData, handshakeType)
        {
            ParseExtensionData();
        }

        /// <summary>
        /// Gets the selected group.
        /// </summary>
        public jonny SelectedGroup => selectedGroup;

        private void ParseExtensionData()
        {
            using (epwjl reader = hjglb.jzhhj.rieps(haxky))
            {
                // The body must be exactly one 2-byte selected_group, so any other length is
                // rejected before the group is read.
                if (reader.mhhkf() != ExtensionDataLength)
                {
                    throw new ugzvj(fb.fq(35472));
                }

                this.selectedGroup = (jonny)reader.mhhkf(); // selected_group

                // Trailing bytes after selected_group make the extension data invalid.
                if (!xqsxn.hutzf(reader))
                {
                    throw new ugzvj(fb.fq(35472));
                }
            }
        }

        /// <inheritdoc />
        public bool Equals(SelectedGroupKeyShareExtension other)
        {
            return SelectedGroup == other.SelectedGroup;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is SelectedGroupKeyShareExtension && Equals((SelectedGroupKeyShareExtension)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return (ushort)SelectedGroup;
        }

        /// <inheritdoc />
        protected override ushort fewgy()
        {
            return ExtensionDataLength;
        }

        /// <inheritdoc />
        protected override void zpjlf(eduit writer)
        {
            writer.xkmyn(ExtensionDataLength); // extension_data.length
            writer.xkmyn((ushort)this.selectedGroup); // selected_group
        }
    }

    /// <summary>
    /// Server <c>key_share</c> TLS extension (RFC 8446).
    /// </summary>
    internal class ServerKeyShareExtension : hbidj, IEquatable<ServerKeyShareExtension>
    {
        [bsvfq]
        private KeyShareEntry serverShare;

        private ushort serializedLength;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerKeyShareExtension"/> class.
        /// </summary>
        /// <param name="serverShare">The server share.</param>
        /// <param name="handshakeType">Type of the handshake.</param>
        /// <exception cref="ArgumentNullException"><paramref name="serverShare"/> is not set.</exception>
        public ServerKeyShareExtension(KeyShareEntry serverShare, ccgmz handshakeType) : base(gkhji.KeyShare, handshakeType)
        {
            // Only an initialized entry is accepted, so a default KeyShareEntry is rejected here.
            if (serverShare.IsInitialized)
            {
                this.serverShare = serverShare;
            }
            else
            {
                throw new ArgumentNullException(fb.fq(57410));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerKeyShareExtension"/> class.
        /// </summary>
        /// <param name="extensionData">The raw extension data.</param>
        /// <param name="handshakeType">Type of the handshake.</param>
        public ServerKeyShareExtension(ekhih<byte> extensionData, ccgmz handshakeType) : base(gkhji.KeyShare, extensionData, handshakeType)
        {
            ParseExtensionData();
        }

        /// <summary>
        /// Server share.
        /// </summary>
        public KeyShareEntry ServerShare => serverShare;

        private void ParseExtensionData()
        {
            using (epwjl reader = hjglb.jzhhj.rieps(haxky))
            {
                // KeyShareEntry
                if (reader.mhhkf() == 0)
                {
                    throw new ugzvj(fb.fq(35472));
                }

                this.serverShare = KeyShareEntry.Parse(reader);

                // After the single entry, xqsxn.hutzf must accept the reader. Otherwise the data
                // is rejected, so no second entry can be accepted here.
                if (!xqsxn.hutzf(reader))
                {
                    throw new ugzvj(fb.fq(35472));
                }
            }
        }

        /// <inheritdoc />
        public bool Equals(ServerKeyShareExtension other)
        {
            return ServerShare.Equals(other.ServerShare);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is ServerKeyShareExtension && Equals((ServerKeyShareExtension)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return ServerShare.GetHashCode();
        }

        /// <inheritdoc />
        protected override ushort fewgy()
        {
            // The computed size is cached in serializedLength, and zpjlf writes that cached value
            // as the length prefix. So fewgy must run before zpjlf, or the prefix will not match
            // the share that is written.
            return this.serializedLength = serverShare.GetSerializedLength();
        }

        /// <inheritdoc />
        protected override void zpjlf(eduit writer)
        {
            // extension_data.length
            var share = ServerShare;
            // The check is repeated at write time because a parsed instance sets serverShare only
            // through Parse, never through the checking constructor.
            if (!share.IsInitialized)
            {
                throw new InvalidOperationException(fb.fq(57398));
            }

            writer.xkmyn(this.serializedLength);

            // KeyShareEntry server_share
            serverShare.Write(writer);
        }
    }

    /// <summary>
    /// Client <c>supported_groups</c> extension.
    /// </summary>
    internal class SupportedGroupsExtension : hbidj, IEquatable<SupportedGroupsExtension>
    {
        [bsvfq]
        private ekhih<jonny> groups;

        private int groupListLength;

        private ushort extensionLength;

        /// <summary>
        /// Size of the <c>length</c> field.
        /// </summary>
        public const int LengthFieldSize = 2;

        /// <summary>
        /// Maximum length of the list of supported groups.
        /// </summary>
        public const int MaxGroupListLength = 65535;

        private static readonly Func<epwjl, jonny> namedGroupReader = new Func<epwjl, jonny>(ReadNamedGroup);

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedGroupsExtension"/> class.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="handshakeType">Type of the handshake.</param>
        /// <exception cref="ArgumentNullException"><paramref name="list"/> is empty.</exception>
        public SupportedGroupsExtension(ekhih<jonny> list, ccgmz handshakeType) : base(gkhji.SupportedGroups, handshakeType)
        {
            if (list.mtkwa)
            {
                throw new ArgumentNullException(fb.fq(57363));
            }

            this.groups = list;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedGroupsExtension"/> class.
        /// </summary>
        /// <param name="extensionData">The raw extension data.</param>
        /// <param name="handshakeType">Type of the handshake.</param>
        public SupportedGroupsExtension(ekhih<byte> extensionData, ccgmz handshakeType) : base(gkhji.SupportedGroups, extensionData, handshakeType)
        {
            ParseExtensionData();
        }

        /// <summary>
        /// Gets the list of supported groups.
        /// </summary>
        public ekhih<jonny> Groups => groups;

        private void ParseExtensionData()
        {
            using (epwjl reader = hjglb.jzhhj.rieps(haxky))
            {
                // struct { NamedGroup named_group_list<2..2^16-1>; } NamedGroupList;
                if (reader.mhhkf() < LengthFieldSize)
                {
                    throw new ugzvj(fb.fq(35472));
                }

                // named_group_list
                ushort namedGroupListLength = reader.mhhkf();
                // The list needs at least one group, and each group takes two bytes, so an odd
                // byte count cannot split into whole groups and is rejected.
                if (namedGroupListLength < 2 || namedGroupListLength > MaxGroupListLength || IsOdd(namedGroupListLength))
                {
                    throw new ugzvj(fb.fq(35472));
                }

                // For example, a list length of 8 yields 4 groups.
                int numberOfGroups = namedGroupListLength / 2;
                this.groups = (ekhih<jonny>)xqsxn.nofdu<jonny>(reader, namedGroupReader, numberOfGroups);

                if (!xqsxn.hutzf(reader))
                {
                    throw new ugzvj(fb.fq(35472));
                }
            }
        }

        private static jonny ReadNamedGroup(epwjl reader)
        {
            return (jonny)reader.mhhkf();
        }

        private static bool IsOdd(ushort value)
        {
            return value % 2 != 0;
        }

        /// <inheritdoc />
        public bool Equals(SupportedGroupsExtension other)
        {
            return Groups.Equals(other.Groups);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is SupportedGroupsExtension && Equals((SupportedGroupsExtension)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return this.Groups.GetHashCode();
        }

        /// <inheritdoc />
        protected override ushort fewgy()
        {
            // struct { NamedGroup named_group_list<2..2^16-1>; } NamedGroupList;
            // calculate the length of the sequence in the field named_group_list (type is NamedGroup)
            this.groupListLength = (ushort)this.Groups.phksg * LengthFieldSize; // NamedGroup is ushort
            // "named_group_list length" and "named_group_list<2..2^16-1>"
            return this.extensionLength = (ushort)(groupListLength + LengthFieldSize);
        }

        /// <inheritdoc />
        protected override void zpjlf(eduit writer)
        {
            // This is the value cached by fewgy, so the groups must not change between the size
            // calculation and the write.
            ushort length = extensionLength;

            // extension_data.length
            writer.xkmyn(length);

            // NamedGroup list length
            writer.xkmyn((ushort)groupListLength);

            // named_group list
            using (ekhih<jonny>.hhhuw enumerator = groups.wkkqq())
            {
                while (enumerator.MoveNext())
                {
                    jonny namedGroup = enumerator.Current;
                    writer.xkmyn((ushort)namedGroup);
                }
            }
        }
    }

    /// <summary>
    /// Request to generate the exchange keying material for a named group.
    /// </summary>
    internal struct KeyShareRequest : IEquatable<KeyShareRequest>
    {
        /// <summary>
        /// Gets the group for which to generate the exchange keying material.
        /// </summary>
        [bsvfq]
        public jonny NamedGroup;

        /// <summary>
        /// Gets a value indicating whether the client wants to generate the key share at all.
        /// </summary>
        [bsvfq]
        public bool GenerateKeyShare;

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyShareRequest"/> struct.
        /// </summary>
        /// <param name="namedGroup">The named group for which to generate the exchange keying material.</param>
        /// <param name="generateKeyShare">Specifies whether the client wants to generate the key share at all.</param>
        public KeyShareRequest(jonny namedGroup, bool generateKeyShare)
        {
            NamedGroup = namedGroup;
            GenerateKeyShare = generateKeyShare;
        }

        /// <inheritdoc />
        public bool Equals(KeyShareRequest other)
        {
            return EqualityComparer<jonny>.Default.Equals(this.NamedGroup, other.NamedGroup)
                && this.GenerateKeyShare == other.GenerateKeyShare;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is KeyShareRequest && Equals((KeyShareRequest)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                // The unchecked block lets the multiply wrap instead of throwing.
                return ((ushort)this.NamedGroup * 397) ^ this.GenerateKeyShare.GetHashCode();
            }
        }
    }

    /// <summary>
    /// Pre-shared key list. The client uses it to indicate which PSKs it is willing to use or negotiate with the server.
    ///
    /// <code>
    /// struct {
    ///     PskIdentity identities&lt;7..2^16-1&gt;;
    ///     PskBinderEntry binders&lt;33..2^16-1&gt;;
    /// } OfferedPsks;
    /// </code>
    /// </summary>
    internal struct OfferedPsks : IEquatable<OfferedPsks>
    {
        /// <summary>
        /// Minimum length of the "identities" field.
        /// </summary>
        public const int MinIdentitiesLength = 7;

        /// <summary>
        /// Maximum length of the "identities" field.
        /// </summary>
        public const int MaxIdentitiesLength = 65535;

        /// <summary>
        /// Minimum length of the "binders" field.
        /// </summary>
        public const int MinBindersLength = 33;

        /// <summary>
        /// Maximum length of the "binders" field.
        /// </summary>
        public const int MaxBindersLength = 65535;

        /// <summary>
        /// Exception message about identities and binders not having the same length.
        /// </summary>
        public const string LengthMismatchMessage = "Identities and binders should have same length.";

        /// <summary>
        /// List of PSK identities that the client is willing to negotiate with the server.
        /// Its length must be the same as the length of <see cref="binders"/>.
        /// </summary>
        [bsvfq]
        private aqyoe<ldwvx> identities;

        /// <summary>
        /// List of PSK binders corresponding to <see cref="Identities"/>. The lengths of both lists must be the same.
        /// </summary>
        [bsvfq]
        private aqyoe<qflyl> binders;

        /// <summary>
        /// Determines whether this instance is initialized.
        /// </summary>
        [bsvfq]
        private bool isInitialized;

        /// <summary>
        /// Initializes a new instance of the <see cref="OfferedPsks" /> struct.
        /// </summary>
        /// <param name="identities">The list of PSK identities.</param>
        /// <param name="binders">The list of PSK binders.</param>
        /// <exception cref="ArgumentException">
        /// Either list is not initialized or contains an invalid item, or the lengths of the lists are different.
        /// </exception>
        public OfferedPsks(aqyoe<ldwvx> identities, aqyoe<qflyl> binders)
        {
            // Each list must be set and have valid items. In the kgfar case the single oiqjc item
            // is checked, and in the vgpyl case every item is checked.
            if (identities.hioff
                || (identities.kgfar && !identities.oiqjc.xonvw)
                || (identities.vgpyl && !AreIdentitiesValid(identities)))
            {
                throw new ArgumentException(fb.fq(36015));
            }

            if (binders.hioff
                || (binders.kgfar && !binders.oiqjc.dvmev)
                || (binders.vgpyl && !AreBindersValid(binders)))
            {
                throw new ArgumentException(fb.fq(35971));
            }

            // Each identity pairs with the binder at the same position, so the counts must be
            // equal.
            if (identities.ohhnn != binders.ohhnn)
            {
                throw new ArgumentException(fb.fq(57374));
            }

            this.identities = identities;
            this.binders = binders;

            // This is set only after all checks pass, so a default instance stays uninitialized
            // and is refused by EnsureInitialized.
            isInitialized = true;
        }

        private static bool AreIdentitiesValid(aqyoe<ldwvx> identities)
        {
            using (aqyoe<ldwvx>.pdkvc enumerator = identities.fqexb())
            {
                while (enumerator.MoveNext())
                {
                    ldwvx item = enumerator.Current;
                    if (!item.xonvw)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private static bool AreBindersValid(aqyoe<qflyl> binders)
        {
            using (aqyoe<qflyl>.pdkvc enumerator = binders.fqexb())
            {
                while (enumerator.MoveNext())
                {
                    qflyl item = enumerator.Current;
                    if (!item.dvmev)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the list of PSK identities that the client is willing to negotiate with the server.
        /// </summary>
        /// <remarks>
        /// The length of this list must be the same as the length of the <see cref="Binders"/>.
        /// </remarks>
        public aqyoe<ldwvx> Identities => identities;

        /// <summary>
        /// Gets the list of PSK binders corresponding to <see cref="Identities"/>.
        /// </summary>
        /// <remarks>
        /// The length of this list must be the same as the length of the <see cref="Identities" />.
        /// </remarks>
        public aqyoe<qflyl> Binders => binders;

        /// <summary>
        /// Determines whether this instance is initialized.
        /// </summary>
        public bool IsInitialized => isInitialized;

        /// <inheritdoc />
        public bool Equals(OfferedPsks other)
        {
            return this.Identities.Equals(other.Identities) && this.Binders.Equals(other.Binders);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is OfferedPsks && Equals((OfferedPsks)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                return this.Identities.GetHashCode() * 397 ^ this.Binders.GetHashCode();
            }
        }

        /// <summary>
        /// Returns the number of bytes that would be needed for serialization by <see cref="Write"/>.
        /// </summary>
        public int GetSerializedLength()
        {
            EnsureInitialized();
            // This adds the 2-byte identities length, the identity bytes, the 2-byte binders
            // length and the binder bytes. For example, one 7-byte identity and one 33-byte binder
            // give 2+7+2+33 = 44.
            return 2 + GetIdentitiesLength() + 2 + GetBindersLength();
        }

        /// <summary>
        /// Writes to specified <paramref name="writer"/>.
        /// </summary>
        /// <param name="writer">Writer.</param>
        /// <exception cref="ArgumentNullException"><paramref name="writer"/> is <see langword="null"/>.</exception>
        public void Write(eduit writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException(fb.fq(57429));
            }

            // struct {
            //   PskIdentity identities<7..2^16-1>;
            //   PskBinderEntry binders<33..2^16-1>;
            // } OfferedPsks;

            this.EnsureInitialized();

            // identities<7..2^16-1>
            this.WriteIdentities(writer);

            // binders<33..2^16-1>
            // Should be followed by 2-byte length.
            writer.xkmyn(this.GetBindersLength());

            // Both layouts must be handled: either the kgfar single item in oiqjc or the wtpzi
            // list. GetBindersLength follows the same split, so the prefix matches what is
            // written.
            if (!this.binders.kgfar)
            {
                using (aqyoe<qflyl>.pdkvc enumerator = this.Binders.fqexb())
                {
                    while (enumerator.MoveNext())
                    {
                        // qflyl includes 1-byte length.
                        enumerator.Current.bvptr(writer);
                    }
                }
            }
            else
            {
                qflyl binder = this.binders.oiqjc;

                // qflyl includes 1-byte length.
                binder.bvptr(writer);
            }
        }

        /// <summary>
        /// Parses the data from the specified <paramref name="reader" />.
        /// </summary>
        /// <param name="reader">The reader to read from.</param>
        /// <returns>The parsed information about PSKs.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="reader"/> is <see langword="null" />.</exception>
        public static OfferedPsks Parse(epwjl reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(fb.fq(57582));
            }

            // identities<7..2^16-1>;
            ushort identitiesLength = reader.mhhkf();
            // Seven bytes is the smallest identities field this code accepts. Shorter or zero
            // lengths are rejected before any identity is read.
            if (identitiesLength < MinIdentitiesLength || identitiesLength > MaxIdentitiesLength)
            {
                throw new ugzvj(fb.fq(35472));
            }

            // Identities are read up to identitiesLength bytes, and the binders length is read
            // only after them, so the order of the fields matters.
            ekhih<ldwvx> identities = xqsxn.vzdvi<ldwvx>(reader, ldwvx.trowr, identitiesLength);

            // binders<33..2^16-1>
            ushort bindersLength = reader.mhhkf();
            // A single binder entry takes at least 33 bytes, so a shorter binders field is
            // rejected.
            if (bindersLength < MinBindersLength || bindersLength > MaxBindersLength)
            {
                throw new ugzvj(fb.fq(35472));
            }

            ekhih<qflyl> binders = xqsxn.vzdvi<qflyl>(reader, qflyl.bphdw, bindersLength);

            // Parsed lists go through the constructor, so mismatched identity and binder counts
            // are rejected here too.
            return new OfferedPsks((aqyoe<ldwvx>)identities, (aqyoe<qflyl>)binders);
        }

        /// <summary>
        /// Returns the number of bytes needed for the "binders" field including its length.
        /// </summary>
        public int GetBindersSerializedLength()
        {
            // This gives the size of the binders field with its 2-byte prefix. For example, one
            // 33-byte binder gives 35.
            return 2 + GetBindersLength();
        }

        private void WriteIdentities(eduit writer)
        {
            ushort length = this.GetIdentitiesLength();

            // identities<7..2^16-1>
            writer.xkmyn(length);
            if (!this.identities.kgfar)
            {
                foreach (ldwvx identity in this.identities.wtpzi)
                {
                    identity.yaerc(writer);
                }
            }
            else
            {
                ldwvx identity = this.identities.oiqjc;
                identity.yaerc(writer);
            }
        }

        private void EnsureInitialized()
        {
            if (!this.IsInitialized)
            {
                // Every size or write path calls this first, so a default instance never produces
                // output.
                seqox.dhlxi<OfferedPsks>();
            }
        }

        /// <summary>
        /// The sum is cast to a 2-byte length, and it mirrors the branches used in Write, so the
        /// written prefix matches the binder bytes.
        /// </summary>
        private ushort GetBindersLength()
        {
            if (!this.binders.kgfar)
            {
                int c = 0;
                foreach (qflyl binder in this.binders.wtpzi)
                {
                    c = c + binder.wsxeu();
                }

                return (ushort)c;
            }
            else
            {
                qflyl binder = this.binders.oiqjc;
                return (ushort)binder.wsxeu();
            }
        }

        /// <summary>
        /// This mirrors the single-item and list branches used in WriteIdentities, so the prefix
        /// and the written identities agree.
        /// </summary>
        private ushort GetIdentitiesLength()
        {
            if (!this.identities.kgfar)
            {
                int c = 0;
                foreach (ldwvx identity in this.identities.wtpzi)
                {
                    c = c + identity.mrbsq();
                }

                return (ushort)c;
            }
            else
            {
                ldwvx identity = this.identities.oiqjc;

                return (ushort)identity.mrbsq();
            }
        }
    }

    /// <summary>
    /// Certificate extension identifier and its allowed values.
    /// </summary>
    internal struct OidFilter : IEquatable<OidFilter>
    {
        [bsvfq]
        private bool isInitialized;

        [bsvfq]
        private ekhih<byte> certificateExtensionOid;

        [bsvfq]
        private ekhih<byte> certificateExtensionValues;

        /// <summary>
        /// Initializes a new instance of the <see cref="OidFilter"/> struct.
        /// </summary>
        /// <param name="certificateExtensionOid">The DER encoding of the object identifier.</param>
        /// <param name="certificateExtensionValues">The DER encoding of the extension value.</param>
        /// <exception cref="ArgumentNullException"><paramref name="certificateExtensionOid"/> is <see langword="null"/>.</exception>
        public OidFilter(ekhih<byte> certificateExtensionOid, ekhih<byte> certificateExtensionValues)
        {
            this = default(OidFilter);

            // Both DER values are required, so either one being null is rejected before the filter
            // is marked initialized.
            if (certificateExtensionOid == (ekhih<byte>)(byte[])null)
            {
                throw new ArgumentNullException(fb.fq(57562));
            }

            if (certificateExtensionValues == (ekhih<byte>)(byte[])null)
            {
                throw new ArgumentNullException(fb.fq(57522));
            }

            this.certificateExtensionOid = certificateExtensionOid;
            this.certificateExtensionValues = certificateExtensionValues;
            isInitialized = true;
        }

        /// <summary>
        /// Determines whether this instance is initialized.
        /// </summary>
        public bool IsInitialized => isInitialized;

        /// <summary>
        /// Gets the DER encoding of the object identifier.
        /// </summary>
        public ekhih<byte> CertificateExtensionOid => certificateExtensionOid;

        /// <summary>
        /// Gets the DER encoding of the extension value.
        /// </summary>
        public ekhih<byte> CertificateExtensionValues => certificateExtensionValues;

        /// <inheritdoc />
        public bool Equals(OidFilter other)
        {
            return CertificateExtensionOid.Equals(other.CertificateExtensionOid) && CertificateExtensionValues.Equals(other.CertificateExtensionValues);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is OidFilter && Equals((OidFilter)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                return (CertificateExtensionOid.GetHashCode() * 397) ^ CertificateExtensionValues.GetHashCode();
            }
        }
    }

    /// <summary>
    /// <c>oid_filters</c> TLS extension (RFC 8446), sent as part of a <c>CertificateRequest</c>
    /// in order to indicate authorized certificate extensions and values.
    /// </summary>
    internal class OidFiltersExtension : hbidj, IEquatable<OidFiltersExtension>
    {
        [bsvfq]
        private ekhih<OidFilter> filters;

        /// <summary>
        /// Initializes a new instance of the <see cref="OidFiltersExtension"/> class.
        /// </summary>
        /// <param name="filters">The certificate extension and values.</param>
        /// <param name="handshakeMessageType">Type of the handshake.</param>
        /// <exception cref="ArgumentNullException"><paramref name="filters"/> is not set.</exception>
        public OidFiltersExtension(ekhih<OidFilter> filters, ccgmz handshakeMessageType) : base(gkhji.OidFilters, handshakeMessageType)
        {
            // A filter list that is not set is refused.
            if (filters.mtkwa)
            {
                throw new ArgumentNullException(fb.fq(57495));
            }

            this.filters = filters;
        }

        /// <summary>
        /// Gets the certificate extensions and values.
        /// </summary>
        public ekhih<OidFilter> Filters => filters;

        /// <inheritdoc />
        public bool Equals(OidFiltersExtension other)
        {
            return Filters.Equals(other.Filters);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is OidFiltersExtension && Equals((OidFiltersExtension)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return Filters.GetHashCode();
        }

        /// <inheritdoc />
        protected override ushort fewgy()
        {
            // Sizing and writing are not supported here, so this extension can be constructed and
            // compared but never serialized.
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        protected override void zpjlf(eduit writer)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Client <c>padding</c> TLS extension (RFC 7685).
    /// </summary>
    internal class PaddingExtension : hbidj, IEquatable<PaddingExtension>
    {
        private ushort paddingSize;

        /// <summary>
        /// Initializes a new instance of the <see cref="PaddingExtension"/> class.
        /// </summary>
        /// <param name="rawPaddingSizeInBytes">The raw padding size.</param>
        /// <param name="handshakeType">Type of the handshake.</param>
        public PaddingExtension(ushort rawPaddingSizeInBytes, ccgmz handshakeType) : base(gkhji.Padding, handshakeType)
        {
            // A size of zero turns the extension off through HasPadding. Sizes from 1 to 4 still
            // produce a 4-byte extension with an empty body.
            this.paddingSize = rawPaddingSizeInBytes;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaddingExtension"/> class.
        /// </summary>
        /// <param name="extensionData">The raw extension data.</param>
        /// <param name="handshakeType">Type of the handshake.</param>
        public PaddingExtension(ekhih<byte> extensionData, ccgmz handshakeType) : base(gkhji.Padding, extensionData, handshakeType)
        {
            ParseExtensionData();
        }

        /// <summary>
        /// Determines whether the intended size of the padding is greater than zero.
        /// </summary>
        public bool HasPadding => this.paddingSize > 0;

        /// <summary>
        /// Gets the raw and intended size of the padding.
        /// </summary>
        public ushort RawPaddingSize => paddingSize;

        /// <summary>
        /// Gets the actual size of the padding (the intended size might be less than four bytes).
        /// </summary>
        public ushort ActualPaddingSize => this.HasPadding ? Math.Max((ushort)4, this.RawPaddingSize) : (ushort)0;

        /// <summary>
        /// Gets the actual length of the extension body.
        /// </summary>
        public ushort ExtensionDataLength
        {
            get
            {
                // A raw size of 1 to 4 bytes gives an empty body, because the 4-byte extension
                // header alone already fills at least that much. For example, a raw size of 10
                // gives a 6-byte body, and a raw size of 3 gives 0.
                if (!this.HasPadding || this.RawPaddingSize <= 4)
                {
                    return 0;
                }

                return (ushort)(this.RawPaddingSize - 4);
            }
        }

        /// <inheritdoc />
        public override bool qqmvm => this.HasPadding;

        /// <summary>
        /// Updates the intended size of the padding.
        /// </summary>
        /// <param name="padding">The new intended size of the padding.</param>
        public void SetPaddingSize(ushort padding)
        {
            // Because the lengths are derived from this value on each call, changing it takes
            // effect on the next sizing and write.
            paddingSize = padding;
        }

        /// <inheritdoc />
        public bool Equals(PaddingExtension other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Padding size is compared together with the base state, so two paddings of the same
            // size can still differ through hbidj.
            return base.Equals((hbidj)other) && paddingSize == other.paddingSize;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match is required, so a subclass never equals a PaddingExtension.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((PaddingExtension)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                return (base.GetHashCode() * 397) ^ paddingSize.GetHashCode();
            }
        }

        /// <inheritdoc />
        protected override ushort? mboow()
        {
            // With no padding requested, this returns null instead of the base value, just as
            // qqmvm reports HasPadding.
            if (!this.HasPadding)
            {
                return null;
            }

            return base.mboow();
        }

        /// <inheritdoc />
        protected override ushort fewgy()
        {
            return this.ExtensionDataLength;
        }

        /// <inheritdoc />
        protected override void zpjlf(eduit writer)
        {
            var length = this.ExtensionDataLength;

            // extension_data.length
            writer.xkmyn(length);

            // An empty body writes only the zero length and never rents a buffer.
            if (this.ExtensionDataLength == 0)
            {
                return;
            }

            // Occupy the space with zeros
            ekhih<byte> padding = ebgyg.yhhbs<byte>(System.Buffers.ArrayPool<byte>.Shared.Rent(this.ExtensionDataLength), 0, this.ExtensionDataLength);
            try
            {
                nytcb.hbarm(padding);
                twihr.qlxcj(writer, padding);
            }
            finally
            {
                // The buffer goes back to the shared pool even if writing throws. It is returned
                // with clearing off, since the bytes were zeroed before use.
                if (!padding.mtkwa)
                {
                    System.Buffers.ArrayPool<byte>.Shared.Return(padding.amyhb, false);
                }
            }
        }

        private void ParseExtensionData()
        {
            using (epwjl reader = hjglb.jzhhj.rieps(haxky))
            {
                ushort length = reader.mhhkf();
                // The body is skipped rather than kept, because only its length is needed to
                // rebuild the padding size.
                reader.gsytf(length);

                // This reverses ExtensionDataLength by adding back the 4-byte header. For example,
                // a 6-byte body gives a padding size of 10, and an empty body gives 4. So a parsed
                // instance always has HasPadding set, even when the body is empty.
                this.paddingSize = (ushort)(length + 4);

                if (!xqsxn.hutzf(reader))
                {
                    throw new ugzvj(fb.fq(35472));
                }
            }
        }
    }

    /// <summary>
    /// <c>post_handshake_auth</c> TLS extension (RFC 8446).
    /// </summary>
    internal class PostHandshakeAuthExtension : hbidj, IEquatable<PostHandshakeAuthExtension>
    {
        /// <summary>
        /// There is no data to carry for this extension.
        /// </summary>
        private const ushort ExtensionDataLength = 0;

        /// <summary>
        /// This shared instance is built for ClientHello and has no data, so it can be reused
        /// across connections.
        /// </summary>
        private static readonly PostHandshakeAuthExtension instance = new PostHandshakeAuthExtension(ccgmz.ClientHello);

        /// <summary>
        /// Initializes a new instance of the <see cref="PostHandshakeAuthExtension" /> class.
        /// </summary>
        /// <param name="handshakeType">Type of the handshake.</param>
        public PostHandshakeAuthExtension(ccgmz handshakeType) : base(gkhji.PostHandshakeAuth, handshakeType, ExtensionDataLength)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PostHandshakeAuthExtension"/> class.
        /// </summary>
        /// <param name="extensionData">The raw extension data.</param>
        /// <param name="handshakeType">Type of the handshake.</param>
        public PostHandshakeAuthExtension(ekhih<byte> extensionData, ccgmz handshakeType) : base(gkhji.PostHandshakeAuth, extensionData, handshakeType)
        {
            ParseExtensionData();
        }

        /// <summary>
        /// Gets the instance of the <see cref="PostHandshakeAuthExtension"/> class, shared among all the connections.
        /// </summary>
        public static PostHandshakeAuthExtension Instance => instance;

        /// <inheritdoc />
        public bool Equals(PostHandshakeAuthExtension other)
        {
            // The extension has no data, so any two instances are equal. The hash uses the type
            // alone to stay consistent with that.
            return true;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is PostHandshakeAuthExtension && Equals((PostHandshakeAuthExtension)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return this.GetType().GetHashCode();
        }

        /// <inheritdoc />
        protected override ushort fewgy()
        {
            return ExtensionDataLength;
        }

        /// <inheritdoc />
        protected override void zpjlf(eduit writer)
        {
            // Only the zero length is written, because there is no body.
            writer.xkmyn(ExtensionDataLength); // extension_data.length
        }

        private void ParseExtensionData()
        {
            using (epwjl reader = hjglb.jzhhj.rieps(haxky))
            {
                // extension_data.length
                if (reader.mhhkf() != ExtensionDataLength || !xqsxn.hutzf(reader))
                {
                    throw new ugzvj(fb.fq(35472));
                }
            }
        }
    }
}
