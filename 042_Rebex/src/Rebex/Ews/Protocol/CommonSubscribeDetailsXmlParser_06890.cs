/*
 * Fills a StreamingSubscribeRequest from XML with the folder list, the event types and the
 * all-folders switch. FolderIds and EventTypes are each read through a sub-reader. ReadNextItem
 * steps through their children, recognized ones are collected in document order, SkipNode moves
 * past each child, and the list becomes an array on the result. Folder children are built by the
 * distinguished-folder or folder-id parser fetched from ParserDispatcher, and their results are
 * cast to FolderId.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class CommonSubscribeDetailsXmlParser_06890 : ObjectXmlParser<StreamingSubscribeRequest>
	{
		/// <summary>
		/// These fields hold the last parsers fetched for folder children; each match fetches them
		/// again through GetInstance.
		/// </summary>
		DistinguishedFolderIdXmlParser_21640 DistinguishedFolderIdItemParser;
		FolderIdXmlParser_02160 FolderIdItemParser;

		public static CommonSubscribeDetailsXmlParser_06890 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<CommonSubscribeDetailsXmlParser_06890>(localName);
			if (res == null) {
				res = new CommonSubscribeDetailsXmlParser_06890(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public CommonSubscribeDetailsXmlParser_06890(string parser_local_name) : base(parser_local_name)
		{
		}

		public override void Parse(XmlReader reader, StreamingSubscribeRequest result)
		{
			if (IsSchemaVersion(reader)) {
				SkipNode(reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					XmlReader folders_items_reader;
					List<FolderId> folders_items;
					XmlReader event_types_items_reader;
					List<MailEventType> event_types_items;
					string str_value;

					switch (reader.LocalName) {
						case "FolderIds":
							folders_items_reader = reader.ReadSubtree();
							folders_items = new List<FolderId>();
							while (ReadNextItem(folders_items_reader)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (folders_items_reader.LocalName) {
										case "DistinguishedFolderId":
											DistinguishedFolderIdItemParser = DistinguishedFolderIdXmlParser_21640.GetInstance("DistinguishedFolderId");
											folders_items.Add((FolderId) DistinguishedFolderIdItemParser.Parse(folders_items_reader.ReadSubtree()));
											SkipNode(reader, "DistinguishedFolderId");
											break;

										case "FolderId":
											FolderIdItemParser = FolderIdXmlParser_02160.GetInstance("FolderId");
											folders_items.Add((FolderId) FolderIdItemParser.Parse(folders_items_reader.ReadSubtree()));
											SkipNode(reader, "FolderId");
											break;

									}
								}
								SkipNode(folders_items_reader);
							}
							// The array replaces any earlier one, so a second FolderIds element
							// wins. A list with no recognized children becomes an empty array
							// rather than null.
							result.folderIdsProperty = folders_items.ToArray(); 
							break;

						case "EventTypes":
							event_types_items_reader = reader.ReadSubtree();
							event_types_items = new List<MailEventType>();
							while (ReadNextItem(event_types_items_reader)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (event_types_items_reader.LocalName) {
										case "EventType":
											event_types_items_reader.Read();
											str_value = event_types_items_reader.Value;
											// Each EventType text is mapped with
											// MailEventTypeExtensions.Parse; other names inside
											// the list are ignored.
											event_types_items.Add(MailEventTypeExtensions.Parse(str_value));
											break;

									}
								}
								SkipNode(event_types_items_reader);
							}
							result.eventTypesProperty = event_types_items.ToArray(); 
							break;

						case "SubscribeToAllFolders":
							// ReadContentAsBoolean applies xs:boolean rules, accepting true,
							// false, 1 and 0. The Enabled flag is set only after it returns.
							result.subscribeToAllFoldersProperty = reader.ReadContentAsBoolean();
							result.subscribeToAllFoldersPropertyEnabled = true;
							break;

					}
				}

				if (IsSecureMode) {
					SkipNode(reader);
				}
			} while (Read(reader));
		}
	}
}
