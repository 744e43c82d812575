using System;

namespace tzguv
{
	/// <summary>
	/// ASN.1: Octet string.
	/// </summary>
	internal class bzbqi : Asn1Primitive
	{
		public bzbqi()
		{
		}

		public bzbqi(byte[] value)
			: this(value, true)
		{
		}

		public bzbqi(byte[] value, bool copy)
			: base(xkjxt.igfls, copy ? (byte[])value.Clone() : value)
		{
		}

		public override void nilog(xkjxt tag, bool constructed, int index)
		{
			tsujt.xjvyx(xkjxt.igfls, tag, constructed);
			base.nilog(tag, constructed, index);
		}

		public static bzbqi emivc(byte[] ber)
		{
			bzbqi value = new bzbqi();
			tsujt.mufbx(value, ber, 0, ber.Length);
			return value;
		}
	}
}
