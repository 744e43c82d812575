/*
 * Builds, serializes and parses a handshake message with three parts: a list of certificate type
 * bytes, an optional list of 16-bit signature algorithm codes, and a list of authority names as
 * pmrgt objects. The version passed to each constructor decides whether the algorithm list is
 * present, at 0x303 and above. jtwam and iafxr must agree on size: both call wqtnt on each name,
 * so each name must encode to the same bytes each time.
 */
using System;
using Strings = global::fb;

namespace briletia
{
	internal class qhesr : nuazu
	{
		private byte[] certificateTypes;
		/// <summary>
		/// Null below version 0x303, and then both sizing and serialization leave out the whole
		/// block.
		/// </summary>
		private ushort[] signatureAlgorithms;

		/// <summary>
		/// Exposed through gsyce; after parsing it is never null, and it is empty when the list has
		/// no names.
		/// </summary>
		private pmrgt[] authorities;

		public pmrgt[] gsyce
		{
			get
			{
				return authorities;
			}
		} // gsyce.

		public override int jtwam
		{
			get
			{
				int size = 4;

				// The type list has a one-byte count followed by one byte per type.
				size += 1 + certificateTypes.Length;

				if (signatureAlgorithms != null)
				{
					size += 2 + signatureAlgorithms.Length * 2;
				}

				// Distinguished name list.
				size += 2;
				// Each name adds its encoded length plus a 2-byte length prefix, after the 2-byte
				// list length counted just above.
				for (int index = 0; index < authorities.Length; index++)
				{
					size += authorities[index].wqtnt().Length + 2;
				}

				return size;
			}

		} // jtwam - Message length.

		public override void iafxr(byte[] buffer, int offset)
		{
			base.iafxr(buffer, offset);

			offset += 4;

			buffer[offset] = (byte)certificateTypes.Length;
			offset++;
			certificateTypes.CopyTo(buffer, offset);
			offset += certificateTypes.Length;

			if (signatureAlgorithms != null)
			{
				// The block length is in bytes, so it is twice the number of codes; six codes give
				// 12 (00 0C).
				int algorithmsLength = signatureAlgorithms.Length * 2;
				buffer[offset] = (byte)((algorithmsLength >> 8) & 255);
				buffer[offset + 1] = (byte)((algorithmsLength) & 255);
				offset += 2;

				for (int index = 0; index < signatureAlgorithms.Length; index++)
				{
					buffer[offset] = (byte)(signatureAlgorithms[index] >> 8);
					buffer[offset + 1] = (byte)(signatureAlgorithms[index] & 255);

					offset += 2;
				}
			}

			// Two bytes are reserved for the name list length, which is known only after the names
			// are written.
			offset += 2;
			int namesStart = offset;

			for (int index = 0; index < authorities.Length; index++)
			{
				byte[] name = authorities[index].wqtnt();

				buffer[offset] = (byte)((name.Length >> 8) & 255);
				buffer[offset + 1] = (byte)((name.Length) & 255);
				offset += 2;

				name.CopyTo(buffer, offset);
				offset += name.Length;
			}

			// The offset is turned into the byte count of the written names. Names of 10 and 20
			// bytes give 2 + 10 + 2 + 20 = 34, written as 00 22.
			offset -= namesStart;

			buffer[namesStart - 2] = (byte)((offset >> 8) & 255);
			buffer[namesStart - 1] = (byte)(offset & 255);
		} // iafxr.

		public qhesr(pmrgt[] names, tathe protocol)
			: base(plpsh.ngapz)
		{
			authorities = names;
			// Outgoing messages always list the same two type codes.
			certificateTypes = new byte[] {0x01, 0x02};

			// The six algorithm codes are sent only at version 0x303 or higher.
			if ((int)protocol >= 0x303)
			{
				signatureAlgorithms = new ushort[]
				        	{
				        		0x0101, 0x0201, 0x0401, 0x0501, 0x0601, 0x0202
				        	};
			}
		} // .ctor.

		public qhesr(byte[] buffer, int offset, int length, tathe protocol)
			: base(plpsh.ngapz)
		{
			int position = offset + 4; // Skip handshake header.

			// Certificate types.
			if (offset + length < position + 1)
			{
				// Every field read is checked against offset + length first, and a short message
				// fails with the same format error.
				throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43618)));
			}

			int size = buffer[position];

			position++;

			if (offset + length < position + size)
			{
				throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43618)));
			}

			certificateTypes = new byte[size];
			Array.Copy(buffer, position, certificateTypes, 0, size);
			position += size;

			// Signature and hash algorithms (TLS v1.2 only).
			if ((int)protocol >= 0x303)
			{
				if (offset + length < position + 2)
				{
					throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43618)));
				}

				size = (buffer[position] * 256) + buffer[position + 1];
				position += 2;

				// The block length must be even because each code takes two bytes; an odd length
				// is rejected.
				if (offset + length < position + size || (size & 1) != 0)
				{
					throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43618)));
				}

				size = size / 2;
				signatureAlgorithms = new ushort[size];
				for (int index = 0; index < size; index++)
				{
					// Each code is read as a 16-bit big-endian value.
					signatureAlgorithms[index] = (ushort)((buffer[position] * 256) + buffer[position + 1]);
					position += 2;
				}
			}

			// Lists of certificate authorities.
			if (offset + length < position + 2)
			{
				throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43618)));
			}

			size = (buffer[position] * 256) + buffer[position + 1];
			position += 2;

			int end = position + size;

			System.Collections.Generic.List<pmrgt> units =
				new System.Collections.Generic.List<pmrgt>();

			// Each name has its own 16-bit length; a declared list length beyond the buffer fails
			// at the next entry check.
			while (position < end)
			{
				if (offset + length < position + 2)
				{
					throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43618)));
				}

				size = (buffer[position] * 256) + buffer[position + 1];

				if (offset + length < position + 2 + size)
				{
					throw new cfdgn(thays.treaa, abihk.qarlp(Strings.fq(42789), Strings.fq(43618)));
				}

				byte[] data = new byte[size];
				Array.Copy(buffer, position + 2, data, 0, size);

				// Each name gets its own copied byte array.
				pmrgt name = new pmrgt(data);
				units.Add(name);
				position += 2 + size;
			}

			authorities = units.ToArray();
		} // .ctor.
	} // qhesr.
} // briletia.
