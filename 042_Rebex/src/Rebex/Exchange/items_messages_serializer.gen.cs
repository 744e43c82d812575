/*
 * Writes a CreateItemRequest to an XmlWriter: its own element when it has a name, the shared
 * request content from a null-named QobjectSerializer, then an m:Items wrapper with one child per
 * entry.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
	using System.Xml;
	using System.Net.Mail;

	internal class CreateItemRequestSerializer : XmlElementSerializer<CreateItemRequest>
	{
		private QobjectSerializer qobj;
		private ItemSerializer itemSerializer;

		public CreateItemRequestSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
			this.qobj = QobjectSerializer.Instance(null, xmlNamespace);
		}

		public static CreateItemRequestSerializer Instance(string elementName, string xmlNamespace)
		{
			CreateItemRequestSerializer instance = Interner.Intern<CreateItemRequestSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new CreateItemRequestSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, CreateItemRequest entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			this.qobj.Serialize(writer, entity);

			// A null Items omits the wrapper, while an empty list writes an empty m:Items element.
			if (entity.Items != null)
			{
				writer.WriteStartElement("m", "Items", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// Every entry goes through ItemSerializer as an Item element in the types
				// namespace, whatever its runtime type, so no entry is dropped here.
				foreach (Item item in entity.Items)
				{
					this.itemSerializer = ItemSerializer.Instance("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.itemSerializer.Serialize(writer, item);
				}
				writer.WriteEndElement();
			}
			
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
