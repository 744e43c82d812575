using System.Text;

namespace tzguv
{
	/// <summary>
	/// ASN.1: a character string of any of the string types; the text (prsat) is decoded with the
	/// encoding of its type, and stays null for a type without a known encoding.
	/// </summary>
	internal class nhjnz : Asn1Primitive
	{
		private string text;
		private xkjxt type;

		public nhjnz()
		{
		}

		public nhjnz(xkjxt type, Encoding encoding, string value)
			: base(type, encoding.GetBytes(value))
		{
			text = value;
		}

		/// <summary>
		/// Gets the text.
		/// </summary>
		public string prsat
		{
			get { return text; }
		}

		public override void nilog(xkjxt tag, bool constructed, int index)
		{
			base.nilog(tag, constructed, index);
			type = tag;
			text = null;
		}

		public override void hkgcg()
		{
			base.hkgcg();
			Encoding encoding = GetEncoding(type);
			if (encoding != null)
			{
				text = encoding.GetString(egvkl);
			}
		}

		public override string ToString()
		{
			return text ?? "";
		}

		public static nhjnz stcku(byte[] ber)
		{
			nhjnz value = new nhjnz();
			tsujt.mufbx(value, ber, 0, ber.Length);
			return value;
		}

		private static Encoding GetEncoding(xkjxt type)
		{
			switch ((int)type)
			{
				case 19: // PrintableString
				case 22: // IA5String
				case 26: // VisibleString
					return worke.rvkfe;
				case 12: // UTF8String
					return worke.ooahd;
				case 20: // T61String
					return Encoding.Latin1;
				case 30: // BMPString
					return Encoding.BigEndianUnicode;
				default:
					return null;
			}
		}
	}
}
