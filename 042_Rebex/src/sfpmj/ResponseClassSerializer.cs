/*
 * Maps the three oqila values to Success, Warning or Error, written into an XmlWriter or returned
 * as a string. The text Error is also produced by cxybo.kqazb in the MAPI type mapping, so the
 * word alone does not show which kind of value was written.
 */
using System.Xml;

namespace sfpmj
{
	internal class ResponseClassSerializer
	{
		public static void Write(XmlWriter writer, oqila value)
		{
			switch (value)
			{

				case oqila.seasr:
				{
					writer.WriteValue("Success");
					break;
				}

				case oqila.qqboq:
				{
					writer.WriteValue("Warning");
					break;
				}

				case oqila.zdjrq:
				{
					writer.WriteValue("Error");
					break;
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}

		public static string ToXmlString(oqila value)
		{
			switch (value)
			{

				case oqila.seasr:
				{
					return ("Success");
				}

				case oqila.qqboq:
				{
					return ("Warning");
				}

				case oqila.zdjrq:
				{
					return ("Error");
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}
	}
}
