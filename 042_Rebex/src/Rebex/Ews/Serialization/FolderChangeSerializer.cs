/*
 * Fills a FolderChange from its XML element: it picks up which folder is targeted and the ordered
 * list of field updates. The main loop walks the element's nodes and dispatches on local name.
 * Folder identifiers and each kind of update are handed to shared serializers fetched by element
 * name. Each of those child readers works on a subtree reader, and ReadEnd is then called with the
 * same name. Unknown names at either level are skipped without error.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Deserializes <see cref="FolderChange"/> from XML.
	/// </summary>
	internal class FolderChangeSerializer : XmlElementSerializer<FolderChange>
	{
		/// <summary>
		/// These fields are not set in the constructor; each is fetched from GetInstance the first
		/// time its element appears and refetched on every later match, so they only cache the last
		/// shared instance used.
		/// </summary>
		private FolderIdSerializer folderIdSerializer;
		private DistinguishedFolderIdSerializer distinguishedFolderIdSerializer;
		
		private DeleteFolderFieldSerializer deleteFolderFieldSerializer;
		private AppendToFolderFieldSerializer appendToFolderFieldSerializer;
		private SetFolderFieldSerializer setFolderFieldSerializer;
		
		/// <summary>
		/// Creates or retrieves shared instance of this serializer.
		/// </summary>
		public static FolderChangeSerializer GetInstance(string elementName)
		{
			// The registry is keyed by element name, so repeated calls with the same name share
			// one instance; a miss creates, registers and returns a new one.
			FolderChangeSerializer result = SerializerRegistry.Find<FolderChangeSerializer>(elementName);
			if (result == null)
				SerializerRegistry.Register(result = new FolderChangeSerializer(elementName));
			return result;
		}
		
		/// <summary>
		/// Initializes new instance of <see cref="FolderChangeSerializer"/>.
		/// </summary>
		/// <param name="elementName">Element name or null for default.</param>
		public FolderChangeSerializer(string elementName) : base(elementName)
		{
		}
		
		/// <summary>
		/// Reads the element content into the value.
		/// </summary>
		public override void ReadContent(XmlReader reader, FolderChange value)
		{
			// ReadStart reports whether there is content to step into. The loop then visits
			// elements and attributes, and AdvanceNeeded and ContinueReading govern stepping and
			// termination. Local names are compared ordinally and case-sensitively, ignoring
			// namespace.
			if (ReadStart(reader))
				MoveNext(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						// FolderId and DistinguishedFolderId both write ItemId, so if both are
						// present the one appearing later wins.
						case "FolderId":
							folderIdSerializer = FolderIdSerializer.GetInstance("FolderId");
							value.ItemId = folderIdSerializer.Deserialize(reader.ReadSubtree());
							ReadEnd(reader, "FolderId");
							break;
						case "DistinguishedFolderId":
							distinguishedFolderIdSerializer = DistinguishedFolderIdSerializer.GetInstance("DistinguishedFolderId");
							value.ItemId = distinguishedFolderIdSerializer.Deserialize(reader.ReadSubtree());
							ReadEnd(reader, "DistinguishedFolderId");
							break;
						// Updates children are read through a separate subtree reader and
						// collected in document order. For example, SetFolderField followed by
						// DeleteFolderField yields a two-element array in that order. Each result
						// is stored as the common FolderChangeDescription type.
						case "Updates":
							XmlReader subReader;
							subReader = reader.ReadSubtree();
							System.Collections.Generic.List<FolderChangeDescription> itemList;
							itemList = new System.Collections.Generic.List<FolderChangeDescription>();
							while (ReadChild(subReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									string localName2 = subReader.LocalName;
									switch (localName2)
									{
										case "DeleteFolderField":
											deleteFolderFieldSerializer = DeleteFolderFieldSerializer.GetInstance("DeleteFolderField");
											itemList.Add((FolderChangeDescription) deleteFolderFieldSerializer.Deserialize(subReader.ReadSubtree()));
											ReadEnd(reader, "DeleteFolderField");
											break;
										case "AppendToFolderField":
											appendToFolderFieldSerializer = AppendToFolderFieldSerializer.GetInstance("AppendToFolderField");
											itemList.Add((FolderChangeDescription) appendToFolderFieldSerializer.Deserialize(subReader.ReadSubtree()));
											ReadEnd(reader, "AppendToFolderField");
											break;
										case "SetFolderField":
											setFolderFieldSerializer = SetFolderFieldSerializer.GetInstance("SetFolderField");
											itemList.Add((FolderChangeDescription) setFolderFieldSerializer.Deserialize(subReader.ReadSubtree()));
											ReadEnd(reader, "SetFolderField");
											break;
									}
								}
								// The subtree reader is advanced after every child, recognised or
								// not, so unknown update kinds are passed over.
								MoveNext(subReader);
							}
							// Updates is replaced outright, becoming an empty array rather than
							// null when no recognised child exists.
							value.Updates = itemList.ToArray();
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
