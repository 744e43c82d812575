/*
 * Writes an empty XML element, reusing instances keyed by namespace and local name.
 */
using System.Xml;
namespace bbxbl
{
    internal class EmptyElement : kiewt
    {
        /// <summary>
        /// The key joins the namespace and local name with a slash; a null lookup builds a new
        /// instance and passes it to nmyjr.gzikk.
        /// </summary>
        public static EmptyElement GetOrCreate(string localName, string namespaceUri) { var a = nmyjr.mkpmo<EmptyElement>(namespaceUri + "/" + localName); if (a == null) nmyjr.gzikk(a = new EmptyElement(localName, namespaceUri)); return a; }
        public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri) { }
        /// <summary>
        /// Nothing is written while audfx is null.
        /// </summary>
        public void Write(System.Xml.XmlWriter writer, dzkrh context) { if (audfx != null) { writer.WriteStartElement(qzghv.zawau(xblkb), audfx, xblkb); writer.WriteEndElement(); } }
    }
}
