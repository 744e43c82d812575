/*
 * Reads a delete-attachment response message. A RootItemId child goes to its own id deserializer,
 * and every other element is handed to a ResponseMessageType member deserializer, which fills base
 * message fields on the same object. Initialize reuses instances through ClassInstances.
 */
using System;
using System.Xml;

#pragma warning disable 1591 // missing XML comment

namespace Rebex.Mail.Ews
{
	// DeleteAttachmentResponseMessageTypeDeserializer
	internal class DeleteAttachmentResponseMessageTypeDeserializer : XmlDeserializer<DeleteAttachmentResponseMessageType>
	{
		private ResponseMessageTypeDeserializer responseMessageTypeDeserializer;
		private RootItemIdTypeDeserializer rootItemIdTypeDeserializer;

		public static DeleteAttachmentResponseMessageTypeDeserializer Initialize(string elementName)
		{
			DeleteAttachmentResponseMessageTypeDeserializer returnValue = ClassInstances.Get<DeleteAttachmentResponseMessageTypeDeserializer>(elementName);

			if (returnValue == null)
			{
				returnValue = new DeleteAttachmentResponseMessageTypeDeserializer(elementName);
				ClassInstances.Put(returnValue);
			}

			return returnValue;
		}

		public DeleteAttachmentResponseMessageTypeDeserializer(string elementName) 
			: base(elementName)
		{
			// Fetched once here under a null element name and reused for every member that is not
			// RootItemId.
			responseMessageTypeDeserializer = ResponseMessageTypeDeserializer.Initialize(null);
		}

		public override void DeserializeMembers(XmlReader xr, DeleteAttachmentResponseMessageType returnValue)
		{
			if (HasContent(xr))
				MoveNext(xr);

			do
			{
				if ((xr.NodeType == XmlNodeType.Element) || (xr.NodeType == XmlNodeType.Attribute))
				{
					if (xr.LocalName == "RootItemId")
					{
						rootItemIdTypeDeserializer = RootItemIdTypeDeserializer.Initialize("RootItemId");
						returnValue.RootItemId = rootItemIdTypeDeserializer.Deserialize(xr.ReadSubtree());
						ReadEndElement(xr, "RootItemId");
					}
					else
					{
						// Passes the same reader and object along, so the base response fields are
						// written onto this message.
						responseMessageTypeDeserializer.DeserializeMembers(xr, returnValue);
					}
				}

				if (MoveNextAfterMember)
					MoveNext(xr);
			}
			while (HasMoreMembers(xr));
		}
	}

}

#pragma warning restore 1591
