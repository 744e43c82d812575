/*
 * Fills the fields shared by subscription requests, a CommonSubscribeRequest, from XML: folder
 * ids, event types, a watermark and the all-folders switch. Unlike the streaming variant, it
 * derives from XmlParserBase and its Parse is not an override. Other parsers obtain it by
 * GetInstance and call it directly with their own reader and result. List elements are drained
 * through a sub-reader with ReadNextItem and SkipNode, collected in document order and stored as
 * arrays.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Protocol
{
	internal class CommonSubscribeDetailsXmlParser_07990 : XmlParserBase
	{
		DistinguishedFolderIdXmlParser_21640 DistinguishedFolderIdItemParser;
		FolderIdXmlParser_02160 FolderIdItemParser;

		public static CommonSubscribeDetailsXmlParser_07990 GetInstance(string localName)
		{
			var res = ParserDispatcher.FindParser<CommonSubscribeDetailsXmlParser_07990>(localName);
			if (res == null) {
				res = new CommonSubscribeDetailsXmlParser_07990(localName);
				ParserDispatcher.RegisterParser(res);
			}
			return res;
		}

		public CommonSubscribeDetailsXmlParser_07990(string parser_local_name) : base(parser_local_name)
		{
		}

		/// <summary>
		/// When called from another parser's default branch, this loop takes over the shared reader
		/// from the current node and keeps reading until Read reports false. The caller's loop
		/// resumes only after that.
		/// </summary>
		public void Parse(XmlReader reader, CommonSubscribeRequest result)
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
					string str_value2;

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
							// An empty array results when no DistinguishedFolderId or FolderId
							// child appears, and a repeated FolderIds replaces the earlier array.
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
											event_types_items.Add(MailEventTypeExtensions.Parse(str_value));
											break;

									}
								}
								SkipNode(event_types_items_reader);
							}
							result.eventTypesProperty = event_types_items.ToArray(); 
							break;

						case "Watermark":
							// Watermark is kept as raw text; an empty element leaves the previous
							// value in place.
							if (!reader.IsEmptyElement) {
								reader.Read();
								str_value2 = reader.Value;
								result.watermarkProperty = str_value2;
							}
							break;

						case "SubscribeToAllFolders":
							// The Enabled flag is set only if ReadContentAsBoolean returns, so
							// unreadable content leaves the flag unchanged.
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
