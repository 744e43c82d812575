using idwzl;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol;
using System;

namespace idwzl
{
    /// <summary>
    /// Represents a PSK binder entry.
    /// </summary>
    internal struct PskBinderEntry : IEquatable<PskBinderEntry>
    {
        /// <summary>
        /// Maximum size of item (serialized state).
        /// </summary>
        public const int MaxLength = byte.MaxValue; // 255
        /// <summary>
        /// Minimal size of item (serialized state).
        /// </summary>
        public const int MinLength = 0x20; // 32

        /// <summary>
        /// Only the validating constructor sets this to true.
        /// </summary>
        [oasrs] private bool isValid;
        [oasrs] private supgy<byte> binder;

        /// <summary>
        /// Initializes a new instance of the <see cref="PskBinderEntry"/> struct.
        /// </summary>
        /// <param name="finishedMacHash"></param>
        public PskBinderEntry(supgy<byte> finishedMacHash)
        {
            this = default(PskBinderEntry);

            // Binder length must be 32 to 255 bytes; 255 is also the most a 1-byte length prefix
            // can state.
            if ((finishedMacHash.ffiau) || (finishedMacHash.gecka < MinLength) || (finishedMacHash.gecka > MaxLength))
                throw new ArgumentException("value");

            binder = finishedMacHash;
            isValid = true;
        }


        /// <summary> Gets value. </summary>
        /// <value> The computed MAC of handshake messages from client_hello & OfferedPsks only. Always
        /// set when <see cref="IsValid"/> is true. </value>
        public supgy<byte> Binder => binder;


        /// <summary> Gets a value indicating whether this value is valid PreSharedKey binder entry. </summary>
        /// <value> True if .. is valid, false if not. </value>
        public bool IsValid => isValid;

        #region Implementation of IEquatable<PskBinderEntry>

        /// <inheritdoc />
        public bool Equals(PskBinderEntry other) => Binder.Equals(other.Binder);

        #endregion


        /// <inheritdoc />
        public override bool Equals(object obj) => !ReferenceEquals(null, obj) && obj is PskBinderEntry binderEntry && Equals(binderEntry);

        /// <inheritdoc />
        public override int GetHashCode() => Binder.GetHashCode();

        #region IItemSerializableSize implementation

        /// <summary>
        /// Gets serialized size length, which is 1(length) + binder length.
        /// </summary>
        /// <returns>Byte size of item including fields was SerializedSize.</returns>
        public int GetSerializedSize()
        {
            EnsureValid();
            return 1 + Binder.gecka;
        }

        /// <summary>
        /// Serializes item to streamPacket.
        /// Structure length : 1B - lengthOfData : dataItself.
        /// </summary>
        /// <param name="packetStream"> The outputStream. </param>
        /// <exception cref="ArgumentNullException"> Thrown when one or more required arguments are
        /// null. </exception>
        public void Serialize(hhquf packetStream)
        {
            if (packetStream == null) throw new ArgumentNullException(nameof(packetStream));
            EnsureValid();

            // The check in the constructor keeps the length within 255, so this byte cast does not
            // truncate.
            packetStream.yqvca((byte)(binder.gecka));
            pladd.odcxv(packetStream, binder);
        }
        #endregion

        /// <summary>
        /// Deserialize from BigEndianDataReader
        /// </summary>
        /// <param name="bigEndianDataReader">BigEndianDataReader</param>
        /// <returns>Binder</returns>
        public static PskBinderEntry Deserialize(apdrh bigEndianDataReader)
        {
            if (bigEndianDataReader == null) throw new ArgumentNullException(nameof(bigEndianDataReader));


            // A one-byte length comes first; a value under 32 makes the constructor throw
            // ArgumentException rather than a syntax error.
            var itemSerializedSize = bigEndianDataReader.xkfob();
            var finishedMacHash = bigEndianDataReader.grilc(itemSerializedSize);

            return new PskBinderEntry(finishedMacHash);
        }

        #region Mechanics 

        /// <summary>
        /// Ensures that the instance was created by the validating constructor.
        /// </summary>
        private void EnsureValid()
        {
            if (!IsValid) hlyon.pbroe<PskBinderEntry>();
        }
        #endregion

        /// <summary>
        /// A public static field that can be reassigned; OfferedPsks.Deserialize reads binders
        /// through it.
        /// </summary>
        [oasrs] public static Func<apdrh, PskBinderEntry> Reader = Deserialize;

    }
}
