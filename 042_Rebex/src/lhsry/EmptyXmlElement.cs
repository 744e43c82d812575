/*
 * Writes an XML element with no content, and gets instances through a lookup keyed by namespace
 * and name.
 */
using System.Xml;
using System.Xml.Serialization;
using Rebex;
namespace lhsry
{
    internal class EmptyXmlElement : zsoek
    {
        public static EmptyXmlElement GetOrCreate(string name, string ns)
        {
            // The key joins namespace and name with a slash, so "a" in "urn:x" gives "urn:x/a".
            EmptyXmlElement s = wusvh.owcxa<EmptyXmlElement>(ns + "/" + name);
            if (s == null)
            {
                // On a miss, a new instance goes to wusvh.njbtw before being returned.
                s = new EmptyXmlElement(name, ns);
                wusvh.njbtw(s);
            }
            return s;
        }
        public EmptyXmlElement(string name, string ns) : base( name, ns)
        {
        }

        public void WriteTo(XmlWriter writer, bmbzk context)
        {
            // When oeatf is null nothing is written; otherwise the start and end calls give an
            // element with no children.
            if (this.oeatf != null)
            {
                writer.WriteStartElement(uzwwt.khurn(this.txmua), this.oeatf, this.txmua);
            }
            if (this.oeatf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
