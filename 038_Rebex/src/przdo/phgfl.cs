namespace przdo
{
	/// <summary>
	/// ASN.1: Null.
	/// </summary>
	internal class phgfl : spzaq
	{
		/// <summary>
		/// Creates a new null instance.
		/// </summary>
		public phgfl()
			: base(ydwri.lljhf, new byte[0])
		{
		}

		/// <summary>
		/// Sets value and marks it as value context specific.
		/// </summary>
		/// <param name="resolution">New type (Primitive or Contructed).</param>
		/// <param name="tag">Tag identification.</param>
		/// <param name="primitive">Should be primitive or not.</param>
		public override void egoam(ydwri resolution, bool primitive, int tag)
		{
			// Null always has empty content; this check only permits the null resolution.
			fcgca.jkthr(ydwri.lljhf, resolution, primitive);
			base.egoam(resolution, primitive, tag);
		}

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns>A string representation of this instance.</returns>
		public override string ToString()
		{
			return bg.ck(37613);
		}
	}
}
