/*
 * Writes an element with no content: a start tag followed at once by its end tag, or nothing at
 * all when yxisj is null. Instances are shared through qhwvs, so repeated GetInstance calls return
 * one registered writer per name and namespace.
 */
using System;
using System.Xml;

namespace gejbz
{
    class EmptyElementWriter: hstxr
    {
        public static EmptyElementWriter GetInstance(string elementName, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, so "Foo" in "urn:x" gives
            // "urn:x/Foo"; a null result leads to creating and registering a new writer.
            EmptyElementWriter writerInstance = qhwvs.imupg<EmptyElementWriter>(namespaceUri + "/" + elementName);
            if (writerInstance == null)
            {
                writerInstance = new EmptyElementWriter(elementName, namespaceUri);
                qhwvs.luqdy(writerInstance);
            }
            return writerInstance;
        }

        public EmptyElementWriter(String elementName, String namespaceUri)
            : base(elementName, namespaceUri)
        {
        }
        public void Write(XmlWriter writer, xvktz value)
        {
            if (yxisj != null)
            {
                writer.WriteStartElement(aptgy.vytge(juwfc), yxisj, juwfc);
            }; if (yxisj != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
