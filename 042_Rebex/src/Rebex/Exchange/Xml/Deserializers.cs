/*
 * Fills Exchange data objects from XML read through an XmlReader, with one deserializer class per
 * object type. A static Get looks up a deserializer in DeserializerCache by element name, and on a
 * miss creates one and adds it, so later lookups reuse that instance. ReadMembers walks one
 * element's members in a do-while loop and matches element or attribute local names to properties.
 * Simple values come from the following text node, while nested objects and arrays go to other
 * deserializers through ReadSubtree readers. Several types send unmatched names to a base
 * deserializer from Get(null), which fills inherited members on the same object.
 */
using System;
using System.Collections.Generic;
using System.Xml;



namespace Rebex.Exchange.Xml {
	using System;
	using System.Collections.Generic;	// List<>
	using System.Xml;


	/// <summary>
	/// Reads a TaskRequest: the attendee array, location, subject, meeting string and start and end
	/// times. Any other member goes to BaseObjectDeserializer.
	/// </summary>
	internal class TaskRequestDeserializer : ElementDeserializer<TaskRequest> {
		/// <summary>
		/// Reads the members this class does not match; set once in the constructor.
		/// </summary>
		BaseObjectDeserializer baseDeserializer;
		/// <summary>
		/// Not set in the constructor; it is fetched again from the cache each time an EmailUser
		/// child is met.
		/// </summary>
		EmailUserDeserializer emailUserDeserializer;

		/// <summary>
		/// Returns the deserializer registered for element name p0. If Find gives null, a new one
		/// is constructed and added to the cache before it is returned.
		/// </summary>
		public static TaskRequestDeserializer Get(string p0) {
			TaskRequestDeserializer b = DeserializerCache.Find<TaskRequestDeserializer>(p0);
			if (b == null) {
				b = new TaskRequestDeserializer(p0);
				DeserializerCache.Add(b);
			}
			return b;
		}
		public TaskRequestDeserializer(string elementName) : base(elementName) {
			// The base deserializer is fetched with a null element name because this file only
			// calls its ReadMembers on the reader already in use.
			baseDeserializer = BaseObjectDeserializer.Get(null);
		}
		public override void ReadMembers(XmlReader p0, TaskRequest p1) {
			// When StartElement returns true, the reader is advanced once before member reading
			// begins.
			if (StartElement(p0)) {
				Advance(p0);
			}
			// The body runs at least once before HasMoreMembers is first checked; the loop ends
			// when it returns false.
			do {
				// Attributes and child elements share one name switch, so a member may arrive in
				// either form. Text nodes, end tags and other node types skip the switch and go
				// straight to the advance step.
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "Attendees":
							// Attendees is read through a subtree reader limited to that element.
							// Each EmailUser child is deserialized from its own nested subtree and
							// appended in document order.
							System.Xml.XmlReader att2 = p0.ReadSubtree();
							var tmp1 = new List<EmailUser>();
							while (ReadNext(att2)) {
								if (p0.NodeType == XmlNodeType.Element) switch (att2.LocalName) {									case "EmailUser": {
										emailUserDeserializer = EmailUserDeserializer.Get("EmailUser");
										tmp1.Add(emailUserDeserializer.Deserialize(att2.ReadSubtree()));
										EndElement(p0, "EmailUser");
										break;
									}}
								Advance(att2);
							}
							// A new array replaces Attendees even when no EmailUser child was
							// read, so the property ends up empty rather than null in that case.
							p1.Attendees = tmp1.ToArray();
							break;
						case "Location":
							// An empty element such as <Location/> has no text node, so Location
							// keeps its previous value. For <Location>Room 4</Location>, Read
							// moves onto the text node and Value yields "Room 4".
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp2 = p0.Value;
								p1.Location = tmp2;
							}
							break;
						case "Subject":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp3 = p0.Value;
								p1.Subject = tmp3;
							}
							break;
						case "MeetingString":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp4 = p0.Value;
								p1.MeetingString = tmp4;
							}
							break;
						case "StartTime":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp5 = p0.Value;
								// Convert.ToDateTime parses with the invariant culture and throws
								// FormatException on text it cannot read. StartTimeSpecified is
								// set only after parsing succeeds.
								p1.StartTime = Convert.ToDateTime(tmp5,
									System.Globalization.CultureInfo.InvariantCulture);
								p1.StartTimeSpecified = true;
							}
							break;
						case "EndTime":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp6 = p0.Value;
								// Parsed the same way as StartTime. EndTimeSpecified stays false
								// when the element is empty, and it is not reached if parsing
								// throws.
								p1.EndTime = Convert.ToDateTime(tmp6,
									System.Globalization.CultureInfo.InvariantCulture);
								p1.EndTimeSpecified = true;
							}
							break;
						default:
							// Any other name is read by BaseObjectDeserializer into the same
							// TaskRequest instance.
							baseDeserializer.ReadMembers(p0, p1);
							break;
					}
				}
				// AdvanceAfterMember decides whether the reader moves on after a member. When it
				// is false, HasMoreMembers sees the position the member read left behind.
				if (AdvanceAfterMember) {
					Advance(p0);
				}
			} while (HasMoreMembers(p0));
		}
	}
}

namespace Rebex.Exchange.Xml {
	using System;
	using System.Collections.Generic;	// List<>
	using System.Xml;


	/// <summary>
	/// Reads an ExtendedAttribute. Only Url is matched here; every other name is passed to the base
	/// object reader.
	/// </summary>
	internal class ExtendedAttributeDeserializer : ElementDeserializer<ExtendedAttribute> {
		BaseObjectDeserializer baseDeserializer;

		public static ExtendedAttributeDeserializer Get(string p0) {
			ExtendedAttributeDeserializer b = DeserializerCache.Find<ExtendedAttributeDeserializer>(p0);
			if (b == null) {
				b = new ExtendedAttributeDeserializer(p0);
				DeserializerCache.Add(b);
			}
			return b;
		}
		public ExtendedAttributeDeserializer(string elementName) : base(elementName) {
			baseDeserializer = BaseObjectDeserializer.Get(null);
		}
		public override void ReadMembers(XmlReader p0, ExtendedAttribute p1) {
			if (StartElement(p0)) {
				Advance(p0);
			}
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "Url":
							// An empty Url element leaves Url unchanged.
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp1 = p0.Value;
								p1.Url = tmp1;
							}
							break;
						default:
							baseDeserializer.ReadMembers(p0, p1);
							break;
					}
				}
				if (AdvanceAfterMember) {
					Advance(p0);
				}
			} while (HasMoreMembers(p0));
		}
	}
}

namespace Rebex.Exchange.Xml {
	using System;
	using System.Collections.Generic;	// List<>
	using System.Xml;


	/// <summary>
	/// Reads an EmailAddressKeyValue. EmailAddress is matched here and the rest goes to the base
	/// object reader.
	/// </summary>
	internal class EmailAddressKeyValueDeserializer : ElementDeserializer<EmailAddressKeyValue> {
		BaseObjectDeserializer baseDeserializer;

		public static EmailAddressKeyValueDeserializer Get(string p0) {
			EmailAddressKeyValueDeserializer b = DeserializerCache.Find<EmailAddressKeyValueDeserializer>(p0);
			if (b == null) {
				b = new EmailAddressKeyValueDeserializer(p0);
				DeserializerCache.Add(b);
			}
			return b;
		}
		public EmailAddressKeyValueDeserializer(string elementName) : base(elementName) {
			baseDeserializer = BaseObjectDeserializer.Get(null);
		}
		public override void ReadMembers(XmlReader p0, EmailAddressKeyValue p1) {
			if (StartElement(p0)) {
				Advance(p0);
			}
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "EmailAddress":
							// For <EmailAddress>a@b</EmailAddress> the text node value "a@b" is
							// stored; an empty element stores nothing.
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp1 = p0.Value;
								p1.EmailAddress = tmp1;
							}
							break;
						default:
							baseDeserializer.ReadMembers(p0, p1);
							break;
					}
				}
				if (AdvanceAfterMember) {
					Advance(p0);
				}
			} while (HasMoreMembers(p0));
		}
	}
}

namespace Rebex.Exchange.Xml {
	using System;
	using System.Collections.Generic;	// List<>
	using System.Xml;


	/// <summary>
	/// Reads an ExceptionDateTime, whose IsExplicit flag comes from a member and whose Value comes
	/// from the element's own text. It has no base deserializer.
	/// </summary>
	internal class ExceptionDateTimeDeserializer : ElementDeserializer<ExceptionDateTime> {

		public static ExceptionDateTimeDeserializer Get(string p0) {
			ExceptionDateTimeDeserializer b = DeserializerCache.Find<ExceptionDateTimeDeserializer>(p0);
			if (b == null) {
				b = new ExceptionDateTimeDeserializer(p0);
				DeserializerCache.Add(b);
			}
			return b;
		}
		public ExceptionDateTimeDeserializer(string elementName) : base(elementName) {
		}
		public override void ReadMembers(XmlReader p0, ExceptionDateTime p1) {
			if (StartElement(p0)) {
				Advance(p0);
			}
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "IsExplicit":
							// ReadContentAsBoolean follows XmlConvert rules, so "true", "false",
							// "1" and "0" are accepted. On an attribute node it reads the
							// attribute's value.
							bool tmp1 = p0.ReadContentAsBoolean();
							p1.IsExplicit = tmp1;
							break;
						// Unknown member names are ignored rather than delegated.
						default:
							break;
					}
				}
				// A text node met while walking the element becomes Value. Whitespace-only nodes
				// carry a whitespace node type, not Text, so they are not captured. If several
				// text nodes appear, the last one is kept.
				if (p0.NodeType == XmlNodeType.Text) {
						string tmp2 = p0.Value;
						p1.Value = tmp2;
				}
				if (AdvanceAfterMember) {
					Advance(p0);
				}
			} while (HasMoreMembers(p0));
		}
	}
}

namespace Rebex.Exchange.Xml {
	using System;
	using System.Collections.Generic;	// List<>
	using System.Xml;


	/// <summary>
	/// Reads a rights-management template: an integer decryption status, string identifiers and
	/// descriptions, and a group of permission flags. The switch has no default branch, so
	/// unmatched names are passed over.
	/// </summary>
	internal class ResourceEntryRmsTemplateDeserializer : ElementDeserializer<ResourceEntryRmsTemplate> {

		public static ResourceEntryRmsTemplateDeserializer Get(string p0) {
			ResourceEntryRmsTemplateDeserializer b = DeserializerCache.Find<ResourceEntryRmsTemplateDeserializer>(p0);
			if (b == null) {
				b = new ResourceEntryRmsTemplateDeserializer(p0);
				DeserializerCache.Add(b);
			}
			return b;
		}
		public ResourceEntryRmsTemplateDeserializer(string elementName) : base(elementName) {
		}
		public override void ReadMembers(XmlReader p0, ResourceEntryRmsTemplate p1) {
			if (StartElement(p0)) {
				Advance(p0);
			}
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "RightsManagedMessageDecryptionStatus":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp1 = p0.Value;
								// Convert.ToInt32(string) parses with the current culture. It
								// throws FormatException or OverflowException when the text is not
								// a 32-bit integer, so the Specified flag is set only after a
								// successful parse. For example, "3" gives 3.
								p1.RightsManagedMessageDecryptionStatus = Convert.ToInt32(tmp1);
								p1.RightsManagedMessageDecryptionStatusSpecified = true;
							}
							break;
						case "RmsTemplateId":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp2 = p0.Value;
								p1.RmsTemplateId = tmp2;
							}
							break;
						case "TemplateName":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp3 = p0.Value;
								p1.TemplateName = tmp3;
							}
							break;
						case "TemplateDescription":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp4 = p0.Value;
								p1.TemplateDescription = tmp4;
							}
							break;
						case "EditAllowed":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp5 = p0.Value;
								// Convert.ToBoolean(string) accepts "true" or "false" in any
								// letter case, with surrounding whitespace allowed, and throws
								// FormatException for other text such as "1". The other Allowed
								// members and IsOwner below follow the same rule, and each
								// Specified flag is set only after its parse returns.
								p1.EditAllowed = Convert.ToBoolean(tmp5);
								p1.EditAllowedSpecified = true;
							}
							break;
						case "ReplyAllowed":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp6 = p0.Value;
								p1.ReplyAllowed = Convert.ToBoolean(tmp6);
								p1.ReplyAllowedSpecified = true;
							}
							break;
						case "ReplyAllAllowed":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp7 = p0.Value;
								p1.ReplyAllAllowed = Convert.ToBoolean(tmp7);
								p1.ReplyAllAllowedSpecified = true;
							}
							break;
						case "ForwardAllowed":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp8 = p0.Value;
								p1.ForwardAllowed = Convert.ToBoolean(tmp8);
								p1.ForwardAllowedSpecified = true;
							}
							break;
						case "ModifyRecipientsAllowed":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp9 = p0.Value;
								p1.ModifyRecipientsAllowed = Convert.ToBoolean(tmp9);
								p1.ModifyRecipientsAllowedSpecified = true;
							}
							break;
						case "ExtractAllowed":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp10 = p0.Value;
								p1.ExtractAllowed = Convert.ToBoolean(tmp10);
								p1.ExtractAllowedSpecified = true;
							}
							break;
						case "PrintAllowed":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp11 = p0.Value;
								p1.PrintAllowed = Convert.ToBoolean(tmp11);
								p1.PrintAllowedSpecified = true;
							}
							break;
						case "ExportAllowed":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp12 = p0.Value;
								p1.ExportAllowed = Convert.ToBoolean(tmp12);
								p1.ExportAllowedSpecified = true;
							}
							break;
						case "ProgrammaticAccessAllowed":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp13 = p0.Value;
								p1.ProgrammaticAccessAllowed = Convert.ToBoolean(tmp13);
								p1.ProgrammaticAccessAllowedSpecified = true;
							}
							break;
						case "IsOwner":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp14 = p0.Value;
								p1.IsOwner = Convert.ToBoolean(tmp14);
								p1.IsOwnerSpecified = true;
							}
							break;
						case "ContentOwner":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp15 = p0.Value;
								p1.ContentOwner = tmp15;
							}
							break;
						case "ContentExpiryDate":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp16 = p0.Value;
								// ContentExpiryDate is kept as the raw string; it is not parsed.
								p1.ContentExpiryDate = tmp16;
							}
							break;
					}
				}
				if (AdvanceAfterMember) {
					Advance(p0);
				}
			} while (HasMoreMembers(p0));
		}
	}
}

namespace Rebex.Exchange.Xml {
	using System;
	using System.Collections.Generic;	// List<>
	using System.Xml;


	/// <summary>
	/// Reads a DistributionList: display name, file-as name, contact source and member array. Other
	/// names go to ItemDeserializer, so inherited item members land on the same object.
	/// </summary>
	internal class DistributionListDeserializer : ElementDeserializer<DistributionList> {
		/// <summary>
		/// Fetched with a null name in the constructor and used only through ReadMembers.
		/// </summary>
		ItemDeserializer baseDeserializer;
		DistributionListMemberDeserializer memberDeserializer;

		public static DistributionListDeserializer Get(string p0) {
			DistributionListDeserializer b = DeserializerCache.Find<DistributionListDeserializer>(p0);
			if (b == null) {
				b = new DistributionListDeserializer(p0);
				DeserializerCache.Add(b);
			}
			return b;
		}
		public DistributionListDeserializer(string elementName) : base(elementName) {
			baseDeserializer = ItemDeserializer.Get(null);
		}
		public override void ReadMembers(XmlReader p0, DistributionList p1) {
			if (StartElement(p0)) {
				Advance(p0);
			}
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "DisplayName":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp1 = p0.Value;
								p1.DisplayName = tmp1;
							}
							break;
						case "FileAs":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp2 = p0.Value;
								p1.FileAs = tmp2;
							}
							break;
						case "ContactSource":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp3 = p0.Value;
								// ContactSourceParser turns the text into the ContactSource value.
								// ContactSourceSpecified is set only when the element has content
								// and Parse returns.
								p1.ContactSource = ContactSourceParser.Parse(tmp3);
								p1.ContactSourceSpecified = true;
							}
							break;
						case "Members":
							// Members works like TaskRequest attendees: each Member child is
							// deserialized from its own nested subtree and collected in document
							// order.
							System.Xml.XmlReader mem4 = p0.ReadSubtree();
							var tmp5 = new List<DistributionListMember>();
							while (ReadNext(mem4)) {
								if (p0.NodeType == XmlNodeType.Element) switch (mem4.LocalName) {									case "Member": {
										memberDeserializer = DistributionListMemberDeserializer.Get("Member");
										tmp5.Add(memberDeserializer.Deserialize(mem4.ReadSubtree()));
										EndElement(p0, "Member");
										break;
									}}
								Advance(mem4);
							}
							// Members is replaced with a new array, which is empty when no Member
							// children were read.
							p1.Members = tmp5.ToArray();
							break;
						default:
							baseDeserializer.ReadMembers(p0, p1);
							break;
					}
				}
				if (AdvanceAfterMember) {
					Advance(p0);
				}
			} while (HasMoreMembers(p0));
		}
	}
}

namespace Rebex.Exchange.Xml {
	using System;
	using System.Collections.Generic;	// List<>
	using System.Xml;


	/// <summary>
	/// Reads one DistributionListMember: a nested mailbox, a status and a key. It has no base
	/// deserializer and no default branch.
	/// </summary>
	internal class DistributionListMemberDeserializer : ElementDeserializer<DistributionListMember> {
		/// <summary>
		/// Fetched from the cache each time a Mailbox member is met.
		/// </summary>
		MailboxDeserializer mailboxDeserializer;

		public static DistributionListMemberDeserializer Get(string p0) {
			DistributionListMemberDeserializer b = DeserializerCache.Find<DistributionListMemberDeserializer>(p0);
			if (b == null) {
				b = new DistributionListMemberDeserializer(p0);
				DeserializerCache.Add(b);
			}
			return b;
		}
		public DistributionListMemberDeserializer(string elementName) : base(elementName) {
		}
		public override void ReadMembers(XmlReader p0, DistributionListMember p1) {
			if (StartElement(p0)) {
				Advance(p0);
			}
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "Mailbox":
							mailboxDeserializer = MailboxDeserializer.Get("Mailbox");
							// The mailbox is deserialized from a subtree reader scoped to the
							// Mailbox element. EndElement is then called on the outer reader with
							// that element's name.
							p1.Mailbox = mailboxDeserializer.Deserialize(p0.ReadSubtree());
							EndElement(p0, "Mailbox");
							break;
						case "Status":
							if (!p0.IsEmptyElement) {
								p0.Read(); // ReadContentAsString() and others don't advance to the content node
								string tmp2 = p0.Value;
								// The status text goes through MemberStatusParser, and
								// StatusSpecified records that a value was present.
								p1.Status = MemberStatusParser.Parse(tmp2);
								p1.StatusSpecified = true;
							}
							break;
						case "Key":
							// Key is read from the current node with ReadContentAsString, without
							// first stepping onto a content node as the other string members do.
							// On an attribute node this returns the attribute's value.
							p1.Key = p0.ReadContentAsString();
							break;
					}
				}
				if (AdvanceAfterMember) {
					Advance(p0);
				}
			} while (HasMoreMembers(p0));
		}
	}
}

namespace Rebex.Exchange.Xml {
	using System;
	using System.Collections.Generic;	// List<>
	using System.Xml;


	/// <summary>
	/// Reads NonIndexableItemStatistics. The nested NonIndexableItemDetailsResult is read here, and
	/// every other name goes to ItemStatisticsDeserializer.
	/// </summary>
	internal class NonIndexableItemStatisticsDeserializer : ElementDeserializer<NonIndexableItemStatistics> {
		ItemStatisticsDeserializer baseDeserializer;
		/// <summary>
		/// Fetched from the cache whenever a NonIndexableItemDetailsResult member appears.
		/// </summary>
		NonIndexableItemDetailsResultDeserializer detailsResultDeserializer;

		public static NonIndexableItemStatisticsDeserializer Get(string p0) {
			NonIndexableItemStatisticsDeserializer b = DeserializerCache.Find<NonIndexableItemStatisticsDeserializer>(p0);
			if (b == null) {
				b = new NonIndexableItemStatisticsDeserializer(p0);
				DeserializerCache.Add(b);
			}
			return b;
		}
		public NonIndexableItemStatisticsDeserializer(string elementName) : base(elementName) {
			baseDeserializer = ItemStatisticsDeserializer.Get(null);
		}
		public override void ReadMembers(XmlReader p0, NonIndexableItemStatistics p1) {
			if (StartElement(p0)) {
				Advance(p0);
			}
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "NonIndexableItemDetailsResult":
							detailsResultDeserializer = NonIndexableItemDetailsResultDeserializer.Get("NonIndexableItemDetailsResult");
							// The nested result is read from a subtree scoped to its element, and
							// EndElement is then called on the outer reader with that name.
							p1.NonIndexableItemDetailsResult = detailsResultDeserializer.Deserialize(p0.ReadSubtree());
							EndElement(p0, "NonIndexableItemDetailsResult");
							break;
						default:
							// Inherited statistics members are filled on the same object by
							// ItemStatisticsDeserializer.
							baseDeserializer.ReadMembers(p0, p1);
							break;
					}
				}
				if (AdvanceAfterMember) {
					Advance(p0);
				}
			} while (HasMoreMembers(p0));
		}
	}
}

namespace Rebex.Exchange.Xml {
	using System;
	using System.Collections.Generic;	// List<>
	using System.Xml;


	/// <summary>
	/// Reads a NonIndexableItemDetailsResult, which holds two arrays: item details and failed
	/// mailboxes. It has no base deserializer and no default branch, so other members are passed
	/// over.
	/// </summary>
	internal class NonIndexableItemDetailsResultDeserializer : ElementDeserializer<NonIndexableItemDetailsResult> {
		NonIndexableItemDetailDeserializer detailDeserializer;
		FailedMailboxDeserializer failedMailboxDeserializer;

		public static NonIndexableItemDetailsResultDeserializer Get(string p0) {
			NonIndexableItemDetailsResultDeserializer b = DeserializerCache.Find<NonIndexableItemDetailsResultDeserializer>(p0);
			if (b == null) {
				b = new NonIndexableItemDetailsResultDeserializer(p0);
				DeserializerCache.Add(b);
			}
			return b;
		}
		public NonIndexableItemDetailsResultDeserializer(string elementName) : base(elementName) {
		}
		public override void ReadMembers(XmlReader p0, NonIndexableItemDetailsResult p1) {
			if (StartElement(p0)) {
				Advance(p0);
			}
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "Items":
							// Items is read through a subtree reader. Each NonIndexableItemDetail
							// child is deserialized from its own nested subtree and appended in
							// document order.
							System.Xml.XmlReader ndi4 = p0.ReadSubtree();
							var tmp4 = new List<NonIndexableItemDetail>();
							while (ReadNext(ndi4)) {
								if (p0.NodeType == XmlNodeType.Element) switch (ndi4.LocalName) {									case "NonIndexableItemDetail": {
										detailDeserializer = NonIndexableItemDetailDeserializer.Get("NonIndexableItemDetail");
										tmp4.Add(detailDeserializer.Deserialize(ndi4.ReadSubtree()));
										EndElement(p0, "NonIndexableItemDetail");
										break;
									}}
								Advance(ndi4);
							}
							// Items becomes a new array, which is empty when no detail children
							// were read.
							p1.Items = tmp4.ToArray();
							break;
						case "FailedMailboxes":
							// FailedMailboxes is read the same way, from FailedMailbox children.
							System.Xml.XmlReader fm5 = p0.ReadSubtree();
							var tmp5 = new List<FailedMailbox>();
							while (ReadNext(fm5)) {
								if (p0.NodeType == XmlNodeType.Element) switch (fm5.LocalName) {									case "FailedMailbox": {
										failedMailboxDeserializer = FailedMailboxDeserializer.Get("FailedMailbox");
										tmp5.Add(failedMailboxDeserializer.Deserialize(fm5.ReadSubtree()));
										EndElement(p0, "FailedMailbox");
										break;
									}}
								Advance(fm5);
							}
							// FailedMailboxes is replaced with a new array, which is empty when
							// none were read.
							p1.FailedMailboxes = tmp5.ToArray();
							break;
					}
				}
				if (AdvanceAfterMember) {
					Advance(p0);
				}
			} while (HasMoreMembers(p0));
		}
	}
}
