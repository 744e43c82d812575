namespace advmj                                                                {
    using System.Xml;                                                          

    /// <summary>
    /// Class that represents the ExchangeImpersonation element.
    /// </summary>
    internal class ExchangeImpersonation : vkrgc {

        /// <summary>
        /// Returns the cached object or creates and registers a new one.
        /// </summary>
        /// <param name="name">Name of the object.</param>
        /// <param name="namespaceUri">Namespace-uri.</param>
        /// <returns>Returns ExchangeImpersonation object.</returns>
        public static ExchangeImpersonation GetOrCreate(string name, string namespaceUri)                     {
            // The cache key joins namespace and name with a slash, so namespace "urn:x" and name
            // "Impersonation" give "urn:x/Impersonation".
            ExchangeImpersonation x = ogcse.wighd<ExchangeImpersonation>(namespaceUri + "/" + name);            
            // On a miss, the new instance is registered so later calls with the same name and
            // namespace return this same object.
            if (x == null)                                                      {
                x = new ExchangeImpersonation(name, namespaceUri);                              
                ogcse.hmdac(x);                                                 
            }                                                                   
            return x;                                                           
        }                                                                       

        /// <summary>
        /// Initializes a new instance of the ExchangeImpersonation class.
        /// </summary>
        public ExchangeImpersonation(string name, string namespaceUri) : base(name, namespaceUri) {
        }

        /// <summary>
        /// Writes the element to an XML writer.
        /// </summary>
        /// <param name="xmlWriter">Interface to write to.</param>
        /// <param name="elem">Element value.</param>
        public void WriteXml(XmlWriter xmlWriter, dlntg elem) {                    
            // When this is null, nothing is written at all, neither start nor end element.
            if (ozxbh != null)                                     {            
                // XmlWriter takes prefix, local name, then namespace, in that order.
                xmlWriter.WriteStartElement(enezq.fcgkt(jnmvw), ozxbh, jnmvw); 
            }                                                                   
            
            
            // Same test as above, so the end element is written only when a start element was.
            if (ozxbh != null)                                      {           
                xmlWriter.WriteEndElement();                                   
            }                                                                   
        }                                                                       
    }                                                                          
}
