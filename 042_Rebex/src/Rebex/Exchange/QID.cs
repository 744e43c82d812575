/*
 * Writes a PTP value: the UCD base part, then optional ContactId and GroupId children from BY and
 * GY, each through HMY, inside the optional ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class QID : ElementValueSerializer<PTP>
  {
    UCD baseSerializer;
    HMY itemIdSerializer;
		public QID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static QID GetInstance(string tag, string ns)
		{
			// Returns the pooled instance for "namespace/tag", or creates one and stores it if
			// none exists.
			QID serializer = ObjectPool.FetchReference<QID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new QID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, PTP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
			// Each child is checked separately, so either, both or neither may appear, always
			// ContactId first.
			if (value.BY != null)
			{
        itemIdSerializer = HMY.GetInstance("ContactId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        itemIdSerializer.Serialize(writer, value.BY);
			}
			if (value.GY != null)
			{
        // The field is re-fetched under "GroupId", replacing the ContactId instance, so the
        // element takes the new tag.
        itemIdSerializer = HMY.GetInstance("GroupId", "http://schemas.microsoft.com/exchange/services/2006/messages");
        itemIdSerializer.Serialize(writer, value.GY);
			}
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
