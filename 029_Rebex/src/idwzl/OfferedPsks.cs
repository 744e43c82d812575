using idwzl;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol;
using System;

namespace idwzl
{
    /// <summary>
    /// Represents offered PSKs of the pre_shared_key (<see cref="hknxx.ewnon"/>) extension from Client Hello message.
    /// </summary>
    internal struct OfferedPsks : IEquatable<OfferedPsks>
    {
        /// <summary> Minimum length in bytes of <see cref="Identities"/> item. </summary>
        public const int MinIdentitiesLength = 7;
        /// <summary> Maximum length in bytes of <see cref="Identities"/> item. </summary>
        public const int MaxIdentitiesLength = ushort.MaxValue;
        /// <summary> Minimum length in bytes of <see cref="Binders"/> item. </summary>
        public const int MinBindersLength = 33;
        /// <summary> Maximum length in bytes of <see cref="Binders"/> item. </summary>
        public const int MaxBindersLength = ushort.MaxValue;
        /// <summary> Message used when identities and binders differ in count. </summary>
        public const string LengthMismatchMessage = "Identities and binders should have same length.";
        /// <summary>
        /// Holds either a single identity or a list; the code checks ugpij to pick between oreul
        /// and itptk.
        /// </summary>
        [oasrs] private gplik<PskIdentity> identities;
        [oasrs] private gplik<PskBinderEntry> binders;
        /// <summary>
        /// Only the validating constructor sets this; a default instance stays false, and
        /// EnsureValid then rejects serialization.
        /// </summary>
        [oasrs] private bool isValid;

        /// <summary>
        /// Initializes a new instance of the <see cref="OfferedPsks"/> struct.
        /// </summary>
        /// <param name="psk_identities">List of offered PSK identities.</param>
        /// <param name="psk_binders">List of offered PSK binders. There should be one binder for each PSK identity.</param>
        public OfferedPsks(gplik<PskIdentity> psk_identities, gplik<PskBinderEntry> psk_binders)
        {
            // Each identity is checked with its own IsValid, both in the single-item form and in
            // the list form.
            if ((psk_identities.arngb) || (psk_identities.ugpij && !psk_identities.oreul.IsValid) || (psk_identities.rkbuo && !AreIdentitiesValid(psk_identities)))
                throw new ArgumentException("identities");

            if ((psk_binders.arngb) || (psk_binders.ugpij && !psk_binders.oreul.IsValid) || (psk_binders.rkbuo && !AreBindersValid(psk_binders)))
                throw new ArgumentException("binders");

            // The counts must match because binder i belongs to identity i; a mismatch is rejected
            // here rather than when the extension is written.
            if (psk_identities.dpitr != psk_binders.dpitr) throw new ArgumentException(LengthMismatchMessage);

            this.identities = psk_identities;
            this.binders = psk_binders;
            this.isValid = true;
        }

        /// <summary>
        /// pomocná metoda nad seznamem <see cref="PskIdentity"/>, která zjistí, zda jsou všechny položky validní
        /// </summary>
        /// <param name="psk_identities"></param>
        /// <returns></returns>
        private static bool AreIdentitiesValid(gplik<PskIdentity> psk_identities)
        {
            using (var enumerator = psk_identities.wyujb())
            {
                while (enumerator.MoveNext())
                    if (!enumerator.Current.IsValid) return false;
            }

            return true;
        }
        /// <summary>
        /// pomocná metoda nad seznamem <see cref="PskBinderEntry"/>, která zjistí, zda jsou všechny položky validní
        /// </summary>
        /// <param name="psk_binders"></param>
        /// <returns></returns>
        private static bool AreBindersValid(gplik<PskBinderEntry> psk_binders)
        {
            using (var enumerator = psk_binders.wyujb())
            {
                while (enumerator.MoveNext())
                    if (!enumerator.Current.IsValid) return false;
            }

            return true;
        }

        /// <summary> Gets value. </summary>
        /// <value> List of offered PSK identities. </value>
        public gplik<PskIdentity> Identities => identities;
        /// <summary> Gets value. </summary>
        /// <value> List of offered PSK binders. There should be one binder for each PSK identity. </value>
        public gplik<PskBinderEntry> Binders => binders;

        /// <summary> Indicates whether this instance was created with valid <see cref="Identities"/> and <see cref="Binders"/>. </summary>
        /// <value> True if extension is valid. </value>
        public bool IsValid => isValid;

        #region Implementation of IEquatable<OfferedPsks>

        /// <inheritdoc />
        public bool Equals(OfferedPsks other) => this.Identities.Equals(other.Identities) && this.Binders.Equals(other.Binders);
        #endregion


        /// <inheritdoc />
        public override bool Equals(object obj) => !ReferenceEquals(null, obj) && obj is OfferedPsks offeredPsks && Equals(offeredPsks);

        /// <inheritdoc />
        public override int GetHashCode() => (this.Identities.GetHashCode() * 397) ^ this.Binders.GetHashCode();


        #region IItemSerializableSize implementation

        /// <summary>
        /// Gets serialized size length.
        /// </summary>
        /// <returns>Byte size of item including fields was SerializedSize.</returns>
        public int GetSerializedSize()
        {
            EnsureValid();

            // Identities vector length (2 bytes) + identities + binders vector length (2 bytes) + binders
            return 2 + GetIdentitiesLength() + 2 + GetBindersLength();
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

            // Identities go first, then the binders vector, matching the layout that Deserialize
            // reads.
            WriteIdentities(packetStream);
            packetStream.mzeua(GetBindersLength());

            if (binders.ugpij)
            {
                binders.oreul.Serialize(packetStream);
                return;
            }

            using (var enumerator = Binders.wyujb())
            {
                while (enumerator.MoveNext())
                    enumerator.Current.Serialize(packetStream);
            }
        }
        #endregion

        /// <summary>
        /// Deserialize from BigEndianDataReader
        /// </summary>
        /// <param name="bigEndianDataReader">BigEndianDataReader</param>
        /// <returns>Offered PSK identities and binders.</returns>
        public static OfferedPsks Deserialize(apdrh bigEndianDataReader)
        {
            if (bigEndianDataReader == null) throw new ArgumentNullException(nameof(bigEndianDataReader));

            var identitiesLength = bigEndianDataReader.cslix();

            // 7 is the smallest identity entry, a 2-byte length plus 1 byte plus a 4-byte age, so
            // anything shorter cannot hold one identity.
            if ((identitiesLength < MinIdentitiesLength) || (identitiesLength > MaxIdentitiesLength))
                throw new Tls13SyntaxException($"Invalid raw (byte[]) data for extension.");

            var identities = dauak.zpjwg(bigEndianDataReader, PskIdentity.Reader, identitiesLength);

            var bindersLength = bigEndianDataReader.cslix();


            // 33 is the smallest binder entry, a 1-byte length plus a 32-byte binder.
            if ((bindersLength < MinBindersLength) || (bindersLength > MaxBindersLength))
                throw new Tls13SyntaxException($"Invalid raw (byte[]) data for extension.");

            var binders = dauak.zpjwg(bigEndianDataReader, PskBinderEntry.Reader, bindersLength);

            // The constructor checks again that each entry is valid and that the counts match, so
            // a parsed message with unequal counts throws ArgumentException instead of a syntax
            // error.
            return new OfferedPsks((gplik<PskIdentity>)identities, (gplik<PskBinderEntry>)binders);
        }

        #region IItemHandshakeSerializableSize implementation

        /// <inheritdoc />
        public int GetBindersSize()
        {
            // Binders vector length (2) + binders.
            return 2 + GetBindersLength();
        }
        #endregion


        #region Internal Mechanics

        /// <summary>
        /// Writes all identities to the stream.
        /// </summary>
        /// <param name="packetStream"></param>
        private void WriteIdentities(hhquf packetStream)
        {
            packetStream.mzeua(GetIdentitiesLength());

            if (identities.ugpij)
            {
                identities.oreul.Serialize(packetStream);
                return;
            }

            foreach (var identity in identities.itptk)
                identity.Serialize(packetStream);
        }

        /// <summary>
        /// Ensures that the instance was created by the validating constructor.
        /// </summary>
        private void EnsureValid()
        {
            if (!IsValid) hlyon.pbroe<OfferedPsks>();
        }
        private ushort GetBindersLength()
        {
            // The sum is cast to ushort without a check, so it only fits when the total stays at
            // or under 65535 bytes.
            if (binders.ugpij) return (ushort)(binders.oreul.GetSerializedSize());

            int itemLength = 0;
            foreach (var binder in binders.itptk)
                itemLength += binder.GetSerializedSize();

            return (ushort)itemLength;
        }
        private ushort GetIdentitiesLength()
        {
            if (identities.ugpij) return (ushort)(identities.oreul.GetSerializedSize());

            int itemLength = 0;
            foreach (var identity in identities.itptk)
                itemLength += identity.GetSerializedSize();

            return (ushort)itemLength;
        }
        #endregion
    }
}
