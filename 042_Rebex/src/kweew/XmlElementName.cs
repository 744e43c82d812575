/*
 * Names an XML element by name and namespace, reuses one instance per pair, and writes itself as
 * an empty element.
 */
using System.Xml;

using Rebex;
using Rebex.Mail;
using Rebex.Net;

namespace kweew
{
    internal class XmlElementName : eupgl
    {
        static public XmlElementName Get(string strStr, string namespaceDef)
        {
            // The key joins namespace and name with a slash, so "urn:a" and "item" give
            // "urn:a/item".
            XmlElementName t = qyxrb.mdnwh<XmlElementName>(namespaceDef + "/" + strStr);
            if (t == null)
            {
                // Built and registered only on a miss, so later calls with the same pair return
                // this instance.
                t = new XmlElementName(strStr, namespaceDef);
                qyxrb.xgswa(t);
            }
            return t;
        }

        public XmlElementName(string strStr, string namespaceDef) : base(strStr, namespaceDef) { }

        public void WriteEmptyElement(XmlWriter writer, uavtt option)
        {
            // If rlgsq is null nothing is written; otherwise a start and end tag with no content
            // between.
            if (this.rlgsq != null)
            {
                writer.WriteStartElement(ywnyg.dnmte(this.lsbmw), this.rlgsq, this.lsbmw);
            }

            if (this.rlgsq != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
