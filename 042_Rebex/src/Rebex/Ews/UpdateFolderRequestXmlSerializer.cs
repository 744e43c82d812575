/*
 * Builds an UpdateFolderRequest from XML. Only FolderChanges is recognised by name: it is read
 * into an array of FolderChange objects, each parsed by a cached FolderChangeXmlSerializer over
 * its own subtree. Every other child element or attribute is passed to the unknown-element
 * serializer together with the request.
 */
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Ews
{
	internal class UpdateFolderRequestXmlSerializer : EwsXmlSerializer<UpdateFolderRequest>
	{
		private UnknownElementSerializer unknownElementSerializer;
		private FolderChangeXmlSerializer folderChangeSerializer;

		public static UpdateFolderRequestXmlSerializer Create(string elementName)
		{
			UpdateFolderRequestXmlSerializer serializer = XmlSerializerCache.Get<UpdateFolderRequestXmlSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new UpdateFolderRequestXmlSerializer(elementName);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		public UpdateFolderRequestXmlSerializer(string elementName) : base(elementName)
		{
			unknownElementSerializer = UnknownElementSerializer.Create(null);
		}

		public override void ReadContent(XmlReader reader, UpdateFolderRequest value)
		{
			if (BeginElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// With only one known child, an if/else replaces the switch used for requests
					// with several fields.
					if (reader.LocalName == "FolderChanges")
					{
						XmlReader changesReader = reader.ReadSubtree();
						List<FolderChange> changes = new List<FolderChange>();
						while (CanRead(changesReader))
						{
							// Only children named FolderChange are read; other names inside
							// FolderChanges are skipped, and the entries keep document order.
							if (reader.NodeType == XmlNodeType.Element && changesReader.LocalName == "FolderChange")
							{
								folderChangeSerializer = FolderChangeXmlSerializer.Create("FolderChange");
								changes.Add(folderChangeSerializer.ReadObject(changesReader.ReadSubtree()));
								SkipToEndElement(reader, "FolderChange");
							}
							Advance(changesReader);
						}
						// A FolderChanges element with no FolderChange children sets an empty
						// array, and a repeated FolderChanges replaces the earlier array.
						value.FolderChanges = changes.ToArray();
					}
					else
					{
						unknownElementSerializer.ReadUnknown(reader, value);
					}
				}

				if (ShouldAdvance)
					Advance(reader);
			}
			while (HasMoreContent(reader));
		}
	}
}
