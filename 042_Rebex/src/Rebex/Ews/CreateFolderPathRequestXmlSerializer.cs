/*
 * Builds a CreateFolderPathRequest from XML by walking the children of one element and handing
 * each known child to a typed serializer. ParentFolderId becomes a single target-folder id.
 * RelativeFolderPath becomes an ordered array of folders of five kinds. Any other element or
 * attribute goes to the unknown-element serializer together with the request being filled.
 * Instances come from XmlSerializerCache through Create, so one object is reused per element name.
 */
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Ews
{
	internal class CreateFolderPathRequestXmlSerializer : EwsXmlSerializer<CreateFolderPathRequest>
	{
		private UnknownElementSerializer unknownElementSerializer;
		private TargetFolderIdXmlSerializer parentFolderIdSerializer;
		private CalendarFolderXmlSerializer calendarFolderSerializer;
		private FolderXmlSerializer folderSerializer;
		private TasksFolderXmlSerializer tasksFolderSerializer;
		private ContactsFolderXmlSerializer contactsFolderSerializer;
		private SearchFolderXmlSerializer searchFolderSerializer;

		/// <summary>
		/// Looks up an instance by element name and only constructs and registers a new one when
		/// the lookup returns null.
		/// </summary>
		public static CreateFolderPathRequestXmlSerializer Create(string elementName)
		{
			CreateFolderPathRequestXmlSerializer serializer = XmlSerializerCache.Get<CreateFolderPathRequestXmlSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new CreateFolderPathRequestXmlSerializer(elementName);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		public CreateFolderPathRequestXmlSerializer(string elementName) : base(elementName)
		{
			// The unknown-element handler is built once per instance with a null name, while the
			// typed child serializers are fetched through their own Create calls inside
			// ReadContent each time their element is met.
			unknownElementSerializer = UnknownElementSerializer.Create(null);
		}

		/// <summary>
		/// When BeginElement returns true, the reader is moved on before the loop. The do-while
		/// runs its body at least once even if the element has no content. Only element and
		/// attribute nodes are dispatched by local name; every other node type just reaches the
		/// advance step.
		/// </summary>
		public override void ReadContent(XmlReader reader, CreateFolderPathRequest value)
		{
			if (BeginElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ParentFolderId":
							parentFolderIdSerializer = TargetFolderIdXmlSerializer.Create("ParentFolderId");
							// ReadSubtree gives the child serializer a reader limited to this
							// element and its descendants. If ParentFolderId occurs twice, the
							// later value replaces the earlier one.
							value.ParentFolderId = parentFolderIdSerializer.ReadObject(reader.ReadSubtree());
							SkipToEndElement(reader, "ParentFolderId");
							break;

						case "RelativeFolderPath":
							XmlReader pathReader = reader.ReadSubtree();
							// The list keeps document order, so a path written as Folder then
							// CalendarFolder yields a two-element array with the Folder at index
							// 0. A child whose name matches none of the five cases adds nothing.
							List<BaseFolder> folders = new List<BaseFolder>();
							while (CanRead(pathReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (pathReader.LocalName)
									{
										case "CalendarFolder":
											calendarFolderSerializer = CalendarFolderXmlSerializer.Create("CalendarFolder");
											folders.Add(calendarFolderSerializer.ReadObject(pathReader.ReadSubtree()));
											SkipToEndElement(reader, "CalendarFolder");
											break;
										case "Folder":
											folderSerializer = FolderXmlSerializer.Create("Folder");
											folders.Add(folderSerializer.ReadObject(pathReader.ReadSubtree()));
											SkipToEndElement(reader, "Folder");
											break;
										case "TasksFolder":
											tasksFolderSerializer = TasksFolderXmlSerializer.Create("TasksFolder");
											folders.Add(tasksFolderSerializer.ReadObject(pathReader.ReadSubtree()));
											SkipToEndElement(reader, "TasksFolder");
											break;
										case "ContactsFolder":
											contactsFolderSerializer = ContactsFolderXmlSerializer.Create("ContactsFolder");
											folders.Add(contactsFolderSerializer.ReadObject(pathReader.ReadSubtree()));
											SkipToEndElement(reader, "ContactsFolder");
											break;
										case "SearchFolder":
											searchFolderSerializer = SearchFolderXmlSerializer.Create("SearchFolder");
											folders.Add(searchFolderSerializer.ReadObject(pathReader.ReadSubtree()));
											SkipToEndElement(reader, "SearchFolder");
											break;
									}
								}
								Advance(pathReader);
							}
							// A RelativeFolderPath with no matching children still yields an empty
							// array rather than null, and a repeated RelativeFolderPath replaces
							// the earlier array.
							value.RelativeFolderPath = folders.ToArray();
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
