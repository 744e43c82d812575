using System;

namespace przdo
{
	/// <summary>
	/// An object identifier in its dotted form ("1.2.840.113549"); gqlkt is its ASN.1 value.
	/// </summary>
	public class dyuiq
	{
		private readonly string value;

		public dyuiq(string oid)
		{
			if (oid == null)
			{
				throw new ArgumentNullException("oid");
			}
			value = oid;
		}

		public dyuiq(dyuiq oid)
			: this(oid.coxkm)
		{
		}

		public static explicit operator dyuiq(string oid)
		{
			return new dyuiq(oid);
		}

		/// <summary>
		/// Gets the dotted form.
		/// </summary>
		public string coxkm
		{
			get { return value; }
		}

		/// <summary>
		/// Returns the encoding of this identifier as an ASN.1 value.
		/// </summary>
		public byte[] sorfp()
		{
			return new gqlkt(this).nrozr();
		}

		public override string ToString()
		{
			return value;
		}
	}
}
