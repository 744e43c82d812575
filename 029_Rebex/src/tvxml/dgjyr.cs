/*
 * Reads and writes a Certificate handshake message: a 24-bit list length followed by entries, each
 * a 24-bit length and that many bytes. The byte-array constructor parses entries after a four-byte
 * header. The chain constructor collects entry bytes from a builder. Both constructors set the
 * list length that gbuxq and mvibq depend on, and cfmeq turns the stored entries back into a
 * chain, or null when there are none.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace tvxml
{
	internal class dgjyr : ancfd
	{
		private List<mepqk<byte>> certificateEntries;
		private int certificateListLength;

		public override int gbuxq
		{
			get
			{
				// Seven is the four-byte header plus the three-byte list length; for example, one
				// 100-byte entry gives a list length of 103 and a size of 110.
				return this.certificateListLength + 7;
			}
		}

		public override void mvibq(byte[] p0, int p1)
		{
			base.mvibq(p0, p1);
			// Skips the four header bytes that the base call writes.
			p1 += 4;
			p0[p1] = (byte)((this.certificateListLength >> 16) & 255);
			p0[p1 + 1] = (byte)((this.certificateListLength >> 8) & 255);
			p0[p1 + 2] = (byte)(this.certificateListLength & 255);
			p1 += 3;
			for (int index = 0; index < this.certificateEntries.Count; index++)
			{
				mepqk<byte> entry = this.certificateEntries[index];
				p0[p1] = (byte)(entry.sebwc >> 16 & 255);
				p0[p1 + 1] = (byte)(entry.sebwc >> 8 & 255);
				p0[p1 + 2] = (byte)(entry.sebwc & 255);
				p1 += 3;
				entry.dztlh(new mepqk<byte>(p0, p1));
				p1 += entry.sebwc;
			}
		}

		public yzwyl cfmeq()
		{
			if (this.certificateEntries.Count == 0)
			{
				return null;
			}
			yzwyl chain = new yzwyl();
			foreach (mepqk<byte> entry in this.certificateEntries)
			{
				zjqsy value = new zjqsy(entry.rgvsq());
				chain.oocvm(value);
			}
			return chain;
		}

		public dgjyr(byte[] p0, int p1, int p2)
			: base(Rebex.Net.HandshakeType.Certificate)
		{
			// The four-byte header is skipped, and p1 + p2 marks the end of the readable buffer.
			int position = p1 + 4;
			if (p1 + p2 < position + 3)
			{
				throw new srfco(sdaxt.DecodeError, shyef.sbrqz("Invalid {0} message.", "Certificate"));
			}
			int length = (int)p0[position] * 65536 + (int)p0[position + 1] * 256 + (int)p0[position + 2];
			this.certificateListLength = length;
			position += 3;
			int end = position + length;
			this.certificateEntries = new List<mepqk<byte>>();
			// Parsing stops once position reaches the declared list end, so bytes after it are not
			// read as entries.
			while (position < end)
			{
				if (p1 + p2 < position + 3)
				{
					throw new srfco(sdaxt.DecodeError, shyef.sbrqz("Invalid {0} message.", "Certificate"));
				}
				length = (int)p0[position] * 65536 + (int)p0[position + 1] * 256 + (int)p0[position + 2];
				// Each entry must fit both inside the buffer and inside the declared list length.
				if (p1 + p2 < position + 3 + length || end < position + 3 + length)
				{
					throw new srfco(sdaxt.DecodeError, shyef.sbrqz("Invalid {0} message.", "Certificate"));
				}
				byte[] data = new byte[length];
				Array.Copy(p0, position + 3, data, 0, length);
				this.certificateEntries.Add(new mepqk<byte>(data));
				position += 3 + length;
			}
		}

		public dgjyr(yzwyl p0, aqesf p1)
			: base(Rebex.Net.HandshakeType.Certificate)
		{
			this.certificateEntries = new List<mepqk<byte>>();
			// With no chain or a null iujkb, the message carries an empty list of length zero.
			if (p0 != null && p0.iujkb != null)
			{
				using (izgfv builder = new izgfv())
				{
					using (mepqk<ugvph>.jjfve enumerator = builder.rnmxq(p0, p1.vhyoh).trryn())
					{
						while (enumerator.MoveNext())
						{
							ugvph item = enumerator.Current;
							this.certificateEntries.Add(item.dnjon);
						}
					}
				}
			}
			// The list length is the sum of 3 plus each entry's size, so the written length
			// matches the collected entries.
			this.certificateListLength = 0;
			for (int index = 0; index < this.certificateEntries.Count; index++)
			{
				this.certificateListLength += 3 + this.certificateEntries[index].sebwc;
			}
		}
	}
}
