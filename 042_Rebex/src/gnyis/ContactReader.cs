/*
 * Builds a dcqtc contact from the XML of one contact element, copying each recognized child
 * element into a field of the contact. Plain text elements are stored as they are. Others are
 * converted to dates, booleans, byte arrays or other types, and several of these also set a
 * companion flag to true. Nested structures go to other readers: CompleteName and ManagerMailbox
 * are read as single objects, while the address, phone, IM and direct-report lists are read from
 * subtrees and stored as arrays. Any element or attribute name the switch does not list is handed
 * to the reader made by ddgab.mgszp, which fills shared item fields on the same contact.
 */
using System;
using System.Collections.Generic;

namespace gnyis
{
	internal class ContactReader : zfvls<dcqtc>
	{
		/// <summary>
		/// Looks up an existing ContactReader under name through ldtsy.mchvn. A new one is built
		/// and passed to ldtsy.pqxye only when the lookup returns null.
		/// </summary>
		public static ContactReader GetInstance(string name)
		{
			ContactReader contactReader = ldtsy.mchvn<ContactReader>(name);
			if (contactReader == null)
			{
				contactReader = new ContactReader(name);
				ldtsy.pqxye(contactReader);
			}
			return contactReader;
		}

		public ContactReader(string name) : base(name)
		{
			// This is the fallback for every name the switch does not list. It is created once
			// here and then reused for every contact this instance reads.
			this.itemReader = ddgab.mgszp(null);
		}

		public override void sblzi(System.Xml.XmlReader reader, dcqtc contact)
		{
			// As in the other readers here, qlyhz is checked at the start, and dspjo is called
			// when it holds.
			if (this.qlyhz(reader))
			{
				this.dspjo(reader);
			}
			for (;;)
			{
				// Attribute nodes also enter the switch, matched by their local name just like
				// elements.
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "FileAs":
							// <FileAs/> leaves iehfx untouched. <FileAs></FileAs> sets it to "",
							// because Read then lands on the end tag, whose Value is empty.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.iehfx = value;
							}
							break;
						case "FileAsMapping":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// yzflv and its flag odoan are set together, and only for an
								// element with content. Birthday, ContactSource,
								// PostalAddressIndex, WeddingAnniversary and HasPicture below use
								// the same value-plus-flag pairing.
								contact.yzflv = itwws.yaawp(value);
								contact.odoan = true;
							}
							break;
						case "DisplayName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.pomip = value;
							}
							break;
						case "GivenName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.qvjni = value;
							}
							break;
						case "Initials":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.qdwfa = value;
							}
							break;
						case "MiddleName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.thdxm = value;
							}
							break;
						case "Nickname":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.nsvgs = value;
							}
							break;
						case "CompleteName":
							// The CompleteName subtree is read into a new name record through
							// vynbh, which replaces jnwrp. fpeku is then called with the element
							// name before the loop moves on.
							this.completeNameReader = CompleteNameReader.GetInstance("CompleteName");
							contact.jnwrp = this.completeNameReader.vynbh(reader.ReadSubtree());
							this.fpeku(reader, "CompleteName");
							break;
						case "CompanyName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.qussu = value;
							}
							break;
						case "EmailAddresses":
						{
							// A fresh list is started for each EmailAddresses element. ogroo is
							// replaced by its array even when nothing is collected, giving an
							// empty array rather than null.
							System.Xml.XmlReader emailAddressesReader = reader.ReadSubtree();
							List<zbrqg> emailAddresses = new List<zbrqg>();
							while (this.ugqqb(emailAddressesReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && emailAddressesReader.LocalName == "Entry")
								{
									this.emailAddressReader = EmailAddressEntryReader.GetInstance("Entry");
									emailAddresses.Add(this.emailAddressReader.vynbh(emailAddressesReader.ReadSubtree()));
									this.fpeku(reader, "Entry");
								}
								this.dspjo(emailAddressesReader);
							}
							contact.ogroo = emailAddresses.ToArray();
							break;
						}
						case "PhysicalAddresses":
						{
							// This follows the same subtree loop as EmailAddresses. The lisht
							// values it collects replace mvffc as a new array.
							System.Xml.XmlReader physicalAddressesReader = reader.ReadSubtree();
							List<lisht> physicalAddresses = new List<lisht>();
							while (this.ugqqb(physicalAddressesReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && physicalAddressesReader.LocalName == "Entry")
								{
									this.physicalAddressReader = PhysicalAddressEntryReader.GetInstance("Entry");
									physicalAddresses.Add(this.physicalAddressReader.vynbh(physicalAddressesReader.ReadSubtree()));
									this.fpeku(reader, "Entry");
								}
								this.dspjo(physicalAddressesReader);
							}
							contact.mvffc = physicalAddresses.ToArray();
							break;
						}
						case "PhoneNumbers":
						{
							// Phone numbers use the same loop. Each collected yngiq goes into a
							// new array that replaces aolsv on every PhoneNumbers element.
							System.Xml.XmlReader phoneNumbersReader = reader.ReadSubtree();
							List<yngiq> phoneNumbers = new List<yngiq>();
							while (this.ugqqb(phoneNumbersReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && phoneNumbersReader.LocalName == "Entry")
								{
									this.phoneNumberReader = PhoneNumberEntryReader.GetInstance("Entry");
									phoneNumbers.Add(this.phoneNumberReader.vynbh(phoneNumbersReader.ReadSubtree()));
									this.fpeku(reader, "Entry");
								}
								this.dspjo(phoneNumbersReader);
							}
							contact.aolsv = phoneNumbers.ToArray();
							break;
						}
						case "AssistantName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.damuk = value;
							}
							break;
						case "Birthday":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToDateTime parses the text with the current culture.
								// Text it cannot parse, including the "" from
								// <Birthday></Birthday>, throws FormatException out of this
								// method, leaving the contact partly filled.
								contact.rixea = Convert.ToDateTime(value);
								contact.rvmaz = true;
							}
							break;
						case "BusinessHomePage":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.nlmtf = value;
							}
							break;
						case "Children":
						{
							System.Xml.XmlReader childrenReader = reader.ReadSubtree();
							List<string> children = new List<string>();
							// Whatever strings the loop collects become iuhdl. An element with no
							// String children gives an empty array.
							while (this.ugqqb(childrenReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && childrenReader.LocalName == "String")
								{
									childrenReader.Read();
									string text = childrenReader.Value;
									children.Add(text);
								}
								this.dspjo(childrenReader);
							}
							contact.iuhdl = children.ToArray();
							break;
						}
						case "Companies":
						{
							System.Xml.XmlReader companiesReader = reader.ReadSubtree();
							List<string> companies = new List<string>();
							while (this.ugqqb(companiesReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && companiesReader.LocalName == "String")
								{
									companiesReader.Read();
									string text = companiesReader.Value;
									companies.Add(text);
								}
								this.dspjo(companiesReader);
							}
							contact.onpjh = companies.ToArray();
							break;
						}
						case "ContactSource":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// The ContactSource text is converted by ndqma.irjzf, and xduye is
								// set alongside it.
								contact.tethl = ndqma.irjzf(value);
								contact.xduye = true;
							}
							break;
						case "Department":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.mivge = value;
							}
							break;
						case "Generation":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.hrolw = value;
							}
							break;
						case "ImAddresses":
						{
							// IM addresses are gathered with the same subtree loop, and the
							// collected uyzmu values replace fnxsp.
							System.Xml.XmlReader imAddressesReader = reader.ReadSubtree();
							List<uyzmu> imAddresses = new List<uyzmu>();
							while (this.ugqqb(imAddressesReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && imAddressesReader.LocalName == "Entry")
								{
									this.imAddressReader = ImAddressEntryReader.GetInstance("Entry");
									imAddresses.Add(this.imAddressReader.vynbh(imAddressesReader.ReadSubtree()));
									this.fpeku(reader, "Entry");
								}
								this.dspjo(imAddressesReader);
							}
							contact.fnxsp = imAddresses.ToArray();
							break;
						}
						case "JobTitle":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.kmpvr = value;
							}
							break;
						case "Manager":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.yofwr = value;
							}
							break;
						case "Mileage":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.molmk = value;
							}
							break;
						case "OfficeLocation":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.fmgfy = value;
							}
							break;
						case "PostalAddressIndex":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// The PostalAddressIndex text is converted by keqlr.rtpze. tjemg
								// is set only when this conversion runs.
								contact.rnpbv = keqlr.rtpze(value);
								contact.tjemg = true;
							}
							break;
						case "Profession":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.sdjwi = value;
							}
							break;
						case "SpouseName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.smpkr = value;
							}
							break;
						case "Surname":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.iegbp = value;
							}
							break;
						case "WeddingAnniversary":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.afgxv = Convert.ToDateTime(value);
								contact.vqfkf = true;
							}
							break;
						case "HasPicture":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToBoolean accepts "true" or "false" in any letter case
								// and throws FormatException for anything else. For example, "1",
								// or the "" produced by <HasPicture></HasPicture>, both throw.
								contact.ovqye = Convert.ToBoolean(value);
								contact.vlznb = true;
							}
							break;
						case "PhoneticFullName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.eezus = value;
							}
							break;
						case "PhoneticFirstName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.oileo = value;
							}
							break;
						case "PhoneticLastName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.tzvys = value;
							}
							break;
						case "Alias":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.ixskj = value;
							}
							break;
						case "Notes":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.eumct = value;
							}
							break;
						case "Photo":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Photo holds base64 text that is decoded to bytes; for example,
								// "AQI=" becomes {1, 2}. Malformed text throws FormatException. No
								// flag is set for this field.
								contact.tcswy = Convert.FromBase64String(value);
							}
							break;
						case "UserSMIMECertificate":
						{
							System.Xml.XmlReader smimeCertificatesReader = reader.ReadSubtree();
							List<byte[]> smimeCertificates = new List<byte[]>();
							// Each Base64Binary text the loop collects is decoded to its own byte
							// array, so oomqb holds one array per collected certificate.
							// MSExchangeCertificate below fills gcmoy the same way.
							while (this.ugqqb(smimeCertificatesReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && smimeCertificatesReader.LocalName == "Base64Binary")
								{
									smimeCertificatesReader.Read();
									string text = smimeCertificatesReader.Value;
									smimeCertificates.Add(Convert.FromBase64String(text));
								}
								this.dspjo(smimeCertificatesReader);
							}
							contact.oomqb = smimeCertificates.ToArray();
							break;
						}
						case "MSExchangeCertificate":
						{
							System.Xml.XmlReader exchangeCertificatesReader = reader.ReadSubtree();
							List<byte[]> exchangeCertificates = new List<byte[]>();
							while (this.ugqqb(exchangeCertificatesReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && exchangeCertificatesReader.LocalName == "Base64Binary")
								{
									exchangeCertificatesReader.Read();
									string text = exchangeCertificatesReader.Value;
									exchangeCertificates.Add(Convert.FromBase64String(text));
								}
								this.dspjo(exchangeCertificatesReader);
							}
							contact.gcmoy = exchangeCertificates.ToArray();
							break;
						}
						case "DirectoryId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								contact.urznl = value;
							}
							break;
						case "ManagerMailbox":
							// ManagerMailbox is read as one object into mfasp by the reader from
							// vnlgl.rribo. DirectReports below instead gathers Mailbox results
							// from fdtya.csgpj's reader into the array kdmxs.
							this.managerMailboxReader = vnlgl.rribo("ManagerMailbox");
							contact.mfasp = this.managerMailboxReader.vynbh(reader.ReadSubtree());
							this.fpeku(reader, "ManagerMailbox");
							break;
						case "DirectReports":
						{
							System.Xml.XmlReader directReportsReader = reader.ReadSubtree();
							List<yblud> directReports = new List<yblud>();
							while (this.ugqqb(directReportsReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && directReportsReader.LocalName == "Mailbox")
								{
									this.mailboxReader = fdtya.csgpj("Mailbox");
									directReports.Add(this.mailboxReader.vynbh(directReportsReader.ReadSubtree()));
									this.fpeku(reader, "Mailbox");
								}
								this.dspjo(directReportsReader);
							}
							contact.kdmxs = directReports.ToArray();
							break;
						}
						default:
							// Any other name goes to itemReader with the same reader position and
							// the same contact. Fields that dcqtc shares with the item type are
							// therefore filled there.
							this.itemReader.sblzi(reader, contact);
							break;
					}
				}
				// rvymr decides whether dspjo runs after each node. When kqgdt returns false, the
				// contact is complete.
				if (this.rvymr)
				{
					this.dspjo(reader);
				}
				if (!this.kqgdt(reader))
				{
					break;
				}
			}
		}

		private ddgab itemReader;

		/// <summary>
		/// These sub-reader fields are reassigned every time their element appears and hold the
		/// last reader used. Each is set just before its first use in sblzi.
		/// </summary>
		private CompleteNameReader completeNameReader;

		private EmailAddressEntryReader emailAddressReader;

		private PhysicalAddressEntryReader physicalAddressReader;

		private PhoneNumberEntryReader phoneNumberReader;

		private ImAddressEntryReader imAddressReader;

		private vnlgl managerMailboxReader;

		private fdtya mailboxReader;
	}
}
