/*
 * Models the supported groups extension as a non-empty list of two-byte group codes. The body is
 * an outer UInt16 length, then an inner UInt16 list length, then one UInt16 per group.
 * CalculateLength fills bytesLength and extensionLength, which Write emits, so it must run first.
 * Parsing requires a non-empty, even inner length and reads half that many codes.
 */
namespace axqwa
{
	using System;
	using System.Net.Security;
	using Rebex.IO;
	using Rebex.Net.Tls13;

	internal class HandshakeExtensionSupportedGroupsServer :
		Extension,
		IEquatable<HandshakeExtensionSupportedGroupsServer>
	{
		/*
		 * Constants.
		 */

		public const int SingleElementLength = 2;
		public const int Maximum = 65535;


		/*
		 * Fields.
		 */

		private static readonly Func<BigEndianDataReader,
			SupportedGroupType> consumeOneGroupFunction = ConsumeOneGroup;

		private int bytesLength;

		private ushort extensionLength;


		/*
		 * Initialization methods.
		 */

		public HandshakeExtensionSupportedGroupsServer(
			ArrayView<SupportedGroupType> list, ExtensionFlags flags
		)
			: base(ExtensionType.SupportedGroups, flags)
		{
			// An empty list is refused, so SupportedGroups is never empty after this constructor.
			if (list.IsEmpty) {
				throw new ArgumentNullException(nameof(list));
			}

			SupportedGroups = list;
		}

		public HandshakeExtensionSupportedGroupsServer(
			ArrayView<byte> rawData, ExtensionFlags flags
		)
			: base(ExtensionType.SupportedGroups, rawData, flags)
		{
			InitializeParseData();
		}


		/*
		 * Properties.
		 */

		/// <summary> Gets the supported groups. </summary>
		/// <value> The supported groups. </value>
		public ArrayView<SupportedGroupType> SupportedGroups { get; private set; }


		private void InitializeParseData()
		{
			using (var bigEndianReader = BigEndianDataReaderFactory.Instance.Create(RawData)) {
				// The body must at least hold the inner length prefix.
				if (bigEndianReader.ReadUInt16() < SingleElementLength) {
					ThrowInvalidData(null, null);
				}

				var sizeOfList = bigEndianReader.ReadUInt16();

				// An empty list is reported as its own error with a separate message.
				if (sizeOfList == 0) {
					//RFC 8446 clause 4.2.7
					ThrowInvalidData(null, " Received empty extension.");
				}

				// Each code takes 2 bytes, so an odd or too small inner length cannot be a whole
				// list.
				if (sizeOfList < SingleElementLength || sizeOfList > Maximum || HasOddLength(sizeOfList)) {
					ThrowInvalidData(null, null);
				}

				// An inner length of 6 gives 3 groups.
				var numberOfItems = (int)(sizeOfList / 2);

				SupportedGroups = (ArrayView<SupportedGroupType>)bigEndianReader.ReadItemsChecked(
					consumeOneGroupFunction,
					numberOfItems
				);

				if (!bigEndianReader.IsInSyncWithList()) {
					ThrowInvalidData(null, null);
				}
			}
		}

		/// <summary>
		/// The code is read as it is; values not defined in the enum are kept.
		/// </summary>
		private static SupportedGroupType ConsumeOneGroup(BigEndianDataReader bigEndianReader)
		{
			return (SupportedGroupType)bigEndianReader.ReadUInt16();
		}


		#region IEquatable implementation

		public bool Equals(HandshakeExtensionSupportedGroupsServer other)
		{
			return SupportedGroups.Equals(other.SupportedGroups);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) {
				return false;
			}

			return obj is HandshakeExtensionSupportedGroupsServer &&
			       Equals((HandshakeExtensionSupportedGroupsServer)obj);
		}

		public override int GetHashCode()
		{
			return SupportedGroups.GetHashCode();
		}

		#endregion


		protected override ushort CalculateLength()
		{
			// Three groups give a list of 6 bytes, and a body of 8 once the inner prefix is added.
			bytesLength = SupportedGroups.Count * 2;
			extensionLength = (ushort)(bytesLength + 2);

			return extensionLength;
		}

		protected override void Write(MemoryStream packetStream)
		{
			packetStream.WriteUInt16BigEndian(extensionLength);
			packetStream.WriteUInt16BigEndian((ushort)bytesLength);

			// Groups are written in list order, each as its UInt16 code.
			using (var enumerator = SupportedGroups.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					var item = enumerator.Current;
					packetStream.WriteUInt16BigEndian((ushort)item);
				}
			}
		}

		private static bool HasOddLength(ushort value) => value % 2 != 0;
	}
}
