namespace yplzm
{
    /// <include file='xdocs/Heading.xml' path='docs/Heading/members[@name="Heading"]/*'/>
    internal class Heading : ijiyd
    {
        /// <summary>
        /// Creates instance of the <see cref="Heading"/> class with the given name and namespace uri.
        /// </summary>
        public static Heading Create(string name, string namespaceUri)
        {
            // The key joins the namespace uri and name with a slash, so equal pairs share one
            // instance.
            Heading hdg = vqeau.ztdaj<Heading>(namespaceUri + "/" + name);
            if (hdg == null)
            {
                hdg = new Heading(name, namespaceUri);
                // Registered so that later calls with this name and namespace reuse it.
                vqeau.yvvsd(hdg);
            }
            return hdg;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Heading"/> class with the given name and namespace uri.
        /// </summary>
        /// <param name="name">Name of the HEADING.</param>
        /// <param name="namespaceUri">Namespace uri of the HEADING.</param>
        public Heading(string name, string namespaceUri)
            : base (name, namespaceUri)
        {
        }

        /// <summary>
        /// Writes the XHTML element.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        /// <param name="converter">The converter used to produce correct links.</param>
        public void WriteXhtml(System.Xml.XmlWriter writer, yndae converter)
        {
            // When zqjae is null nothing is written. Start and end share this check, so the
            // element stays balanced and empty.
            if (zqjae != null)
            {
                writer.WriteStartElement(hfhmo.gcrgm(mwoor), zqjae, mwoor);
            }
            if (zqjae != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
