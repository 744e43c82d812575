using System;
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Deserializes <see cref="ContactsView"/> from XML.
	/// </summary>
	internal class ContactsViewSerializer : XmlElementSerializer<ContactsView>
	{
		/// <summary>
		/// Names other than the range bounds are passed here so the shared MaxEntriesReturned field
		/// is filled.
		/// </summary>
		private BasePagingSerializer basePagingSerializer;
		
		/// <summary>
		/// Creates or retrieves shared instance of this serializer.
		/// </summary>
		public static ContactsViewSerializer GetInstance(string elementName)
		{
			// One instance per element name is kept and reused.
			ContactsViewSerializer result = SerializerRegistry.Find<ContactsViewSerializer>(elementName);
			if (result == null)
				SerializerRegistry.Register(result = new ContactsViewSerializer(elementName));
			return result;
		}
		
		/// <summary>
		/// Initializes new instance of <see cref="ContactsViewSerializer"/>.
		/// </summary>
		/// <param name="elementName">Element name or null for default.</param>
		public ContactsViewSerializer(string elementName) : base(elementName)
		{
			basePagingSerializer = BasePagingSerializer.GetInstance(null);
		}
		
		/// <summary>
		/// Reads the element content into the value.
		/// </summary>
		public override void ReadContent(XmlReader reader, ContactsView value)
		{
			if (ReadStart(reader))
				MoveNext(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						// InitialName and FinalName bound the contact name range; either may be
						// absent and stays null.
						case "InitialName":
							value.InitialName = reader.ReadContentAsString();
							break;
						case "FinalName":
							value.FinalName = reader.ReadContentAsString();
							break;
						default:
							// Fields of the paging base come through this default branch, so a new
							// view-specific element needs its own case above.
							basePagingSerializer.ReadBaseContent(reader, value);
							break;
					}
				}
				if (AdvanceNeeded)
					MoveNext(reader);
			}
			while (ContinueReading(reader));
		}
	}
}
