using System.Xml;

namespace Rebex.Mail.Ews.Internal
{
	internal class FolderId : ServiceId
	{
		/// <summary>
		/// Gets "existing" FolderId from idpool. Creates new instance of FolderId if the id is not in pool.
		/// </summary>
		public static FolderId GetOrCreate(string id, string changeKey)
		{
			// Lookup key is change key, a slash, then id: changeKey "ck" and id "f1" give "ck/f1".
			FolderId fid = IdPool.Get<FolderId>(changeKey + "/" + id);
			if (fid == null)
			{
				fid = new FolderId(id, changeKey);
				IdPool.Add(fid);
			}

			return fid;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FolderId"/> class.
		/// </summary>
		public FolderId(string id, string changeKey) : base(id, changeKey)
		{
		}

		/// <summary>
		/// Writes the SOAP representation of itself to the specified XmlWriter.
		/// </summary>
		/// <param name="writer">The XmlWriter to be written to.</param>
		public void WriteTo(XmlWriter writer, ServiceRequest request)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Namespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			// Same test as the start element, so an end element is only written when a start
			// element was.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
