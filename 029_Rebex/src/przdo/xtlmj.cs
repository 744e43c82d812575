using Rebex;
namespace przdo
{
	/// <summary>Represents a message with an empty payload.</summary>
	internal class xtlmj : uucuq, System.IEquatable<xtlmj>
	{
		private const ushort wbyla = 0;

		/// <summary>
		/// Shared instance built with context 1; all instances compare equal, so this one can stand
		/// for any of them.
		/// </summary>
		private static readonly xtlmj instance = new xtlmj((nqscu)1);

		/// <summary>Initializes a new instance of the <see cref="xtlmj" /> class.</summary>
		public xtlmj(nqscu context)
			: base((rwvrz)49, context, (ushort)0)
		{
		}

		public xtlmj(ArrayView<byte> data, nqscu context)
			: base((rwvrz)49, data, context)
		{
			ReadPayload();
		}

		/// <summary>Gets a shared instance, because the message is empty.</summary>
		public static xtlmj jyhvw => instance;

		public bool Equals(xtlmj other)
		{
			// There is no payload to compare, so any two instances are equal.
			return true;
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
			if (!(obj is xtlmj))
			{
				return false;
			}
			return Equals((xtlmj)obj);
		}

		/// <summary>Gets the hash code for <see langword="this"/> object.</summary>
		/// <returns>A hash code of this object.</returns>
		public override int GetHashCode()
		{
			return GetType().GetHashCode();
		}

		protected override ushort nnwlm()
		{
			return 0;
		}

		protected override void yioia(snwfy writer)
		{
			// Only a zero length field is written.
			writer.xaadq((ushort)0);
		}

		private void ReadPayload()
		{
			using lkhtd reader = sevtm.uswwk.fnqns(ftpfr);
			// Reading succeeds only when the length is zero and nothing follows it.
			if (reader.xhwzi() != 0 || !bxosv.dleed(reader))
			{
				vdehw(null, null);
			}
		}
	}
}
