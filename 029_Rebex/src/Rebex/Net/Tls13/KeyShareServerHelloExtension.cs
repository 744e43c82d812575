/*
 * Models the key share extension in the form that carries exactly one KeyShareEntry. The
 * constructor refuses an uninitialized entry, parsing reads a nonzero length followed by one entry
 * with nothing after it, and the encoded length is that entry's Encoded size.
 */
namespace Rebex.Net.Tls13
{
	using System;

	internal class KeyShareServerHelloExtension : HandshakeExtension, IEquatable<KeyShareServerHelloExtension>
	{
		[DebuggerDisplayByDefault]
		private KeyShareEntry serverShare;
		private ushort length;

		public KeyShareServerHelloExtension(KeyShareEntry serverShare, HandshakeMessageContext context)
			: base(HandshakeExtensionType.KeyShare, context)
		{
			if (!serverShare.IsInitialized)
			{
				// A default entry is reported as a null argument.
				throw new ArgumentNullException("serverShare");
			}

			this.serverShare = serverShare;
		}

		public KeyShareServerHelloExtension(ArraySegment<byte> content, HandshakeMessageContext context)
			: base(HandshakeExtensionType.KeyShare, content, context)
		{
			this.Read();
		}

		public KeyShareEntry ServerShare
		{
			get { return this.serverShare; }
		}

		private void Read()
		{
			using (var reader = LittleToBigEndianStreamFactory.Default.Create(this.Content))
			{
				ushort extensionLength = reader.ReadUInt16();
				// Only a zero length is rejected; the trailing-bytes check below makes sure the
				// content ends right after the entry.
				if (extensionLength == 0)
				{
					this.ThrowInvalidExtension();
				}

				this.serverShare = KeyShareEntry.Read(reader);

				if (!Basics.IsAtEnd(reader))
				{
					this.ThrowInvalidExtension();
				}
			}
		}

		public bool Equals(KeyShareServerHelloExtension other)
		{
			return this.ServerShare.Equals(other.ServerShare);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			return obj is KeyShareServerHelloExtension && this.Equals((KeyShareServerHelloExtension)obj);
		}

		public override int GetHashCode()
		{
			return this.ServerShare.GetHashCode();
		}

		protected override ushort InternalEncode()
		{
			// Example: a 32-byte key gives 36. InternalWrite reuses this value, so encoding must
			// come first.
			this.length = this.serverShare.Encoded();
			return this.length;
		}

		protected override void InternalWrite(Stream stream)
		{
			// Guards against writing an instance whose entry is still the default.
			if (!this.ServerShare.IsInitialized)
			{
				throw new InvalidOperationException("Invalid (uninitialized) extension.");
			}

			stream.WriteUInt16(this.length);
			this.serverShare.Write(stream);
		}
	}
}
