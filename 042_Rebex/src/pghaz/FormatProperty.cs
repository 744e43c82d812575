/*
 * Looks up or creates and registers a property by namespace and name, and writes a "Format"
 * element in the Exchange types namespace, optionally wrapped.
 */
using System.Xml;

namespace pghaz
{
    internal class FormatProperty : pghaz.revbh
    {
        public static FormatProperty GetOrCreate(string name, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, e.g. "urn:x" and "Id" give
            // "urn:x/Id".
            FormatProperty property = pghaz.eqcxy.chjjr<FormatProperty>(namespaceUri + "/" + name);
            if (property == null)
            {
                property = new FormatProperty(name, namespaceUri);
                eqcxy.mylhb(property);
            }
            return property;
        }

        public FormatProperty(string name, string namespaceUri) : base(name, namespaceUri) { }


        public void WriteFormat(XmlWriter writer, duthl settings)
        {
            // When qdfsi is set, Format nests inside an element named qdfsi in namespace ejesk,
            // closed below under the same check.
            if (qdfsi != null) writer.WriteStartElement(dfvjb.rtdul(ejesk), qdfsi, ejesk);
            nrxgl.dayvx(writer, settings.gqrpv, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", msqch.gdjhf);
            if (qdfsi != null) writer.WriteEndElement();
        }
    }
}
