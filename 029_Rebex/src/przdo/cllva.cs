using Rebex;
namespace przdo
{
	/// <summary>
	/// Message of kind 51 that carries a single entry; equality and hash use only that entry.
	/// </summary>
	internal class cllva : uucuq, System.IEquatable<cllva>
	{
		[xueel]
		private uyqul entry;

		private ushort entryLength;

		/// <summary>Creates the message.</summary>
		/// <exception cref="System.ArgumentNullException"/>
		public cllva(uyqul value, nqscu context)
			: base((rwvrz)51, context)
		{
			// An entry whose ztclt flag is false is rejected here, and again at write time, so a
			// built instance always holds a usable entry.
			if (value.ztclt)
			{
				entry = value;
				return;
			}
			throw new System.ArgumentNullException(global::gp.he(40159));
		}

		public cllva(ArrayView<byte> data, nqscu context)
			: base((rwvrz)51, data, context)
		{
			ReadPayload();
		}

		/// <summary>Gets the entry.</summary>
		public uyqul xqyom => entry;

		/// <summary>Create from buffer.</summary>
		private void ReadPayload()
		{
			using lkhtd reader = sevtm.uswwk.fnqns(ftpfr);
			// The first 16-bit value read must not be zero; the entry is parsed only after that
			// check.
			if (reader.xhwzi() == 0)
			{
				vdehw(null, null);
			}
			entry = uyqul.wtqve(reader);
			// Bytes left after the entry fail the read, so the payload must hold exactly one
			// entry.
			if (!bxosv.dleed(reader))
			{
				vdehw(null, null);
			}
		}

		/// <summary>Retrieves a value indicating whether the specified <see cref="cllva" /> is same as this instance.</summary>
		/// <param name="other">The <see cref="cllva" /> to compare.</param>
		/// <returns>
		///   <see langword="true" /> if <paramref name="other" /> is same as this instance; <see langword="false" /> if not.</returns>
		public bool Equals(cllva other)
		{
			return xqyom.Equals(other.xqyom);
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
			if (!(obj is cllva))
			{
				return false;
			}
			return Equals((cllva)obj);
		}

		/// <summary>Gets the hash code for <see langword="this"/> object.</summary>
		/// <returns>A hash code of this object.</returns>
		public override int GetHashCode()
		{
			return xqyom.GetHashCode();
		}

		protected override ushort nnwlm()
		{
			// The length is cached here because yioia writes entryLength and does not compute it
			// again; nnwlm must run before yioia.
			entryLength = entry.ffejt();
			return entryLength;
		}

		protected override void yioia(snwfy writer)
		{
			uyqul value = xqyom;
			if (!value.ztclt)
			{
				throw new System.InvalidOperationException(global::gp.he(40147));
			}
			writer.xaadq(entryLength);
			entry.kqyyt(writer);
		}
	}
}
