/*
 * Writes an xbaad value as an element whose only possible child is MaxEntriesReturned in the
 * Exchange types namespace. GetInstance reuses a writer registered with qhwvs under the namespace
 * URI, a slash and the element name, creating and registering one when none is found. When yxisj
 * is null the wrapping tags are skipped and any child is written without a parent.
 */
using System;
using System.Xml;

namespace gejbz
{
    class MaxEntriesElementWriter: hstxr
    {
        public static MaxEntriesElementWriter GetInstance(string elementName, string namespaceUri)
        {
            MaxEntriesElementWriter writerInstance = qhwvs.imupg<MaxEntriesElementWriter>(namespaceUri + "/" + elementName);
            if (writerInstance == null)
            {
                writerInstance = new MaxEntriesElementWriter(elementName, namespaceUri);
                qhwvs.luqdy(writerInstance);
            }
            return writerInstance;
        }

        public MaxEntriesElementWriter(String elementName, String namespaceUri)
            : base(elementName, namespaceUri)
        {
        }
        public void Write(XmlWriter writer, xbaad value)
        {
            if (yxisj != null)
            {
                writer.WriteStartElement(aptgy.vytge(juwfc), yxisj, juwfc);
            };
            // The child is written only when bdskk is set; izcxm and oxylq.xhexz are passed to
            // otdnc.ystao with the fixed child name and namespace.
            if (value.bdskk) { otdnc.ystao(writer, value.izcxm, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", oxylq.xhexz); }
            if (yxisj != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
