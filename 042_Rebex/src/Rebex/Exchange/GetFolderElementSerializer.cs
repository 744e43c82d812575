/*
 * Writes an empty element in the given namespace, or nothing when ElementName is null, since no
 * part of the value reaches the output; GetOrCreate returns what CW.I finds for a
 * namespace/element key, or builds an instance and passes it to CW.W.
 */
using System.Xml;
namespace Rebex.Exchange
{
	internal class GetFolderElementSerializer : UTY
	{
		public GetFolderElementSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		public static GetFolderElementSerializer GetOrCreate(string elementName, string xmlNamespace)
		{
			// The key joins namespace and element with a slash, so namespace "ns" and element
			// "GetFolder" give "ns/GetFolder".
			GetFolderElementSerializer serializer = CW.I<GetFolderElementSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new GetFolderElementSerializer(elementName, xmlNamespace);
				CW.W(serializer);
			}
			return serializer;
		}
		public void Write(XmlWriter writer, FBP value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
