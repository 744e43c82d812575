/*
 * Looks up a shared field by a key of namespace URI, "/" and name, building one and handing it to
 * jcmhq.zelnz when none exists. It writes the source's gxpqj as a StartDate element in the
 * Exchange types namespace, wrapped in an outer element when lhfxj is set.
 */
using System.Xml;
namespace vhsdr
{
    internal class StartDateField : vhsdr.hodil
    {
        public static vhsdr.StartDateField GetOrCreate(string name, string namespaceUri)
        {
            // For example, name "Start" and namespace "urn:a" give the key "urn:a/Start".
            vhsdr.StartDateField field = vhsdr.jcmhq.xlbne<vhsdr.StartDateField>((namespaceUri + "/") + name);
            if (field == null)
            {
                field = new vhsdr.StartDateField(name, namespaceUri);
                jcmhq.zelnz(field);
            }
            return field;
        }

        public StartDateField(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void WriteStartDate(System.Xml.XmlWriter writer, zqhip source)
        {
            if ((lhfxj != null))
            {
                writer.WriteStartElement(lmscw.dknqk(this.sxvfy), lhfxj, this.sxvfy);
            }
            irbyj.rhtfo(writer, source.gxpqj, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", qhhai.erupp);
            // Tests the same condition as the opening call, so the outer element is closed only if
            // it was opened.
            if ((lhfxj != null))
            {
                writer.WriteEndElement();
            }
        }
    } // StartDateField
}
