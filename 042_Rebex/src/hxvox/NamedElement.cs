namespace hxvox {
    /// <summary>
    /// Represents a named item that belongs to a parent.
    /// </summary>
    internal class NamedElement : jnoqu {
        /// <summary>
        /// Gets the cached instance for the given name and parent, creating and registering it if needed.
        /// </summary>
        public static NamedElement GetOrCreate(string name, string parent) {
            // The cache key joins parent and name with a slash, so parent "a" and name "b" give
            // "a/b".
            NamedElement item = scokv.znffo<NamedElement>(parent + "/" + name);
            if (item == null) {
                item = new NamedElement(name, parent);
                scokv.mtubg(item);
            }

            return item;
        }

        public NamedElement(string name, string parent) : base(name, parent) { }

        #region XML persistence

        public void WriteXml(System.Xml.XmlWriter writer, btxtt context) {
            // Nothing is written when bfvkn is null.
            if (this.bfvkn != null) {
                writer.WriteStartElement(frebl.vwzpw(this.eqzhj), this.bfvkn, this.eqzhj);
            }

            // Same test as the start element, so the end is written only when a start was, giving
            // an empty element.
            if (this.bfvkn != null) {
                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
