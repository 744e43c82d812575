using System.Xml;

namespace mtpyo
{
	/// <summary>
	/// Represents an XML element identified by its local name and namespace.
	/// </summary>
	internal class ytqmo : zjonm
	{
		/// <summary>
		/// Returns the registered instance for the given name and namespace, creating and registering it if missing.
		/// </summary>
		public static ytqmo ntfmb(string localName, string namespaceUri)
		{
			// The key is namespace, slash, local name: "urn:a" and "Id" give "urn:a/Id".
			var result = trkgq.ftknl<ytqmo>(namespaceUri + "/" + localName);
			if (result == null)
			{
				result = new ytqmo(localName, namespaceUri);
				trkgq.noymn(result);
			}
			return result;
		}

		/// <summary>
		/// Initializes a new <see cref="ytqmo"/> instance.
		/// </summary>
		public ytqmo(string localName, string namespaceUri):base(localName,namespaceUri)
		{
		}

		/// <summary>
		/// Writes current state as XML.
		/// </summary>
		public void nixgk(XmlWriter writer,vsjoe options)
		{
			// Nothing is written when ibhdm is null; both checks test the same field so the start
			// and end tags stay paired.
			if (ibhdm != null)
				writer.WriteStartElement(omlvh.jyhzb(wqzpj), ibhdm, wqzpj);

			if (ibhdm != null)
				writer.WriteEndElement();
		}
	}
}
