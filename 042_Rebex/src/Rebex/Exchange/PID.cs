/*
 * Writes an LBP value: the UCD base part, then elements from L and B, then GroupRecordsBy from the
 * enum T, inside the optional ElementName wrapper.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class PID : ElementValueSerializer<LBP>
  {
    UCD baseSerializer;
		public PID(string tag, string ns) : base(tag, ns)
		{
      baseSerializer = UCD.GetInstance(null, ns);
		}


		public static PID GetInstance(string tag, string ns)
		{
			// Cached per namespace and tag. For example, a null tag with ns "urn:a" gives the key
			// "urn:a/".
			PID serializer = ObjectPool.FetchReference<PID>(ns + "/" + tag);
			if (serializer == null)
			{
				serializer = new PID(tag, ns);
				ObjectPool.StoreReference(serializer);
			}
			return serializer;
		}


		public override void Serialize(XmlWriter writer, LBP value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(StringCache.Find(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
      baseSerializer.Serialize(writer, value);
      // The element names passed here are written exactly as given, so the text of each string is
      // what appears in the output.
      ValueWriter.WriteElement(writer, value.L, "DailPlanGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
      ValueWriter.WriteElement(writer, value.B, "GatewayGuid", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
      // Casting T to System.Enum binds the call to the Enum-taking WriteElement, so its text is
      // shaped by the SCREAMING_SNAKE convention.
      ValueWriter.WriteElement(writer, (System.Enum) value.T, "GroupRecordsBy", "http://schemas.microsoft.com/exchange/services/2006/messages", EnumCaseConvention.SCREAMING_SNAKE);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
  }
}
