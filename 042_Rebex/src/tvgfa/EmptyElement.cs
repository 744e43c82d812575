/*
 * Writes an XML element with no content, and keeps one shared instance per namespace and local
 * name by looking it up in ibqnk and registering a new one when none is found.
 */
using System.Xml;

namespace tvgfa
{
    internal class EmptyElement : fcnwt
    {

        /// <summary> singleton
        /// </summary>
        /// <param name="localName"></param>
        /// <param name="namespaceUri"></param>
        /// <returns>instance of the given element</returns>
        public static EmptyElement GetInstance(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            EmptyElement emptyElement = ibqnk.wswpj<EmptyElement>(namespaceUri + "/" + localName);
            if (emptyElement == null)
            {
                emptyElement = new EmptyElement(localName, namespaceUri);
                ibqnk.nqsjo(emptyElement);
            }
            return emptyElement;
        }

        public EmptyElement(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
            //This is a empty element
        }

        public void Write(
            XmlWriter writer
            , ulish context)
        {
            if (lulcw != null)
            {
                // The prefix comes from iutph.pxsue on hbkmc, and nothing is written when lulcw is
                // null.
                writer.WriteStartElement(iutph.pxsue(hbkmc), lulcw, hbkmc);
            }
            if (lulcw != null)
            {
                writer.WriteEndElement();
            }

        }

    }

}
