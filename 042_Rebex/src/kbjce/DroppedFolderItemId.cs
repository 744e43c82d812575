/*
 * Reuses the instance registered for a name and namespace pair, or creates and registers one, and
 * writes it as an empty XML element when rxhhw is set.
 */
namespace kbjce
{
	internal class DroppedFolderItemId : nltzg
	{
		public static DroppedFolderItemId GetOrCreate(string localName, string namespaceUri)
		{
			// The key joins namespace and name with a slash, so "urn:x" and "id" give "urn:x/id".
			DroppedFolderItemId instance = dzjac.majdu<DroppedFolderItemId>(namespaceUri + "/" + localName);
			if (instance == null)
			{
				instance = new DroppedFolderItemId(localName, namespaceUri);
				dzjac.xfabu(instance);
			}
			return instance;
		}

		public DroppedFolderItemId(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void WriteXml(System.Xml.XmlWriter writer, qylqx context)
		{
			if (rxhhw != null)
			{
				writer.WriteStartElement(ksoji.xfymx(drwie), rxhhw, drwie);
			}
			// Both writes share one check, so either an empty element is written or nothing is
			// written.
			if (rxhhw != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
