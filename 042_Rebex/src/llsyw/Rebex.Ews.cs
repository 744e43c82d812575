/*
 * Looks up or creates format element definitions keyed by namespace URI and local name, then
 * writes a source's value as an Exchange types Format element, wrapped in an outer element when
 * dtbui is set.
 */
namespace llsyw
{
	using System.Xml;

	internal class FormatElementDefinition : hjpof
	{
		public static FormatElementDefinition GetOrCreate(string localName, string namespaceUri)
		{
			// For localName "A" and namespaceUri "urn:x", the lookup key is "urn:x/A".
			FormatElementDefinition definition = vfmpa.lbpcw<FormatElementDefinition>(namespaceUri + "/" + localName);

			if (definition == null)
			{
				definition = new FormatElementDefinition(localName, namespaceUri);
				vfmpa.dguth(definition);
			}

			return definition;
		}

		public FormatElementDefinition(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteFormat(System.Xml.XmlWriter writer, lfpgu source)
		{
			if (this.dtbui != null)
			{
				writer.WriteStartElement(zyzef.npqgo(this.jlafs), this.dtbui, this.jlafs);
			}

			ykljq.ctnvi(writer, source.wvxmy, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", potxf.artgw);

			// This repeats the opening check so the wrapper closes only if it was opened.
			if (this.dtbui != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
