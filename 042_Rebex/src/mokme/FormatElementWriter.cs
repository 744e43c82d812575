/*
 * Writes the fvjrp enum of a value as a Format element, wrapped in an outer element only when
 * vvqcy is set; GetOrCreate reuses instances looked up by ns + "/" + name.
 */
namespace mokme
{
	internal class FormatElementWriter : ivqto
	{
		public static FormatElementWriter GetOrCreate(string name, string ns)
		{
			FormatElementWriter writer = kowxr.dqoxf<FormatElementWriter>(ns + "/" + name);
			if (writer == null)
			{
				writer = new FormatElementWriter(name, ns);
				kowxr.ojirh(writer);
			}
			return writer;
		}

		public FormatElementWriter(string name, string ns)
			: base(name, ns)
		{
		}

		public void Write(System.Xml.XmlWriter output, fnysm value)
		{
			// This check and the one after the Format element must stay identical, or the start
			// and end elements become unpaired.
			if (vvqcy != null)
			{
				output.WriteStartElement(xaxcm.slgal(rskaa), vvqcy, rskaa);
			}
			vicbi.cokfo(output, (System.Enum)value.fvjrp, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", uzhhz.wuaro);
			if (vvqcy != null)
			{
				output.WriteEndElement();
			}
		}
	}
}
