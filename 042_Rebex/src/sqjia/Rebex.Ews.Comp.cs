namespace sqjia {
	class mtnnx
		: behys {
		/// <summary>
		/// Returns the cached instance for the given name and namespace, creating and caching it if needed.
		/// </summary>
		public static mtnnx fznsr(string name, string ns) {
			// The cache key is the namespace, a slash, then the name.
			mtnnx result = nycrd.kxgaq<mtnnx>(ns + "/" + name);
			if (result == null) {
				result = new mtnnx(name, ns);
				nycrd.pefix (result);
			}
			return result;
		}

		/// <summary>
		/// Creates a new instance of the mtnnx class.
		/// </summary>
		public mtnnx(string name, string ns) : base(name, ns) { }

		/// <summary>
		/// Serializes the object.
		/// </summary>
		public void tgqgv(System.Xml.XmlWriter w, womzh req) {
            if (riokc != null) {
                w.WriteStartElement(bvcda.zpjtx(tvbfh), riokc, tvbfh);
            }
            // Same check as above, so an end element is written only when a start element was;
            // with riokc null nothing is written.
            if (riokc != null) {
				w.WriteEndElement();
			}
		}
	}
}
