/*
 * Emits an element with no content, keeping one writer per namespace and element name. GetOrCreate
 * looks the writer up under a combined key and registers a new one when the lookup returns null.
 * WriteElement writes a start tag and closes it at once.
 */
using System.Xml;

namespace nwypz
{
    internal class EmptyElementWriter : zdwdo
    {
        public static EmptyElementWriter GetOrCreate(string elementName, string xmlNamespace)
        {
            // Namespace "urn:a" and name "x" give the key "urn:a/x".
            EmptyElementWriter retval = vwzkz.qdzqv<EmptyElementWriter>(xmlNamespace + "/" + elementName);
            for (; ; )
            {
                if (retval != null)
                    break;
                retval = new EmptyElementWriter(elementName, xmlNamespace);
                vwzkz.urgsh(retval);
                break;
            }
            return retval;
        }

        public EmptyElementWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

        public void WriteElement(XmlWriter writer, elnbs item)
        {
            for (; ; )
            {
                // start element only if its name was supplied
                if (qzqqz != null)
                {
                    writer.WriteStartElement(rpuop.jbsxd(iljar), qzqqz, iljar);
                }
                // This repeats the start test, so an end tag is never written without its start.
                if (qzqqz != null)
                {
                    writer.WriteEndElement();
                }
                break;
            }
        }
    }
}
