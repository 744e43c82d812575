/*
 * Models a ClientKeyExchange handshake message whose body holds either an encrypted pre-master
 * secret or a public value, with an optional one- or two-byte big-endian length prefix. The
 * sending side builds a 48-byte secret with the version constructor and then calls cwflw to
 * encrypt it into the body, or it passes a public value to the Yc constructor. The receiving side
 * parses raw bytes with the buffer constructor, which keeps the body still encoded, and then calls
 * wwebu, glotu or eoaew to strip the prefix and recover the content. yjtaz and utrpv serialize the
 * body after a 4-byte header that the base class writes.
 */
using System;

// ReSharper disable once CheckNamespace
namespace enxhu
{
	internal class fljgv : ekhtm
	{
		/// <summary>
		/// Null until the version constructor fills it or wwebu or glotu decrypt it, so roipo and
		/// mavxg need one of those to run first.
		/// </summary>
		private byte[] preMasterSecret;

		private byte[] body;

		public override int yjtaz
		{
			get
			{
				// The 4 header bytes are counted in, so a 10-byte body gives 14.
				return this.body.Length + 4;
			}
		}

		public override void utrpv(byte[] buffer, int offset)
		{
			base.utrpv(buffer, offset);
			// The base writes the header at offset, and the body follows it at offset + 4.
			this.body.CopyTo(buffer, offset + 4);
		}

		public int roipo
		{
			get
			{
				// Reads the first two bytes big-endian, so 0x03, 0x01 gives 3 * 256 + 1 = 769.
				return ((int)this.preMasterSecret[0] << 8) + (int)this.preMasterSecret[1];
			}
		}

		public byte[] mavxg
		{
			get
			{
				return this.preMasterSecret;
			}
		}

		public fljgv(byte[] buffer, int offset, int length)
			: base(oiqcs.ClientKeyExchange)
		{
			// length includes the 4-byte header, so a 70-byte message yields a 66-byte body that
			// still carries any length prefix.
			this.body = new byte[length - 4];
			Array.Copy(buffer, offset + 4, this.body, 0, length - 4);
		}

		private void SetBody(byte[] value, int lengthSize)
		{
			// A lengthSize of 0 stores value unchanged, and 1 or 2 prepend a big-endian length; a
			// 300-byte value with size 2 gets 0x01, 0x2C and then the data.
			switch (lengthSize)
			{
				case 0:
					this.body = value;
					break;
				case 1:
					// The length must fit in one byte, so more than 255 bytes of content fails
					// before anything is stored.
					if (value.Length > 255)
					{
						throw new xcnfi(cisrz.InternalError, ex.fm(758));
					}
					this.body = new byte[value.Length + 1];
					this.body[0] = (byte)value.Length;
					value.CopyTo(this.body, 1);
					break;
				case 2:
					if (value.Length > 65535)
					{
						throw new xcnfi(cisrz.InternalError, ex.fm(758));
					}
					this.body = new byte[value.Length + 2];
					this.body[0] = (byte)(value.Length >> 8);
					this.body[1] = (byte)(value.Length & 255);
					value.CopyTo(this.body, 2);
					break;
				default:
					throw new ArgumentException(ex.fm(520), ex.fm(549));
			}
		}

		private void SetPublicValue(byte[] value, bool ecc)
		{
			this.SetBody(value, ecc ? 1 : 2);
		}

		private void SetEncryptedSecret(int protocolVersion, byte[] value)
		{
			// A protocolVersion of 768 stores the ciphertext with no prefix, and any other value
			// adds a two-byte length.
			this.SetBody(value, (protocolVersion == 768) ? 0 : 2);
		}

		public void cwflw(int protocolVersion, wdgyg key)
		{
			// The input is preMasterSecret, so the version constructor must have run first.
			byte[] array = key.riiqs(this.preMasterSecret);
			this.SetEncryptedSecret(protocolVersion, array);
		}

		private byte[] GetBody(int lengthSize)
		{
			byte[] array;
			switch (lengthSize)
			{
				case 0:
					array = this.body;
					break;
				case 1:
				{
					int num = this.body.Length - 1;
					// The prefix must equal the remaining length exactly and the content must be
					// non-empty, or a DecodeError is thrown; a body of 0x02, A, B yields A, B.
					if (num <= 0 || (int)this.body[0] != num)
					{
						throw new xcnfi(cisrz.DecodeError, ex.fm(65453));
					}
					array = new byte[num];
					Array.Copy(this.body, 1, array, 0, num);
					break;
				}
				case 2:
				{
					int num = this.body.Length - 2;
					if (num <= 0 || (int)this.body[0] * 256 + (int)this.body[1] != num)
					{
						throw new xcnfi(cisrz.DecodeError, ex.fm(65453));
					}
					array = new byte[num];
					Array.Copy(this.body, 2, array, 0, num);
					break;
				}
				default:
					throw new ArgumentException(ex.fm(520), ex.fm(549));
			}
			return array;
		}

		public byte[] eoaew(bool ecc)
		{
			return this.GetBody(ecc ? 1 : 2);
		}

		private byte[] GetEncryptedSecret(int protocolVersion)
		{
			return this.GetBody((protocolVersion == 768) ? 0 : 2);
		}

		public void wwebu(int protocolVersion, wdgyg key)
		{
			byte[] array = this.GetEncryptedSecret(protocolVersion);
			// The encoding is chosen from protocolVersion the same way as when sending, and the
			// result replaces preMasterSecret.
			this.preMasterSecret = key.eazpk(array);
		}

		public void glotu(int protocolVersion, eoufk key)
		{
			byte[] array = this.GetEncryptedSecret(protocolVersion);
			this.preMasterSecret = key.aezkz(array, true);
		}

		public fljgv(int protocolVersion)
			: base(oiqcs.ClientKeyExchange)
		{
			// The secret is 48 bytes: bytes 0 and 1 carry protocolVersion big-endian, and the
			// other 46 are passed to amdtl.rexvm.
			this.preMasterSecret = new byte[48];
			amdtl.rexvm(this.preMasterSecret, 2, 46);
			this.preMasterSecret[0] = (byte)((protocolVersion >> 8) & 255);
			this.preMasterSecret[1] = (byte)(protocolVersion & 255);
		}

		public fljgv(byte[] Yc, bool ecc)
			: base(oiqcs.ClientKeyExchange)
		{
			// When ecc is set, the value gets a one-byte length prefix; otherwise it gets two
			// bytes.
			this.SetPublicValue(Yc, ecc);
		}
	}
}
