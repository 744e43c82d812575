/*
 * Writes an XML element with no content as a start tag closed at once, reusing one definition for
 * each namespace and name.
 */
namespace Rebex.Exchange
{
	using System.Xml;

	internal class EmptyElementDefinition : VPR
	{
		public EmptyElementDefinition(string xmlElementName, string xmlNamespace) : base(xmlElementName, xmlNamespace)
		{
		}

		public static EmptyElementDefinition GetOrCreate(string xmlElementName, string xmlNamespace)
		{
			// The key joins namespace and name with a slash, e.g. "ns" and "Item" give "ns/Item".
			EmptyElementDefinition definition = NA.Z<EmptyElementDefinition>(xmlNamespace + "/" + xmlElementName);
			if (definition == null)
			{
				definition = new EmptyElementDefinition(xmlElementName, xmlNamespace);
				NA.T(definition);
			}
			return definition;
		}

		public void Write(XmlWriter xmlWriter, GIK requestContextData)
		{
			// Both checks test ElementName, so a null name writes nothing and the tags stay
			// paired.
			if (base.ElementName != null)
			{
				xmlWriter.WriteStartElement(WBR.O(base.XmlNamespace), base.ElementName, base.XmlNamespace);
			}
			if (base.ElementName != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
