using Rebex.Mail;
using System.Xml;

namespace kfikn
{
    ///<summary>UserConfigurablePartyReferenceType<para>Represents the UserConfigurablePartyReferenceType schema type. Represents either a user configurable address book entry (XmlEntryKey) or a custom folder defined in the Personal Address Book (PAB).</para>
    /// </summary>
    internal class UserConfigurablePartyReferenceType : jijhb
    {
        ///<summary>Returns the shared instance for the given name and namespace, creating and registering it when missing.
        ///</summary>
        public static UserConfigurablePartyReferenceType GetOrCreate (string name, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, e.g. "urn:a" and "Party" give
            // "urn:a/Party".
            UserConfigurablePartyReferenceType instance = (pdlki.ackyd<UserConfigurablePartyReferenceType>(namespaceUri + "/" + name));
            if (instance == null)
            {
                instance = new UserConfigurablePartyReferenceType(name, namespaceUri);
                // Registered before returning, so later calls for the same pair can reuse this
                // instance.
                pdlki.khlbe(instance);
            }
            return instance;
        }

        ///<summary>UserConfigurablePartyReferenceType<para>Represents the UserConfigurablePartyReferenceType schema type. Represents either a user configurable address book entry (XmlEntryKey) or a custom folder defined in the Personal Address Book (PAB).</para>
        /// </summary>
        public UserConfigurablePartyReferenceType (string name,string namespaceUri) : base(name,namespaceUri)
        {
        }

        ///<summary>Writes the element when a name is set.
        ///</summary>
        public void WriteXml (System.Xml.XmlWriter writer, lcmxw context)
        {
        	if(kuzhv != null) {
	            writer.WriteStartElement(rhoog.lmsqn(qfryj), kuzhv, qfryj);
	        }
        	// Must test the same condition as the start tag, so an end tag is written only after
        	// its start tag and the two stay paired.
        	if(kuzhv != null) {
	            writer.WriteEndElement();
	        }
        }
    }
}
