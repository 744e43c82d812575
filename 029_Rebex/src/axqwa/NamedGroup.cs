/*
 * Pairs a group code with key exchange bytes and handles their wire form: a UInt16 group, a UInt16
 * byte count, then the bytes. Only the constructor sets IsValid, so a default value is invalid.
 * Write refuses such a value, while Consume parses bytes and builds a valid one.
 */
namespace axqwa
{
	using System;
	using System.Linq;
	using System.Net.Security;
	using Rebex.Net;
	using Rebex.Net.Tls13;

	internal struct NamedGroup : IEquatable<NamedGroup>
	{
		public const int SinglePartLengthIndicatorSize = 1;
		public const int MaximalDataLength = 65535;


		public NamedGroup(SupportedGroupType group, ArrayView<byte> keyExchange)
			: this()
		{
			// Empty key data is refused, so a valid value always has at least one key byte.
			if (keyExchange.IsEmpty) {
				throw new ArgumentNullException(nameof(keyExchange));
			}

			Group = group;
			KeyExchange = keyExchange;
			IsValid = true;
		}


		public SupportedGroupType Group { get; }

		public ArrayView<byte> KeyExchange { get; }

		public bool IsValid { get; }


		/// <summary>
		/// Two UInt16 prefixes plus the key: a 32-byte key gives 36.
		/// </summary>
		public ushort GetBytesCount() => (ushort)(2 + 2 + KeyExchange.Count);

		public void Write(MemoryStream stream)
		{
			if (stream is null) {
				throw new ArgumentNullException(nameof(stream));
			}

			if (!IsValid) {
				ExceptionHelpers.ThrowUninitalizedStructException<NamedGroup>();
			}

			stream.WriteUInt16BigEndian((ushort)Group);
			stream.WriteUInt16BigEndian((ushort)KeyExchange.Count);
			OrderedByteMessageTools.Write(stream, KeyExchange);
		}

		public static NamedGroup Consume(BigEndianDataReader bigEndianReader)
		{
			if (bigEndianReader is null) {
				throw new ArgumentNullException(nameof(bigEndianReader));
			}

			var group = (SupportedGroupType)bigEndianReader.ReadUInt16();
			var length = bigEndianReader.ReadUInt16();
			// A zero key length is rejected here, before the constructor would refuse the empty
			// key.
			if (length < SinglePartLengthIndicatorSize || length > MaximalDataLength) {
				throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
			}

			var key = bigEndianReader.ReadByteList(length);
			return new NamedGroup(group, key);
		}


		#region IEquatable

		public bool Equals(NamedGroup other)
		{
			// A default value and a constructed one never compare equal, even when their groups
			// match.
			if (IsValid != other.IsValid || Group != other.Group) {
				return false;
			}

			return KeyExchange.Equals(other.KeyExchange);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) {
				return false;
			}

			return obj is NamedGroup && Equals((NamedGroup)obj);
		}

		public override int GetHashCode()
		{
			// Overflow in the 397 multiply-xor mix is allowed to wrap.
			unchecked {
				var hashCode = IsValid.GetHashCode();
				hashCode = (hashCode * 397) ^ (ushort)Group;
				hashCode = (hashCode * 397) ^ KeyExchange.GetHashCode();
				return hashCode;
			}
		}

		#endregion
	}
}
