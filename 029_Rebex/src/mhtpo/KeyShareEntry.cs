/*
 * Holds one named group paired with its key-exchange bytes, and reads or writes it as a 2-byte
 * group, a 2-byte length and then the bytes. The constructor refuses a key exchange whose tacgp is
 * true. Write hands off to goabp.ircev when IsInitialized is false, which is the case for a
 * default struct.
 */
using Rebex;
using Rebex.Buffers;
using Rebex.Net;
using Rebex.Utils;
using System;
using System.Buffers;
using System.Collections.Concurrent;

namespace mhtpo
{
	internal struct KeyShareEntry : IEquatable<KeyShareEntry>
	{
		public KeyShareEntry(aijra namedGroup, didvb<byte> keyExchange)
		{
			if (keyExchange.tacgp)
			{
				throw new ArgumentNullException(et.fi(52892));
			}
			this.namedGroup = namedGroup;
			this.keyExchange = keyExchange;
			isInitialized = true;
		}

		public aijra NamedGroup
		{
			get
			{
				return namedGroup;
			}
		}

		public didvb<byte> KeyExchange
		{
			get
			{
				return keyExchange;
			}
		}

		public bool IsInitialized
		{
			get
			{
				return isInitialized;
			}
		}

		public ushort GetLength()
		{
			// Four bytes of headers plus the data, so a 32-byte key exchange gives 36.
			return (ushort)(4 + (int)this.KeyExchange.sozgo);
		}

		public void Write(mkkwr writer)
		{
			if (writer == null)
			{
				throw new ArgumentNullException(et.fi(52896));
			}
			if (!this.IsInitialized)
			{
				goabp.ircev<KeyShareEntry>();
			}
			writer.rtmto((ushort)this.NamedGroup);
			writer.rtmto((ushort)this.KeyExchange.sozgo);
			qpxaj.wypvq(writer, this.KeyExchange);
		}

		public static KeyShareEntry Read(xoyzy reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException(et.fi(52911));
			}
			ushort group = reader.oyihk();
			ushort keyExchangeLength = reader.oyihk();
			// The range of 1 to 65535 rules out an empty key exchange, because a zero length fails
			// the lower bound.
			if (keyExchangeLength < MinKeyExchangeLength || keyExchangeLength > MaxKeyExchangeLength)
			{
				throw new kxmuw(et.fi(58903));
			}
			didvb<byte> keyExchange = reader.ucups((int)keyExchangeLength);
			return new KeyShareEntry((aijra)group, keyExchange);
		}

		public bool Equals(KeyShareEntry other)
		{
			// IsInitialized takes part in both equality and GetHashCode, so a default entry never
			// equals one built through the constructor.
			if (this.IsInitialized == other.IsInitialized)
			{
				if (this.NamedGroup == other.NamedGroup)
				{
					return this.KeyExchange.Equals(other.KeyExchange);
				}
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			if (obj != null)
			{
				if (obj is KeyShareEntry)
				{
					return this.Equals((KeyShareEntry)obj);
				}
			}
			return false;
		}

		public override int GetHashCode()
		{
			return (this.IsInitialized.GetHashCode() * 397 ^ (ushort)this.NamedGroup) * 397 ^ this.KeyExchange.GetHashCode();
		}

		public const int MinKeyExchangeLength = 1;

		public const int MaxKeyExchangeLength = 65535;

		[ReadOnlyField]
		private aijra namedGroup;

		[ReadOnlyField]
		private didvb<byte> keyExchange;

		[ReadOnlyField]
		private bool isInitialized;
	}
}
