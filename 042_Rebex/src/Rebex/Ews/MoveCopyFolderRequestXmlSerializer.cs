/*
 * Builds a MoveCopyFolderRequest from XML. ToFolderId becomes a single target-folder id. FolderIds
 * becomes an ordered array of BaseFolderId that can mix regular and distinguished folder ids. Any
 * other child element or attribute is passed to the unknown-element serializer along with the
 * request. Each serializer comes from Create, which reuses one cached instance per element name.
 */
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Ews
{
	internal class MoveCopyFolderRequestXmlSerializer : EwsXmlSerializer<MoveCopyFolderRequest>
	{
		private UnknownElementSerializer unknownElementSerializer;
		private TargetFolderIdXmlSerializer toFolderIdSerializer;
		private FolderIdXmlSerializer folderIdSerializer;
		private DistinguishedFolderIdXmlSerializer distinguishedFolderIdSerializer;

		public static MoveCopyFolderRequestXmlSerializer Create(string elementName)
		{
			MoveCopyFolderRequestXmlSerializer serializer = XmlSerializerCache.Get<MoveCopyFolderRequestXmlSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new MoveCopyFolderRequestXmlSerializer(elementName);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		public MoveCopyFolderRequestXmlSerializer(string elementName) : base(elementName)
		{
			unknownElementSerializer = UnknownElementSerializer.Create(null);
		}

		public override void ReadContent(XmlReader reader, MoveCopyFolderRequest value)
		{
			if (BeginElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ToFolderId":
							toFolderIdSerializer = TargetFolderIdXmlSerializer.Create("ToFolderId");
							// A target-folder-id serializer is reused for ToFolderId under its own
							// element name. It reads through a subtree reader, and a repeated
							// ToFolderId overwrites the earlier value.
							value.ToFolderId = toFolderIdSerializer.ReadObject(reader.ReadSubtree());
							SkipToEndElement(reader, "ToFolderId");
							break;

						case "FolderIds":
							XmlReader folderIdsReader = reader.ReadSubtree();
							// FolderId and DistinguishedFolderId entries are stored as
							// BaseFolderId in document order, so a FolderId followed by a
							// DistinguishedFolderId gives a two-element array in that order. Any
							// other child adds nothing.
							List<BaseFolderId> folderIds = new List<BaseFolderId>();
							while (CanRead(folderIdsReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (folderIdsReader.LocalName)
									{
										case "FolderId":
											folderIdSerializer = FolderIdXmlSerializer.Create("FolderId");
											folderIds.Add(folderIdSerializer.ReadObject(folderIdsReader.ReadSubtree()));
											SkipToEndElement(reader, "FolderId");
											break;
										case "DistinguishedFolderId":
											distinguishedFolderIdSerializer = DistinguishedFolderIdXmlSerializer.Create("DistinguishedFolderId");
											folderIds.Add(distinguishedFolderIdSerializer.ReadObject(folderIdsReader.ReadSubtree()));
											SkipToEndElement(reader, "DistinguishedFolderId");
											break;
									}
								}
								Advance(folderIdsReader);
							}
							// An empty or unmatched FolderIds element produces an empty array, not
							// null.
							value.FolderIds = folderIds.ToArray();
							break;

						default:
							unknownElementSerializer.ReadUnknown(reader, value);
							break;
					}
				}

				if (ShouldAdvance)
					Advance(reader);
			}
			while (HasMoreContent(reader));
		}
	}
}
