/*
 * Returns one response element per namespace and name, looked up by a combined key and created
 * when missing, and writes that element as an empty XML element.
 */
using System.Xml;

namespace hpeju
{
    internal class ResponseElement: ofyfp
    {
        public static ResponseElement GetInstance(string name, string ns)
        {
            // ensure there is just one response class instance for each element name
            ResponseElement element = rjlga.yrtoc<ResponseElement>(ns + "/" + name);
            if (element == null)
            {
                element = new ResponseElement(name, ns);
                rjlga.ffmgj(element);
            }
            return element;
        }

        public ResponseElement(string name, string ns) : base(name, ns) { }

        public void WriteEmptyElement(XmlWriter writer, cvueu context)
        {
            // Start and end tags share the same null check on gsdeo, so either both are written or
            // nothing is.
            if (gsdeo != null)
                writer.WriteStartElement(ikdmv.bxteb(govdu), gsdeo, govdu);

            if (gsdeo != null)
                writer.WriteEndElement();
        }
    }
}
