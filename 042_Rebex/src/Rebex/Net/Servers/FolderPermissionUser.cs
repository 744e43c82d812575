/*
 * Fills meeting suggestion, URL entity, email address entity, retention tag and rights management
 * license objects from an XmlReader. Each deserializer is obtained through a static GetInstance
 * that reuses an instance from DeserializerCache keyed by element name. Its ReadContent walks the
 * reader node by node and sets one property for each recognised local name. The attendee list is
 * read through a subtree reader, and each child is handed to another cached deserializer. The
 * meeting suggestion, URL and email address readers pass any unmatched name to an
 * EntityDeserializer, which fills the shared members on the same target; the other two readers
 * ignore unmatched names.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace Rebex.Net.Servers {
	internal class MeetingSuggestionDeserializer : XmlDeserializer<MeetingSuggestion> {

		/// <summary>
		/// Created once in the constructor with a null element name. It then receives every name
		/// the switch below does not match, so the inherited members are filled on the same target
		/// object.
		/// </summary>
		EntityDeserializer entityDeserializer;
		/// <summary>
		/// The constructor does not set this field. It is fetched from the cache each time an
		/// EmailUser element is met, so it stays null until the first attendee is read.
		/// </summary>
		EmailUserDeserializer emailUserDeserializer;

		/// <summary>
		/// Looks up a cached instance for this element name and constructs and registers a new one
		/// only when the lookup returns null. Calling the constructor directly bypasses the cache.
		/// </summary>
		public static MeetingSuggestionDeserializer GetInstance(string elementName) {
			MeetingSuggestionDeserializer instance = DeserializerCache.Find<MeetingSuggestionDeserializer>(elementName);
			if (instance == null) {
				instance = new MeetingSuggestionDeserializer(elementName);
				DeserializerCache.Register(instance);
			}
			return instance;
		}

		public MeetingSuggestionDeserializer(string elementName) : base(elementName) {
			entityDeserializer = EntityDeserializer.GetInstance(null);
		}

		/// <summary>
		/// Only element and attribute nodes are matched by name. Other node kinds fall through to
		/// the advance step at the bottom, and the loop repeats while HasMoreContent reports more.
		/// </summary>
		public override void ReadContent(XmlReader reader, MeetingSuggestion target) {
			// When ReadStart returns true, the reader is moved once more before the loop, so the
			// first pass starts on the following node.
			if (ReadStart(reader)) {
				ReadNext(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "Attendees":
							// The attendee list is read through a subtree reader scoped to this
							// element. Only children named EmailUser are deserialized, and any
							// other child name is passed over.
							XmlReader attendeesReader = reader.ReadSubtree();
							List<EmailUser> attendees = new List<EmailUser>();
							while (CanRead(attendeesReader)) {
								switch (reader.NodeType) {
									case XmlNodeType.Element:
										switch (attendeesReader.LocalName) {
											case "EmailUser":
												emailUserDeserializer = EmailUserDeserializer.GetInstance("EmailUser");
												attendees.Add(emailUserDeserializer.Deserialize(attendeesReader.ReadSubtree()));
												SkipElement(reader, "EmailUser");
												break;
											default:
												break;
										}
										break;
								}
								ReadNext(attendeesReader);
							}
							// An Attendees element with no EmailUser children still yields an
							// empty array rather than null, and a second Attendees element
							// replaces the first array.
							target.Attendees = attendees.ToArray();
							break;
						case "Location":
							// A self-closing element sets nothing, so Location keeps whatever
							// value it had before.
							if (reader.IsEmptyElement) {
								break;
							} else {
								// Read moves onto the child node, so a Location element containing
								// Room 5 gives the text Room 5. An element with an open and close
								// tag but nothing between them lands on the end tag, whose Value
								// is an empty string.
								reader.Read();
								string location = reader.Value;
								target.Location = location;
							}
							break;
						case "Subject":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string subject = reader.Value;
								target.Subject = subject;
							}
							break;
						case "MeetingString":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string meetingString = reader.Value;
								target.MeetingString = meetingString;
							}
							break;
						case "StartTime":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string startTimeText = reader.Value;
								// Convert.ToDateTime uses the invariant culture and throws
								// FormatException on text it cannot parse. The Specified flag is
								// set only after a parse succeeds.
								DateTime startTime = Convert.ToDateTime(startTimeText,
									System.Globalization.CultureInfo.InvariantCulture);
								target.StartTime = startTime;
								target.StartTimeSpecified = true;
							}
							break;
						// EndTime follows the same parsing rule as StartTime: EndTimeSpecified
						// becomes true only after the invariant-culture conversion returns.
						case "EndTime":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string endTimeText = reader.Value;
								DateTime endTime = Convert.ToDateTime(endTimeText,
									System.Globalization.CultureInfo.InvariantCulture);
								target.EndTime = endTime;
								target.EndTimeSpecified = true;
							}
							break;
						default:
							// Any other name, including ones the entity reader does not recognise,
							// is handed to it with the same reader and target.
							entityDeserializer.ReadContent(reader, target);
							break;
					}
				}
				// Advancing here depends on the base-class member ReadNextAfterNode.
				// HasMoreContent is checked only after each pass, so the body runs at least once
				// even for an element with no content.
				if (ReadNextAfterNode) {
					ReadNext(reader);
				}
			} while (HasMoreContent(reader));
		}
	}

	/// <summary>
	/// Only the Url element is handled here; every other name goes to the entity reader created in
	/// the constructor.
	/// </summary>
	internal class UrlEntityDeserializer : XmlDeserializer<UrlEntity> {

		EntityDeserializer entityDeserializer;

		public static UrlEntityDeserializer GetInstance(string elementName) {
			UrlEntityDeserializer instance = DeserializerCache.Find<UrlEntityDeserializer>(elementName);
			if (instance == null) {
				instance = new UrlEntityDeserializer(elementName);
				DeserializerCache.Register(instance);
			}
			return instance;
		}

		public UrlEntityDeserializer(string elementName) : base(elementName) {
			entityDeserializer = EntityDeserializer.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, UrlEntity target) {
			if (ReadStart(reader)) {
				ReadNext(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "Url":
							if (reader.IsEmptyElement) {
								break;
							} else {
								// Read steps to the text child, and that text is stored unchanged,
								// with no URI parsing or validation.
								reader.Read();
								string url = reader.Value;
								target.Url = url;
							}
							break;
						default:
							entityDeserializer.ReadContent(reader, target);
							break;
					}
				}
				if (ReadNextAfterNode) {
					ReadNext(reader);
				}
			} while (HasMoreContent(reader));
		}
	}

	/// <summary>
	/// Follows the same pattern as the URL entity reader, with EmailAddress as the only element
	/// handled directly. The address text is stored as read, without any format check.
	/// </summary>
	internal class EmailAddressEntityDeserializer : XmlDeserializer<EmailAddressEntity> {

		EntityDeserializer entityDeserializer;

		public static EmailAddressEntityDeserializer GetInstance(string elementName) {
			EmailAddressEntityDeserializer instance = DeserializerCache.Find<EmailAddressEntityDeserializer>(elementName);
			if (instance == null) {
				instance = new EmailAddressEntityDeserializer(elementName);
				DeserializerCache.Register(instance);
			}
			return instance;
		}

		public EmailAddressEntityDeserializer(string elementName) : base(elementName) {
			entityDeserializer = EntityDeserializer.GetInstance(null);
		}

		public override void ReadContent(XmlReader reader, EmailAddressEntity target) {
			if (ReadStart(reader)) {
				ReadNext(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "EmailAddress":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string emailAddress = reader.Value;
								target.EmailAddress = emailAddress;
							}
							break;
						default:
							entityDeserializer.ReadContent(reader, target);
							break;
					}
				}
				if (ReadNextAfterNode) {
					ReadNext(reader);
				}
			} while (HasMoreContent(reader));
		}
	}

	/// <summary>
	/// There is no default branch and no field, so names other than IsExplicit are ignored and no
	/// other reader is involved.
	/// </summary>
	internal class RetentionTagDeserializer : XmlDeserializer<RetentionTag> {

		public static RetentionTagDeserializer GetInstance(string elementName) {
			RetentionTagDeserializer instance = DeserializerCache.Find<RetentionTagDeserializer>(elementName);
			if (instance == null) {
				instance = new RetentionTagDeserializer(elementName);
				DeserializerCache.Register(instance);
			}
			return instance;
		}

		public RetentionTagDeserializer(string elementName) : base(elementName) { }

		public override void ReadContent(XmlReader reader, RetentionTag target) {
			if (ReadStart(reader)) {
				ReadNext(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "IsExplicit":
							// ReadContentAsBoolean reads the current node's content as an XML
							// Schema boolean. It accepts true, false, 1 and 0 and throws on other
							// text; on an attribute node, the content is the attribute value.
							target.IsExplicit = reader.ReadContentAsBoolean();
							break;
					}
				}
				// Text nodes are checked on every pass, not only inside a named element, so the
				// tag's text becomes Value. If there are several text nodes, the last one wins.
				if (reader.NodeType == XmlNodeType.Text) {
					target.Value = reader.Value;
				}
				if (ReadNextAfterNode) {
					ReadNext(reader);
				}
			} while (HasMoreContent(reader));
		}

	}

	/// <summary>
	/// There is no default branch, so unrecognised elements are passed over rather than handed to
	/// another reader. Each value with a Specified companion sets that flag only after its
	/// conversion succeeds.
	/// </summary>
	internal class RightsManagementLicenseDataDeserializer : XmlDeserializer<RightsManagementLicenseData> {
		public static RightsManagementLicenseDataDeserializer GetInstance(string elementName) {
			RightsManagementLicenseDataDeserializer instance = DeserializerCache.Find<RightsManagementLicenseDataDeserializer>(elementName);
			if (instance == null) {
				instance = new RightsManagementLicenseDataDeserializer(elementName);
				DeserializerCache.Register(instance);
			}
			return instance;
		}
		public RightsManagementLicenseDataDeserializer(string elementName) : base(elementName) { }

		public override void ReadContent(XmlReader reader, RightsManagementLicenseData target) {
			if (ReadStart(reader)) {
				ReadNext(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "RightsManagedMessageDecryptionStatus":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string decryptionStatus = reader.Value;
								// Convert.ToInt32 turns the text 3 into 3. Non-numeric text throws
								// FormatException, and values outside the Int32 range throw
								// OverflowException, in both cases before the Specified flag is
								// set.
								target.RightsManagedMessageDecryptionStatus = Convert.ToInt32(decryptionStatus);
								target.RightsManagedMessageDecryptionStatusSpecified = true;
							}
							break;
						case "RmsTemplateId":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string templateId = reader.Value;
								target.RmsTemplateId = templateId;
							}
							break;
						case "TemplateName":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string templateName = reader.Value;
								target.TemplateName = templateName;
							}
							break;
						case "TemplateDescription":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string templateDescription = reader.Value;
								target.TemplateDescription = templateDescription;
							}
							break;
						case "EditAllowed":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string editAllowedText = reader.Value;
								// Convert.ToBoolean accepts True or False in any letter case with
								// surrounding spaces, but throws FormatException on 1 or 0, unlike
								// the XML Schema reading used for IsExplicit. The same rule
								// applies to each Allowed flag and to IsOwner below.
								bool editAllowed = Convert.ToBoolean(editAllowedText);
								target.EditAllowed = editAllowed;
								target.EditAllowedSpecified = true;
							}
							break;
						case "ReplyAllowed":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string replyAllowedText = reader.Value;
								bool replyAllowed = Convert.ToBoolean(replyAllowedText);
								target.ReplyAllowed = replyAllowed;
								target.ReplyAllowedSpecified = true;
							}
							break;
						case "ReplyAllAllowed":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string replyAllAllowedText = reader.Value;
								bool replyAllAllowed = Convert.ToBoolean(replyAllAllowedText);
								target.ReplyAllAllowed = replyAllAllowed;
								target.ReplyAllAllowedSpecified = true;
							}
							break;
						case "ForwardAllowed":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string forwardAllowedText = reader.Value;
								bool forwardAllowed = Convert.ToBoolean(forwardAllowedText);
								target.ForwardAllowed = forwardAllowed;
								target.ForwardAllowedSpecified = true;
							}
							break;
						case "ModifyRecipientsAllowed":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string modifyRecipientsAllowedText = reader.Value;
								bool modifyRecipientsAllowed = Convert.ToBoolean(modifyRecipientsAllowedText);
								target.ModifyRecipientsAllowed = modifyRecipientsAllowed;
								target.ModifyRecipientsAllowedSpecified = true;
							}
							break;
						case "ExtractAllowed":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string extractAllowedText = reader.Value;
								bool extractAllowed = Convert.ToBoolean(extractAllowedText);
								target.ExtractAllowed = extractAllowed;
								target.ExtractAllowedSpecified = true;
							}
							break;
						case "PrintAllowed":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string printAllowedText = reader.Value;
								bool printAllowed = Convert.ToBoolean(printAllowedText);
								target.PrintAllowed = printAllowed;
								target.PrintAllowedSpecified = true;
							}
							break;
						case "ExportAllowed":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string exportAllowedText = reader.Value;
								bool exportAllowed = Convert.ToBoolean(exportAllowedText);
								target.ExportAllowed = exportAllowed;
								target.ExportAllowedSpecified = true;
							}
							break;
						case "ProgrammaticAccessAllowed":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string programmaticAccessAllowedText = reader.Value;
								bool programmaticAccessAllowed = Convert.ToBoolean(programmaticAccessAllowedText);
								target.ProgrammaticAccessAllowed = programmaticAccessAllowed;
								target.ProgrammaticAccessAllowedSpecified = true;
							}
							break;
						case "IsOwner":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string isOwnerText = reader.Value;
								bool isOwner = Convert.ToBoolean(isOwnerText);
								target.IsOwner = isOwner;
								target.IsOwnerSpecified = true;
							}
							break;
						case "ContentOwner":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string contentOwner = reader.Value;
								target.ContentOwner = contentOwner;
							}
							break;
						case "ContentExpiryDate":
							if (reader.IsEmptyElement) {
								break;
							} else {
								reader.Read();
								string contentExpiryDate = reader.Value;
								// The expiry date is kept as raw text rather than converted, so
								// this branch cannot raise a parsing error.
								target.ContentExpiryDate = contentExpiryDate;
							}
							break;
					}
				}
				if (ReadNextAfterNode) {
					ReadNext(reader);
				}
			} while (HasMoreContent(reader));
		}
	}
}
