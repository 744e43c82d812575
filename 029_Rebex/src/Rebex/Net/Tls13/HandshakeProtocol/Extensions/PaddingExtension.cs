/*
 * Represents a padding extension whose size is tracked as a raw total that includes 4 bytes beyond
 * the zero bytes. PaddingZerosCount subtracts those 4 bytes, and EffectivePaddingSizeInBytes
 * raises the total to at least 4. A raw size of 0 means no padding, which disables serialization
 * and makes CalculateExtensionLength return null. Parsing reverses this by adding 4 to the zero
 * count read from the data.
 */
using System.Buffers;
using System;
using Rebex.IO;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using static Rebex.Net.Tls13.HandshakeProtocol.Messages.HandshakeMessageType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions {
	internal class PaddingExtension : Extension, IEquatable<PaddingExtension> {
		/// <summary>
		/// Raw size as set by the constructor or by SetPaddingSize; parsing always sets it to at
		/// least 4.
		/// </summary>
		private ushort _rawPaddingSizeInBytes;

		public PaddingExtension (ushort rawPaddingSizeInBytes, Messages.HandshakeMessageType handshakeType) : base (ExtensionType.PaddingExtension, handshakeType)
		{
			_rawPaddingSizeInBytes = rawPaddingSizeInBytes;
		}

		public PaddingExtension (ArrayView<byte> extensionData, Messages.HandshakeMessageType handshakeType) : base (ExtensionType.PaddingExtension, extensionData, handshakeType)
		{
			parseExtension ();
		}

		public bool IsPaddingRequired
		{
			get { return _rawPaddingSizeInBytes > 0; }
		}

		public ushort PaddingRawSizeInBytes
		{
			get { return _rawPaddingSizeInBytes; }
		}

		public ushort EffectivePaddingSizeInBytes
		{
			get
			{
				if (IsPaddingRequired)
					return Math.Max ((ushort) 4, PaddingRawSizeInBytes);
				return 0;
			}
		}

		public ushort PaddingZerosCount
		{
			get
			{
				// Example: raw 10 gives 6 zero bytes; raw 1 to 4 give none, leaving only the
				// 2-byte length that DoSerialize writes.
				if (IsPaddingRequired && PaddingRawSizeInBytes > 4)
					return (ushort) (PaddingRawSizeInBytes - 4);
				return 0;
			}
		}

		public override bool SerializationAllowed
		{
			get { return IsPaddingRequired; }
		}

		public void SetPaddingSize (ushort rawPaddingSizeInBytes)
		{
			_rawPaddingSizeInBytes = rawPaddingSizeInBytes;
		}

		public bool Equals (PaddingExtension other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals (this, other))
				return true;

			return base.Equals (other) && _rawPaddingSizeInBytes == other._rawPaddingSizeInBytes;
		}

		public override bool Equals (object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals (this, obj))
				return true;

			if (obj.GetType () != GetType ())
				return false;

			return Equals ((PaddingExtension) obj);
		}

		public override int GetHashCode ()
		{
			unchecked {
				return (base.GetHashCode () * 397) ^ _rawPaddingSizeInBytes.GetHashCode ();
			}
		}

		protected override ushort? CalculateExtensionLength ()
		{
			if (!IsPaddingRequired)
				return null;
			return base.CalculateExtensionLength ();
		}

		protected override ushort DoGetExtensionLength ()
		{
			return PaddingZerosCount;
		}

		protected override void DoSerialize (PacketStream tlsStream)
		{
			tlsStream.Write (PaddingZerosCount);
			if (PaddingZerosCount == 0)
				return;

			// Pooled arrays can be larger than requested, so the view is cut to exactly the zero
			// count.
			var maybeDataRequired = ArrayExtensions.Slice (ArrayPool<byte>.Shared.Rent (PaddingZerosCount), 0, PaddingZerosCount);

			try {
				// Rented arrays may keep earlier contents, so the bytes are cleared before being
				// written.
				ArrayViewExtensions.ZeroBytes (maybeDataRequired);

				tlsStream.WriteArrayView (maybeDataRequired);
			}
			finally {
				if (!maybeDataRequired.IsEmpty)
					ArrayPool<byte>.Shared.Return (maybeDataRequired.Array);
			}
		}

		private void parseExtension ()
		{
			using (var bigEndianDataReader = Utils.PacketStreamPool.DefaultBigEndianReaderPool.Rent (ExtensionData)) {
				var paddingSize = bigEndianDataReader.ReadUInt16 ();

				// skip the padding
				bigEndianDataReader.Ignore (paddingSize);
				// A received count of 0 still yields raw 4, so a parsed extension always reports
				// IsPaddingRequired.
				_rawPaddingSizeInBytes = (ushort) (paddingSize + 4);

				if (!bigEndianDataReader.IsPositionAtEnd ())
					throw new Tls13SyntaxException ("Invalid raw (byte[]) data for extension.");
			}
		}
	}
}
