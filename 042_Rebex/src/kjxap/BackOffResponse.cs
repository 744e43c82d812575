namespace kjxap
{
    using System.Xml;

    /// <summary>
    /// BackOffResponse.
    /// </summary>
    internal class BackOffResponse : hpfhg
    {
        /// <summary>
        /// Factory method for BackOffResponse.
        /// </summary>
        /// <param name="ns">XML namespace URI.</param>
        /// <param name="localName">Element name</param>
        /// <returns>Cached or new BackOffResponse</returns>
        public static BackOffResponse Create (string ns, string localName)
        {
            // The lookup key is the namespace, a slash, then the name, so "Foo" in "urn:a" is
            // found under "urn:a/Foo".
            BackOffResponse item = gvcrn.widmi<BackOffResponse>(ns + "/" + localName);
            if (item == null)
            {
                item = new BackOffResponse(ns, localName);
                // Registers the new instance so later calls with the same name and namespace reuse
                // it.
                gvcrn.ebonl(item);
            }
            return item;
        }

        /// <summary>
        /// BackOffResponse automation ctor.
        /// </summary>
        /// <param name="ns">XML namespace URI.</param>
        /// <param name="localName">Element name</param>
        public BackOffResponse (string ns, string localName): base (localName, ns) {}

        /// <summary>
        /// Outputs BackOffResponse content into the specified writer.
        /// </summary>
        /// <param name="writer">Target XML writer</param>
        /// <param name="ctx">Ews content formatting context</param>
        public void WriteTo (System.Xml.XmlWriter writer, sunrc ctx)
        {
            // With no local name nothing is written, so the end check must match this one.
            if (oixsj != null)
            {
                // The prefix is looked up from the namespace.
                writer.WriteStartElement(tzlyy.otfnv (neddg), oixsj, neddg);
            }

            if (oixsj != null)
            {
                writer.WriteEndElement ();
            }
        }
    }
}
