/*
 * Writes an evnfp value as XML, sharing one serializer per namespace and name via GetInstance. The
 * output sits inside an optional wrapper element, and MaxEntriesReturned is written only when the
 * value flags it as set.
 */
namespace pwpwv
{

	internal class RemoteCollectionGrandTotalResponseDataSerializer : zomcf
	{

		public static RemoteCollectionGrandTotalResponseDataSerializer GetInstance(string name, string datacontractnamespace)
		{

			// A null namespace is keyed as empty, so name "X" gives the key "/X" either way.
			RemoteCollectionGrandTotalResponseDataSerializer item = mutxe.rgvev<RemoteCollectionGrandTotalResponseDataSerializer>((datacontractnamespace != null ? datacontractnamespace : "") + "/" + name);
			if (item == null)
			{
				item = new RemoteCollectionGrandTotalResponseDataSerializer(name, datacontractnamespace);
				mutxe.lhxqt(item);
			}
			return item;
		}

		public RemoteCollectionGrandTotalResponseDataSerializer(string name, string datacontractnamespace) : base(name, datacontractnamespace)
		{
		}

		public void WriteContent(System.Xml.XmlWriter writer, evnfp value)
		{
			if (ehwux != null)
			{
				writer.WriteStartElement(jnlis.pfpdx(hfdrt), ehwux, hfdrt);
			}
			// When vfbnt is false, kxypu is skipped and no MaxEntriesReturned element appears.
			if (value.vfbnt)
			{
				nzugo.qxvfk(writer, value.kxypu, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ngyan.ktybo);
			}
			if (ehwux != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
