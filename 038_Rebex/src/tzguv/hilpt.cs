namespace tzguv
{
	/// <summary>
	/// ASN.1: Boolean; true is written as 0xFF (DER).
	/// </summary>
	internal class hilpt : Asn1Primitive
	{
		public hilpt()
		{
		}

		public hilpt(bool value)
			: base(xkjxt.qmmtb, new byte[] { value ? (byte)0xFF : (byte)0 })
		{
		}

		public override void nilog(xkjxt tag, bool constructed, int index)
		{
			tsujt.xjvyx(xkjxt.qmmtb, tag, constructed);
			base.nilog(tag, constructed, index);
		}

		/// <summary>
		/// Only a single 0xFF byte reads as true, as in the DER form.
		/// </summary>
		public bool ibjtv()
		{
			byte[] content = egvkl;
			return content != null && content.Length == 1 && content[0] == 0xFF;
		}
	}
}
