using System.Xml;

namespace Rebex.Net
{
    /// <summary>
    /// Represents GetInboxRulesRequest/GetInboxRulesResponse operation.
    /// </summary>
    internal class GetInboxRules : GetUserOperation
    {
        /// <summary>
        /// Calls for the same server URL and user ID reuse one cached instance, keyed by joining
        /// them with "/".
        /// </summary>
        public static GetInboxRules Create(string userID, string serverUrl)
        {
            // reuse instance if possible
            var obj = OperationCache.Get<GetInboxRules>(serverUrl + "/" + userID);

            if (obj == null)
            {
                obj = new GetInboxRules(userID, serverUrl);
                OperationCache.Add(obj);
            }

            return obj;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="userID">
        /// The mailbox address of the target user.
        /// </param>
        public GetInboxRules(string userID, string serverUrl)
            : base(userID, serverUrl)
        {
        }

        /// <summary>
        /// Creates XML node of the operation.
        /// </summary>
        public void WriteXml(XmlWriter xml, ServerVersion serverVersion)
        {
            // When mailboxAddress is null, nothing at all is written.
            if (mailboxAddress != null)
            {
                xml.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), mailboxAddress, Namespace);
            }

            // Same test as the start element, so the end element only closes an element this
            // method opened and the writer stays balanced.
            if (mailboxAddress != null)
            {
                xml.WriteEndElement();
            }
        }
    }
}
