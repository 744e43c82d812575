namespace kweew
{
    internal class SoapEnvelope : eupgl
    {
        /// <summary>
        /// Creates new instance or returns an existing one bound to passed in namespace prefix.
        /// </summary>
        /// <param name="namespacePrefix">Namespace prefix to be bound to.</param>
        /// <param name="targetSchemaUri">Schema URI to which the segment is bound.</param>
        public static SoapEnvelope GetOrCreate(string namespacePrefix, string targetSchemaUri)
        {
            // The key joins schema URI and prefix with "/", so "urn:a" with "s" gives "urn:a/s",
            // and one prefix under two schemas yields two instances.
            SoapEnvelope instance = qyxrb.mdnwh<SoapEnvelope>(targetSchemaUri + "/" + namespacePrefix);
            if (instance is null)
            {
                instance = new SoapEnvelope(namespacePrefix, targetSchemaUri);
                // Registering the new instance lets later calls with the same pair return it.
                qyxrb.xgswa(instance);
            }
            return instance;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SoapEnvelope"/> class.
        /// </summary>
        /// <param name="namespacePrefix">Namespace prefix to be bound to.</param>
        /// <param name="targetSchemaUri">Schema URI to which the segment is bound.</param>
        public SoapEnvelope(string namespacePrefix, string targetSchemaUri)
            : base(namespacePrefix, targetSchemaUri)
        {
        }

        /// <summary>
        /// Serializes this object.
        /// </summary>
        /// <param name="writer">XML writer to be used for serialization.</param>
        /// <param name="qualifier">Indicates whether and how should be the elements qualified.</param>
        public void Serialize(global::System.Xml.XmlWriter writer, dkppu qualifier)
        {
            // Both writes test rlgsq, so the end is written only when a start was, keeping the
            // writer balanced.
            if (rlgsq is not null)
            {
                writer.WriteStartElement(ywnyg.dnmte(lsbmw), rlgsq, lsbmw);
            }

            if (rlgsq is not null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
