using Rebex;
namespace przdo
{
	/// <summary>
	/// Filler message of kind 21. The stored size counts 4 bytes of header on top of the filler
	/// payload.
	/// </summary>
	internal class ckscu : uucuq, System.IEquatable<ckscu>
	{
		private ushort size;

		public ckscu(ushort initialSize, nqscu context)
			: base((rwvrz)21, context)
		{
			size = initialSize;
		}

		public ckscu(ArrayView<byte> data, nqscu context)
			: base((rwvrz)21, data, context)
		{
			ReadPayload();
		}

		/// <summary>Gets a value indicating whether the size is greater than zero.</summary>
		public bool leovw => size > 0;

		/// <summary>Gets the size.</summary>
		public ushort nqffo => size;

		/// <summary>Gets the size, at least 4, or 0 when the size is zero.</summary>
		public ushort ujrhh
		{
			get
			{
				if (!leovw)
				{
					return 0;
				}
				// Any nonzero size below 4 is raised to 4, the smallest size the message can have.
				return System.Math.Max((ushort)4, nqffo);
			}
		}

		/// <summary>Gets the number of payload bytes, which is the size less 4, or 0.</summary>
		public ushort khxyg
		{
			get
			{
				if (!leovw || nqffo <= 4)
				{
					return 0;
				}
				// Example: a size of 20 gives 16 filler bytes.
				return (ushort)(nqffo - 4);
			}
		}

		/// <summary>
		/// The message is included only when the size is nonzero.
		/// </summary>
		public override bool sbqwp => leovw;

		/// <summary>Sets a new size.</summary>
		/// <param name="newSize"></param>
		public void plkvv(ushort newSize)
		{
			size = newSize;
		}

		public bool Equals(ckscu other)
		{
			if (other == null)
			{
				return false;
			}
			if ((object)this == (object)other)
			{
				return true;
			}
			if (!base.Equals((uucuq)other))
			{
				return false;
			}
			return size == other.size;
		}

		/// <summary>Check if an object is the same as this instance.</summary>
		/// <param name="obj">The object to be compared to this instance.</param>
		/// <returns>True if the specified Object is the same as this one, false otherwise.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == obj)
			{
				return true;
			}
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((ckscu)obj);
		}

		/// <summary>Gets the hash code for <see langword="this"/> object.</summary>
		/// <returns>A hash code of this object.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode() * 397 ^ size.GetHashCode();
		}

		protected override System.Nullable<ushort> zgbkw()
		{
			if (!leovw)
			{
				// With a zero size no length is reported.
				return default(System.Nullable<ushort>);
			}
			return base.zgbkw();
		}

		protected override ushort nnwlm()
		{
			return khxyg;
		}

		protected override void yioia(snwfy writer)
		{
			ushort num = khxyg;
			writer.xaadq(num);
			if (khxyg == 0)
			{
				return;
			}
			// The rented array can be larger than requested, so only the first khxyg bytes are
			// wrapped; the array is returned in finally even when a write fails.
			ArrayView<byte> buffer = ArrayViewArrayExtensions.Slice<byte>(System.Buffers.ArrayPool<byte>.Shared.Rent(khxyg), 0, khxyg);
			try
			{
				huafr.nasmz(buffer);
				xuplt.bknpl(writer, buffer);
			}
			finally
			{
				if (!buffer.IsEmpty)
				{
					System.Buffers.ArrayPool<byte>.Shared.Return(buffer.Array, false);
				}
			}
		}

		/// <summary>Create from buffer.</summary>
		private void ReadPayload()
		{
			using lkhtd reader = sevtm.uswwk.fnqns(ftpfr);
			ushort num = reader.xhwzi();
			reader.nkhnp(num);
			// Adds the 4 header bytes back, so a read followed by a write keeps the same size.
			size = (ushort)(num + 4);
			if (!bxosv.dleed(reader))
			{
				vdehw(null, null);
			}
		}
	}
}
