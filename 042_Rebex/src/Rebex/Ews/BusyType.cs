namespace Rebex.Ews
{
    /// <summary>
    /// Status of individual availability slot.
    /// </summary>
    internal class BusyType : smxpq
    {
        /// <summary>
        /// Returns the cached "BusyType" element for the given name and namespace, creating and registering it when missing.
        /// </summary>
        /// <param name="localName">Local name of the element.</param>
        /// <param name="namespaceUri">Namespace of the element.</param>
        public static BusyType GetOrCreate(string localName, string namespaceUri)
        {
            // The cache key joins namespace and local name with a slash, so namespace "ns" and
            // name "BusyType" give "ns/BusyType".
            BusyType a = tnjzi.vnqzg<BusyType>(namespaceUri+"/"+localName);
            if (a == null)
            {
                a = new BusyType(localName, namespaceUri);
                // Registering the new instance lets later calls with the same name and namespace
                // return it instead of creating another.
                tnjzi.uuzih(a);
            }
            return a;
        }
        /// <summary>
        /// Creates a new "BusyType" element.
        /// </summary>
        /// <param name="localName">Local name of the element.</param>
        /// <param name="namespaceUri">Namespace of the element.</param>
        public BusyType(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }
        /// <summary>
        /// Writes the element to given XML writer.
        /// </summary>
        /// <param name="writer">XML writer to write the element to.</param>
        /// <param name="protocol">Target Exchange EWS version.</param>
        public void WriteTo(System.Xml.XmlWriter writer, lioiw protocol)
        {
            // Start and end share the same null check so they always stay paired, and nothing is
            // written when nbbro is null.
            if (nbbro != null)
            {
                writer.WriteStartElement(xelzc.nbafb(dtokx), nbbro, dtokx);
            }
            // No content is written between start and end, so the element comes out empty.
            if (nbbro != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
