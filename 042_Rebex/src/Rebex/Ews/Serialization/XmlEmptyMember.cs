/*
 * Writes an empty element for a given name and namespace, reusing one registered instance for each
 * namespace-and-name pair instead of building a new one on every lookup.
 */
using Rebex.Mail;
using Rebex;
using System.Net.Security;
using System.Xml;
using System.Xml.Serialization;
namespace Rebex.Ews.Serialization
{
    internal class XmlEmptyMember : XmlMember
    {
        public static XmlEmptyMember GetOrCreate(string elementName, string xmlNamespace)
        {
            // The registry key joins namespace and name with a slash, so namespace "ns" and name
            // "Item" give "ns/Item".
            XmlEmptyMember member = XmlMemberRegistry.Find<XmlEmptyMember>(xmlNamespace + "/" + elementName);
            if (member == null)
            {
                member = new XmlEmptyMember(elementName, xmlNamespace);
                XmlMemberRegistry.Register(member);
            }
            return member;
        }
        public XmlEmptyMember(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }
        public void Write(XmlWriter writer, XmlContext context)
        {
            // A null element name writes nothing; otherwise the start and end calls produce one
            // empty element with the namespace's prefix.
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
