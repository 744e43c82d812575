/*
 * Writes a user-configuration dictionary entry as a DictionaryKey element followed by a
 * DictionaryValue element, both in the types namespace. The same dictionary-object serializer type
 * writes both, requested under two different tag names.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class DictionaryEntryTypeSerializer : XmlSerializable<DictionaryEntryType> {
		private DictionaryObjectTypeSerializer dictionaryObjectSerializer;
		
		public static DictionaryEntryTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<DictionaryEntryTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new DictionaryEntryTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public DictionaryEntryTypeSerializer(string localName, string ns) : base(localName, ns)
		{
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, DictionaryEntryType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			if ((value.DictionaryKey != null)) {
				// The field is reassigned for each element, so after a call it holds whichever
				// serializer was used last.
				dictionaryObjectSerializer = DictionaryObjectTypeSerializer.CreateFromTagName("DictionaryKey", "http://schemas.microsoft.com/exchange/services/2006/types");
				dictionaryObjectSerializer.WriteContent(writer, value.DictionaryKey);
			}
			// The value is written only when it is non-null and its runtime type is exactly
			// DictionaryObjectType, so an instance of a derived type is skipped. The key above has
			// no such type check.
			if (((value.DictionaryValue != null) 
						&& (value.DictionaryValue.GetType() == typeof(DictionaryObjectType)))) {
				dictionaryObjectSerializer = DictionaryObjectTypeSerializer.CreateFromTagName("DictionaryValue", "http://schemas.microsoft.com/exchange/services/2006/types");
				dictionaryObjectSerializer.WriteContent(writer, value.DictionaryValue);
			}
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
