using System.Xml;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net;


namespace rfovq
{
    /// <summary>
    /// Represents a delegate user identified by a display name and an SMTP address.
    /// </summary>
    internal class DelegateUser : pvdnq
    {
        /// <summary>
        /// Returns the cached DelegateUser object with the given display name and SMTP address, creating and caching it when none exists.
        /// </summary>
        /// <param name="displayName">The display name of the user.</param>
        /// <param name="smtpAddress">The SMTP address of the user.</param>
        public static DelegateUser GetOrCreate(string displayName, string smtpAddress)
        {
            // The cache key is the SMTP address, a slash, then the display name. A null part
            // concatenates as empty text, so null and "" give the same key.
            DelegateUser delegateUser = lidmc.dtzlp<DelegateUser>(smtpAddress + "/" + displayName);
            if (delegateUser == null)
            {
                delegateUser = new DelegateUser(displayName, smtpAddress);
                lidmc.llgfy(delegateUser);
            }
            return delegateUser;
        }

        /// <summary>
        /// Creates a new DelegateUser object with the given display name and SMTP address.
        /// </summary>
        /// <param name="displayName">The display name of the user.</param>
        /// <param name="smtpAddress">The SMTP address of the user.</param>
        public DelegateUser(string displayName, string smtpAddress)
            : base(displayName, smtpAddress) { }

        public void WriteXml(XmlWriter xmlWriter, lusuu context)
        {
            // Without a namespace in iuswq, nothing is written at all.
            if (iuswq != null)
            {
                xmlWriter.WriteStartElement(nfwtf.nhdwt(vtnpw), iuswq, vtnpw);
            }


            // This repeats the opening check so the end element is written only when a start
            // element was.
            if (iuswq != null)
            {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
