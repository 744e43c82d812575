/*
 * Gets or creates a shared element name keyed by namespace and local name, and writes it as an
 * empty XML element.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace ekzwm
{
    internal class dknrv : flhhl
    {
        public static dknrv nufbg(string localName, string namespaceUri)
        {
            // Lookup key is namespace, slash, local name: "urn:x" and "Item" give "urn:x/Item".
            dknrv myid = unlnv.ctsjp<dknrv>(namespaceUri + "/" + localName);

            if (myid == null)
            {
                // Not found, so create one and register it with unlnv.
                myid = new dknrv(localName, namespaceUri);
                unlnv.zmwkj(myid);
            }

            return myid;
        }

        public dknrv(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void nfyru(XmlWriter writer, syhal options)
        {
            // Writes nothing when wwxre is null; otherwise writes an empty element with wwxre as
            // local name and epkmj as namespace.
            if (this.wwxre != null)
                writer.WriteStartElement(tnwai.uylbc(this.epkmj), this.wwxre, this.epkmj);
            if (this.wwxre != null)
                writer.WriteEndElement();
        }
    }
}
