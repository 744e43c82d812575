/*
 * Looks up or creates cached element names, and writes each one as an empty XML element.
 */
#pragma warning disable 1591

namespace ekzwm
{

    internal class XmlElementName: flhhl
    {

        
        public static XmlElementName GetOrCreate(string name, string ns)
        {
            // The cache key is namespace, slash, name: ns "urn:a" and name "b" give "urn:a/b".
            XmlElementName a = unlnv.ctsjp<XmlElementName>(ns + "/" + name);
            if (a == null)
            {
                a = new XmlElementName(name, ns);
                // Registered so that later calls with the same pair reuse this instance.
                unlnv.zmwkj(a);
            }
            return a;
        }

        public XmlElementName(string name, string ns) 
                : base(name, ns)
        {
        }
        
        public void WriteElement(System.Xml.XmlWriter writer, yqxaf context)
        {
            if (this.wwxre != null)
            {
                // Nothing is written between start and end, so the element is empty; a null wwxre
                // writes nothing.
                writer.WriteStartElement(tnwai.uylbc(this.epkmj), this.wwxre, this.epkmj);
            }
            if (this.wwxre != null)
            {
                writer.WriteEndElement();
            }
        }
    }

}

#pragma warning restore 1591
