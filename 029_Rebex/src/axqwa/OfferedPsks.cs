/*
 * Holds the identities and binders of an offered PSK list and handles their wire form: a UInt16
 * byte length and the identities, then a UInt16 byte length and the binders. The constructor
 * validates both lists and requires equal counts. It is the only place IsValid is set, so
 * GetBytesCount and Write refuse a default value. ConsumeFrom parses the two length-bounded lists
 * and passes them through the same constructor, so parsed data meets the same checks.
 */
namespace axqwa
{
	using System;
	using System.Net.Security;
	using Rebex.Net;
	using Rebex.Net.Tls13;

	internal struct OfferedPsks : IEquatable<OfferedPsks>
	{
		public const int MinIdentitiesLength = 7;
		public const int MaxIdentitiesLength = 65535;
		/// <summary>
		/// The smallest binder is one length byte plus 32 data bytes.
		/// </summary>
		public const int MinBindersLength = 33;
		public const int MaxBindersLength = 65535;
		public const string ExceptionIdentitiesAndBindersHaveDifferentLengths =
			"Identities and binders should have same length.";


		public OfferedPsks(
			Optional<PskIdentity> identities,
			Optional<PreSharedKeyExtensionBinder> binders
		)
		{
			// A closed Optional, an invalid single item, or any invalid item in a many-item list
			// is refused.
			if (identities.IsClosed ||
			    (identities.HasOne && !identities.SingleItem.IsValid) ||
			    (identities.HasMany && !VerifyPreSharedKeyEntityIsValid(identities))) {
				throw new ArgumentException("identities");
			}

			if (binders.IsClosed ||
			    (binders.HasOne && !binders.SingleItem.IsValid) ||
			    (binders.HasMany && !VerifyPreSharedKeyExtensionBinderIsValid(binders))) {
				throw new ArgumentException("binders");
			}

			// Each identity needs one binder, so two identities with one binder are refused.
			if (identities.ElementCount != binders.ElementCount) {
				throw new ArgumentException(ExceptionIdentitiesAndBindersHaveDifferentLengths);
			}

			Identities = identities;
			Binders = binders;
			IsValid = true;
		}

		private static bool VerifyPreSharedKeyEntityIsValid(Optional<PskIdentity> identities)
		{
			using (var enumerator = identities.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					if (!enumerator.Current.IsValid) {
						return false;
					}
				}
			}

			return true;
		}

		private static bool VerifyPreSharedKeyExtensionBinderIsValid(
			Optional<PreSharedKeyExtensionBinder
			> identities)
		{
			using (var enumerator = identities.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					if (!enumerator.Current.IsValid) {
						return false;
					}
				}
			}

			return true;
		}


		public Optional<PskIdentity> Identities { get; }

		public Optional<PreSharedKeyExtensionBinder> Binders { get; }

		public bool IsValid { get; }


		#region IEquatable

		public bool Equals(OfferedPsks other)
		{
			if (Identities.Equals(other.Identities)) {
				return Binders.Equals(other.Binders);
			}

			return false;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) {
				return false;
			}

			return obj is OfferedPsks && Equals((OfferedPsks)obj);
		}

		public override int GetHashCode()
		{
			return Identities.GetHashCode() * 397 ^ Binders.GetHashCode();
		}

		#endregion

		public int GetBytesCount()
		{
			RequireValid();
			// For identities totalling 10 bytes and one 33-byte binder this gives 2 + 10 + 2 + 33
			// = 47.
			return 2 + GetIdentitiesLength() + 2 + GetBindersLength();
		}

		public void Write(MemoryStream stream)
		{
			if (stream is null) {
				throw new ArgumentNullException(nameof(stream));
			}

			RequireValid();

			WriteIdentities(stream);

			stream.WriteUInt16BigEndian(GetBindersLength());
			// A single binder is written directly; otherwise each binder is written in order.
			if (Binders.HasOne) {
				var item = Binders.SingleItem;
				item.Write(stream);
			} else {
				using (var enumerator = Binders.GetEnumerator()) {
					while (enumerator.MoveNext()) {
						var item = enumerator.Current;
						item.Write(stream);
					}
				}
			}
		}

		public static OfferedPsks ConsumeFrom(BigEndianDataReader bigEndianDataReader)
		{
			if (bigEndianDataReader is null) {
				throw new ArgumentNullException(nameof(bigEndianDataReader));
			}

			var identitiesLength = bigEndianDataReader.ReadUInt16();
			// Declared lengths outside the bounds are syntax errors, raised before any item is
			// read.
			if (identitiesLength < MinIdentitiesLength || identitiesLength > MaxIdentitiesLength) {
				throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
			}
			var identities = bigEndianDataReader.ReadRemainingItemsChecked<PskIdentity>(
				PskIdentity.Consumer,
				identitiesLength
			);

			var bindersLength = bigEndianDataReader.ReadUInt16();
			if (bindersLength < MinBindersLength || bindersLength > MaxBindersLength) {
				throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
			}
			var binders = bigEndianDataReader.ReadRemainingItemsChecked<PreSharedKeyExtensionBinder>(
				PreSharedKeyExtensionBinder.Consumer,
				bindersLength
			);

			// The constructor reapplies its validity and count checks to the parsed lists.
			return new OfferedPsks((Optional<PskIdentity>)identities, (Optional<PreSharedKeyExtensionBinder>)binders);
		}

		/// <summary>
		/// Size of the binders list including its two-byte prefix: one 33-byte binder gives 35.
		/// </summary>
		public int GetBindersBytesCount()
		{
			return 2 + GetBindersLength();
		}

		private void WriteIdentities(MemoryStream stream)
		{
			stream.WriteUInt16BigEndian(GetIdentitiesLength());
			if (Identities.HasOne) {
				var item = Identities.SingleItem;
				item.Write(stream);
			} else {
				foreach (var identity in Identities.Items) {
					identity.Write(stream);
				}
			}
		}

		/// <summary>
		/// Called by GetBytesCount and Write so that a default value fails before any length is
		/// computed.
		/// </summary>
		private void RequireValid()
		{
			if (!IsValid) {
				ExceptionHelpers.ThrowUninitalizedStructException<OfferedPsks>();
			}
		}

		/// <summary>
		/// Sums each binder's length byte plus its data, and casts the result to UInt16.
		/// </summary>
		private ushort GetBindersLength()
		{
			if (Binders.HasOne) {
				var item = Binders.SingleItem;
				return (ushort)item.GetBytesCount();
			} else {
				var length = 0;
				foreach (var item in Binders.Items) {
					length += item.GetBytesCount();
				}

				return (ushort)length;
			}
		}

		/// <summary>
		/// Performs the same summation over the identities, using each identity's GetBytesCount.
		/// </summary>
		private ushort GetIdentitiesLength()
		{
			if (Identities.HasOne) {
				var item = Identities.SingleItem;
				return (ushort)item.GetBytesCount();
			} else {
				var length = 0;
				foreach (var item in Identities.Items) {
					length += item.GetBytesCount();
				}

				return (ushort)length;
			}
		}
	}
}
