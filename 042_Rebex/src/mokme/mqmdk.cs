/*
 * Returns the element registered under a namespace and name, creating and registering one when
 * none exists, and writes it to an XmlWriter as an empty element when vvqcy is set.
 */
using System.Xml;

namespace mokme
{
    internal class mqmdk : ivqto
    {
        public static mqmdk czcxd(string name, string ns)
        {
            // The key joins namespace and name with a slash, so ns "urn:a" and name "b" give
            // "urn:a/b".
            mqmdk element = kowxr.dqoxf<mqmdk>(ns + "/" + name);
            if (element == null)
            {
                element = new mqmdk(name, ns);
                kowxr.ojirh(element);
            }

            return element;
        }

        public mqmdk(string name, string ns) : base(name, ns)
        {
        }

        public void mxyvx(XmlWriter writer, zqoex context)
        {
            if (this.vvqcy != null)
            {
                writer.WriteStartElement(xaxcm.slgal(rskaa), this.vvqcy, rskaa);
            }

            // This repeats the earlier check so the end tag is written only when a start tag was.
            if (this.vvqcy != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
