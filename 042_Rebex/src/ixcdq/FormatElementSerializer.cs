/*
 * Writes a value's kqypv as an Exchange types "Format" element, optionally wrapped in an outer
 * element, and reuses instances cached under namespace plus name.
 */
using System.Xml;

namespace ixcdq
{
	internal class FormatElementSerializer : tfike
	{
		public static FormatElementSerializer GetOrCreate(string name, string ns)
		{
			// A cache miss creates and registers a new instance, so later calls with the same key
			// reuse it.
			FormatElementSerializer serializer = napkb.rymcn<FormatElementSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new FormatElementSerializer(name, ns);
				napkb.uwjop(serializer);
			}
			return serializer;
		}

		public FormatElementSerializer(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, aoryf value)
		{
			// Null zlvor skips the wrapper; both checks must stay matched.
			if (this.zlvor != null)
			{
				writer.WriteStartElement(bdopf.yjpms(this.njrdy), this.zlvor, this.njrdy);
			}
			wuhqn.zcbrq(writer, value.kqypv, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", cklyk.uckfz);
			if (this.zlvor != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
