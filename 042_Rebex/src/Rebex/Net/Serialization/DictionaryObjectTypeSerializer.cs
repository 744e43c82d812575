/*
 * Writes a dictionary key or value as a t:Type element followed by one t:Value element for each
 * string in Item.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class DictionaryObjectTypeSerializer : XmlSerializable<DictionaryObjectType> {
		
		public static DictionaryObjectTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<DictionaryObjectTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new DictionaryObjectTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public DictionaryObjectTypeSerializer(string localName, string ns) : base(localName, ns)
		{
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, DictionaryObjectType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			// Type is written without any condition, unlike the Item list, which adds nothing when
			// null.
			XmlSerializationHelper.WriteElement(writer, value.Type, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			if ((value.Item != null)) {
				foreach (string itemValue in value.Item) {
					// Each entry produces one Value element in list order; for example, an Item of
					// two strings gives two t:Value elements after Type.
					if ((itemValue.GetType() == typeof(string))) {
						XmlSerializationHelper.WriteElement(writer, itemValue, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
					}
				}
			}
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
