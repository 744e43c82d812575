namespace tzguv
{
	/// <summary>
	/// ASN.1: Null.
	/// </summary>
	internal class cknxa : Asn1Primitive
	{
		public cknxa()
			: base(xkjxt.xirut, new byte[0])
		{
		}

		public override void nilog(xkjxt tag, bool constructed, int index)
		{
			tsujt.xjvyx(xkjxt.xirut, tag, constructed);
			base.nilog(tag, constructed, index);
		}
	}
}
