/*
 * Two element types are each looked up in a shared registry by namespace URI plus "/" plus local
 * name, and built and registered when missing. Their WriteTo methods wrap output in an element
 * when ncuvf is set. The paged variant may add a MaxEntriesReturned value inside it.
 */
namespace ipedp
{
	internal class PagedViewElement: uyxvg
	{
		public static PagedViewElement GetOrCreate(string localName, string namespaceUri)
		{
			// For example, "urn:a" and "View" give the key "urn:a/View".
			PagedViewElement element = vgzlq.zyzqd<PagedViewElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new PagedViewElement(localName, namespaceUri);
				vgzlq.crjte(element);
			}
			return element;
		}

		public PagedViewElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteTo(System.Xml.XmlWriter writer, wsfks options)
		{
			if (ncuvf != null)
			{
				// The end call below uses the same check, so tags stay balanced. When ncuvf is
				// null, the child goes straight into the writer's current element.
				writer.WriteStartElement(idmpl.xaxsd(jrbjw), ncuvf, jrbjw);
			}
			if (options.svjik)
			{
				// This is written only when options.svjik is set.
				ocdsk.bobrf(writer, options.phkke, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", gahij.uppph);
			}
			if (ncuvf != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class EmptyViewElement: uyxvg
	{
		public static EmptyViewElement GetOrCreate(string localName, string namespaceUri)
		{
			EmptyViewElement element = vgzlq.zyzqd<EmptyViewElement>(namespaceUri + "/" + localName);
			if (element == null)
			{
				element = new EmptyViewElement(localName, namespaceUri);
				vgzlq.crjte(element);
			}
			return element;
		}

		public EmptyViewElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteTo(System.Xml.XmlWriter writer, kksva options)
		{
			if (ncuvf != null)
			{
				// Nothing is written between start and end, so the result is an empty element.
				writer.WriteStartElement(idmpl.xaxsd(jrbjw), ncuvf, jrbjw);
			}
			if (ncuvf != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
