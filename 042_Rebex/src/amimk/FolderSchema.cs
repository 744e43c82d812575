/*
 * Looks up a folder schema by namespace and local name, creating and registering one when none
 * exists, and writes it out as an empty XML element.
 */
namespace amimk
{
    using System.Xml;

	/// <summary>
	/// Represents a folder object.
	/// </summary>
    internal class FolderSchema : qkxqu
	{
		/// <summary>
		/// Creates and initializes instance.
		/// </summary>
		public static FolderSchema GetOrCreate(string localName, string namespaceUri)
		{
			// The lookup key joins the namespace and the name with a slash, so "urn:x" and "f"
			// give "urn:x/f".
			var schema = upsae.wcejb<FolderSchema>(namespaceUri + '/' + localName);
			if (schema == null)
			{
				schema = new FolderSchema(localName, namespaceUri);
				upsae.rlibw(schema);
			}

			return schema;
		}

		/// <exclude/>
        public FolderSchema(string localName, string namespaceUri) : base(localName, namespaceUri) {}
		
		/// <exclude/>
		public void WriteTo(XmlWriter writer, dsxoi options)
		{
			// The start and end calls use the same null check, so the element is always either
			// balanced or not written at all.
			if (jdalw != null) writer.WriteStartElement(diowx.ukkyy(aitsw), jdalw, aitsw);

			if (jdalw != null) writer.WriteEndElement();
		}
	}
}
