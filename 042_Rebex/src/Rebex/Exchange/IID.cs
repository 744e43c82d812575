/*
 * Writes an NBP value: the UCD base part, then ImListMigrationCompleted from WY, inside the
 * optional ElementName wrapper.
 */
using System.Xml;

namespace Rebex.Exchange
{
	internal class IID : ElementValueSerializer<NBP>
  {
    UCD baseSerializer;
		public IID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static IID GetInstance(string tag, string ns)
		{
			// Reuses the pooled serializer for this "namespace/tag" key. It builds and stores one
			// only on the first request.
			IID serializer = ObjectPool.FetchReference<IID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new IID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, NBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
      // The value is written with the SCREAMING_SNAKE convention in the messages namespace, after
      // the base fields.
      ValueWriter.WriteElement(writer, value.WY, "ImListMigrationCompleted", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
