/*
 * Looks up or creates cached FormatElement instances by namespace and value, then writes them as
 * XML, optionally wrapped in an element named pawua in namespace guwey.
 */
namespace tuyxp
{
	using System.Xml;

	internal class FormatElement : iabpz
	{
		public static FormatElement GetOrCreate(string val, string ns)
		{
			// The cache key joins namespace and value with a slash, so value "a" in namespace "x"
			// gives "x/a".
			string key = ns + "/" + val;
			FormatElement value = zyvjj.ddpea<FormatElement>(key);
			// When nothing is cached under the key, a new instance is built and registered through
			// zyvjj.ylnzi.
			if (value == null)
			{
				value = new FormatElement(val, ns);
				zyvjj.ylnzi(value);
			}
			return value;
		}

		public FormatElement(string val, string ns)
			: base(val, ns)
		{
		}

		public void WriteFormat(XmlWriter writer, sfihg options)
		{
			// Both pawua checks must match so the wrapper's start and end elements stay balanced.
			if (pawua != null)
			{
				writer.WriteStartElement(scqrg.drfjx(guwey), pawua, guwey);
			}
			xskzm.gpijv(writer, options.zcghd, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", eusap.oeemj);
			if (pawua != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
