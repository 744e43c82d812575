namespace Rebex.Ews.Internal
{
    using System.Xml;
    
    
    /// <summary>
    /// Represents the IMAP folder binding for a folder in an IMAP account.
    /// </summary>
    internal class ExternalImapFolder : ExternalFolder
    {
        
        /// <summary>
        /// Loads the specified folder path.
        /// </summary>
        /// <param name="folderPath">The folder path.</param>
        /// <param name="serverName">The IMAP server name.</param>
        /// <returns>The folder for the specified path and server.</returns>
        /// <remarks>This method caches objects. If the object is already available in the cache, the
        /// cached instance is returned.</remarks>
        public static ExternalImapFolder load(string folderPath, string serverName)
        {
            // The key joins server and path with a slash, so "mail" and "INBOX" give "mail/INBOX";
            // a null part concatenates as an empty string.
            string cacheKey = (serverName + ("/" + folderPath));
            
            // trying to retrieve it from cache
            ExternalImapFolder result = objectCache.Get<ExternalImapFolder>(cacheKey);
            
            // creating it if it is not in cache
            if ((result == null))
            {
                result = new ExternalImapFolder(folderPath, serverName);
                
                // storing it in cache for future reference
                objectCache.Add(result);
            }
            
            // Repeated calls with the same server and path return the same cached instance.
            return result;
        }
        
        /// <summary>
        /// Initializes a new instance of the IMAP folder class with the 
        /// specified path and server name.
        /// </summary>
        /// <param name="folderPath">The folder path.</param>
        /// <param name="serverName">The IMAP server name.</param>
        public ExternalImapFolder(string folderPath, string serverName)
            : 
                base(folderPath, serverName)
        {
        }
        
        /// <summary>
        /// Writes the XML element.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="context">The context.</param>
        public void writeToXml(XmlWriter writer, SerializationContext context)
        {
            // With no element name, nothing at all is written.
            if ((this.elementName != null))
            {
                writer.WriteStartElement(statics.toPrefixString(this.nsPrefix), this.elementName, this.nsPrefix);
            }
            
            // This must stay the same check as the start element, so every start gets exactly one
            // end; nothing goes between them, so the element is always empty.
            if ((this.elementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
