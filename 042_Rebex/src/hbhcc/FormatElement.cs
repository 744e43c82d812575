/*
 * Writes an item's value as a Format element in the Exchange types namespace, wrapped in an outer
 * element when bfjxl is set; GetOrCreate looks up an instance by its key before creating one.
 */
namespace hbhcc
{
    internal class FormatElement : vjmye
    {
        public static FormatElement GetOrCreate(string name, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash.
            FormatElement element = cghzs.izbmr<FormatElement>(namespaceUri + "/" + name);
            if (element == null)
            {
                // No match, so a new element is built and passed to cghzs.eblxw.
                element = new FormatElement(name, namespaceUri);
                cghzs.eblxw(element);
            }
            return element;
        }

        public FormatElement(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, jqvns item)
        {
            if (this.bfjxl != null)
            {
                writer.WriteStartElement(pobox.syisj(uqdqh), this.bfjxl, uqdqh);
            }
            qquit.bpfpc(writer, item.vbtuf, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", tflpz.lgmdy);
            // Same check as above, so the end tag is written only when a start tag was.
            if (this.bfjxl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
