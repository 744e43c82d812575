/*
 * Writes an xaamm value as XML, sharing one serializer per namespace and name via GetInstance.
 * Only the optional wrapper element is written, with no content taken from the value itself.
 */
namespace pwpwv
{

	internal class RemoteCollectionGrandTotalResultSerializer : zomcf
	{

		public static RemoteCollectionGrandTotalResultSerializer GetInstance(string name, string datacontractnamespace)
		{

			RemoteCollectionGrandTotalResultSerializer item = mutxe.rgvev<RemoteCollectionGrandTotalResultSerializer>((datacontractnamespace != null ? datacontractnamespace : "") + "/" + name);
			if (item == null)
			{
				item = new RemoteCollectionGrandTotalResultSerializer(name, datacontractnamespace);
				mutxe.lhxqt(item);
			}
			return item;
		}

		public RemoteCollectionGrandTotalResultSerializer(string name, string datacontractnamespace) : base(name, datacontractnamespace)
		{
		}

		public void WriteContent(System.Xml.XmlWriter writer, xaamm value)
		{
			// With ehwux null, nothing is written at all; otherwise the result is an empty element
			// named ehwux in namespace hfdrt, with its prefix from jnlis.pfpdx.
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
