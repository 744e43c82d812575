/*
 * Writes an XML element with no content, keeping one shared serializer for each namespace and
 * element name pair, which is looked up or registered under a key.
 */
using System.Xml;
using mvphl;
using rint;
using rwqfl;
using yhv;

namespace rennorex
{
    internal class EmptyElementSerializer : rebiw
    {
        public static EmptyElementSerializer GetOrCreate(string elementName, string xmlNamespace)
        {
            // The key joins namespace, slash and name, so "urn:x" and "a" give "urn:x/a"; on null
            // a new serializer is built and registered.
            EmptyElementSerializer serializer = bnvth.rovfl<EmptyElementSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new EmptyElementSerializer(elementName, xmlNamespace);
                bnvth.alyjf(serializer);
            }
            return serializer;
        }
        public EmptyElementSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }
        public void Serialize(XmlWriter writer, jjecs context)
        {
            if (wofwi != null)
            {
                // Start and end are written back to back, so the element stays empty; with wofwi
                // null nothing is written.
                writer.WriteStartElement(mleiv.akfwp(rlxns), wofwi, rlxns);
            }
            if (wofwi != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
