/*
 * Models the pre-shared key extension in two forms. The client form holds an OfferedPsks list of
 * identities and binders, and the server form holds a single UInt16 stored in selectedGroup. The
 * has-flags record which form is present and steer Write and CalculateLength, while parsing picks
 * the form from Flags. CalculateLength caches the body length in extensionLength and Write emits
 * it, so CalculateLength must be called first.
 */
namespace axqwa
{
	using System;
	using System.Net.Security;
	using Rebex.Net;

	internal class HandshakeExtensionPSK : Extension, IEquatable<HandshakeExtensionPSK>
	{
		/// <summary>
		/// Returned by GetBindersCountPrefixBytesCount when no offered PSKs are held.
		/// </summary>
		private const int OptimalLength = 0;


		/*
		 * Fields.
		 */

		private OfferedPsks offeredPsks;

		/// <summary>
		/// Set only by the client-form constructor; parsed instances leave it false.
		/// </summary>
		private bool isEarlyData;

		private bool hasOfferedPsks;

		private ushort selectedGroup;

		private bool hasSelectedGroup;

		private ushort extensionLength;


		/*
		 * Initialization.
		 */

		public HandshakeExtensionPSK(
			OfferedPsks offeredPsks,
			ExtensionFlags flags,
			bool isEarlyData
		)
			: base(ExtensionType.PreSharedKey, flags)
		{
			if (!offeredPsks.IsValid) {
				throw new ArgumentException(nameof(offeredPsks));
			}

			this.offeredPsks = offeredPsks;
			this.isEarlyData = isEarlyData;
			hasOfferedPsks = true;
			hasSelectedGroup = false;
		}

		public HandshakeExtensionPSK(OfferedPsks offeredPsks, ExtensionFlags flags)
			: this(offeredPsks, flags, false)
		{
		}

		/// <summary>
		/// Server form: only the selected value, with no offered PSKs.
		/// </summary>
		public HandshakeExtensionPSK(ushort selectedGroup, ExtensionFlags flags)
			: base(ExtensionType.PreSharedKey, flags)
		{
			this.selectedGroup = selectedGroup;
			hasSelectedGroup = true;
			hasOfferedPsks = false;
		}

		public HandshakeExtensionPSK(ArrayView<byte> rawData, ExtensionFlags flags)
			: base(ExtensionType.PreSharedKey, rawData, flags)
		{
			InitializeParseData();
		}


		public OfferedPsks OfferedPsks => offeredPsks;

		public ushort SelectedGroup => selectedGroup;

		public bool HasOfferedPsks => hasOfferedPsks;

		public bool HasSelectedGroup => hasSelectedGroup;

		public bool IsEarlyData => isEarlyData;

		/// <summary>
		/// For binders totalling 33 bytes this returns 35, which counts the two-byte binders list
		/// prefix. The server form returns 0.
		/// </summary>
		public int GetBindersCountPrefixBytesCount()
		{
			return HasOfferedPsks
				? OfferedPsks.GetBindersBytesCount()
				: OptimalLength;
		}

		#region Implementation of IEquatable

		public bool Equals(HandshakeExtensionPSK other)
		{
			// Compares the selected value and the offered PSKs. The form flags, the early data
			// marker and the extension flags are not compared.
			if (SelectedGroup == other.SelectedGroup) {
				return OfferedPsks.Equals(other.OfferedPsks);
			}

			return false;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) {
				return false;
			}

			return obj is HandshakeExtensionPSK && Equals((HandshakeExtensionPSK)obj);
		}

		public override int GetHashCode()
		{
			return OfferedPsks.GetHashCode() * 397 ^ SelectedGroup.GetHashCode();
		}

		#endregion

		protected override void Write(MemoryStream packetStream)
		{
			packetStream.WriteUInt16BigEndian(extensionLength);

			if (HasOfferedPsks) {
				offeredPsks.Write(packetStream);
			} else {
				packetStream.WriteUInt16BigEndian(selectedGroup);
			}
		}

		protected override ushort CalculateLength()
		{
			if (HasOfferedPsks) {
				// Client form: identities and binders together with their two-byte list prefixes.
				extensionLength = (ushort)offeredPsks.GetBytesCount();
			} else {
				// Server form: the body is the one UInt16.
				extensionLength = 2;
			}

			return extensionLength;
		}

		private void InitializeParseData()
		{
			using (var bigEndianDataReader =
			       BigEndianDataReaderFactory.Instance.Create(RawData)) {
				// A declared length under 2 cannot hold even the server form, so it is rejected.
				if (bigEndianDataReader.ReadUInt16() < 2) {
					ThrowInvalidData(null, null);
				}

				// Only flags exactly equal to ClientHello select the client form; any other value
				// is parsed as the server form.
				if (Flags == ExtensionFlags.ClientHello) {
					InitializeParseFromClient(bigEndianDataReader);
				} else {
					InitializeParseFromServer(bigEndianDataReader);
				}
			}
		}

		private void InitializeParseFromServer(BigEndianDataReader bigEndianDataReader)
		{
			selectedGroup = bigEndianDataReader.ReadUInt16();
			if (!bigEndianDataReader.IsInSyncWithList()) {
				ThrowInvalidData(null, null);
			}

			hasSelectedGroup = true;
			hasOfferedPsks = false;
		}

		private void InitializeParseFromClient(BigEndianDataReader bigEndianDataReader)
		{
			offeredPsks = OfferedPsks.ConsumeFrom(bigEndianDataReader);
			if (!bigEndianDataReader.IsInSyncWithList()) {
				ThrowInvalidData(null, null);
			}

			hasSelectedGroup = false;
			hasOfferedPsks = true;
		}
	}
}
