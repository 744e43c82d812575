/*
 * Writes a source's start-date value to XML, optionally inside a wrapper element, and reuses one
 * definition per namespace/name key, creating and registering one when the lookup finds none.
 */
using System.Xml; 

namespace qqlck
{
	internal class StartDateElementDefinition : rxrbu
	{
		public static StartDateElementDefinition GetOrCreate(string name, string namespaceUri)
		{
			// The key joins namespace and name with a slash, e.g. "urn:a" and "Start" give
			// "urn:a/Start".
			StartDateElementDefinition definition = aheko.pspye<StartDateElementDefinition>(namespaceUri + "/" + name);
			if (definition == null)
			{
				definition = new StartDateElementDefinition(name, namespaceUri);
				aheko.lcjnd(definition);
			}
			return definition;
		}

		public StartDateElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void WriteStartDate(XmlWriter writer, dckly source)
		{
			// The wrapper is opened only when pxdho is set; the matching check below keeps start
			// and end elements paired.
			if (this.pxdho != null)
			{
				writer.WriteStartElement(cidzy.buryk(this.ljalu), this.pxdho, this.ljalu);
			}
			rlwwh.uhdui(writer, source.ladsv, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", xgjfs.dfxmk);
			if (this.pxdho != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
