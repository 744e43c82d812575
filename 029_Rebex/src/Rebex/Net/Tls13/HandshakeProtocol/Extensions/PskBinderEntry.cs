/*
 * Holds one PSK binder value of 32 to 255 bytes, encoded on the wire as a 1-byte length followed
 * by the bytes. The constructor enforces that range and sets IsValid, so a default instance
 * reports invalid, and GetTlsLength and ToTlsStream throw for it. FromTlsStream reads the length
 * byte and the data, then passes them through the same constructor, so a binder shorter than 32
 * bytes raises ArgumentException.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using static Rebex.Net.Tls13.Utils.Tls13Tools;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions {
	internal struct PskBinderEntry : IEquatable<PskBinderEntry> {
		public static readonly Func<IBigEndianDataReader, PskBinderEntry> FromTlsStreamFunc = FromTlsStream;
		public const int MAX_VALUE = 255;

		public const int MIN_VALUE = 32;

		private readonly bool _isValid;
		private readonly ArrayView<byte> _value;

		public PskBinderEntry (ArrayView<byte> value)
		{
			if (value.IsEmpty || value.Count < MIN_VALUE || value.Count > MAX_VALUE)
				throw new ArgumentException (nameof (value));

			_value = value;
			_isValid = true;
		}

		public ArrayView<byte> Value
		{
			get { return _value; }
		}

		public bool IsValid
		{
			get { return _isValid; }
		}

		public bool Equals (PskBinderEntry other)
		{
			return Value.Equals (other.Value);
		}

		public override bool Equals (object obj)
		{
			if (obj == null)
				return false;
			return obj is PskBinderEntry && Equals ((PskBinderEntry) obj);
		}

		public override int GetHashCode ()
		{
			return Value.GetHashCode ();
		}

		public int GetTlsLength ()
		{
			throwIfNotValid ();
			// Example: a 32-byte binder gives 33.
			return 1 + Value.Count;
		}

		public void ToTlsStream (PacketStream packetStream)
		{
			if (packetStream == null)
				throw new ArgumentNullException (nameof (packetStream));

			throwIfNotValid ();
			// The 255 upper bound guarantees the count fits in this single byte.
			packetStream.Write ((byte) _value.Count);
			packetStream.WriteArrayView (_value);
		}

		public static PskBinderEntry FromTlsStream (IBigEndianDataReader bigEndianDataReader)
		{
			if (bigEndianDataReader == null)
				throw new ArgumentNullException (nameof (bigEndianDataReader));

			var valueSize = bigEndianDataReader.ReadByte ();
			return new PskBinderEntry (bigEndianDataReader.ReadDataShared (valueSize));
		}

		private void throwIfNotValid ()
		{
			if (!IsValid)
				ThrowObjectIsNotValid<PskBinderEntry> ();
		}
	}
}
