/*
 * Writes a format setting to XML as a "Format" element, wrapped in this definition's element when
 * it has a local name, and reuses one cached definition per namespace and name pair.
 */
using System.Xml;
using Rebex;

using Rebex.Net;
using Rebex.Mail;

namespace ExchangeSerialization
{
	internal class FormatPropertyElement : ElementDefinition
	{
		public static FormatPropertyElement GetInstance(string localName, string namespaceUri)
		{
			// The cache key joins the namespace and local name with a slash, so repeated requests
			// for the same pair return one shared instance.
			FormatPropertyElement instance = ElementDefinitionCache.Find<FormatPropertyElement>(namespaceUri + "/" + localName);
			if (instance == null)
			{
				instance = new FormatPropertyElement(localName, namespaceUri);
				ElementDefinitionCache.Add(instance);
			}
			return instance;
		}


		public FormatPropertyElement(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}
		public void Write(XmlWriter writer, FormatSettings settings) {
			// A null LocalName writes only the inner element with no wrapper, and this check must
			// match the one below to keep start and end tags balanced.
			if (this.LocalName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
			}
			// The inner element always uses this fixed types namespace, whatever this definition's
			// namespace is.
			XmlWriterHelper.WriteEnumElement(writer, settings.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", EnumWriteOptions.Default);
			if (this.LocalName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
