using System;
using System.Xml;

namespace Rebex.Net
{
	/// <summary>
	/// Element that writes the content format of an item or attachment body.
	/// </summary>
	internal class as_body_content_type : ews_element
	{
		/// <summary>
		/// Returns a single instance of the element.
		/// </summary>
		public static as_body_content_type CreateNewInstance( string elementName, string namespaceUri )
		{
			// Cache key is namespace, slash, then name, so each pair maps to one shared instance.
			as_body_content_type element = element_cache.FindItemByName<as_body_content_type>( namespaceUri + "/" + elementName );
			if (element == null)
			{
				// On a miss the new instance is cached for reuse.
				element = new as_body_content_type( elementName, namespaceUri );
				element_cache.Add( element );
			}
			return element;
		}

		public as_body_content_type( string elementName, string namespaceUri )
			: base( elementName, namespaceUri )
		{
		}

		public void write_xml( XmlWriter writer, body_content_type_value value )
		{
			// start element
			if (ewso_actualElementName != null)
				writer.WriteStartElement( xml_prefix_helper.ns_prefix( defaultNamespace ), ewso_actualElementName, defaultNamespace );

			// write value
			xml_encoder.write_property( writer, (Enum)value.format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", defaults.as_body_content_type );

			// Closes the wrapper only when the same check opened it, keeping start and end tags
			// balanced.
			if (ewso_actualElementName != null)
				writer.WriteEndElement();
		}
	}
}
