/*
 * Models the key share extension in its list form, carrying zero or more KeyShareEntry values.
 * Parsing requires an extension length of at least 2, then reads a list length; a zero list length
 * yields an empty list, and otherwise entries are read with KeyShareEntry.Read. No bytes may
 * follow the list. Encoding sums each entry's Encoded size and caches the lengths for
 * InternalWrite, so encoding must come before writing.
 */
namespace Rebex.Net.Tls13
{
	using System;

	internal class KeyShareExtension : HandshakeExtension, IEquatable<KeyShareExtension>
	{
		[DebuggerDisplayByDefault]
		private GenericList<KeyShareEntry> keyShareEntries;
		private ushort length;
		private int clientShareLength;

		public KeyShareExtension(GenericList<KeyShareEntry> entries, HandshakeMessageContext context)
			: base(HandshakeExtensionType.KeyShare, context)
		{
			// Entries are stored as given, without validation.
			this.keyShareEntries = entries;
		}

		public KeyShareExtension(ArraySegment<byte> content, HandshakeMessageContext context)
			: base(HandshakeExtensionType.KeyShare, content, context)
		{
			this.Read();
		}

		public GenericList<KeyShareEntry> KeyShareEntries
		{
			get { return this.keyShareEntries; }
		}

		protected override ushort InternalEncode()
		{
			int computedLength = 0;
			foreach (var tmpClientShare in this.KeyShareEntries)
			{
				computedLength += tmpClientShare.Encoded();
			}

			this.clientShareLength = computedLength;

			// Example: entries with 32-byte and 65-byte keys give 36 + 69 = 105 for the list and
			// 107 for the extension length.
			this.length = (ushort)(this.clientShareLength + 2);

			return this.length;
		}

		protected override void InternalWrite(Stream stream)
		{
			stream.WriteUInt16(this.length);
			stream.WriteUInt16((ushort)this.clientShareLength);

			foreach (var tmpKeyShare in this.KeyShareEntries)
			{
				// KeyShareEntry.Write throws for an uninitialized entry.
				tmpKeyShare.Write(stream);
			}
		}

		public bool Equals(KeyShareExtension other)
		{
			return this.KeyShareEntries.Equals(other.KeyShareEntries);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			return obj is KeyShareExtension && this.Equals((KeyShareExtension)obj);
		}

		public override int GetHashCode()
		{
			return this.KeyShareEntries.GetHashCode();
		}

		private void Read()
		{
			using (var reader = LittleToBigEndianStreamFactory.Default.Create(this.Content))
			{
				ushort extensionLength = reader.ReadUInt16();
				if (extensionLength < 2)
				{
					this.ThrowInvalidExtension();
				}

				this.keyShareEntries = (GenericList<KeyShareEntry>)ReadKeyShareEntries(reader);

				if (!Basics.IsAtEnd(reader))
				{
					this.ThrowInvalidExtension();
				}
			}
		}

		private static ArraySegment<KeyShareEntry> ReadKeyShareEntries(LittleToBigEndianStream reader)
		{
			ushort listLength = reader.ReadUInt16();
			// An empty list returns at once without calling ReadArrayOf.
			if (listLength == 0)
			{
				return ArraySegment<KeyShareEntry>.Empty;
			}

			return Basics.ReadArrayOf(reader, ReadKeyShareEntryFunc, listLength);
		}

		private static KeyShareEntry ReadKeyShareEntry(LittleToBigEndianStream reader)
		{
			var entry = KeyShareEntry.Read(reader);
			return entry;
		}

		/// <summary>
		/// Delegate created once and reused for every entry read.
		/// </summary>
		[DebuggerDisplayByDefault]
		private static Func<LittleToBigEndianStream, KeyShareEntry> ReadKeyShareEntryFunc = ReadKeyShareEntry;
	}
}
