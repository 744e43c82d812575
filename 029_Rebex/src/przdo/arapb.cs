using Rebex;
namespace przdo
{
	/// <summary>Represents a binder with a length and a value.</summary>
	internal struct arapb : System.IEquatable<arapb>
	{
		public const int rmgur = 255;

		/// <summary>
		/// A binder must hold 32 to 255 bytes, so its length fits in the single prefix byte written
		/// by khsnr.
		/// </summary>
		public const int bggra = 32;

		[xueel]
		private bool isValid;

		[xueel]
		private ArrayView<byte> value;

		/// <summary>
		/// Reader delegate handed to the list reader in ssiyf.nwzng.
		/// </summary>
		[xueel]
		public static System.Func<lkhtd, arapb> ssues = ehlui;

		public arapb(ArrayView<byte> data)
		{
			this = default(arapb);
			if (data.IsEmpty || data.Length < bggra || data.Length > rmgur)
			{
				throw new System.ArgumentException(global::gp.he(27632));
			}
			value = data;
			isValid = true;
		}

		/// <summary>Gets the binder.</summary>
		public ArrayView<byte> tymhs => value;

		/// <summary>Gets a value indicating whether this instance is valid.</summary>
		public bool wauqe => isValid;

		/// <summary>Check if the objects are the same.</summary>
		/// <param name="other">The binder structure to compare with.</param>
		/// <returns>True if the specified binder is the same as this one, false otherwise.</returns>
		public bool Equals(arapb other)
		{
			return tymhs.Equals(other.tymhs);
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
			if (!(obj is arapb))
			{
				return false;
			}
			return Equals((arapb)obj);
		}

		/// <summary>Gets the hash code for <see langword="this"/> object.</summary>
		/// <returns>A hash code of this object.</returns>
		public override int GetHashCode()
		{
			return tymhs.GetHashCode();
		}

		/// <summary>Gets the length in bytes of <see langword="this"/> instance when written to a stream.</summary>
		/// <returns>Length of the item.</returns>
		public int poynu()
		{
			EnsureValid();
			// One length byte plus the data. Example: a 32-byte binder takes 33 bytes, which is
			// the smallest binders total ssiyf accepts.
			return 1 + tymhs.Length;
		}

		/// <summary>Writes the current instance to a stream.</summary>
		/// <param name="writer">Stream to write to.</param>
		public void khsnr(snwfy writer)
		{
			if (writer != null)
			{
				EnsureValid();
				writer.olsyd((byte)value.Length);
				xuplt.bknpl(writer, value);
				return;
			}
			throw new System.ArgumentNullException(global::gp.he(39076));
		}

		/// <summary>Reads from a stream to create an instance of this structure.</summary>
		public static arapb ehlui(lkhtd reader)
		{
			if (reader == null)
			{
				throw new System.ArgumentNullException(global::gp.he(40030));
			}
			// Reads a one-byte length and then that many bytes. Input shorter than 32 bytes fails
			// in the constructor.
			return new arapb(reader.ontuv(reader.douit()));
		}

		private void EnsureValid()
		{
			if (!wauqe)
			{
				ytzsi.xzxib<arapb>();
			}
		}
	}
}
