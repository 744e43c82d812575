using System.Xml;

namespace czpti
{
    internal class FormatSchemaElement : zvbxx
    {

		/// <summary>
		/// Gets the element.
		/// </summary>
		/// <param name="schemaElementName">The name of the schema element.</param>
		/// <param name="schemaNamespaceUri">The Namespace schema URI.</param>
        public static FormatSchemaElement GetElement(string schemaElementName, string schemaNamespaceUri)
        {
            // Key joins namespace and name with a slash, e.g. "urn:a" and "B" give "urn:a/B".
            FormatSchemaElement s = swofx.rmcfm<FormatSchemaElement>(schemaNamespaceUri + "/" + schemaElementName);

            if (s == null)
            {
                // Nothing is stored under that key, so one is built and handed to swofx.myyhn.
                s = new FormatSchemaElement(schemaElementName, schemaNamespaceUri);
                swofx.myyhn(s);
            }
            return s;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="FormatSchemaElement"/> class.
		/// </summary>
		/// <param name="schemaElementName">The name of the schema element.</param>
		/// <param name="schemaNamespaceUri">The Namespace schema URI.</param>
        public FormatSchemaElement(string schemaElementName, string schemaNamespaceUri)
            : base(schemaElementName, schemaNamespaceUri)
        {
            
        }

		public void WriteFormat(XmlWriter writer, eiphu item)
		{
			if (btflv != null)
			{
				writer.WriteStartElement(aaccz.surnw(hakfi), btflv, hakfi);
			}
			// Format is always written in the Exchange types namespace, wrapped or not.
			hjlpm.sjomh(writer, item.ujsnq, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", ugggb.bzuoj);
			// Must test the same condition as the start, or WriteEndElement closes the caller's
			// element.
			if (btflv != null)
			{
				writer.WriteEndElement();
			}
		}
	}

}
