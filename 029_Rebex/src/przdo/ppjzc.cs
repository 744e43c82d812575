using Rebex;
namespace przdo
{
	/// <summary>
	/// Message of kind 10 holding a list of 16-bit values; the written form is a total length, a
	/// list length, then two bytes per value.
	/// </summary>
	internal class ppjzc : uucuq, System.IEquatable<ppjzc>
	{
		/// <summary>Length of omitted length field of the structure.</summary>
		public const int uizez = 2;

		/// <summary>Maximum number of bytes in the payload.</summary>
		public const int fqckj = 65535;

		[xueel]
		private ArrayView<ealom> entries;

		private int listLength;

		private ushort totalLength;

		private static readonly System.Func<lkhtd, ealom> entryReader = new System.Func<lkhtd, ealom>(ReadEntry);

		/// <exception cref="System.ArgumentNullException"><paramref name="values"/> is empty.</exception>
		public ppjzc(ArrayView<ealom> values, nqscu context)
			: base((rwvrz)10, context)
		{
			if (!values.IsEmpty)
			{
				entries = values;
				return;
			}
			throw new System.ArgumentNullException(global::gp.he(39950));
		}

		/// <summary>Creates a new instance from the raw data.</summary>
		public ppjzc(ArrayView<byte> data, nqscu context)
			: base((rwvrz)10, data, context)
		{
			ReadPayload();
		}

		/// <summary>Gets the list of values.</summary>
		public ArrayView<ealom> xxayr => entries;

		/// <summary>Reads <see langword="this"/> structure from a stream.</summary>
		private void ReadPayload()
		{
			using lkhtd reader = sevtm.uswwk.fnqns(ftpfr);
			// The outer length must be at least 2, enough for the inner list length that follows.
			if (reader.xhwzi() < 2)
			{
				vdehw(null, null);
			}
			ushort num = reader.xhwzi();
			if (num == 0)
			{
				vdehw(null, global::gp.he(39947));
			}
			// Each value takes two bytes, so the list length must be even and at least 2; for
			// example 6 bytes give 3 values.
			if (num < 2 || num > 65535 || IsOdd(num))
			{
				vdehw(null, null);
			}
			int count = num / 2;
			entries = (ArrayView<ealom>)bxosv.wbqqn(reader, entryReader, count);
			// Trailing bytes after the declared values fail the read.
			if (!bxosv.dleed(reader))
			{
				vdehw(null, null);
			}
		}

		private static ealom ReadEntry(lkhtd reader)
		{
			return (ealom)reader.xhwzi();
		}

		private static bool IsOdd(ushort value)
		{
			return value % 2 != 0;
		}

		/// <summary>Retrieves a value indicating whether the specified <see cref="ppjzc" /> is same as this instance.</summary>
		/// <param name="other">The <see cref="ppjzc" /> to compare.</param>
		/// <returns>
		///   <see langword="true" /> if <paramref name="other" /> is same as this instance; <see langword="false" /> if not.</returns>
		public bool Equals(ppjzc other)
		{
			return xxayr.Equals(other.xxayr);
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
			if (!(obj is ppjzc))
			{
				return false;
			}
			return Equals((ppjzc)obj);
		}

		/// <summary>Gets the hash code for <see langword="this"/> object.</summary>
		/// <returns>A hash code of this object.</returns>
		public override int GetHashCode()
		{
			return xxayr.GetHashCode();
		}

		protected override ushort nnwlm()
		{
			// Example: 3 values give a list length of 6 and a total length of 8, counting the
			// 2-byte list length field.
			int num = (ushort)xxayr.Length * 2;
			listLength = num;
			totalLength = (ushort)(listLength + 2);
			return totalLength;
		}

		protected override void yioia(snwfy writer)
		{
			// Uses the totals cached by nnwlm, so nnwlm must run before this method.
			ushort num = totalLength;
			writer.xaadq(num);
			writer.xaadq((ushort)listLength);
			using (ArrayView<ealom>.Enumerator enumerator = entries.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ealom current = enumerator.Current;
					writer.xaadq((ushort)current);
				}
			}
		}
	}
}
