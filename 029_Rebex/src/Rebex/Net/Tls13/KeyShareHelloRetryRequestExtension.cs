/*
 * Models the key share extension in the form that carries only a selected named group. Its content
 * is always two bytes: a fixed length field of 2 followed by the group. Reading rejects any other
 * length value and any bytes after the group.
 */
using NamedGroup = global::xaaom.NamedGroup;
namespace Rebex.Net.Tls13
{
	using System;

	internal class KeyShareHelloRetryRequestExtension : HandshakeExtension, IEquatable<KeyShareHelloRetryRequestExtension>
	{
		public const ushort FixedLength = 2;

		[DebuggerDisplayByDefault]
		private NamedGroup selectedGroup;

		public KeyShareHelloRetryRequestExtension(NamedGroup selectedGroup, HandshakeMessageContext context)
			: base(HandshakeExtensionType.KeyShare, context)
		{
			// Outgoing instances pass through Argument.IsValidNamedGroup before the group is
			// stored.
			Argument.IsValidNamedGroup(selectedGroup);
			this.selectedGroup = selectedGroup;
		}

		public KeyShareHelloRetryRequestExtension(ArraySegment<byte> content, HandshakeMessageContext context)
			: base(HandshakeExtensionType.KeyShare, content, context)
		{
			this.Read();
		}

		public NamedGroup SelectedGroup
		{
			get { return this.selectedGroup; }
		}

		protected override ushort InternalEncode()
		{
			// The size is constant and InternalWrite uses FixedLength directly, so writing depends
			// on no state set during encoding.
			return FixedLength;
		}

		protected override void InternalWrite(Stream stream)
		{
			stream.WriteUInt16(FixedLength);
			stream.WriteUInt16((ushort)this.selectedGroup);
		}

		public bool Equals(KeyShareHelloRetryRequestExtension other)
		{
			return this.SelectedGroup == other.SelectedGroup;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			return obj is KeyShareHelloRetryRequestExtension && this.Equals((KeyShareHelloRetryRequestExtension)obj);
		}

		public override int GetHashCode()
		{
			// The group's 16-bit value serves as the hash.
			return (ushort)this.SelectedGroup;
		}

		private void Read()
		{
			using (var reader = LittleToBigEndianStreamFactory.Default.Create(this.Content))
			{
				ushort extensionLength = reader.ReadUInt16();
				if (extensionLength != FixedLength)
				{
					this.ThrowInvalidExtension();
				}

				this.selectedGroup = (NamedGroup)reader.ReadUInt16();

				if (!Basics.IsAtEnd(reader))
				{
					this.ThrowInvalidExtension();
				}
			}
		}
	}
}
