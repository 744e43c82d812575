/*
 * Decodes incoming packets protected by ChaCha and a Poly1305 tag. A header cipher decrypts the
 * four-byte length. A main cipher supplies the Poly1305 key and decrypts the body. A reader calls
 * ProcessFirstBlock on the first four bytes, then GetPacketLength, then ReadPayload on the whole
 * packet; packetLength holds -1 between packets and enforces that order. Each packet advances the
 * sequence number once, and that number forms the nonce shared by both ciphers.
 */
using System;

namespace bravanix
{
	internal class ChaChaDecoderState : DecoderPacketState
	{
		public ChaChaDecoderState(SshPacketState previousState, byte[] key, bool zlib) : base(previousState, null, zlib)
		{
			this.headerKey = new byte[32];
			this.mainKey = new byte[32];
			// The 64-byte key is split: bytes 32 to 63 key the length cipher, and bytes 0 to 31
			// key the body cipher.
			Array.Copy(key, 32, this.headerKey, 0, 32);
			Array.Copy(key, 0, this.mainKey, 0, 32);
			this.nonce = new byte[12];
			this.polyKey = new byte[32];
			this.lengthBytes = new byte[4];
			this.packetLength = -1;
			this.tag = new byte[16];
			this.headerCipher = null;
			this.mainCipher = null;
			this.poly1305 = null;
		}

		public sealed override int FirstBlockSize
		{
			get
			{
				return 4;
			}
		}

		public override int ProcessFirstBlock(byte[] buffer, int index, int length)
		{
			if (this.packetLength >= 0)
			{
				throw new InvalidOperationException("Window overflow.");
			}
			int minimum = this.FirstBlockSize;
			if (length < minimum)
			{
				throw new InvalidOperationException("The buffer must be at least of following length: ");
			}
			base.IncrementSequenceNumber();
			// Writes the sequence number into the nonce from offset 4, so the nonce changes with
			// each packet; its first four bytes stay zero.
			kwbkx.fkxjp(this.nonce, 4, (long)this.SequenceNumber);
			if (this.headerCipher == null)
			{
				this.headerCipher = avtuq.czrhd(this.headerKey, this.nonce, 0, iodvu.pefdu);
			}
			else
			{
				this.headerCipher.ldizq(this.nonce, 0);
			}
			try
			{
				// Decrypts into lengthBytes rather than in place, so the packet keeps its
				// encrypted length, which the tag in ReadPayload covers.
				this.headerCipher.xgovj(buffer, index, 4, this.lengthBytes, 0);
			}
			catch (Exception innerException)
			{
				throw new kkpqu(epplw.yddhf, "Error while decrypting data.", innerException);
			}
			return 4;
		}

		public override int GetPacketLength(byte[] buffer, int index, int length)
		{
			if (this.lengthBytes[0] != 0)
			{
				throw new kkpqu(epplw.qtbgr, "Received invalid packet.");
			}
			int decodedLength = kwbkx.dyobi(this.lengthBytes, 0);
			this.packetLength = decodedLength;
			// Counts the length field, the body and the 16-byte tag; a packetLength of 28 needs 48
			// bytes.
			return decodedLength + 4 + 16;
		}

		public override int ReadPayload(ArraySegment<byte> packet, out byte[] buffer)
		{
			if (this.packetLength < 0)
			{
				throw new InvalidOperationException("Window overflow.");
			}
			byte[] array = packet.Array;
			int offset = packet.Offset;
			int count = packet.Count;
			bool valid;
			try
			{
				Array.Clear(this.polyKey, 0, this.polyKey.Length);
				if (this.mainCipher == null)
				{
					this.mainCipher = avtuq.czrhd(this.mainKey, this.nonce, 0, iodvu.pefdu);
				}
				else
				{
					this.mainCipher.ldizq(this.nonce, 0);
				}
				// Encrypting 32 zero bytes yields raw keystream, used as this packet's one-time
				// Poly1305 key; it is taken from the main cipher before that cipher decrypts the
				// body.
				this.mainCipher.xgovj(this.polyKey, 0, 32, this.polyKey, 0);
				if (count < this.packetLength + 4 + 16)
				{
					valid = false;
				}
				else
				{
					if (this.poly1305 == null)
					{
						this.poly1305 = hcphx.izivu(this.polyKey);
					}
					else
					{
						this.poly1305.rrefy(this.polyKey);
					}
					this.poly1305.eozmw(array, offset, this.packetLength + 4);
					this.poly1305.dspyn(this.tag);
					// The tag covers the length and body while still encrypted, so nothing is
					// decrypted until the computed tag matches the 16 bytes after the body.
					valid = kwbkx.hxvus(this.tag, 0, array, offset + this.packetLength + 4, 16);
				}
				if (valid)
				{
					this.mainCipher.xgovj(array, offset + 4, this.packetLength, array, offset + 4);
					// Puts the decrypted length back so later steps see a plain header.
					this.lengthBytes.CopyTo(array, offset);
				}
			}
			catch (Exception innerException)
			{
				throw new kkpqu(epplw.yddhf, "Error while decrypting data.", innerException);
			}
			if (!valid)
			{
				throw new kkpqu(epplw.yddhf, "Message authentication code is invalid.");
			}
			int paddingLength = (int)array[offset + 4];
			if (paddingLength < 4)
			{
				throw new kkpqu(epplw.qtbgr, "Received invalid packet.");
			}
			// For a packetLength of 28 and padding of 7, the payload is 20 bytes.
			int payloadLength = this.packetLength - paddingLength - 1;
			if (payloadLength < 1)
			{
				throw new kkpqu(epplw.qtbgr, "Received invalid packet.");
			}
			int result = base.DecompressPayload(packet, out buffer, payloadLength);
			// Resets the marker so the next ProcessFirstBlock is allowed.
			this.packetLength = -1;
			return result;
		}

		public override void Release()
		{
			if (this.headerCipher != null)
			{
				this.headerCipher.Dispose();
			}
			if (this.mainCipher != null)
			{
				this.mainCipher.Dispose();
			}
			if (this.poly1305 != null)
			{
				this.poly1305.Dispose();
			}
			base.Release();
		}

		private readonly byte[] headerKey;

		private readonly byte[] mainKey;

		private readonly byte[] nonce;

		private readonly byte[] polyKey;

		private readonly byte[] lengthBytes;

		private int packetLength;

		private avtuq headerCipher;

		private avtuq mainCipher;

		private hcphx poly1305;

		private byte[] tag;
	}
}
