/*
 * Keeps one shared definition per format and name, and writes an item's enum value as a "Format"
 * element, optionally wrapped in an outer element.
 */
using System;
using System.Xml;

#pragma warning disable 1591

namespace fkyyy
{
	internal class FormattedPropertyDefinition : uyiuc
	{
		public static FormattedPropertyDefinition GetOrCreate(string name, string format)
		{
			// The lookup key joins format and name with a slash, so "f" and "n" give "f/n".
			FormattedPropertyDefinition definition = cqupn.wzbad<FormattedPropertyDefinition>(format + "/" + name);
			if (definition == null)
			{
				definition = new FormattedPropertyDefinition(name, format);
				cqupn.eboan(definition);
			}
			return definition;
		}

		public FormattedPropertyDefinition(string name, string format) : base(name, format)
		{
		}

		public void WriteFormat(XmlWriter writer, jiztw item)
		{
			// The wrapper is written only when frvwx is set, and its end is closed after the
			// value.
			if (this.frvwx != null)
			{
				writer.WriteStartElement(gnmnk.wcjdf(this.tiyxf), this.frvwx, this.tiyxf);
			}
			kcjez.ttift(writer, (Enum)item.ajxco, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", bbfkb.csjao);
			if (this.frvwx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
