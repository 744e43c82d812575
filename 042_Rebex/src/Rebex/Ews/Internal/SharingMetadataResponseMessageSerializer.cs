/*
 * Reads a sharing metadata response. An EncryptedSharedFolderDataCollection and an
 * InvalidRecipients list are each gathered from a subtree into arrays, with every entry parsed by
 * its own cached serializer. Any other element falls through to a shared ResponseMessageSerializer
 * for the common response fields. Both collections are walked the same way: children are visited
 * with ReadChild on the subtree reader, entries with the expected name are deserialized from a
 * further subtree, and the subtree reader is advanced after each child.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Serializes a response message with encrypted shared folder data and invalid recipients.
	/// </summary>
	internal class SharingMetadataResponseMessageSerializer : XmlSerializer<SharingMetadataResponseMessageType>
	{
		private ResponseMessageSerializer responseMessageSerializer;
		private EncryptedSharedFolderDataSerializer encryptedDataSerializer;
		private InvalidRecipientSerializer invalidRecipientSerializer;

		public static SharingMetadataResponseMessageSerializer Create(string elementName)
		{
			SharingMetadataResponseMessageSerializer instance = XmlSerializer.GetCached<SharingMetadataResponseMessageSerializer>(elementName);
			if (instance == null)
			{
				instance = new SharingMetadataResponseMessageSerializer(elementName);
				XmlSerializer.AddToCache(instance);
			}
			return instance;
		}

		public SharingMetadataResponseMessageSerializer(string elementName) : base(elementName)
		{
			responseMessageSerializer = ResponseMessageSerializer.Create(null);
		}

		public override void ReadContent(XmlReader reader, SharingMetadataResponseMessageType value)
		{
			if (BeginElement(reader))
			{
				Advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "EncryptedSharedFolderDataCollection":
					{
						// A subtree reader bounds the walk to this collection element, so the loop
						// reads children only from inside it.
						XmlReader dataReader = reader.ReadSubtree();
						// Entries are built in a list and turned into an array after the loop, so
						// a collection with no EncryptedSharedFolderData children is stored as an
						// empty array.
						List<EncryptedSharedFolderDataType> dataList = new List<EncryptedSharedFolderDataType>();
						while (ReadChild(dataReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								// Child elements with other names are passed over without adding
								// an entry.
								if (dataReader.LocalName == "EncryptedSharedFolderData")
								{
									encryptedDataSerializer = EncryptedSharedFolderDataSerializer.Create("EncryptedSharedFolderData");
									dataList.Add(encryptedDataSerializer.Deserialize(dataReader.ReadSubtree()));
									SkipElement(reader, "EncryptedSharedFolderData");
								}
							}
							Advance(dataReader);
						}
						value.EncryptedSharedFolderDataCollection = dataList.ToArray();
					}
					break;
					case "InvalidRecipients":
					{
						XmlReader recipientReader = reader.ReadSubtree();
						List<InvalidRecipientType> recipients = new List<InvalidRecipientType>();
						while (ReadChild(recipientReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (recipientReader.LocalName == "InvalidRecipient")
								{
									invalidRecipientSerializer = InvalidRecipientSerializer.Create("InvalidRecipient");
									recipients.Add(invalidRecipientSerializer.Deserialize(recipientReader.ReadSubtree()));
									SkipElement(reader, "InvalidRecipient");
								}
							}
							Advance(recipientReader);
						}
						// Each InvalidRecipients element replaces the array rather than extending
						// it: two such elements holding one recipient each leave a single
						// recipient.
						value.InvalidRecipients = recipients.ToArray();
					}
					break;
					default:
						// Every other element name goes to the base response reader, which fills
						// the common response fields on this same value.
						responseMessageSerializer.ReadContent(reader, value);
						break;
					}
				}
				if (AdvanceAfterElement)
				{
					Advance(reader);
				}
			}
			while (HasMoreElements(reader));
		}
	}
}
