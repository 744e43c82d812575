using System;
using System.Xml;

namespace Rebex.Ews.Serialization
{
	internal class GetFolderRequestSerializer : ElementSerializer
	{
		/// <summary>
		/// The cache key joins the local name and the namespace, so each pair gets one shared
		/// writer. On a miss, a new writer is created and added to the cache.
		/// </summary>
		public static GetFolderRequestSerializer GetInstance(string namespaceUri, string localName) { GetFolderRequestSerializer rval=SerializerCache.Get<GetFolderRequestSerializer>(localName + "/" + namespaceUri); if (rval == null) { rval = new GetFolderRequestSerializer(namespaceUri,localName); SerializerCache.Add(rval); }; return rval; }

		/// <summary>
		/// Initializes a new instance of the <see cref="GetFolderRequestSerializer"/> class.
		/// </summary>
		/// <param name="namespaceUri">The namespace URI.</param>
		/// <param name="localName">The local name.</param>
		public GetFolderRequestSerializer(string namespaceUri, string localName) : base(namespaceUri, localName)
		{
		}

		/// <summary>
		/// Writes this object to the specified XML writer.
		/// </summary>
		/// <param name="writer">The XML writer.</param>
		/// <param name="value">The value.</param>
		public void Write(System.Xml.XmlWriter writer, GetFolderRequest value)
		{
			if (Name != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), Name, NamespaceUri);

			}

			// This element is written only when the Specified flag is set. It goes in the types
			// namespace, not this element's own namespace.
			if (value.MaxEntriesReturnedSpecified)
				XmlValueWriter.WriteElement(writer, value.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ValueSerializers.Int32);

			if (Name != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
