/*
 * Writes a value's Format field as XML in the Exchange types namespace, optionally wrapped;
 * instances are looked up by name and namespace, then registered when absent.
 */
using ivebhq = Rebex.Common;
using fgcrt = Rebex.Common.Internal;

namespace hxvox
{
	/// <exclude/>
	internal class FormatSerializer : jnoqu
	{
		public static FormatSerializer GetInstance(string localName, string namespaceUri)
		{
			// Key joins namespace and name with a slash, e.g. "urn:a" and "Format" give
			// "urn:a/Format".
			FormatSerializer result = scokv.znffo<FormatSerializer>(namespaceUri + "/" + localName);
			if (result == null)
			{
				result = new FormatSerializer(localName, namespaceUri);
				scokv.mtubg(result);
			}
			return result;
		}

		public FormatSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void Write(System.Xml.XmlWriter writer, piszi value)
		{
			// Wrapper opens only when bfvkn is set; the matching check below keeps start and end
			// balanced.
			if (bfvkn != null)
			{
				writer.WriteStartElement(frebl.vwzpw( eqzhj), bfvkn, eqzhj);
			}

			avwyv.sjvzy(writer, value.fyyip, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", tceki.hmpgw);
			if (bfvkn != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
