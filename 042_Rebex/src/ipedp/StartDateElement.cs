/*
 * Caches StartDateElement instances under a combined key and writes a StartDate value in the
 * Exchange types namespace, optionally inside a wrapper element.
 */
using System.Xml;

namespace ipedp
{
	internal class StartDateElement : uyxvg
	{
		public static StartDateElement GetOrCreate(string relativeUriString, string defaultUriString)
		{
			// The key is defaultUriString, a slash, then relativeUriString, so default "a" and
			// relative "b" give "a/b".
			var text = vgzlq.zyzqd<StartDateElement>(defaultUriString + "/" + relativeUriString);
			if (text != null)
			{
				return text;
			}
			var created = new StartDateElement(relativeUriString, defaultUriString);
			// Registering the new instance lets later calls with the same two strings find it.
			vgzlq.crjte(created);
			return created;
		}

		public StartDateElement(string value, string forcedPrefix) : base(value, forcedPrefix)
		{
		}

		public void WriteTo(XmlWriter writer, aeaqi options)
		{
			if (ncuvf != null)
			{
				// The wrapper uses ncuvf as local name and jrbjw as namespace; the matching close
				// below keeps the XML balanced.
				writer.WriteStartElement(idmpl.xaxsd(jrbjw), ncuvf, jrbjw);
			}
			ocdsk.surfe(writer, options.mwofu, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", gahij.bimkp);
			if (ncuvf != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
