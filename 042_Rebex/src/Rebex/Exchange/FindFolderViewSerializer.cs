/*
 * Writes a value as an optional wrapper element whose only possible child is MaxEntriesReturned in
 * the Exchange types namespace, written just when value.D is true; GetOrCreate returns what CW.I
 * finds for a namespace/element key, or builds an instance and passes it to CW.W.
 */
using System.Xml;
namespace Rebex.Exchange
{
	internal class FindFolderViewSerializer : UTY
	{
		public FindFolderViewSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static FindFolderViewSerializer GetOrCreate(string elementName, string xmlNamespace)
		{
			FindFolderViewSerializer serializer = CW.I<FindFolderViewSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new FindFolderViewSerializer(elementName, xmlNamespace);
				CW.W(serializer);
			}
			return serializer;
		}
		public void Write(XmlWriter writer, SLP value)
		{
			// A null ElementName writes the child without a wrapper, and the same check before
			// WriteEndElement keeps start and end tags paired.
			if (ElementName != null)
			{
				writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
			}
			if (value.D)
			{
				ValueWriter.D(writer, value.Z, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
