/*
 * Reads a response message that carries a sharing folder id. The SharingFolderId element is parsed
 * by a FolderIdSerializer cached under that name. Every other element goes to a shared
 * ResponseMessageSerializer, which fills the common response fields on the same object.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Serializes a response message that carries a sharing folder id.
	/// </summary>
	internal class SharingFolderResponseMessageSerializer : XmlSerializer<SharingFolderResponseMessageType>
	{
		private ResponseMessageSerializer responseMessageSerializer;
		private FolderIdSerializer folderIdSerializer;

		public static SharingFolderResponseMessageSerializer Create(string elementName)
		{
			SharingFolderResponseMessageSerializer instance = XmlSerializer.GetCached<SharingFolderResponseMessageSerializer>(elementName);
			if (instance == null)
			{
				instance = new SharingFolderResponseMessageSerializer(elementName);
				XmlSerializer.AddToCache(instance);
			}
			return instance;
		}

		public SharingFolderResponseMessageSerializer(string elementName) : base(elementName)
		{
			responseMessageSerializer = ResponseMessageSerializer.Create(null);
		}

		public override void ReadContent(XmlReader reader, SharingFolderResponseMessageType value)
		{
			if (BeginElement(reader))
			{
				Advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// SharingFolderId is checked first, so it never reaches the base response
					// reader, and the subtree reader keeps the folder id parse inside that
					// element.
					if (reader.LocalName == "SharingFolderId")
					{
						folderIdSerializer = FolderIdSerializer.Create("SharingFolderId");
						value.SharingFolderId = folderIdSerializer.Deserialize(reader.ReadSubtree());
						SkipElement(reader, "SharingFolderId");
					}
					else
					{
						responseMessageSerializer.ReadContent(reader, value);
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
