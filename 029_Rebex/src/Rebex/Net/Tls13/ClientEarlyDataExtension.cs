/*
 * Models the early data extension, which carries an optional 32-bit maximum early data size. When
 * the size is absent the content is empty; when it is present the content is exactly four bytes.
 */
namespace Rebex.Net.Tls13
{
	using System;

	internal class ClientEarlyDataExtension : HandshakeExtension, IEquatable<ClientEarlyDataExtension>
	{
		[DebuggerDisplayByDefault]
		private uint? maxEarlyDataSize;
		private ushort length;

		public ClientEarlyDataExtension(uint? maxEarlyDataSize, HandshakeMessageContext context)
			: base(HandshakeExtensionType.EarlyData, context)
		{
			this.maxEarlyDataSize = maxEarlyDataSize;
		}

		public ClientEarlyDataExtension(ArraySegment<byte> content, HandshakeMessageContext context)
			: base(HandshakeExtensionType.EarlyData, content, context)
		{
			this.DoRead();
		}

		public uint? MaxEarlyDataSize
		{
			get { return this.maxEarlyDataSize; }
		}

		private void DoRead()
		{
			using (var reader = LittleToBigEndianStreamFactory.Default.Create(this.Content))
			{
				// A nonzero length field means a four-byte size follows; zero leaves the size
				// null. In both cases no further bytes may remain.
				this.maxEarlyDataSize = (reader.ReadUInt16() != 0) ? (uint?)reader.ReadUInt32() : null;

				if (!Basics.IsAtEnd(reader))
				{
					this.ThrowInvalidExtension();
				}
			}
		}

		public bool Equals(ClientEarlyDataExtension other)
		{
			// Two instances are equal when both sizes are null or both hold the same value.
			return this.maxEarlyDataSize == other.MaxEarlyDataSize;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			return obj is ClientEarlyDataExtension && this.Equals((ClientEarlyDataExtension)obj);
		}

		public override int GetHashCode()
		{
			return this.MaxEarlyDataSize.GetHashCode();
		}

		protected override ushort InternalEncode()
		{
			// InternalWrite reuses this cached length, so it must run after InternalEncode.
			this.length = this.maxEarlyDataSize.HasValue ? (ushort)4 : (ushort)0;

			return this.length;
		}

		protected override void InternalWrite(Stream stream)
		{
			stream.WriteUInt16(this.length);

			if (this.maxEarlyDataSize.HasValue)
			{
				stream.WriteUInt32(this.maxEarlyDataSize.Value);
			}
		}
	}
}
