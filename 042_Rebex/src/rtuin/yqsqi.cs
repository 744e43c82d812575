/*
 * Reads a qmtea set of rule actions from XML, with each recognised child element setting its own
 * field. Folder targets go through the cached rqawg serializer, recipient lists and category
 * strings are gathered through subtree readers into arrays, and the reply message goes through
 * vmucm. Boolean and importance values are parsed from the element's text. Beside each parsed
 * scalar a companion flag is set to true, so an action that was present can be told apart from one
 * left at its default.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
	internal class yqsqi : dlzjm<qmtea> { 

		private rqawg targetFolderSerializer; // ewsns:TargetFolderIdType
		private bysvl emailAddressSerializer; // ewsns:EmailAddress
		private vmucm replyMessageSerializer;
		/// <summary>
		/// Gets the instance of the class representing rule actions element.
		/// </summary>
		public static yqsqi igxvw(string elementName) {
			yqsqi instance = tjugs.dcvcu<yqsqi>(elementName);
			if (instance == null) {
				instance = new yqsqi(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new class instance.
		/// </summary>
		public yqsqi(string elementName) : base(elementName) { 
		}

		/// <summary>
		/// Method loads the object's data from XmlReader.
		/// </summary>
		public override void pnnag(System.Xml.XmlReader reader, qmtea outObject) {
			if (lbfyj(reader))
				kauyc(reader);
			do { 
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) { 
					switch (reader.LocalName) { 
					case "AssignCategories":
						// Every String child adds one category, taken from the text node that Read
						// moves onto; an AssignCategories wrapper with no children still gives an
						// empty array in enrdv.
						System.Xml.XmlReader categoriesReader = reader.ReadSubtree();
						List<string> categories = new List<string>();

						while (rzhry(categoriesReader)) {
							if (reader.NodeType == System.Xml.XmlNodeType.Element) {
								switch (categoriesReader.LocalName) {
								case "String":
									categoriesReader.Read();
									string category = categoriesReader.Value;
									categories.Add(category);
									break;
								}
							}
							kauyc(categoriesReader);
						}
						outObject.enrdv = categories.ToArray();
						break;
					case "CopyToFolder":
						// CopyToFolder and MoveToFolder share the rqawg type but are looked up
						// under their own element names, and they land in rrvhm and hedjv
						// respectively.
						targetFolderSerializer = rqawg.uqdpa("CopyToFolder");
						outObject.rrvhm = targetFolderSerializer.wfwje(reader.ReadSubtree());
						bhzob(reader, "CopyToFolder");
						break;
					case "Delete":
						// An empty <Delete/> is skipped, leaving both ixwzh and qkzhk unchanged.
						if (reader.IsEmptyElement) break;
						reader.Read();
						string deleteValue = reader.Value;
						// Convert.ToBoolean accepts "true" or "false" in any case with surrounding
						// whitespace, so " TRUE " gives true, while "1" throws FormatException and
						// the qkzhk flag below is then never set.
						outObject.ixwzh = Convert.ToBoolean(deleteValue);
						outObject.qkzhk = true;
						break;
					case "ForwardAsAttachmentToRecipients":
						// The four recipient lists (forward as attachment, forward, redirect, SMS
						// alert) are read the same way: each Address child under the wrapper
						// becomes one entry of that list's own array.
						System.Xml.XmlReader attachmentRecipientsReader = reader.ReadSubtree();
						List<ewjhr> attachmentRecipients = new List<ewjhr>();

						while (rzhry(attachmentRecipientsReader)) {
							if (reader.NodeType == System.Xml.XmlNodeType.Element) {
								switch (attachmentRecipientsReader.LocalName) {
								case "Address":
									emailAddressSerializer = bysvl.aqfky("Address");
									attachmentRecipients.Add(emailAddressSerializer.wfwje(attachmentRecipientsReader.ReadSubtree()));
									bhzob(reader, "Address");
									break;
								}
							}
							kauyc(attachmentRecipientsReader);
						}
						outObject.aogmf = attachmentRecipients.ToArray();
						break;
					case "ForwardToRecipients":
						System.Xml.XmlReader forwardRecipientsReader = reader.ReadSubtree();
						List<ewjhr> forwardRecipients = new List<ewjhr>();

						while (rzhry(forwardRecipientsReader)) {
							if (reader.NodeType == System.Xml.XmlNodeType.Element) {
								switch (forwardRecipientsReader.LocalName) {
								case "Address":
									emailAddressSerializer = bysvl.aqfky("Address");
									forwardRecipients.Add(emailAddressSerializer.wfwje(forwardRecipientsReader.ReadSubtree()));
									bhzob(reader, "Address");
									break;
								}
							}
							kauyc(forwardRecipientsReader);
						}
						outObject.wxckw = forwardRecipients.ToArray();
						break;
					case "MarkImportance":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string importanceValue = reader.Value;
						// jimbq.cbsld converts the importance text before ijdup is set, so a
						// conversion that throws leaves the flag unset.
						outObject.yjffk = jimbq.cbsld(importanceValue);
						outObject.ijdup = true;
						break;
					case "MarkAsRead":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string markAsReadValue = reader.Value;
						// This follows the same pattern as Delete: the value is parsed first, and
						// sfbut is set only after parsing succeeds.
						outObject.rfofj = Convert.ToBoolean(markAsReadValue);
						outObject.sfbut = true;
						break;
					case "MoveToFolder":
						targetFolderSerializer = rqawg.uqdpa("MoveToFolder");
						outObject.hedjv = targetFolderSerializer.wfwje(reader.ReadSubtree());
						bhzob(reader, "MoveToFolder");
						break;
					case "PermanentDelete":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string permanentDeleteValue = reader.Value;
						outObject.ypgrs = Convert.ToBoolean(permanentDeleteValue);
						outObject.nkbxy = true;
						break;
					case "RedirectToRecipients":
						System.Xml.XmlReader redirectRecipientsReader = reader.ReadSubtree();
						List<ewjhr> redirectRecipients = new List<ewjhr>();

						while (rzhry(redirectRecipientsReader)) {
							if (reader.NodeType == System.Xml.XmlNodeType.Element) {
								switch (redirectRecipientsReader.LocalName) {
								case "Address":
									emailAddressSerializer = bysvl.aqfky("Address");
									redirectRecipients.Add(emailAddressSerializer.wfwje(redirectRecipientsReader.ReadSubtree()));
									bhzob(reader, "Address");
									break;
								}
							}
							kauyc(redirectRecipientsReader);
						}
						outObject.upgat = redirectRecipients.ToArray();
						break;
					case "SendSMSAlertToRecipients":
						System.Xml.XmlReader smsRecipientsReader = reader.ReadSubtree();
						List<ewjhr> smsRecipients = new List<ewjhr>();

						while (rzhry(smsRecipientsReader)) {
							if (reader.NodeType == System.Xml.XmlNodeType.Element) {
								switch (smsRecipientsReader.LocalName) {
								case "Address":
									emailAddressSerializer = bysvl.aqfky("Address");
									smsRecipients.Add(emailAddressSerializer.wfwje(smsRecipientsReader.ReadSubtree()));
									bhzob(reader, "Address");
									break;
								}
							}
							kauyc(smsRecipientsReader);
						}
						outObject.loshk = smsRecipients.ToArray();
						break;
					case "ServerReplyWithMessage":
						replyMessageSerializer = vmucm.kmnwk("ServerReplyWithMessage");
						outObject.nnaxs = replyMessageSerializer.wfwje(reader.ReadSubtree());
						
						// As in every other complex case here, bhzob is called with the outer
						// reader and the element name after the subtree has been read.
						bhzob(reader, "ServerReplyWithMessage");
						break;
					case "StopProcessingRules":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string stopProcessingValue = reader.Value;
						// StopProcessingRules follows the same text-to-bool rule; text that is not
						// a boolean word throws before mygrs is set.
						outObject.xqgky = Convert.ToBoolean(stopProcessingValue);
						outObject.mygrs = true;
						break;
					}
				}
			
				if (tmjpg) kauyc(reader);
			} while (xjgse(reader));
		}
	}
}
