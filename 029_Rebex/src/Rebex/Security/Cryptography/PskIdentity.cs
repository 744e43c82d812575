/*
 * Holds one PSK identity entry: an identity byte string of 1 to 65535 bytes plus a 32-bit age
 * value, and moves it to and from its wire form. Read consumes a big-endian 2-byte length, that
 * many identity bytes and the 4-byte age, then passes them through the constructor so received
 * data gets the same length check. Serialize writes the same three fields in that order, and
 * ByteLength reports their total size. HasValue tells constructed values from default ones, and
 * ByteLength and Serialize refuse default instances.
 */
using System;

namespace Rebex.Security.Cryptography
{
    /// <summary>
    ///     Represents PSK ClientIdentity in <see cref="PreSharedKeyExtension" />.
    /// </summary>
    internal struct PskIdentity : IEquatable<PskIdentity>
    {
        public const int MaxIdentityLength = 65535;
        public const int MinIdentityLength = 1;

        /// <summary>
        ///     Creates psk identity.
        /// </summary>
        /// <param name="identity">
        ///     PSK Identity.
        /// </param>
        /// <param name="obfuscatedTicketAge">
        ///     Age of a ticket in milliseconds.
        /// </param>
        public PskIdentity(FixedList<byte> identity, uint obfuscatedTicketAge)
        {
            // Assigning default first sets every field, so the getter-only properties can be
            // assigned below; a default(PskIdentity) keeps HasValue false.
            this = default(PskIdentity);
            // A missing or empty list fails here. Read cannot exceed the upper bound because its
            // 16-bit length tops out at 65535, but a caller-built list can.
            if (identity.IsNullOrEmpty || identity.Count > MaxIdentityLength || identity.Count < MinIdentityLength) throw new ArgumentException(nameof(identity));
            Identity = identity;
            ObfuscatedTicketAge = obfuscatedTicketAge;
            HasValue = true;
        }

        /// <summary>
        ///     Determines whether this instance is different than <c>default</c>.
        /// </summary>
        public bool HasValue { get; }

        /// <summary>
        ///     Identity.
        /// </summary>
        public FixedList<byte> Identity { get; }

        /// <summary>
        ///     Obfuscated ticket age.
        /// </summary>
        public uint ObfuscatedTicketAge { get; }

        /// <inheritdoc />
        public bool Equals(PskIdentity other)
        {
            // HasValue is not compared; two instances match when their identity lists and age
            // values match.
            return Identity.Equals(other.Identity) && ObfuscatedTicketAge == other.ObfuscatedTicketAge;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is PskIdentity && Equals((PskIdentity) obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                // unchecked lets the multiply wrap on overflow, and the age is cast to int so
                // values above int.MaxValue still hash, as negative numbers.
                return (Identity.GetHashCode() * 397) ^ (int) ObfuscatedTicketAge;
            }
        }

        /// <summary>
        ///     Computes the memory space required to serialize this instance.
        /// </summary>
        public int ByteLength()
        {
            // A default instance has no identity to size, so this throws for it. Example: a
            // 10-byte identity needs 2 + 10 + 4 = 16 bytes.
            EnsureHasValue();

            // Length of serialized object is Length of identity (2 bytes) + identity bytes + ObfuscatedAge (4 bytes)
            return 2 + Identity.Count + 4;
        }

        /// <summary>
        ///     Reads the <see cref="PskIdentity" /> instance from given <see cref="IDataReader" />.
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="bigEndianDataReader" /> is <c>null</c>.</exception>
        public static PskIdentity Read(IDataReader bigEndianDataReader)
        {
            if (bigEndianDataReader is null) throw new ArgumentNullException(nameof(bigEndianDataReader));

            // The identity length is an unsigned 16-bit big-endian value. A zero length yields no
            // identity bytes, which the constructor then rejects with ArgumentException.
            var identityLength = bigEndianDataReader.ReadUInt16();
            var id = bigEndianDataReader.ReadBytes(identityLength);
            var age = bigEndianDataReader.ReadUInt32();
            return new PskIdentity(id, age);
        }

        public void Serialize(IDataWriter stream)
        {
            if (stream is null) throw new ArgumentNullException(nameof(stream));
            EnsureHasValue();

            // The cast cannot truncate because the constructor caps Count at 65535.
            stream.WriteUInt16((ushort) Identity.Count);
            TlsWriter.WriteBytes(stream, Identity);
            stream.WriteUInt32(ObfuscatedTicketAge);
        }

        private void EnsureHasValue()
        {
            if (!HasValue) ExceptionThrowHelpers.ThrowInvalidOperationException<PskIdentity>();
        }

        /// <summary>
        /// Exposes Read as a Func so it can be passed where a per-item reader delegate is expected.
        /// </summary>
        public static Func<IDataReader, PskIdentity> Reader = Read;
    }
}
