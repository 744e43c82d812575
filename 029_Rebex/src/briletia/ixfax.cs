/*
 * Builds, serializes and parses a handshake message that carries a list of certificates. Each
 * entry is held as raw bytes. The builder constructor fills the list from a chain produced by
 * bsysu. The parsing constructor splits a received buffer into entries. zeihi turns the entries
 * back into a fewdl chain. Both constructors set certificatesLength, which jtwam uses for sizing;
 * iafxr then writes the message into a buffer that must hold at least jtwam bytes from the given
 * offset.
 */
using ian;
using System;
using Strings = global::fb;

namespace briletia
{
	internal class ixfax : nuazu
	{
		/// <summary>
		/// Encoded certificates, kept in the order they appear on the wire; that order is kept by
		/// serialization and by zeihi.
		/// </summary>
		private System.Collections.Generic.List<ekhih<byte>> certificates;

		/// <summary>
		/// Byte count of the list body: the sum of 3 + entry length over all entries, without the
		/// 3-byte list length field itself.
		/// </summary>
		private int certificatesLength;

		public override int jtwam
		{
			get
			{
				// The 4-byte handshake header, the 3-byte list length and the body; for entries of
				// 1000 and 500 bytes this is 4 + 3 + (1003 + 503) = 1513.
				return 4 + 3 + certificatesLength;
			}

		} // jtwam - Message length.

		public override void iafxr(byte[] buffer, int offset)
		{
			base.iafxr(buffer, offset);

			offset += 4;

			// The list length is written as a 24-bit big-endian value; 1506 becomes 00 05 E2.
			buffer[offset] = (byte)((certificatesLength >> 16) & 255);
			buffer[offset + 1] = (byte)((certificatesLength >> 8) & 255);
			buffer[offset + 2] = (byte)(certificatesLength & 255);

			offset += 3;

			for (int index = 0; index < certificates.Count; index++)
			{
				ekhih<byte> certificate = certificates[index];

				buffer[offset] = (byte)((certificate.phksg >> 16) & 255);
				buffer[offset + 1] = (byte)((certificate.phksg >> 8) & 255);
				buffer[offset + 2] = (byte)((certificate.phksg) & 255);
				offset += 3;

				// Each entry's bytes follow its 3-byte length directly, so the offset moves on by
				// exactly phksg.
				certificate.tkiqf(new ekhih<byte>(buffer, offset));
				offset += certificate.phksg;
			}
		} // iafxr.

		public fewdl zeihi()
		{
			// An empty list yields null rather than an empty chain, so callers must check for
			// null.
			if (certificates.Count == 0)
			{
				return null;
			}

			fewdl chain = new fewdl();

			foreach (ekhih<byte> data in certificates)
			{
				wtlvl certificate = new wtlvl(data.qftqv());
				chain.ejavk(certificate);
			}

			return chain;
		} // zeihi.

		public ixfax(byte[] buffer, int offset, int length)
			: base(plpsh.cxneb)
		{
			int position = offset + 4; // Skip handshake header.

			// Even the 3-byte list length must fit within offset + length, or the message is
			// rejected.
			if (offset + length < position + 3)
			{
				throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43499)));
			}

			int size = (buffer[position] * 65536) + (buffer[position + 1] * 256) + buffer[position + 2];
			certificatesLength = size;

			position += 3;
			// Every entry inside the loop is checked against offset + length, so a declared total
			// larger than the data fails when the next entry header is read.
			int end = position + size;

			certificates = new System.Collections.Generic.List<ekhih<byte>>();

			while (position < end)
			{
				if (offset + length < position + 3)
				{
					throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43499)));
				}

				// Each entry has its own 24-bit big-endian length before its bytes.
				size = (buffer[position] * 65536) + (buffer[position + 1] * 256) + buffer[position + 2];

				if (offset + length < position + 3 + size)
				{
					throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43499)));
				}

				// Entries are copied into their own arrays, so they do not depend on the receive
				// buffer afterwards.
				byte[] data = new byte[size];
				Array.Copy(buffer, position + 3, data, 0, size);

				certificates.Add(new ekhih<byte>(data));
				position += 3 + size;
			}
		} // .ctor.

		public ixfax(fewdl chain, ivqfr parameters)
			: base(plpsh.cxneb)
		{
			certificates = new System.Collections.Generic.List<ekhih<byte>>();

			// With no chain, or a chain whose dyvsm is null, the list stays empty and the message
			// carries a zero-length list.
			if ((chain != null) && (chain.dyvsm != null))
			{
				using (bsysu builder = new bsysu())
				{
					// The entries come from the chain that bsysu.qgncj builds using
					// parameters.ylyng, not straight from the given chain.
					ekhih<auspn>.hhhuw items = builder.qgncj(chain, parameters.ylyng).wkkqq();
					try
					{
						while (items.MoveNext())
						{
							auspn item = items.Current;
							certificates.Add(item.yxcqd);
						}
					}
					finally
					{
						items.Dispose();
					}
				}
			}

			// The length is computed only after the list is complete; the 3 counts each entry's
			// length prefix.
			certificatesLength = 0;
			for (int index = 0; index < certificates.Count; index++)
			{
				certificatesLength += 3 + certificates[index].phksg;
			}
		} // .ctor.
	} // ixfax.
} // briletia.
