/*
 * Reuses or creates a property for a uri and name, then writes a value as a Format element,
 * optionally wrapped in an outer element.
 */
using System.Xml;

namespace msvcr
{
	internal class FormatProperty
		: xrqms
	{
		public static FormatProperty GetOrCreate(string name, string uri)
		{
			// Key joins uri and name with a slash, e.g. "u" and "n" give "u/n".
			var property = tcirq.ntzro<FormatProperty>(uri + "/" + name);
			if (property == null)
			{
				property = new FormatProperty(name, uri);
				tcirq.rfejp(property);
			}

			return property;
		}

		public FormatProperty(string name, string uri)
			: base(name, uri)
		{
		}

		public void Serialize(XmlWriter writer, xakaq value)
		{
			if (drplj != null)
			{
				writer.WriteStartElement(usggh.mznhi(wpuwp), drplj, wpuwp);
			}

			olmws.mdyqc(writer, value.ledei, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", qvibm.xqcwl);
			if (drplj != null)
			{
				// Same drplj check as the opening, so elements stay balanced.
				writer.WriteEndElement();
			}
		}
	}
}
