/*
 * Writes an EBP value: the UCD base part, then an Email element from CY and a SizeRequested
 * element from the enum IY, inside the optional ElementName wrapper.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class HID : ElementValueSerializer<EBP>
  {
    UCD baseSerializer;
		public HID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static HID GetInstance(string tag, string ns)
		{
			// Cached by "namespace/tag". A cache miss creates a new instance and registers it for
			// reuse.
			HID serializer = ObjectPool.FetchReference<HID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new HID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, EBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
      ValueWriter.WriteElement(writer, value.CY, "Email", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
      // The cast gives IY the static type System.Enum. The call therefore binds to the
      // WriteElement form taking an Enum, whose text is shaped by the SCREAMING_SNAKE convention.
      ValueWriter.WriteElement(writer, (System.Enum) value.IY, "SizeRequested", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
