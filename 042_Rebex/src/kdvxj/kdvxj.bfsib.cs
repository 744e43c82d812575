/*
 * Represents an XML property identified by a URI and a name, looked up by a combined "uri/name"
 * path and created and registered when not found, which can write an item's value as a "Format"
 * element in the Exchange types namespace, optionally inside a wrapper element.
 */
namespace kdvxj
{
    using System.Xml;

    internal class FormatProperty : gtmwp
    {
        #region Static Members

        public static FormatProperty GetOrRegister(string name, string uri)
        {
            // The lookup path joins the URI and name with '/', so uri "u" and name "n" give "u/n".
            string path = (uri + '/' + name);
            FormatProperty p = qxixe.pkjiu<FormatProperty>(path);

            if (p == null)
            {
                p = new FormatProperty(name, uri);
                qxixe.vsqbl(p);
            }
            return p;
        }

        #endregion

        #region Construction

        public FormatProperty(string name, string uri)
            : base(name, uri)
        {
        }

        #endregion

        public void WriteFormat(XmlWriter writer, insbi item)
        {
            // The wrapper element is written only when wfsfa is non-null, and the matching check
            // at the end closes it, keeping start and end balanced.
            if (wfsfa != null)
                writer.WriteStartElement(sdppl.grrwr(xslyp), wfsfa, xslyp);
            bmnnn.sryhk(writer, item.iiley, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", fjewt.pbqxt);
            if (wfsfa != null)
                writer.WriteEndElement();
        }
    }
}
