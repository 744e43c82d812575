/*
 * Parses a type-22 handshake message and writes it back out. The body must hold a status type of 1
 * and a 3-byte length, followed by exactly that many content bytes, which nwqhq.kkxvo parses into
 * jqqdx. The whole message, header included, is kept as a view over the caller's buffer, and cqehq
 * copies everything after the header back out.
 */
using System;
using System.IO;
using Rebex;

namespace przdo
{
	internal class nefrf : uzhry
	{
		public const int zcbrn = 4;

		public const int fvcmq = 8;

		[xueel]
		private ArrayView<byte> message;

		private nwqhq response;

		/// <summary>
		/// message spans the header too, so this count includes its 4 bytes.
		/// </summary>
		public override int annko => message.Count;

		public nwqhq jqqdx
		{
			get
			{
				return response;
			}
			private set
			{
				response = value;
			}
		}

		public nefrf(byte[] buffer, int offset, int length)
			: base((Rebex.Net.HandshakeType)22)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException(gp.he(54319));
			}
			// The minimum of 8 is the 4-byte header plus the status byte and the 3-byte length.
			if (length >= 8)
			{
				message = ArrayViewArrayExtensions.Slice<byte>(buffer, offset, length);
				Parse();
				return;
			}
			throw new rgezs((qgxwh)50, gp.he(54311));
		}

		public override void cqehq(byte[] buffer, int offset)
		{
			base.cqehq(buffer, offset);
			message.Skip(4).CopyTo(ArrayViewArrayExtensions.Slice<byte>(buffer, offset + 4));
		}

		private void Parse()
		{
			try
			{
				ArrayView<byte> body = message.Skip(4);
				byte statusType = body[0];
				if (statusType != 1)
				{
					throw new rgezs((qgxwh)50, gp.he(54311));
				}
				// The length is read from bytes 1 to 3, with byte 1 as the high byte. For example,
				// 00 01 2C gives 300, which requires a body of exactly 304 bytes.
				byte low = body[3];
				byte middle = body[2];
				byte high = body[1];
				fenzl length = new fenzl(low, middle, high);
				if ((int)length == 0 || (int)length != body.Count - 4)
				{
					throw new rgezs((qgxwh)50, gp.he(54311));
				}
				ArrayView<byte> content = body.Slice(4, (int)length);
				jqqdx = nwqhq.kkxvo(new MemoryStream(content.CoalesceToArray()), (wgbsj)null);
			}
			catch (rgezs)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new rgezs((xyjpo)2, (qgxwh)112, gp.he(54279), ex);
			}
		}
	}
}
