/*
 * Fills a ContactItemType, along with its complete name and its e-mail, physical address, phone
 * and instant messaging entries, from XML, using one reader class per type. Each reader is
 * obtained through its static GetInstance. GetInstance reuses the ReaderCache entry for that type
 * and node name, or creates and registers a new one. ParseXml starts on the current node and walks
 * its siblings, switching on the local name. Plain elements take the text of their next node,
 * lists and nested objects are read through ReadSubtree by the matching entry reader, and enum,
 * date, boolean and Base64 text goes through converters. Names the contact reader does not match
 * go to the shared item reader, which writes into the same result object.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Rebex;
using Rebex.IO.Serialization;

namespace Rebex.Exchange
{
	/// <summary>
	/// Contact item.
	/// </summary>
	internal class ContactItemReader : XmlReaderBase<ContactItemType>
	{
		/// <summary>
		/// Fetched once in the constructor and reused on every call, unlike the sub-readers below,
		/// which are looked up again at each matching element.
		/// </summary>
		ItemReader _item;
		/// <summary>
		/// Each of these fields holds only the reader fetched for the latest matching element; it
		/// is overwritten on every match and read only right after it is assigned.
		/// </summary>
		CompleteNameReader _completeName;
		EmailAddressDictionaryEntryReader _emailAddressEntry;
		PhysicalAddressDictionaryEntryReader _physicalAddressEntry;
		PhoneNumberDictionaryEntryReader _phoneNumberEntry;
		ImAddressDictionaryEntryReader _imAddressEntry;
		SingleRecipientReader _singleRecipient;
		EmailAddressReader _mailbox;

		/// <summary>
		/// The base item reader is fetched with a null node name because it is only called from the
		/// default branch on this reader's current position, never on a subtree of its own.
		/// </summary>
		public ContactItemReader(string nodeName) : base(nodeName)
		{
			_item = ItemReader.GetInstance(null);
		}

		/// <summary>
		/// Returns the reader ReaderCache holds for this type and node name, or constructs one and
		/// adds it so later calls with the same name reuse it; 'new' hides the base GetInstance so
		/// callers get the typed reader.
		/// </summary>
		public static new ContactItemReader GetInstance(string nodeName)
		{
			ContactItemReader result = ReaderCache.GetCachedReader<ContactItemReader>(nodeName);
			if (result == null)
			{
				result = new ContactItemReader(nodeName);
				ReaderCache.Add(result);
			}
			return result;
		}

		/// <summary>
		/// result must already exist; only properties found in the XML are assigned, so anything
		/// absent keeps the value result had before the call. The loop starts on the current node
		/// and continues while GotoNextSibling returns true.
		/// </summary>
		public override void ParseXml(XmlReader reader, ContactItemType result)
		{
			// When IsMissingElementNamespace reports true, SkipNode is called before the loop, and
			// the loop still runs from wherever that leaves the reader.
			if (IsMissingElementNamespace(reader))
				SkipNode(reader);
			do
			{
				// Only element and attribute nodes are matched by name; text, whitespace and end
				// nodes go straight to the YieldReturnMode check without changing result.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FileAs":
							// Scalar pattern used throughout: a self-closing element such as
							// <FileAs/> leaves the property unchanged; otherwise Read steps onto
							// the child node and its Value is copied, which for <FileAs></FileAs>
							// is the end tag's empty string.
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.FileAs = reader.Value;
							break;
						case "FileAsMapping":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.FileAsMapping = FileAsMappingTypeEnumConverter.Parse(reader.Value);
							// The Specified flag is set only after Parse returns, so an empty
							// element, or a Parse call that throws, leaves it false.
							result.FileAsMappingSpecified = true;
							break;
						case "DisplayName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.DisplayName = reader.Value;
							break;
						case "GivenName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.GivenName = reader.Value;
							break;
						case "Initials":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Initials = reader.Value;
							break;
						case "MiddleName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.MiddleName = reader.Value;
							break;
						case "Nickname":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Nickname = reader.Value;
							break;
						case "CompleteName":
							// The subtree reader confines CompleteNameReader to the CompleteName
							// element and its descendants; CallSubtreeReader then runs on the
							// outer reader with the same name.
							_completeName = CompleteNameReader.GetInstance("CompleteName");
							result.CompleteName = _completeName.ParseXml(reader.ReadSubtree());
							CallSubtreeReader(reader, "CompleteName");
							break;
						case "CompanyName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.CompanyName = reader.Value;
							break;
						case "EmailAddresses":
							{
								// ReadSubtree limits GotoNextNode to the EmailAddresses element
								// and its descendants; each Entry child becomes one list item in
								// document order, and any other child is only passed to SkipNode.
								XmlReader nested_reader = reader.ReadSubtree();
								List<EmailAddressDictionaryEntryType> entries_list = new List<EmailAddressDictionaryEntryType>();
								while (GotoNextNode(nested_reader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (nested_reader.LocalName)
										{
											case "Entry":
												_emailAddressEntry = EmailAddressDictionaryEntryReader.GetInstance("Entry");
												// Each Entry subtree is parsed into a new entry
												// object and added; duplicate keys are kept as
												// separate entries.
												entries_list.Add(_emailAddressEntry.ParseXml(nested_reader.ReadSubtree()));
												CallSubtreeReader(reader, "Entry");
												break;
										}
									}
									SkipNode(nested_reader);
								}
								// An EmailAddresses element with no Entry children yields an empty
								// array, not null; when the element is absent the property is left
								// untouched. The same holds for the other list properties below.
								result.EmailAddresses = entries_list.ToArray();
								break;
							}
						case "PhysicalAddresses":
							{
								XmlReader nested_reader = reader.ReadSubtree();
								List<PhysicalAddressDictionaryEntryType> entries_list = new List<PhysicalAddressDictionaryEntryType>();
								while (GotoNextNode(nested_reader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (nested_reader.LocalName)
										{
											case "Entry":
												_physicalAddressEntry = PhysicalAddressDictionaryEntryReader.GetInstance("Entry");
												entries_list.Add(_physicalAddressEntry.ParseXml(nested_reader.ReadSubtree()));
												CallSubtreeReader(reader, "Entry");
												break;
										}
									}
									SkipNode(nested_reader);
								}
								result.PhysicalAddresses = entries_list.ToArray();
								break;
							}
						case "PhoneNumbers":
							{
								XmlReader nested_reader = reader.ReadSubtree();
								List<PhoneNumberDictionaryEntryType> entries_list = new List<PhoneNumberDictionaryEntryType>();
								while (GotoNextNode(nested_reader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (nested_reader.LocalName)
										{
											case "Entry":
												_phoneNumberEntry = PhoneNumberDictionaryEntryReader.GetInstance("Entry");
												entries_list.Add(_phoneNumberEntry.ParseXml(nested_reader.ReadSubtree()));
												CallSubtreeReader(reader, "Entry");
												break;
										}
									}
									SkipNode(nested_reader);
								}
								result.PhoneNumbers = entries_list.ToArray();
								break;
							}
						case "AssistantName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.AssistantName = reader.Value;
							break;
						case "Birthday":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							// Convert.ToDateTime parses with the current culture; unreadable text,
							// such as the empty string from <Birthday></Birthday>, throws
							// FormatException before BirthdaySpecified is set.
							result.Birthday = System.Convert.ToDateTime(reader.Value);
							result.BirthdaySpecified = true;
							break;
						case "BusinessHomePage":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.BusinessHomePage = reader.Value;
							break;
						case "Children":
							{
								XmlReader nested_reader = reader.ReadSubtree();
								List<string> strings_list = new List<string>();
								while (GotoNextNode(nested_reader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (nested_reader.LocalName)
										{
											case "String":
												// Read moves nested_reader onto the String element's
												// text node so its Value can be taken; each String
												// child adds one item in document order.
												nested_reader.Read();
												strings_list.Add(nested_reader.Value);
												break;
										}
									}
									SkipNode(nested_reader);
								}
								result.Children = strings_list.ToArray();
								break;
							}
						case "Companies":
							{
								XmlReader nested_reader = reader.ReadSubtree();
								List<string> strings_list = new List<string>();
								while (GotoNextNode(nested_reader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (nested_reader.LocalName)
										{
											case "String":
												nested_reader.Read();
												strings_list.Add(nested_reader.Value);
												break;
										}
									}
									SkipNode(nested_reader);
								}
								result.Companies = strings_list.ToArray();
								break;
							}
						case "ContactSource":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.ContactSource = ContactSourceTypeEnumConverter.Parse(reader.Value);
							result.ContactSourceSpecified = true;
							break;
						case "Department":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Department = reader.Value;
							break;
						case "Generation":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Generation = reader.Value;
							break;
						case "ImAddresses":
							{
								XmlReader nested_reader = reader.ReadSubtree();
								List<ImAddressDictionaryEntryType> entries_list = new List<ImAddressDictionaryEntryType>();
								while (GotoNextNode(nested_reader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (nested_reader.LocalName)
										{
											case "Entry":
												_imAddressEntry = ImAddressDictionaryEntryReader.GetInstance("Entry");
												entries_list.Add(_imAddressEntry.ParseXml(nested_reader.ReadSubtree()));
												CallSubtreeReader(reader, "Entry");
												break;
										}
									}
									SkipNode(nested_reader);
								}
								result.ImAddresses = entries_list.ToArray();
								break;
							}
						case "JobTitle":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.JobTitle = reader.Value;
							break;
						case "Manager":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Manager = reader.Value;
							break;
						case "Mileage":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Mileage = reader.Value;
							break;
						case "OfficeLocation":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.OfficeLocation = reader.Value;
							break;
						// The index is stored as a converted enum value, and
						// PostalAddressIndexSpecified marks that the XML supplied it.
						case "PostalAddressIndex":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.PostalAddressIndex = PhysicalAddressIndexTypeEnumConverter.Parse(reader.Value);
							result.PostalAddressIndexSpecified = true;
							break;
						case "Profession":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Profession = reader.Value;
							break;
						case "SpouseName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.SpouseName = reader.Value;
							break;
						case "Surname":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Surname = reader.Value;
							break;
						case "WeddingAnniversary":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.WeddingAnniversary = System.Convert.ToDateTime(reader.Value);
							result.WeddingAnniversarySpecified = true;
							break;
						case "HasPicture":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							// Convert.ToBoolean accepts only "true" or "false" in any letter case,
							// with surrounding whitespace allowed; text such as "1" throws
							// FormatException and HasPictureSpecified stays false.
							result.HasPicture = System.Convert.ToBoolean(reader.Value);
							result.HasPictureSpecified = true;
							break;
						case "PhoneticFullName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.PhoneticFullName = reader.Value;
							break;
						case "PhoneticFirstName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.PhoneticFirstName = reader.Value;
							break;
						case "PhoneticLastName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.PhoneticLastName = reader.Value;
							break;
						case "Alias":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Alias = reader.Value;
							break;
						case "Notes":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Notes = reader.Value;
							break;
						case "Photo":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							// Photo has no Specified flag: an absent or self-closing element
							// leaves it unchanged, and text that is not valid Base64 throws
							// FormatException from FromBase64String.
							result.Photo = System.Convert.FromBase64String(reader.Value);
							break;
						case "UserSMIMECertificate":
							{
								XmlReader nested_reader = reader.ReadSubtree();
								// Each Base64Binary child is decoded into its own byte array, so
								// the property becomes an array of arrays, one per child in
								// document order.
								List<byte[]> binaries_list = new List<byte[]>();
								while (GotoNextNode(nested_reader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (nested_reader.LocalName)
										{
											case "Base64Binary":
												nested_reader.Read();
												binaries_list.Add(System.Convert.FromBase64String(nested_reader.Value));
												break;
										}
									}
									SkipNode(nested_reader);
								}
								result.UserSMIMECertificate = binaries_list.ToArray();
								break;
							}
						case "MSExchangeCertificate":
							{
								XmlReader nested_reader = reader.ReadSubtree();
								// Built the same way as UserSMIMECertificate, one decoded byte
								// array per Base64Binary child.
								List<byte[]> binaries_list = new List<byte[]>();
								while (GotoNextNode(nested_reader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (nested_reader.LocalName)
										{
											case "Base64Binary":
												nested_reader.Read();
												binaries_list.Add(System.Convert.FromBase64String(nested_reader.Value));
												break;
										}
									}
									SkipNode(nested_reader);
								}
								result.MSExchangeCertificate = binaries_list.ToArray();
								break;
							}
						case "DirectoryId":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.DirectoryId = reader.Value;
							break;
						case "ManagerMailbox":
							// ManagerMailbox uses a SingleRecipientReader keyed by that node name,
							// whereas DirectReports entries below use an EmailAddressReader keyed
							// by Mailbox.
							_singleRecipient = SingleRecipientReader.GetInstance("ManagerMailbox");
							result.ManagerMailbox = _singleRecipient.ParseXml(reader.ReadSubtree());
							CallSubtreeReader(reader, "ManagerMailbox");
							break;
						case "DirectReports":
							{
								XmlReader nested_reader = reader.ReadSubtree();
								// Each Mailbox child becomes one EmailAddressType in document
								// order; an element with no Mailbox children yields an empty
								// array.
								List<EmailAddressType> mailboxes_list = new List<EmailAddressType>();
								while (GotoNextNode(nested_reader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (nested_reader.LocalName)
										{
											case "Mailbox":
												_mailbox = EmailAddressReader.GetInstance("Mailbox");
												mailboxes_list.Add(_mailbox.ParseXml(nested_reader.ReadSubtree()));
												CallSubtreeReader(reader, "Mailbox");
												break;
										}
									}
									SkipNode(nested_reader);
								}
								result.DirectReports = mailboxes_list.ToArray();
								break;
							}
						// Any name not matched above goes to the shared item reader with the same
						// XmlReader, so it reads from the current position and writes into this
						// result object through its ItemType view.
						default:
							// Item data type
							_item.ParseXml(reader, (ItemType)result);
							break;
					}
				}
				// SkipNode runs after every node when YieldReturnMode is on, whether or not the
				// switch matched, and before GotoNextSibling picks the next sibling.
				if (YieldReturnMode)
					SkipNode(reader);
			}
			while (GotoNextSibling(reader));
		}
	}

	/// <summary>
	/// Complete name of a contact.
	/// </summary>
	internal class CompleteNameReader : XmlReaderBase<CompleteNameType>
	{

		/// <summary>
		/// The constructor only passes the node name on, because this reader has no base-type
		/// reader to delegate to.
		/// </summary>
		public CompleteNameReader(string nodeName) : base(nodeName)
		{
		}

		public static new CompleteNameReader GetInstance(string nodeName)
		{
			CompleteNameReader result = ReaderCache.GetCachedReader<CompleteNameReader>(nodeName);
			if (result == null)
			{
				result = new CompleteNameReader(nodeName);
				ReaderCache.Add(result);
			}
			return result;
		}

		/// <summary>
		/// No default branch exists here, so names inside CompleteName that are not listed fall out
		/// of the switch and change nothing.
		/// </summary>
		public override void ParseXml(XmlReader reader, CompleteNameType result)
		{
			if (IsMissingElementNamespace(reader))
				SkipNode(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// Every name part follows the scalar pattern: a self-closing element
						// leaves the property unchanged, otherwise the next node's Value is
						// copied.
						case "Title":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Title = reader.Value;
							break;
						case "FirstName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.FirstName = reader.Value;
							break;
						case "MiddleName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.MiddleName = reader.Value;
							break;
						case "LastName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.LastName = reader.Value;
							break;
						case "Suffix":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Suffix = reader.Value;
							break;
						case "Initials":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Initials = reader.Value;
							break;
						case "FullName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.FullName = reader.Value;
							break;
						case "Nickname":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Nickname = reader.Value;
							break;
						case "YomiFirstName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.YomiFirstName = reader.Value;
							break;
						case "YomiLastName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.YomiLastName = reader.Value;
							break;
					}
				}
				if (YieldReturnMode)
					SkipNode(reader);
			}
			while (GotoNextSibling(reader));
		}
	}

	/// <summary>
	/// Entry of the e-mail address dictionary.
	/// </summary>
	internal class EmailAddressDictionaryEntryReader : XmlReaderBase<EmailAddressDictionaryEntryType>
	{

		public EmailAddressDictionaryEntryReader(string nodeName) : base(nodeName)
		{
		}

		public static new EmailAddressDictionaryEntryReader GetInstance(string nodeName)
		{
			EmailAddressDictionaryEntryReader result = ReaderCache.GetCachedReader<EmailAddressDictionaryEntryReader>(nodeName);
			if (result == null)
			{
				result = new EmailAddressDictionaryEntryReader(nodeName);
				ReaderCache.Add(result);
			}
			return result;
		}

		/// <summary>
		/// An e-mail entry takes its descriptive fields by name and the address itself from its
		/// text content.
		/// </summary>
		public override void ParseXml(XmlReader reader, EmailAddressDictionaryEntryType result)
		{
			if (IsMissingElementNamespace(reader))
				SkipNode(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// Key, Name, RoutingType and MailboxType are read with
						// ReadContentAsString, which returns the value when the reader is on an
						// attribute node.
						case "Key":
							result.Key = EmailAddressKeyTypeEnumConverter.Parse(reader.ReadContentAsString());
							break;
						case "Name":
							result.Name = reader.ReadContentAsString();
							break;
						case "RoutingType":
							result.RoutingType = reader.ReadContentAsString();
							break;
						case "MailboxType":
							result.MailboxType = MailboxTypeTypeEnumConverter.Parse(reader.ReadContentAsString());
							// MailboxTypeSpecified is set only after the converter returns, so an
							// entry without this name keeps it false.
							result.MailboxTypeSpecified = true;
							break;
					}
				}
				// Whenever the loop stands on a Text node its Value becomes the entry's value; if
				// several text nodes occur, the last one wins.
				if (reader.NodeType == XmlNodeType.Text)
					result.Value = reader.Value;
				if (YieldReturnMode)
					SkipNode(reader);
			}
			while (GotoNextSibling(reader));
		}
	}

	/// <summary>
	/// Entry of the physical address dictionary.
	/// </summary>
	internal class PhysicalAddressDictionaryEntryReader : XmlReaderBase<PhysicalAddressDictionaryEntryType>
	{

		public PhysicalAddressDictionaryEntryReader(string nodeName) : base(nodeName)
		{
		}

		public static new PhysicalAddressDictionaryEntryReader GetInstance(string nodeName)
		{
			PhysicalAddressDictionaryEntryReader result = ReaderCache.GetCachedReader<PhysicalAddressDictionaryEntryReader>(nodeName);
			if (result == null)
			{
				result = new PhysicalAddressDictionaryEntryReader(nodeName);
				ReaderCache.Add(result);
			}
			return result;
		}

		/// <summary>
		/// The address parts arrive as child elements read with the scalar pattern, while Key is
		/// read with ReadContentAsString.
		/// </summary>
		public override void ParseXml(XmlReader reader, PhysicalAddressDictionaryEntryType result)
		{
			if (IsMissingElementNamespace(reader))
				SkipNode(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Street":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.Street = reader.Value;
							break;
						case "City":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.City = reader.Value;
							break;
						case "State":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.State = reader.Value;
							break;
						case "CountryOrRegion":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.CountryOrRegion = reader.Value;
							break;
						case "PostalCode":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							result.PostalCode = reader.Value;
							break;
						case "Key":
							result.Key = PhysicalAddressKeyTypeEnumConverter.Parse(reader.ReadContentAsString());
							break;
					}
				}
				if (YieldReturnMode)
					SkipNode(reader);
			}
			while (GotoNextSibling(reader));
		}
	}

	/// <summary>
	/// Entry of the phone number dictionary.
	/// </summary>
	internal class PhoneNumberDictionaryEntryReader : XmlReaderBase<PhoneNumberDictionaryEntryType>
	{

		public PhoneNumberDictionaryEntryReader(string nodeName) : base(nodeName)
		{
		}

		public static new PhoneNumberDictionaryEntryReader GetInstance(string nodeName)
		{
			PhoneNumberDictionaryEntryReader result = ReaderCache.GetCachedReader<PhoneNumberDictionaryEntryReader>(nodeName);
			if (result == null)
			{
				result = new PhoneNumberDictionaryEntryReader(nodeName);
				ReaderCache.Add(result);
			}
			return result;
		}

		/// <summary>
		/// A phone entry holds only a Key, read with ReadContentAsString, and the number from its
		/// text content; neither has a Specified flag.
		/// </summary>
		public override void ParseXml(XmlReader reader, PhoneNumberDictionaryEntryType result)
		{
			if (IsMissingElementNamespace(reader))
				SkipNode(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Key":
							result.Key = PhoneNumberKeyTypeEnumConverter.Parse(reader.ReadContentAsString());
							break;
					}
				}
				// The number is taken from any Text node the loop reaches; a later text node
				// overwrites an earlier one.
				if (reader.NodeType == XmlNodeType.Text)
					result.Value = reader.Value;
				if (YieldReturnMode)
					SkipNode(reader);
			}
			while (GotoNextSibling(reader));
		}
	}

	/// <summary>
	/// Entry of the instant messaging address dictionary.
	/// </summary>
	internal class ImAddressDictionaryEntryReader : XmlReaderBase<ImAddressDictionaryEntryType>
	{

		public ImAddressDictionaryEntryReader(string nodeName) : base(nodeName)
		{
		}

		public static new ImAddressDictionaryEntryReader GetInstance(string nodeName)
		{
			ImAddressDictionaryEntryReader result = ReaderCache.GetCachedReader<ImAddressDictionaryEntryReader>(nodeName);
			if (result == null)
			{
				result = new ImAddressDictionaryEntryReader(nodeName);
				ReaderCache.Add(result);
			}
			return result;
		}

		/// <summary>
		/// Same shape as the phone entry: a Key read with ReadContentAsString, and the address from
		/// the entry's text content.
		/// </summary>
		public override void ParseXml(XmlReader reader, ImAddressDictionaryEntryType result)
		{
			if (IsMissingElementNamespace(reader))
				SkipNode(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Key":
							result.Key = ImAddressKeyTypeEnumConverter.Parse(reader.ReadContentAsString());
							break;
					}
				}
				if (reader.NodeType == XmlNodeType.Text)
					result.Value = reader.Value;
				if (YieldReturnMode)
					SkipNode(reader);
			}
			while (GotoNextSibling(reader));
		}
	}
}
