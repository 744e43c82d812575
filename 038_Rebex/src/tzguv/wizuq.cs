using System;

namespace tzguv
{
	/// <summary>
	/// An object identifier in its dotted form ("1.2.840.113549"); xyhcm is its ASN.1 value.
	/// </summary>
	public class wizuq
	{
		private readonly string value;

		public wizuq(string oid)
		{
			if (oid == null)
			{
				throw new ArgumentNullException("oid");
			}
			value = oid;
		}

		public static explicit operator wizuq(string oid)
		{
			return new wizuq(oid);
		}

		/// <summary>
		/// Gets the dotted form.
		/// </summary>
		public string xtwrs
		{
			get { return value; }
		}

		public override string ToString()
		{
			return value;
		}
	}
}
