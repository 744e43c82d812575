/*
 * Holds a named extended property definition that is looked up in a shared cache by namespace and
 * local name, and writes it out as an empty XML element.
 */
namespace Rebex.Ews
{
	/// <summary>
	/// A class containing information about ExtendedProperty object.
	/// </summary>
	internal class ExtendedProperty:PropertyDefinitionBase
	{
		public ExtendedProperty(string localName, string namesp) : base(localName, namesp) { }

		public static ExtendedProperty GetOrCreate(string localName, string namesp)
		{
			// The lookup key is the namespace, a slash, then the local name.
			string path=namesp+"/"+localName;
			ExtendedProperty tp=PropertyDefinitionCache.Find<ExtendedProperty>(path);
			// On a miss, a new definition is registered so later calls can find it.
			if (tp == null)
			{
				tp=new ExtendedProperty(localName, namesp);
				PropertyDefinitionCache.Register(tp);
			}
			
			return tp;
		}

		public void WriteXml(System.Xml.XmlWriter xml, SerializationContext context)
		{
			// When LocalName is null nothing is written; both checks must agree so every start
			// element gets its matching end.
			if (LocalName!=null)
			{
				xml.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			}

			if (LocalName!=null)
			{
				xml.WriteEndElement();
			}
		}
	}
}
