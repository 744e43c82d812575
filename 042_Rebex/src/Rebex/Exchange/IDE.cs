/*
 * Returns the instance keyed by namespace and name joined with '/', creating one when HO.Q yields
 * null, and writes it as an empty XML element.
 */
namespace Rebex.Exchange
{
    internal class IDE : ITE
    {
        public IDE(string name, string ns) : base(name, ns) { }
        public static IDE YB(string name, string ns)
        {
            // For ns "urn:a" and name "B", the key is "urn:a/B".
            IDE ee = HO.Q<IDE>(ns + '/' + name);
            if (ee == null)
            {
                ee = new IDE(name, ns);
                HO.M(ee);
            }
            return ee;
        }

        public void JB(System.Xml.XmlWriter w, ECT context)
        {
            if (this.ElementName != null)
                w.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);

           // This matches the start-tag check, so a null ElementName writes nothing and the tags
           // stay paired.
           if (this.ElementName != null)
                w.WriteEndElement();
        }
    }
}
