namespace tkxsy
{
    internal class EmptyElement : omxvq
    {
        public static EmptyElement GetOrCreate(string name, string ns)
        {
            // The lookup key joins namespace and name with a slash, so name "item" in namespace
            // "urn:a" gives "urn:a/item".
            EmptyElement element = jmjuo.aqxsi<EmptyElement>(ns + "/" + name);
            if (element == null)
            {
                element = new EmptyElement(name, ns);
                // A new instance is passed to jmjuo only when the lookup returned null.
                jmjuo.wafxb(element);
            }
            return element;
        }

        public EmptyElement(string name, string ns)
            : base(name, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, wwetk context)
        {
            if (etffm != null)
            {
                writer.WriteStartElement(bdnjd.gykny(kpkkk), etffm, kpkkk);
            }
            // The same check as the start tag keeps start and end paired, writing nothing between
            // them.
            if (etffm != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
