namespace normerel
{
    /// <summary>
    /// Mailbox specifier.
    /// </summary>
	internal class aiysz : jefez
	{
        /// <summary>
        /// Gets the cached mailbox specifier for the given identifier and change key, creating and caching it when not found.
        /// </summary>
        public static aiysz qoaag(string id, string changeKey)
        {
            // Lookup key puts the change key before the id, slash-separated: change key "ck" and
            // id "42" give "ck/42".
            aiysz mailbox = uluje.rvtto<aiysz>($"{changeKey}/{id}");
            if (mailbox == null)
            {
                mailbox = new aiysz(id, changeKey);
                uluje.kytyd(mailbox);
            }
            return mailbox;
        }

        /// <summary>
        /// Initializes instance of the <see cref="aiysz"/> class.
        /// </summary>
        public aiysz(string id, string changeKey) : base(id, changeKey)
        {
        }

        /// <summary>
        /// Writes the mailbox specifier to an XML element.
        /// </summary>
        public void lhtmx(System.Xml.XmlWriter stream, ltudf context)
        {
            // Start and end share the same null check on ljved, so a start element is always
            // closed and nothing is written when ljved is null.
            if (ljved != null)
                stream.WriteStartElement(ktcpa.dyktl(ngpmx), ljved, ngpmx);
            if (ljved != null)
                stream.WriteEndElement();
        }
	}
}
