/*
 * Fills a contact object (beerq) from a contact item's XML by dispatching each element or
 * attribute on its local name. Plain text children are copied into string fields. Typed values are
 * converted through Convert or helper methods and paired with a flag that is set to true. Nested
 * structures are handed to per-type serializers through ReadSubtree, and repeated collections
 * (addresses, phone numbers, children, companies, certificates, direct reports) are gathered into
 * lists and stored as arrays. Any name not handled here goes to baseSerializer, which receives the
 * same reader and object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Generated from complex type 
	/// ContactItemType
	/// </summary>
	internal class ContactItemSerializer : loqhh<beerq>
	{
		/// <summary>
		/// Serializer for the fields the contact shares with its base type; it is created once in
		/// the constructor and called from the default branch for every unrecognised name.
		/// </summary>
		private uzjzb baseSerializer;

		/// <summary>
		/// These child serializer fields are reassigned through GetInstance each time their element
		/// appears, so each holds the most recently fetched instance.
		/// </summary>
		private CompleteNameSerializer completeNameSerializer;

		private EmailAddressEntrySerializer emailAddressSerializer;

		private PhysicalAddressEntrySerializer physicalAddressSerializer;

		private PhoneNumberEntrySerializer phoneNumberSerializer;

		private ImAddressEntrySerializer imAddressSerializer;

		private osfdr managerMailboxSerializer;

		private pqdec directReportSerializer;

		/// <summary>
		/// Returns the instance that nddso.peips gives for the element name; when it gives null, a
		/// new one is built and passed to nddso.qovip before it is returned.
		/// </summary>
		public static ContactItemSerializer GetInstance(string elementName)
		{
			ContactItemSerializer serializer = nddso.peips<ContactItemSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new ContactItemSerializer(elementName);
				nddso.qovip(serializer);
			}
			return serializer;
		}

		public ContactItemSerializer(string elementName) : base(elementName)
		{
			// The base serializer is requested with a null element name; in this class it is only
			// called from the default branch, on nodes already inside the contact element.
			baseSerializer = uzjzb.vqxdz(null);
		}

		public override void uyzam(XmlReader reader, beerq contact)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// These locals are reset to null on every dispatched node; each collection
					// case assigns only its own reader and list pair.
					XmlReader emailReader = null;
					List<bvnjq> emails = null;
					XmlReader physicalAddressReader = null;
					List<hmrma> physicalAddresses = null;
					XmlReader phoneReader = null;
					List<zxbdf> phoneNumbers = null;
					XmlReader childrenReader = null;
					List<string> children = null;
					XmlReader companiesReader = null;
					List<string> companies = null;
					XmlReader imAddressReader = null;
					List<txybl> imAddresses = null;
					XmlReader smimeReader = null;
					List<byte[]> smimeCertificates = null;
					XmlReader exchangeCertificateReader = null;
					List<byte[]> exchangeCertificates = null;
					XmlReader directReportsReader = null;
					List<scuaw> directReports = null;
					switch (reader.LocalName)
					{
					case "FileAs":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string fileAs = reader.Value;
							contact.pnvjq = fileAs;
						}
						break;
					case "FileAsMapping":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string fileAsMapping = reader.Value;
							// FileAsMapping text is converted by befhx.icglu, and hgqse is set to
							// true only here, recording that the element carried a value; an empty
							// <FileAsMapping/> leaves both fields untouched.
							contact.vpjny = befhx.icglu(fileAsMapping);
							contact.hgqse = true;
						}
						break;
					case "DisplayName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string displayName = reader.Value;
							contact.npcsq = displayName;
						}
						break;
					case "GivenName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string givenName = reader.Value;
							contact.cfcph = givenName;
						}
						break;
					case "Initials":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string initials = reader.Value;
							contact.ryhqa = initials;
						}
						break;
					case "MiddleName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string middleName = reader.Value;
							contact.lfyus = middleName;
						}
						break;
					case "Nickname":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string nickname = reader.Value;
							contact.mhwjy = nickname;
						}
						break;
					case "CompleteName":
						// The nested CompleteName is parsed by its own serializer from a subtree
						// reader limited to this element. The outer reader must not be moved while
						// that subtree reader is in use, and uugem is called on the outer reader
						// only after vccpr has returned.
						completeNameSerializer = CompleteNameSerializer.GetInstance("CompleteName");
						contact.jgvoe = completeNameSerializer.vccpr(reader.ReadSubtree());
						uugem(reader, "CompleteName");
						break;
					case "CompanyName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string companyName = reader.Value;
							contact.kjyjj = companyName;
						}
						break;
					case "EmailAddresses":
						// The email collection is read through its own subtree reader. Each Entry
						// child is parsed by EmailAddressEntrySerializer and appended, other
						// children are ignored, uzcoh advances the subtree reader at the end of
						// each pass, and stmtu decides whether the loop continues.
						emailReader = reader.ReadSubtree();
						emails = new List<bvnjq>();
						while (stmtu(emailReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								string localName = emailReader.LocalName;
								if (localName == "Entry")
								{
									emailAddressSerializer = EmailAddressEntrySerializer.GetInstance("Entry");
									emails.Add(emailAddressSerializer.vccpr(emailReader.ReadSubtree()));
									uugem(reader, "Entry");
								}
							}
							uzcoh(emailReader);
						}
						// ToArray runs even when no Entry matched, so an EmailAddresses element
						// that is present yields an empty array rather than null.
						contact.syocn = emails.ToArray();
						break;
					case "PhysicalAddresses":
						// Physical addresses use the same subtree loop as emails, with
						// PhysicalAddressEntrySerializer parsing each Entry.
						physicalAddressReader = reader.ReadSubtree();
						physicalAddresses = new List<hmrma>();
						while (stmtu(physicalAddressReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								string localName = physicalAddressReader.LocalName;
								if (localName == "Entry")
								{
									physicalAddressSerializer = PhysicalAddressEntrySerializer.GetInstance("Entry");
									physicalAddresses.Add(physicalAddressSerializer.vccpr(physicalAddressReader.ReadSubtree()));
									uugem(reader, "Entry");
								}
							}
							uzcoh(physicalAddressReader);
						}
						contact.uksfn = physicalAddresses.ToArray();
						break;
					case "PhoneNumbers":
						// Phone numbers use the same loop, adding one PhoneNumberEntrySerializer
						// result per Entry.
						phoneReader = reader.ReadSubtree();
						phoneNumbers = new List<zxbdf>();
						while (stmtu(phoneReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								string localName = phoneReader.LocalName;
								if (localName == "Entry")
								{
									phoneNumberSerializer = PhoneNumberEntrySerializer.GetInstance("Entry");
									phoneNumbers.Add(phoneNumberSerializer.vccpr(phoneReader.ReadSubtree()));
									uugem(reader, "Entry");
								}
							}
							uzcoh(phoneReader);
						}
						contact.tsqji = phoneNumbers.ToArray();
						break;
					case "AssistantName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string assistantName = reader.Value;
							contact.onkaf = assistantName;
						}
						break;
					case "Birthday":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string birthday = reader.Value;
							// Convert.ToDateTime parses with the current culture. An ISO 8601
							// value such as 2000-05-17T00:00:00Z is accepted, and the trailing Z
							// makes the result local time. Text it cannot parse throws
							// FormatException, which propagates out of this method.
							contact.ruzct = Convert.ToDateTime(birthday);
							contact.mkvxr = true;
						}
						break;
					case "BusinessHomePage":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string businessHomePage = reader.Value;
							contact.urwbn = businessHomePage;
						}
						break;
					case "Children":
						// Children are collected as plain strings. For each String child, Read
						// moves the subtree reader onto its text and that Value is added, so
						// <Children><String>Ann</String><String>Bo</String></Children> gives
						// ["Ann", "Bo"].
						childrenReader = reader.ReadSubtree();
						children = new List<string>();
						while (stmtu(childrenReader))
						{
							if (reader.NodeType == XmlNodeType.Element && childrenReader.LocalName == "String")
							{
								childrenReader.Read();
								string child = childrenReader.Value;
								children.Add(child);
							}
							uzcoh(childrenReader);
						}
						contact.cibsi = children.ToArray();
						break;
					case "Companies":
						// Companies use the same String-child pattern as Children.
						companiesReader = reader.ReadSubtree();
						companies = new List<string>();
						while (stmtu(companiesReader))
						{
							if (reader.NodeType == XmlNodeType.Element && companiesReader.LocalName == "String")
							{
								companiesReader.Read();
								string company = companiesReader.Value;
								companies.Add(company);
							}
							uzcoh(companiesReader);
						}
						contact.wfzjg = companies.ToArray();
						break;
					case "ContactSource":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string contactSource = reader.Value;
							// ContactSource is converted by otcwh.urguz and flagged through lryzv,
							// following the same value-plus-flag pattern as FileAsMapping.
							contact.xford = otcwh.urguz(contactSource);
							contact.lryzv = true;
						}
						break;
					case "Department":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string department = reader.Value;
							contact.jjurm = department;
						}
						break;
					case "Generation":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string generation = reader.Value;
							contact.ebwaq = generation;
						}
						break;
					case "ImAddresses":
						// IM addresses are collected per Entry through ImAddressEntrySerializer,
						// in the same way as emails.
						imAddressReader = reader.ReadSubtree();
						imAddresses = new List<txybl>();
						while (stmtu(imAddressReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								string localName = imAddressReader.LocalName;
								if (localName == "Entry")
								{
									imAddressSerializer = ImAddressEntrySerializer.GetInstance("Entry");
									imAddresses.Add(imAddressSerializer.vccpr(imAddressReader.ReadSubtree()));
									uugem(reader, "Entry");
								}
							}
							uzcoh(imAddressReader);
						}
						contact.rcicz = imAddresses.ToArray();
						break;
					case "JobTitle":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string jobTitle = reader.Value;
							contact.gazzv = jobTitle;
						}
						break;
					case "Manager":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string manager = reader.Value;
							contact.twhoi = manager;
						}
						break;
					case "Mileage":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string mileage = reader.Value;
							contact.lsyfi = mileage;
						}
						break;
					case "OfficeLocation":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string officeLocation = reader.Value;
							contact.nqnqb = officeLocation;
						}
						break;
					case "PostalAddressIndex":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string postalAddressIndex = reader.Value;
							// PostalAddressIndex is converted by hpngd.ulvuc, and bjmde records
							// that it was read.
							contact.rzfsa = hpngd.ulvuc(postalAddressIndex);
							contact.bjmde = true;
						}
						break;
					case "Profession":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string profession = reader.Value;
							contact.smpcl = profession;
						}
						break;
					case "SpouseName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string spouseName = reader.Value;
							contact.qmssy = spouseName;
						}
						break;
					case "Surname":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string surname = reader.Value;
							contact.zngrs = surname;
						}
						break;
					case "WeddingAnniversary":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string weddingAnniversary = reader.Value;
							// Follows the same Convert.ToDateTime rules as Birthday; ovirb records
							// that a date was read.
							contact.grazl = Convert.ToDateTime(weddingAnniversary);
							contact.ovirb = true;
						}
						break;
					case "HasPicture":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string hasPicture = reader.Value;
							// Convert.ToBoolean accepts only "True" or "False", in any letter case
							// and ignoring surrounding white space; "1" or "0" throws
							// FormatException.
							contact.oqdwe = Convert.ToBoolean(hasPicture);
							contact.yrpqr = true;
						}
						break;
					case "PhoneticFullName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string phoneticFullName = reader.Value;
							contact.uerzp = phoneticFullName;
						}
						break;
					case "PhoneticFirstName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string phoneticFirstName = reader.Value;
							contact.niudk = phoneticFirstName;
						}
						break;
					case "PhoneticLastName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string phoneticLastName = reader.Value;
							contact.dhtjy = phoneticLastName;
						}
						break;
					case "Alias":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string alias = reader.Value;
							contact.xwwkz = alias;
						}
						break;
					case "Notes":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string notes = reader.Value;
							contact.xctlw = notes;
						}
						break;
					case "Photo":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string photo = reader.Value;
							// Photo text is decoded from base64 into bytes, and no presence flag
							// is set for it. Malformed base64 throws FormatException.
							contact.uyrwq = Convert.FromBase64String(photo);
						}
						break;
					case "UserSMIMECertificate":
						// Each Base64Binary child of UserSMIMECertificate becomes one decoded byte
						// array, so two certificates give a two-element array of arrays.
						smimeReader = reader.ReadSubtree();
						smimeCertificates = new List<byte[]>();
						while (stmtu(smimeReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								string localName = smimeReader.LocalName;
								if (localName == "Base64Binary")
								{
									smimeReader.Read();
									string certificate = smimeReader.Value;
									smimeCertificates.Add(Convert.FromBase64String(certificate));
								}
							}
							uzcoh(smimeReader);
						}
						contact.flmrj = smimeCertificates.ToArray();
						break;
					case "MSExchangeCertificate":
						// MSExchangeCertificate is read the same way into a separate array.
						exchangeCertificateReader = reader.ReadSubtree();
						exchangeCertificates = new List<byte[]>();
						while (stmtu(exchangeCertificateReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								string localName = exchangeCertificateReader.LocalName;
								if (localName == "Base64Binary")
								{
									exchangeCertificateReader.Read();
									string certificate = exchangeCertificateReader.Value;
									exchangeCertificates.Add(Convert.FromBase64String(certificate));
								}
							}
							uzcoh(exchangeCertificateReader);
						}
						contact.umqxa = exchangeCertificates.ToArray();
						break;
					case "DirectoryId":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string directoryId = reader.Value;
							contact.okrpz = directoryId;
						}
						break;
					case "ManagerMailbox":
						// The manager mailbox is parsed as a single nested structure by the
						// serializer that osfdr.mfque returns for that element name.
						managerMailboxSerializer = osfdr.mfque("ManagerMailbox");
						contact.pdxkq = managerMailboxSerializer.vccpr(reader.ReadSubtree());
						uugem(reader, "ManagerMailbox");
						break;
					case "DirectReports":
						// Direct reports are gathered from Mailbox children into one array, each
						// parsed by the pqdec serializer.
						directReportsReader = reader.ReadSubtree();
						directReports = new List<scuaw>();
						while (stmtu(directReportsReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								string localName = directReportsReader.LocalName;
								if (localName == "Mailbox")
								{
									directReportSerializer = pqdec.rqahu("Mailbox");
									directReports.Add(directReportSerializer.vccpr(directReportsReader.ReadSubtree()));
									uugem(reader, "Mailbox");
								}
							}
							uzcoh(directReportsReader);
						}
						contact.lqrti = directReports.ToArray();
						break;
					default:
						// Any other name, including names belonging to the contact's base type, is
						// passed to baseSerializer with the same reader and contact object, so
						// those fields are set on this contact.
						baseSerializer.uyzam(reader, contact);
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}
}
