/*
 * Returns a cached or newly registered schema for a name pair, and writes an empty element for it
 * when drplj is set.
 */
using System.Xml;
using Rebex.IO;
using Rebex.Net;

namespace msvcr
{
	internal class unecz: xrqms
	{
		public static unecz gtetq(string globalName, string localName)
		{
			// The lookup key puts the local name first, e.g. "item/urn:a".
			var schema = tcirq.ntzro<unecz>(localName + "/" + globalName);
			if (schema == null)
			{
				schema = new unecz(globalName, localName);
				tcirq.rfejp(schema);
			}

			return schema;
		}

		public unecz(string globalName, string localName): base(globalName, localName)
		{
		}

		public void orkwr(System.Xml.XmlWriter writer, nkycb instance)
		{
			if (this.drplj != null)
				writer.WriteStartElement(usggh.mznhi(this.wpuwp), this.drplj, this.wpuwp);

			if (this.drplj != null)
				writer.WriteEndElement();
		}
	}
}
