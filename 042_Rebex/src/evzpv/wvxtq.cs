namespace evzpv
{
    internal class wvxtq : avhgl
    {
        public static wvxtq caztz(string localName, string namespaceUri)
        {
            // Reuses the instance found under the namespace URI and local name joined by a slash,
            // such as "urn:a/item"; only when none is found is a new one built and passed to
            // egbnz.vlypd.
            var element = egbnz.viroq<wvxtq>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new wvxtq(localName, namespaceUri);
                egbnz.vlypd(element);
            }

            return element;
        }

        public wvxtq(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void pdnsx(System.Xml.XmlWriter writer, qrbie context)
        {
            // When ykhgb is null nothing is written; otherwise an empty element is emitted.
            if (ykhgb != null)
            {
                writer.WriteStartElement(aiopk.acuwn(sgerm), ykhgb, sgerm);
            }

            // Repeats the start condition so each WriteStartElement gets a matching
            // WriteEndElement.
            if (ykhgb != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
