/*
 * Looks up or creates an element keyed by namespace and name, and writes it to XML as an element
 * with no content, taking its prefix from a helper call on the namespace.
 */
namespace rennorex
{
    using System.Xml;
    using XmlPrefixHelper = haxkc.mwgei;

    internal class EmptySchemaElement : rebiw
    {
        public static EmptySchemaElement GetOrCreate(string elementName, string xmlNamespace)
        {
            EmptySchemaElement element;
            // The lookup key joins namespace and name with a slash, e.g. "urn:a" and "b" give
            // "urn:a/b".
            element = bnvth.rovfl<EmptySchemaElement>(xmlNamespace + "/" + elementName);
            if (element == null)
            {
                element = new EmptySchemaElement(elementName, xmlNamespace);
                bnvth.alyjf(element);
            }
            return element;
        }

        public EmptySchemaElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public void WriteTo(XmlWriter writer, XmlNamespaceManager namespaceManager)
        {
            // Start and end share the same null check, so they stay paired and write nothing when
            // wofwi is null.
            if (wofwi != null)
            {
                writer.WriteStartElement(XmlPrefixHelper.akfwp(rlxns), wofwi, rlxns);
            }
            if (wofwi != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
