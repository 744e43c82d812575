/*
 * Writes an empty XML element, and YB returns an instance for a name and namespace, preferring one
 * from HO.Q over building a new one.
 */
using System.Xml;

namespace Rebex.Exchange
{
    internal class UBE : ITE
    {
        public UBE(string name, string xmlNamespace) : base(name, xmlNamespace)
        {
        }
        public static UBE YB(string name, string xmlNamespace)
        {
            // The key joins namespace and name with a slash, so "ns" and "Item" give "ns/Item".
            UBE instance = HO.Q<UBE>(xmlNamespace + "/" + name);
            if (instance == null)
            {
                instance = new UBE(name, xmlNamespace);
                HO.M(instance);
            }
            return instance;
        }
        public void JB(XmlWriter writer, EXT context)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // Closing right after opening yields an empty element; nothing is written when
            // ElementName is null.
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
