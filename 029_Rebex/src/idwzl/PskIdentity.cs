using idwzl;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol;
using System;
using System.Linq;

namespace idwzl
{
    /// <summary>
    /// Represents a PSK identity.
    /// </summary>
    internal struct PskIdentity : IEquatable<PskIdentity>
    {
        /// <summary> Maximum length of <see cref="Identity"/>. </summary>
        public const int MaxLength = ushort.MaxValue; // 65535
        /// <summary> Minimum length in bytes of <see cref="Identity"/>. </summary>
        public const int MinLength = 1;
        [oasrs] private bool isValid;
        [oasrs] private supgy<byte> identity;
        /// <summary>
        /// Stored as received; the value is not changed here.
        /// </summary>
        [oasrs] private uint ticketAge;

        /// <summary>
        /// Initializes a new instance of the <see cref="PskIdentity"/> struct.
        /// </summary>
        /// <param name="psk_identity">The identity of pre-shared key.</param>
        /// <param name="obfuscatedTicketAge">An obfuscated ticket age.</param>
        public PskIdentity(supgy<byte> psk_identity, uint obfuscatedTicketAge)
        {
            this = default(PskIdentity);
            // The identity must be 1 to 65535 bytes, which the 2-byte length prefix can hold.
            if ((psk_identity.ffiau) || (psk_identity.gecka > MaxLength) || (psk_identity.gecka < MinLength))
                throw new ArgumentException("identity");

            identity = psk_identity;
            ticketAge = obfuscatedTicketAge;
            isValid = true;
        }

        /// <summary> Gets a value indicating whether this value is valid PSK identity. </summary>
        /// <value> True if .. is valid, false if not. </value>

        public bool IsValid => isValid;

       /// <summary> Gets identity. </summary>
        /// <value> The identity. </value>
        public supgy<byte> Identity => identity;

        /// <summary> Gets age of the obfuscated ticket. </summary>
        /// <value> The age of the obfuscated ticket. </value>
        public uint ObfuscatedTicketAge => ticketAge;

        #region Implementation of IEquatable<PskIdentity>

        /// <inheritdoc />
        public bool Equals(PskIdentity other) => Identity.Equals(other.Identity) && ObfuscatedTicketAge == other.ObfuscatedTicketAge;
        #endregion


        /// <inheritdoc />
        public override bool Equals(object obj) => !ReferenceEquals(null, obj) && obj is PskIdentity pskIdentity && Equals(pskIdentity);

        /// <inheritdoc />
        public override int GetHashCode() { unchecked { return (Identity.GetHashCode() * 397) ^ (int)ObfuscatedTicketAge; } }

        #region IItemSerializableSize implementation

        /// <summary>
        /// Gets serialized size length.
        /// </summary>
        /// <returns>Byte size of item including fields was SerializedSize.</returns>
        public int GetSerializedSize()
        {
            EnsureValid();
            // length: 2B, content + data 4B (32bit)
            return 2 + identity.gecka + 4;
        }

        /// <summary>
        /// Deserializes PskIdentity structure (psk_identity + obfuscated_ticket_age) from bigEndianDataReader.
        /// </summary>
        /// <param name="bigEndianDataReader">Extension raw data reader.</param>
        /// <returns>The deserialized identity entry.</returns>
        public static PskIdentity Deserialize(apdrh bigEndianDataReader)
        {
            if (bigEndianDataReader == null) throw new ArgumentNullException(nameof(bigEndianDataReader));

            var identityLength = bigEndianDataReader.cslix();
            // A zero length reads an empty buffer, and the constructor then throws
            // ArgumentException.
            var buffer = bigEndianDataReader.grilc((int)identityLength);
            var obfuscatedTicket = bigEndianDataReader.vpqdv();

            return new PskIdentity(buffer, obfuscatedTicket);
        }

        /// <summary>
        /// Serializes item. Parameters: &lt;Stream&gt; outputStream.
        /// </summary>
        /// <param name="packetStream"> The outputStream. </param>
        /// <exception cref="ArgumentNullException"> Thrown when one or more required arguments are
        /// null. </exception>
        public void Serialize(hhquf packetStream)
        {
            if (packetStream == null) throw new ArgumentNullException("stream");

            EnsureValid();

            packetStream.mzeua((ushort)(identity.gecka));
            pladd.odcxv(packetStream, identity);
            // The age is written last as 4 bytes, in the same order Deserialize reads it.
            packetStream.mxqyc(ticketAge);
        }
        #endregion

        #region Mechanics 

        /// <summary>
        /// Ensures that the instance was created by the validating constructor.
        /// </summary>
        private void EnsureValid()
        {
            if (!IsValid) hlyon.pbroe<PskIdentity>();
        }
        #endregion

        /// <summary>
        /// OfferedPsks.Deserialize reads identities through this delegate.
        /// </summary>
        [oasrs] public static Func<apdrh, PskIdentity> Reader = Deserialize;
    }
}
