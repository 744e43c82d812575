/*
 * Describes an XML-element property, looked up or created once per parent and name through a
 * shared registry, that writes itself as an empty element in the types namespace.
 */
using System.Xml;

namespace Ews
{
	internal class ElementPropertyDefinition : PropertyDefinitionBase
	{

		#region static methods


		public static ElementPropertyDefinition GetOrCreate(string join, string content)
		{
			// The key is the parent, a slash, then the name, so parent "Item" and name "Body" give
			// "Item/Body".
			ElementPropertyDefinition ret = PropertyDefinitionRegistry.Find<ElementPropertyDefinition>(content + "/" + join);
			if (ret == null)
			{
				ret = new ElementPropertyDefinition(join, content);
				PropertyDefinitionRegistry.Register(ret);
			}
			return ret;
		}


		#endregion

		#region constructors

		public ElementPropertyDefinition(string name, string parent) : base(name, parent)
		{
		}

		#endregion


		public void WriteTo(XmlWriter writer, PropertyOwner owner)
		{
			// With a null DisplayName, nothing is written.
			if (DisplayName != null)
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ns_types_xml), DisplayName, ns_types_xml);


			if (DisplayName != null)
				writer.WriteEndElement();
		}

	} // ElementPropertyDefinition
} // Ews
