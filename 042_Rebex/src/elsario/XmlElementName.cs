/*
 * Returns a shared XmlElementName for each namespace and local name via a lookup in vdpxa, and
 * writes an element with that name to an XmlWriter.
 */
using System;
using System.Xml;
using Rebex;
using elsario.jynxz;

namespace elsario
{
	#nullable enable

	internal class XmlElementName : elsario.qiauz
	{
		public static elsario.XmlElementName GetOrCreate(System.String localName, System.String namespaceUri)
		{
			// The key joins namespace and local name with a slash, so "item" in "urn:a" is looked
			// up as "urn:a/item".
			elsario.XmlElementName elementName = elsario.vdpxa.jsvsc<elsario.XmlElementName>(namespaceUri + "/" + localName);
			if (elementName == null)
			{
				elementName = new elsario.XmlElementName(localName, namespaceUri);
				// A new name is built only when the lookup yields null, then passed to
				// vdpxa.naupd.
				elsario.vdpxa.naupd(elementName);
			}
			return elementName;
		}

		public XmlElementName(System.String localName, System.String namespaceUri) : base(localName, namespaceUri)
		{
		}

		public void WriteElement(System.Xml.XmlWriter writer, elsario.ttqnf context)
		{
			if (ggjgo != null)
			{
				writer.WriteStartElement(elsario.tdopg.avobm(uvcdg), ggjgo, uvcdg);
			}
			if (ggjgo != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
