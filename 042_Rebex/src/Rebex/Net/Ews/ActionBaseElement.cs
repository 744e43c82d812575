/*
 * Writes an ActionBase as an empty XML element: Create reuses the cached instance for the
 * namespace and name, registering a new one on a miss, and Write emits only start and end tags.
 */
namespace Rebex.Net.Ews
{
	using System.Xml;

	using Rebex.IO.EwsSchema;

	internal class ActionBaseElement : EwsSchemaElement
	{
		public static ActionBaseElement Create(string elementName, string xmlNamespace)
		{
			ActionBaseElement ret = SchemaElementCache.GetElement<ActionBaseElement>(xmlNamespace + "/" + elementName);
			if (ret == null)
			{
				ret = new ActionBaseElement(elementName, xmlNamespace);
				SchemaElementCache.AddElement(ret);
			}
			return ret;
		}

		public ActionBaseElement(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, ActionBase obj)
		{
			string namespaceToUse = Namespace;
			if (namespaceToUse != null)
			{
				writer.WriteStartElement(Rebex.XmlTools.GetCompositePrefix(XmlName), Namespace, XmlName);
			}
			// No field of the object is written, so with a null Namespace this Write produces no
			// output.
			if (Namespace != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
