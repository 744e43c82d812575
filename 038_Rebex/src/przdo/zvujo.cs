using System;
using System.IO;
using System.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// ASN.1: Bit string.
	/// </summary>
	internal class zvujo : xhzls
	{
		private byte[] bits;
		private int unusedBits;
		private bool isPrimitive;
		private MemoryStream collected;

		/// <summary>
		/// Creates a new default instance.
		/// </summary>
		public zvujo()
		{
		}

		/// <summary>
		/// Creates a new instance with a known value already loaded.
		/// </summary>
		/// <param name="encoded">Known raw value.</param>
		/// <param name="leadingBits">Number of insignificant bits in last octet.</param>
		public zvujo(byte[] encoded, int leadingBits)
		{
			bits = encoded;
			unusedBits = leadingBits;
		}

		/// <summary>
		/// Gets raw ASN.1 format bit string value.
		/// </summary>
		public byte[] qgelj
		{
			get
			{
				return bits;
			}
		}

		/// <summary>
		/// Gets or sets the number of insignificant bits in the last octet.
		/// </summary>
		public int xzbft
		{
			get
			{
				return unusedBits;
			}
			set
			{
				unusedBits = value;
			}
		}

		/// <summary>
		/// Sets value and marks it as value context specific.
		/// </summary>
		/// <param name="resolution">New type (Primitive or Contructed).</param>
		/// <param name="tag">Tag identification.</param>
		/// <param name="primitive">Should be primitive or not.</param>
		public virtual void egoam(ydwri resolution, bool primitive, int tag)
		{
			isPrimitive = primitive;
			// Collection starts here, so vszwr before egoam would fail on a null stream.
			collected = new MemoryStream();
		}

		/// <summary>
		/// Changes context specific tag.
		/// </summary>
		/// <param name="resolution">Tagging resolution (implicit or explicit).</param>
		/// <param name="primitive">Is primitive?</param>
		/// <param name="tag">Class specific tag number.</param>
		/// <returns>If null, original structure is not affected.</returns>
		/// <exception cref="CryptographicException">Can't specify context specific tag again.</exception>
		public virtual xhzls rledk(ydwri resolution, bool primitive, int tag)
		{
			if (!isPrimitive)
			{
				return null;
			}
			if (resolution != ydwri.qabpg)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(37526));
			}
			return new TaggedBitString(this);
		}

		/// <summary>
		/// Writes the data into an array.
		/// </summary>
		/// <param name="buffer">The byte array where to put the data.</param>
		/// <param name="offset">The offset where to put the data to.</param>
		/// <param name="count">The number of bytes to copy.</param>
		public virtual void vszwr(byte[] buffer, int offset, int count)
		{
			// The first content byte holds the unused-bit count and is not stored with the bits;
			// later chunks are stored whole.
			if (count > 0 && collected.Length == 0)
			{
				unusedBits = buffer[offset];
				offset++;
				count--;
			}
			collected.Write(buffer, offset, count);
		}

		/// <summary>
		/// Signs that all data were processed.
		/// </summary>
		public virtual void qqtyr()
		{
			// The stream is released after use, so vszwr must not be called again until egoam
			// starts a new one.
			byte[] bytes = collected.ToArray();
			bits = bytes;
			collected.Close();
			collected = null;
		}

		/// <summary>
		/// Gets encoded length of the value.
		/// </summary>
		public int jnnnm
		{
			get
			{
				// The extra byte is the unused-bit count written in front of the bits.
				int length = bits.Length + 1;
				if (length < 128)
				{
					return length + 2;
				}
				if (length < 256)
				{
					return length + 3;
				}
				if (length < 65536)
				{
					return length + 4;
				}
				if (length < 16777216)
				{
					return length + 5;
				}
				return length + 6;
			}
		}

		/// <summary>
		/// Allows post process modification of bytes.
		/// </summary>
		/// <param name="encoder">DER/BER encoder.</param>
		/// <param name="leadingBits">Leading bits in the first octet.</param>
		protected virtual void eeqji(qiytt encoder, byte leadingBits)
		{
		}

		/// <summary>
		/// Causes the type to encode itself to the encoder.
		/// </summary>
		/// <param name="encoder">The encoder that will receive the data.</param>
		void xhzls.xshbp(qiytt encoder)
		{
			byte[] dataWithPadding = new byte[bits.Length + 1];
			dataWithPadding[0] = (byte)unusedBits;
			bits.CopyTo(dataWithPadding, 1);
			encoder.qxtfv(ydwri.qabpg, dataWithPadding);
		}

		/// <summary>
		/// Encodes value to a DER byte array.
		/// </summary>
		/// <returns>DER encoded value.</returns>
		public byte[] natnx()
		{
			return qiytt.dznqq(this);
		}

		/// <summary>
		/// Returns bit field represented by the instance.
		/// </summary>
		/// <returns>A bit field.</returns>
		public ushort rdiin()
		{
			if (bits.Length == 0)
			{
				return 0;
			}
			// Mask out the insignificant bits.
			int mask = 0xFF;
			if (unusedBits > 0)
			{
				// Clears the low unusedBits bits; for example 3 unused bits give the mask 0xF8.
				mask = mask << unusedBits & 0xFF;
			}

			if (bits.Length == 1)
			{
				return (ushort)(bits[0] & mask);
			}
			if (bits.Length == 2)
			{
				// The mask goes on the second byte, the last one, since that is where the unused
				// bits are; bits[0] becomes the low byte.
				return (ushort)((bits[1] & mask) << 8 | bits[0]);
			}
			// Only the first two bytes are read and no mask is applied.
			return (ushort)(bits[1] << 8 | bits[0]);
		}

		/// <summary>
		/// Tag definition.
		/// </summary>
		private class TaggedBitString : xhzls
		{
			private readonly zvujo owner;
			private bool tagPrimitive;
			private MemoryStream tagData;

			/// <summary>
			/// Sets value context and marks it as specific.
			/// </summary>
			/// <param name="resolution">New type (Primitive or Contructed).</param>
			/// <param name="tag">Tag identification.</param>
			/// <param name="primitive">Should be primitive or not.</param>
			/// <exception cref="CryptographicException">Can't change context specific tag.</exception>
			public void egoam(ydwri resolution, bool primitive, int tag)
			{
				int numberOfPlaceholdersToEncode = owner.xzbft;
				// Tagging is refused while the owner already has unused bits recorded.
				if (numberOfPlaceholdersToEncode != 0)
				{
					throw new System.Security.Cryptography.CryptographicException(bg.ck(37829));
				}
				if (resolution != ydwri.qabpg)
				{
					throw new System.Security.Cryptography.CryptographicException(bg.ck(37541));
				}
				tagPrimitive = primitive;
				tagData = new MemoryStream();
			}

			/// <summary>
			/// Creates a new instance based on given object.
			/// </summary>
			/// <param name="wrapped">ASN.1 object.</param>
			public TaggedBitString(zvujo wrapped)
			{
				owner = wrapped;
			}

			/// <summary>
			/// Changes context specific tag.
			/// </summary>
			/// <param name="resolution">Tagging resolution (implicit or explicit).</param>
			/// <param name="primitive">Is primitive?</param>
			/// <param name="tag">Class specific tag number.</param>
			/// <returns>If null, original structure is not affected.</returns>
			/// <exception cref="CryptographicException">Can't specify context specific tag again.</exception>
			public xhzls rledk(ydwri resolution, bool primitive, int tag)
			{
				if (!tagPrimitive)
				{
					throw new System.Security.Cryptography.CryptographicException(bg.ck(37750));
				}
				if (resolution != ydwri.qabpg)
				{
					throw new System.Security.Cryptography.CryptographicException(bg.ck(37644));
				}
				return new TaggedBitString(owner);
			}

			/// <summary>
			/// Writes the data into an array.
			/// </summary>
			/// <param name="buffer">The byte array where to put the data.</param>
			/// <param name="offset">The offset where to put the data to.</param>
			/// <param name="count">The number of bytes to copy.</param>
			public void vszwr(byte[] buffer, int offset, int count)
			{
				tagData.Write(buffer, offset, count);
			}

			/// <summary>
			/// Signs that all data were processed.
			/// </summary>
			public void qqtyr()
			{
				if (tagData.Length == 0)
				{
					throw new System.Security.Cryptography.CryptographicException(bg.ck(37829));
				}
				byte[] underlyingBuffer = tagData.GetBuffer();
				// The first byte of the tagged content is the unused-bit count. The whole buffer
				// then goes to the owner, whose vszwr also consumes that byte if it has collected
				// nothing yet.
				owner.xzbft = underlyingBuffer[0];
				owner.vszwr(underlyingBuffer, 0, (int)tagData.Length);
				tagData.Close();
			}

			void xhzls.xshbp(qiytt encoder)
			{
			}
		}
	}
}
