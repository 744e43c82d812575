namespace sbjhn {
	using System.Xml;

	
	/// <summary>
	/// Implements handler for the addressed resource wire element.
	/// </summary>
	internal class AddressedResourceElement: rvruq {
		/// <summary>
		/// Returns the cached instance for the element or creates and registers a new one.
		/// </summary>
		/// <param name="elemName">Local element name.</param>
		/// <param name="elemNS">Namespace of the element.</param>
		/// <returns>Initialized element handler.</returns>
		public static AddressedResourceElement GetInstance(string elemName, string elemNS) {
			// The key joins namespace and local name with "/", so one local name under different
			// namespaces gets separate cached handlers.
			AddressedResourceElement inst = tklno.rytks<AddressedResourceElement>(elemNS + "/" + elemName);
			if (inst == null) {
				inst = new AddressedResourceElement(elemName, elemNS);
				tklno.biwsx(inst);
			}
			return inst;
		}

		/// <summary>
		/// Creates a new instance of the element handler.
		/// </summary>
		/// <param name="elemName">Element name.</param>
		/// <param name="elemNS">Element namespace.</param>
		public AddressedResourceElement(string elemName, string elemNS) : base(elemName, elemNS) {
		}

		/// <summary>
		/// Serialize the element content.
		/// </summary>
		public void WriteContent(XmlWriter w, wfqat c) {
			if (wsftj != null) {
				// Arguments are prefix, local name, namespace; the prefix is derived from sccuy.
				w.WriteStartElement(dxlgf.cytfk(sccuy), wsftj, sccuy);
			}
			// Same test as the start tag keeps the writer balanced; a null wsftj writes nothing.
			if (wsftj != null) {
				w.WriteEndElement();
			}
		}
	}
}
