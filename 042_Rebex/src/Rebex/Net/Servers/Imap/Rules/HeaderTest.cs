/*
 * Header tests are name/value pairs, shared through a store keyed by value and name, that write
 * themselves out as an XML element with no content.
 */
using System.Xml;

namespace Rebex.Net.Servers.Imap.Rules
{
    internal class HeaderTest : NamedElement
    {
        public static HeaderTest Create(string name, string value)
        {
            // The lookup key puts the value first, so name "Subject" with value "x" looks up
            // "x/Subject".
            HeaderTest test = RuleSerializable.Create<HeaderTest>(value + "/" + name);
            if (test == null)
            {
                test = new HeaderTest(name, value);
                RuleSerializable.Store(test);
            }
            return test;
        }

        public HeaderTest(string name, string value)
            : base(name, value)
        {
        }

        public void ToXml(XmlWriter writer, Session session)
        {
            if (this.value != null)
            {
                // The value is used as the element's local name, under the Tag namespace.
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Tag), this.value, Tag);
            }
            if (this.value != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
