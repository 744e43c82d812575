/*
 * A value type for one key share, pairing a named group with its key exchange bytes; an
 * initialized flag separates constructed entries from default ones. Its wire form is a two-byte
 * group, a two-byte key length, and then the key bytes; Read parses that form and Write emits it.
 */
using NamedGroup = global::xaaom.NamedGroup;
namespace Rebex.Net.Tls13
{
	using System;

	internal struct KeyShareEntry : IEquatable<KeyShareEntry>
	{
		public const int MinKeyExchangeLength = 1;
		public const int MaxKeyExchangeLength = 65535;

		[DebuggerDisplayByDefault]
		private NamedGroup group;
		[DebuggerDisplayByDefault]
		private ArraySegment<byte> keyExchange;
		[DebuggerDisplayByDefault]
		private bool initialized;

		/// <summary>
		/// A null key segment is refused, so only entries built here have IsInitialized set.
		/// </summary>
		public KeyShareEntry(NamedGroup group, ArraySegment<byte> keyExchange)
			: this()
		{
			if (keyExchange.IsNull)
			{
				throw new ArgumentNullException("keyExchange");
			}

			this.group = group;
			this.keyExchange = keyExchange;
			this.initialized = true;
		}

		public NamedGroup Group
		{
			get { return this.group; }
		}

		public ArraySegment<byte> KeyExchange
		{
			get { return this.keyExchange; }
		}

		public bool IsInitialized
		{
			get { return this.initialized; }
		}

		public ushort Encoded()
		{
			// 2 bytes of group plus 2 bytes of length plus the key; a 32-byte key gives 36.
			return (ushort)(4 + this.KeyExchange.Count);
		}

		public void Write(Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}

			if (!this.IsInitialized)
			{
				// A default entry has no group or key to emit, so writing it throws.
				ThrowHelper.ThrowUninitialized<KeyShareEntry>();
			}

			stream.WriteUInt16((ushort)this.Group);
			stream.WriteUInt16((ushort)this.KeyExchange.Count);
			StreamTools.Write(stream, this.KeyExchange);
		}

		public static KeyShareEntry Read(LittleToBigEndianStream bigEndianReader)
		{
			if (bigEndianReader == null)
			{
				throw new ArgumentNullException("bigEndianReader");
			}

			// Any 16-bit value is taken as the group without checking.
			var group = (NamedGroup)bigEndianReader.ReadUInt16();
			ushort keyExchangeLength = bigEndianReader.ReadUInt16();
			// Zero-length keys are refused; a ushort cannot exceed the upper bound.
			if (keyExchangeLength < MinKeyExchangeLength || keyExchangeLength > MaxKeyExchangeLength)
			{
				throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
			}

			ArraySegment<byte> keyExchange = bigEndianReader.ReadSegment(keyExchangeLength);
			return new KeyShareEntry(group, keyExchange);
		}

		public bool Equals(KeyShareEntry other)
		{
			return
				this.IsInitialized == other.IsInitialized &&
				this.Group == other.Group &&
				this.KeyExchange.Equals(other.KeyExchange);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			return obj is KeyShareEntry && this.Equals((KeyShareEntry)obj);
		}

		public override int GetHashCode()
		{
			int hashCode = this.IsInitialized.GetHashCode();
			hashCode = (hashCode * 397) ^ (ushort)this.Group;
			hashCode = (hashCode * 397) ^ this.KeyExchange.GetHashCode();
			return hashCode;
		}
	}
}
