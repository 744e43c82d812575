/*
 * Models offered pre-shared keys: a list of PSK identities and a matching list of binder entries,
 * each stored as either one item or an array. The constructor is the only gate for validity: it
 * requires both lists to be non-empty, every element to be valid and the counts to be equal, and
 * only then sets IsValid. The length and write methods refuse a default instance. The wire form is
 * two vectors, each prefixed by a 2-byte byte length, and GetTlsLength, ToTlsStream and
 * FromTlsStream all follow that layout.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using static Rebex.Net.Tls13.Utils.Tls13Tools;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions {
	internal struct OfferedPsks : IEquatable<OfferedPsks> {
		private readonly OneItemOrArray<PskIdentity> _identities;
		private readonly OneItemOrArray<PskBinderEntry> _binders;
		private readonly bool _isValid;

		/// <summary>
		/// This 7-byte lower bound on the identities vector is checked by FromTlsStream before any
		/// entry is read.
		/// </summary>
		public const int MIN_IDENTITIES_SIZE = 2 + 2 + 3;
		public const int MAX_IDENTITIES_SIZE = 65535;

		/// <summary>
		/// 33 is one binder of the minimum 32 bytes plus its 1-byte length prefix, matching what
		/// PskBinderEntry.GetTlsLength computes.
		/// </summary>
		public const int MIN_BINDERS_SIZE = 33;
		public const int MAX_BINDERS_SIZE = 65535;

		public const string IDENTITIES_BINDERS_DOES_NOT_MATCH_ERROR = "Identities and binders should have same length.";

		public OfferedPsks (OneItemOrArray<PskIdentity> identities, OneItemOrArray<PskBinderEntry> binders)
		{
			if (identities.IsEmpty)
				throw new ArgumentException (nameof (identities));
			if ((identities.HasOneItem && !identities.OneItem.IsValid) || (identities.HasArray && !checkIdentitiesArray (identities)))
				throw new ArgumentException (nameof (identities));
			if (binders.IsEmpty)
				throw new ArgumentException (nameof (binders));
			if ((binders.HasOneItem && !binders.OneItem.IsValid) || (binders.HasArray && !checkBindersArray (binders)))
				throw new ArgumentException (nameof (binders));
			// A count mismatch is reported here with ArgumentException, even when FromTlsStream
			// parsed two well-formed but unequal vectors.
			if (identities.Count != binders.Count)
				throw new ArgumentException (IDENTITIES_BINDERS_DOES_NOT_MATCH_ERROR);

			_identities = identities;
			_binders = binders;
			_isValid = true;
		}

		private static bool checkIdentitiesArray (OneItemOrArray<PskIdentity> identities)
		{
			using (var enumerator = identities.GetEnumerator ())
				while (enumerator.MoveNext ()) {
					if (!enumerator.Current.IsValid)
						return false;
				}
			return true;
		}

		private static bool checkBindersArray (OneItemOrArray<PskBinderEntry> binders)
		{
			using (var enumerator = binders.GetEnumerator ())
				while (enumerator.MoveNext ()) {
					if (!enumerator.Current.IsValid)
						return false;
				}
			return true;
		}

		public OneItemOrArray<PskIdentity> Identities
		{
			get { return _identities; }
		}

		public OneItemOrArray<PskBinderEntry> Binders
		{
			get { return _binders; }
		}

		public bool IsValid
		{
			get { return _isValid; }
		}

		public bool Equals (OfferedPsks other)
		{
			return Identities.Equals (other.Identities) && Binders.Equals (other.Binders);
		}

		public override bool Equals (object obj)
		{
			if (obj == null)
				return false;
			return obj is OfferedPsks && Equals ((OfferedPsks) obj);
		}

		public override int GetHashCode ()
		{
			unchecked {
				return (Identities.GetHashCode () * 397) ^ Binders.GetHashCode ();
			}
		}

		public int GetTlsLength ()
		{
			throwIfNotValid ();
			// Example: one identity of TLS length 10 and one 32-byte binder (33) give 2 + 10 + 2 +
			// 33 = 47.
			return 2 + getIdentitiesTlsLength () + 2 + getBindersTlsLength ();
		}

		public void ToTlsStream (PacketStream stream)
		{
			if (stream == null)
				throw new ArgumentNullException (nameof (stream));
			throwIfNotValid ();

			writeIdentities (stream);
			// The binders vector's length prefix follows the complete identities vector.
			stream.Write (getBindersTlsLength ());
			if (_binders.HasOneItem) {
				var entry = _binders.OneItem;
				entry.ToTlsStream (stream);
			} else {
				foreach (var entry in Binders)
					entry.ToTlsStream (stream);
			}
		}

		public static OfferedPsks FromTlsStream (IBigEndianDataReader bigEndianDataReader)
		{
			if (bigEndianDataReader == null)
				throw new ArgumentNullException (nameof (bigEndianDataReader));

			var identitiesSize = bigEndianDataReader.ReadUInt16 ();
			if (identitiesSize < MIN_IDENTITIES_SIZE || identitiesSize > MAX_IDENTITIES_SIZE)
				throw new Tls13SyntaxException ("Invalid raw (byte[]) data for extension.");
			// The declared size and the per-entry reader go to ReadTlsArrayView, and the
			// constructor below checks the result again.
			var identities = bigEndianDataReader.ReadTlsArrayView (PskIdentity.FromTlsStreamFunc, identitiesSize);

			var bindersSize = bigEndianDataReader.ReadUInt16 ();
			if (bindersSize < MIN_BINDERS_SIZE || bindersSize > MAX_BINDERS_SIZE)
				throw new Tls13SyntaxException ("Invalid raw (byte[]) data for extension.");
			var binders = bigEndianDataReader.ReadTlsArrayView (PskBinderEntry.FromTlsStreamFunc, bindersSize);

			return new OfferedPsks (identities, binders);
		}

		/// <summary>
		/// Size of the whole binders vector including its 2-byte prefix, e.g. 35 for one 32-byte
		/// binder; PresharedKeyExtension.GetBindersLength returns this value.
		/// </summary>
		public int GetBindersVectorLength ()
		{
			return 2 + getBindersTlsLength ();
		}

		private void writeIdentities (PacketStream stream)
		{
			stream.Write (getIdentitiesTlsLength ());
			if (_identities.HasOneItem) {
				var identity = _identities.OneItem;
				identity.ToTlsStream (stream);
			} else {
				foreach (var identity in _identities.Items)
					identity.ToTlsStream (stream);
			}
		}

		private void throwIfNotValid ()
		{
			if (!IsValid)
				ThrowObjectIsNotValid<OfferedPsks> ();
		}

		private ushort getBindersTlsLength ()
		{
			if (_binders.HasOneItem) {
				var binderEntry = _binders.OneItem;
				return (ushort) binderEntry.GetTlsLength ();
			}

			var bindersLength = 0;
			// Sums each entry's own TLS length (1 plus its value bytes) and truncates the total to
			// 16 bits for the prefix.
			foreach (var binderEntry in _binders.Items)
				bindersLength += binderEntry.GetTlsLength ();
			return (ushort) bindersLength;
		}

		private ushort getIdentitiesTlsLength ()
		{
			if (_identities.HasOneItem) {
				var identity = _identities.OneItem;
				return (ushort) identity.GetTlsLength ();
			}

			var identitiesLength = 0;
			foreach (var identity in _identities.Items)
				identitiesLength += identity.GetTlsLength ();
			return (ushort) identitiesLength;
		}
	}
}
