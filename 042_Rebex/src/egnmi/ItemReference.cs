using System.Xml;

namespace egnmi
{

	internal class ItemReference : jmdco
	{

		public static ItemReference GetOrCreate(string path, string mangledServerUri)
        {
			// Lookup key is the server URI, a slash, then the path, e.g. "srv/inbox".
			ItemReference messageItem = hjmdz.rpvya<ItemReference>(mangledServerUri + "/" + path);
			if (messageItem == null)
			{
				messageItem = new ItemReference(path, mangledServerUri);
				hjmdz.vejmt(messageItem);
			}
			return messageItem;
		}

		public ItemReference(string id, string routedMangledServerUri)
			: base(id, routedMangledServerUri)
        {

		}

		/// <summary>
		/// Writes properties of the object into the XmlWriter
		/// </summary>
		/// <param name="xmlWriter">Object to write necessary properties</param>
		/// <param name="parameters">Additional parameters for the item</param>
		public void WriteTo(XmlWriter xmlWriter, uznks parameters)
		{
			//object start
			if (this.qxrnk != null)
			{
				// With qxrnk null nothing is written. The end element uses the same check so the
				// element stays balanced.
				xmlWriter.WriteStartElement(pbqyj.cezvz(mrlut), this.qxrnk, mrlut);
			}

			//object end
			if (this.qxrnk != null)
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
