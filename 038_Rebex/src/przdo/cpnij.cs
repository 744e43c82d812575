using System;

namespace przdo
{
	/// <summary>
	/// Unified class for all ASN.1 objects.
	/// </summary>
	internal abstract class cpnij : xhzls
	{
		private ydwri lastResolution;
		private bool isPrimitive;

		/// <summary>
		/// Gets value of last encoding priority.
		/// </summary>
		/// <returns>Value of last encoding priority.</returns>
		public ydwri ogkpd
		{
			get
			{
				return lastResolution;
			}
		}

		/// <summary>
		/// Default instance with specified encodingType (similar to egoam).
		/// </summary>
		/// <param name="resolution">Encoding priority.</param>
		protected cpnij(ydwri resolution)
		{
			lastResolution = resolution;
		}

		/// <summary>
		/// Sets value and marks it as value context specific.
		/// </summary>
		/// <param name="resolution">New type (Primitive or Contructed).</param>
		/// <param name="tag">Tag identification.</param>
		/// <param name="primitive">Should be primitive or not.</param>
		public virtual void egoam(ydwri resolution, bool primitive, int tag)
		{
			lastResolution = resolution;
			isPrimitive = primitive;
		}

		/// <summary>
		/// Changes context specific tag.
		/// </summary>
		/// <param name="resolution">Tagging resolution (implicit or explicit).</param>
		/// <param name="primitive">Is primitive?</param>
		/// <param name="tag">Class specific tag number.</param>
		/// <returns>If null, original structure is not affected.</returns>
		/// <exception cref="System.Security.Cryptography.CryptographicException">Can't specify context specific tag to this object.</exception>
		public virtual xhzls rledk(ydwri resolution, bool primitive, int tag)
		{
			// A constructed value gives null, which leaves the original structure unaffected, as
			// the returns note says.
			if (!isPrimitive)
			{
				return null;
			}
			// An implicit tag may keep only the same resolution the object was created or decoded
			// with.
			if (lastResolution != resolution)
			{
				throw new System.Security.Cryptography.CryptographicException(bg.ck(37526));
			}
			return new fnjuf(this, lastResolution);
		}

		/// <summary>
		/// Counts the right length of the type.
		/// </summary>
		/// <returns>The amount of bytes needed to store the length of the type.</returns>
		public int wsffg()
		{
			// Total size is content plus one tag byte plus the length field: one byte below 128,
			// otherwise 0x8n followed by n bytes. For example 200 content bytes give 203.
			int length = wwobp;
			if (length < 128)
			{
				return length + 2;
			}
			if (length < 256)
			{
				return length + 3;
			}
			if (length < 65536)
			{
				return length + 4;
			}
			if (length < 16777216)
			{
				return length + 5;
			}
			return length + 6;
		}

		/// <summary>
		/// Writes the data into an array.
		/// </summary>
		/// <param name="buffer">The byte array where to put the data.</param>
		/// <param name="offset">The offset where to put the data to.</param>
		/// <param name="count">The number of bytes to copy.</param>
		public abstract void vszwr(byte[] buffer, int offset, int count);

		/// <summary>
		/// Signs that all data were processed.
		/// </summary>
		public abstract void qqtyr();

		/// <summary>
		/// Causes the type to encode itself to the encoder.
		/// </summary>
		/// <param name="encoder">The encoder that will receive the data.</param>
		public abstract void xshbp(qiytt encoder);

		/// <summary>
		/// Byte count.
		/// </summary>
		public abstract int wwobp { get; }

		/// <summary>
		/// Tag definition.
		/// </summary>
		protected class fnjuf : xhzls
		{
			/// <summary>
			/// Writes to the wrapper go straight to the wrapped object, so both share one decoded
			/// value.
			/// </summary>
			private readonly cpnij wrappedObject;
			private ydwri tagResolution;
			private bool tagPrimitive;

			/// <summary>
			/// Sets value context and marks it as specific.
			/// </summary>
			/// <param name="resolution">New type (Primitive or Contructed).</param>
			/// <param name="tag">Tag identification.</param>
			/// <param name="primitive">Should be primitive or not.</param>
			/// <exception cref="System.Security.Cryptography.CryptographicException">Can't change context specific tag.</exception>
			public void egoam(ydwri resolution, bool primitive, int tag)
			{
				if (resolution != tagResolution)
				{
					throw new System.Security.Cryptography.CryptographicException(bg.ck(37541));
				}
				tagPrimitive = primitive;
			}

			/// <summary>
			/// Creates a new instance based on given object.
			/// </summary>
			/// <param name="asn1Object">ASN.1 object.</param>
			/// <param name="resolution">Encoding resolution.</param>
			public fnjuf(cpnij asn1Object, ydwri resolution)
			{
				tagResolution = resolution;
				wrappedObject = asn1Object;
			}

			/// <summary>
			/// Changes context specific tag.
			/// </summary>
			/// <param name="resolution">Tagging resolution (implicit or explicit).</param>
			/// <param name="primitive">Is primitive?</param>
			/// <param name="tag">Class specific tag number.</param>
			/// <returns>If null, original structure is not affected.</returns>
			/// <exception cref="System.Security.Cryptography.CryptographicException">Can't specify context specific tag again.</exception>
			public xhzls rledk(ydwri resolution, bool primitive, int tag)
			{
				// Tagging again is allowed only after egoam has marked this wrapper as primitive.
				if (!tagPrimitive)
				{
					throw new System.Security.Cryptography.CryptographicException(bg.ck(37750));
				}
				if (tagResolution != resolution)
				{
					throw new System.Security.Cryptography.CryptographicException(bg.ck(37644));
				}
				return new fnjuf(wrappedObject, tagResolution);
			}

			/// <summary>
			/// Writes the data into an array.
			/// </summary>
			/// <param name="buffer">The byte array where to put the data.</param>
			/// <param name="offset">The offset where to put the data to.</param>
			/// <param name="count">The number of bytes to copy.</param>
			public void vszwr(byte[] buffer, int offset, int count)
			{
				wrappedObject.vszwr(buffer, offset, count);
			}

			/// <summary>
			/// Signs that all data were processed.
			/// </summary>
			public void qqtyr()
			{
			}

			/// <summary>
			/// Encoding through the wrapper writes nothing; the wrapped object encodes itself.
			/// </summary>
			void xhzls.xshbp(qiytt encoder)
			{
			}
		}
	}
}
