/*
 * Emits an XML element for a paging value, sharing one instance per namespace and element name
 * through fntwl.
 */
using System.Xml;

namespace sihpa
{
#pragma warning disable 1591 // do not generate warning for missing comments

    internal class BasePagingType : eqyxi
    {
        public static BasePagingType GetOrCreate(string elementName, string namespaceUri)
        {
            BasePagingType result;
            // The key joins namespace and element name, so "ns" and "Paging" give "ns/Paging"; on
            // null a new instance is created and passed to fntwl.aqnmg.
            if ((result = fntwl.ixnks<BasePagingType>($"{namespaceUri}/{elementName}")) == null)
            {
                fntwl.aqnmg(result = new BasePagingType(elementName, namespaceUri));
            }
            return result;
        }

        public BasePagingType(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, xhonf value)
        {
            // The start and end are both guarded by coivz, so a null coivz writes nothing and a
            // set one writes an empty element.
            if (this.coivz != null)
            {
                writer.WriteStartElement(xgugs.wcstj(this.nkopq), this.coivz, this.nkopq);
            }

            if (this.coivz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
#pragma warning restore 1591
}
