/*
 * Writes a user configuration, in order, as UserConfigurationName, ItemId, a t:Dictionary wrapper
 * of DictionaryEntry elements, XmlData and BinaryData, all in the types namespace. Nested objects
 * and the dictionary are skipped when null, while XmlData and BinaryData are always handed to
 * XmlSerializationHelper.WriteElement. Each dictionary entry writes its key and value through
 * DictionaryEntryTypeSerializer and, below that, DictionaryObjectTypeSerializer.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net.Serialization
{
	internal class UserConfigurationTypeSerializer : XmlSerializable<UserConfigurationType> {
		private UserConfigurationNameTypeSerializer userConfigurationNameSerializer;
		private ItemIdTypeSerializer itemIdSerializer;
		private DictionaryEntryTypeSerializer dictionaryEntrySerializer;
		
		public static UserConfigurationTypeSerializer CreateFromTagName(string localName, string ns) {
			var result = EwsSerializationStore.Get<UserConfigurationTypeSerializer>(ns + "/" + localName);
			if (result == null) {
				result = new UserConfigurationTypeSerializer(localName, ns);
				EwsSerializationStore.Add(result);
			}
			return result; 
		}
		
		public UserConfigurationTypeSerializer(string localName, string ns) : base(localName, ns)
		{
		}
		
		public override void WriteContent(System.Xml.XmlWriter writer, UserConfigurationType value) {
			if (localName != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(namespaceUri), localName, namespaceUri);
			}
			if ((value.UserConfigurationName != null)) {
				userConfigurationNameSerializer = UserConfigurationNameTypeSerializer.CreateFromTagName("UserConfigurationName", "http://schemas.microsoft.com/exchange/services/2006/types");
				userConfigurationNameSerializer.WriteContent(writer, value.UserConfigurationName);
			}
			if ((value.ItemId != null)) {
				itemIdSerializer = ItemIdTypeSerializer.CreateFromTagName("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdSerializer.WriteContent(writer, value.ItemId);
			}
			// A null Dictionary omits the wrapper, while an empty one writes an empty t:Dictionary
			// element. For example, two entries give one Dictionary element holding two
			// DictionaryEntry children.
			if ((value.Dictionary != null)) {
				writer.WriteStartElement("t", "Dictionary", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (DictionaryEntryType dictionaryEntryValue in value.Dictionary) {
					dictionaryEntrySerializer = DictionaryEntryTypeSerializer.CreateFromTagName("DictionaryEntry", "http://schemas.microsoft.com/exchange/services/2006/types");
					dictionaryEntrySerializer.WriteContent(writer, dictionaryEntryValue);
				}
				writer.WriteEndElement();
			}
			// Written with no condition after the dictionary, so any handling of null for these
			// two fields rests with the helper.
			XmlSerializationHelper.WriteElement(writer, value.XmlData, "XmlData", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			XmlSerializationHelper.WriteElement(writer, value.BinaryData, "BinaryData", "http://schemas.microsoft.com/exchange/services/2006/types", IncludeInSchema.False);
			if (localName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
