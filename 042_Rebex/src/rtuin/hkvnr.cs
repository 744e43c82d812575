/*
 * Fills a hewiz object from an XML element by walking its child nodes with an XmlReader and
 * assigning each recognised child by local name. Plain text children are copied as strings or
 * converted through Convert or small static helpers. List-valued children are read through
 * ReadSubtree and collected into arrays. Nested structures go to per-type deserializers obtained
 * from static factory methods. Names with no matching case are passed, with the same reader and
 * target, to a fehph instance built in the constructor, and gpeow reuses whatever tjugs.dcvcu
 * returns for the element name before constructing a new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace rtuin
{
	/// <summary>
	/// Contact
	/// </summary>
	internal class hkvnr : dlzjm<hewiz>
	{
		/// <summary>
		/// Returns the instance tjugs.dcvcu yields for this element name; only when that is null is
		/// a new one constructed and passed to tjugs.bxkbt before being returned.
		/// </summary>
		public static hkvnr gpeow(string elementName)
		{
			var obj = tjugs.dcvcu<hkvnr>(elementName);
			if (obj == null)
			{
				obj = new hkvnr(elementName);
				tjugs.bxkbt(obj);
			}
			return obj;
		}

		/// <summary>
		/// Receives every element whose local name matches no case in pnnag; it is built once in
		/// the constructor and reused for each such element.
		/// </summary>
		private fehph baseDeserializer;
		/// <summary>
		/// These deserializer fields are reassigned from their factories each time a matching
		/// element is met, so each keeps only the one used last, and each is read only inside the
		/// case that assigns it.
		/// </summary>
		private veqza completeNameDeserializer;
		private dodux emailAddressDeserializer;
		private hxjed physicalAddressDeserializer;
		private kjrjx phoneNumberDeserializer;
		private engyz imAddressDeserializer;
		private syuxl managerMailboxDeserializer;
		private bysvl directReportDeserializer;

		public hkvnr(string elementName)
			: base(elementName)
		{
			// The fallback comes from fehph.geucr with a null argument, unlike the nested
			// deserializers, which are fetched by element name inside pnnag.
			this.baseDeserializer = fehph.geucr(null);
		}

		/// <summary>
		/// Reads the children of the current element into rebexObj, overwriting the field of each
		/// element that appears; fields of absent elements keep their earlier values. Each pass
		/// handles one node, and the inherited lbfyj, kauyc, tmjpg and xjgse position the reader
		/// and decide when to stop.
		/// </summary>
		public override void pnnag(XmlReader reader, hewiz rebexObj)
		{
			if (lbfyj(reader))
				kauyc(reader);
			do
			{
				// Only element and attribute nodes are matched by name; text, end-element and
				// other nodes go straight to the tmjpg check.
				switch (reader.NodeType)
				{
					case XmlNodeType.Element:
					case XmlNodeType.Attribute:
						{
							switch (reader.LocalName)
							{
								case "FileAs":
									string fileAs;
									// A self-closing element such as <FileAs/> is skipped and
									// leaves the field unchanged. Otherwise Read moves to the
									// content node and its Value is taken, so
									// <FileAs>Smith</FileAs> stores "Smith", while
									// <FileAs></FileAs> reaches the end tag and stores an empty
									// string. The other simple cases follow the same pattern.
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									fileAs = reader.Value;
									rebexObj.eutqd = fileAs;
									break;
								case "FileAsMapping":
									string fileAsMapping;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									fileAsMapping = reader.Value;
									// oojop.dlbum converts the text, and eakvh is set to true only
									// on this path, so it records that a FileAsMapping value was
									// read; Birthday, ContactSource, PostalAddressIndex,
									// WeddingAnniversary and HasPicture use the same
									// value-plus-flag pairing.
									rebexObj.tcvzc = oojop.dlbum(fileAsMapping);
									rebexObj.eakvh = true;
									break;
								case "DisplayName":
									string displayName;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									displayName = reader.Value;
									rebexObj.pvlgx = displayName;
									break;
								case "GivenName":
									string givenName;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									givenName = reader.Value;
									rebexObj.vkgjm = givenName;
									break;
								case "Initials":
									string initials;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									initials = reader.Value;
									rebexObj.gtkri = initials;
									break;
								case "MiddleName":
									string middleName;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									middleName = reader.Value;
									rebexObj.neqcs = middleName;
									break;
								case "Nickname":
									string nickname;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									nickname = reader.Value;
									rebexObj.mmewc = nickname;
									break;
								case "CompleteName":
									// The nested structure is parsed from a subtree reader limited
									// to this element, using the veqza deserializer fetched for
									// the name CompleteName; bhzob is then called on the outer
									// reader with the same name.
									this.completeNameDeserializer = veqza.rfyeq("CompleteName");
									rebexObj.rssqs = this.completeNameDeserializer.wfwje(reader.ReadSubtree());
									this.bhzob(reader, "CompleteName");
									break;
								case "CompanyName":
									string companyName;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									companyName = reader.Value;
									rebexObj.reqmv = companyName;
									break;
								case "EmailAddresses":
									// List elements are read through a subtree reader. Each pass
									// checks rzhry on it, parses an Entry child from its own
									// nested subtree, and then advances with kauyc. Children with
									// other names are passed over without being stored.
									var emailAddressesReader = reader.ReadSubtree();
									List<qhyxo> emailAddresses = new List<qhyxo>();
									while (!this.rzhry(emailAddressesReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											switch (emailAddressesReader.LocalName)
											{
												case "Entry":
													this.emailAddressDeserializer = dodux.dawul("Entry");
													// Each Entry is parsed by the deserializer
													// dodux.dawul returns for that name, and the result
													// is appended in document order.
													emailAddresses.Add(this.emailAddressDeserializer.wfwje(emailAddressesReader.ReadSubtree()));
													this.bhzob(reader, "Entry");
													break;
											}
										}
										kauyc(emailAddressesReader);
									}
									// The array replaces any earlier value even when no Entry was
									// found, so an EmailAddresses element without entries yields
									// an empty array, not null.
									rebexObj.iopaq = emailAddresses.ToArray();
									break;
								case "PhysicalAddresses":
									var physicalAddressesReader = reader.ReadSubtree();
									List<rwxcr> physicalAddresses = new List<rwxcr>();
									while (!this.rzhry(physicalAddressesReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											switch (physicalAddressesReader.LocalName)
											{
												case "Entry":
													this.physicalAddressDeserializer = hxjed.bpkvt("Entry");
													physicalAddresses.Add(this.physicalAddressDeserializer.wfwje(physicalAddressesReader.ReadSubtree()));
													this.bhzob(reader, "Entry");
													break;
											}
										}
										kauyc(physicalAddressesReader);
									}
									// As with email addresses, an element without Entry children
									// stores an empty array.
									rebexObj.erput = physicalAddresses.ToArray();
									break;
								case "PhoneNumbers":
									var phoneNumbersReader = reader.ReadSubtree();
									List<bnurv> phoneNumbers = new List<bnurv>();
									while (!this.rzhry(phoneNumbersReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											switch (phoneNumbersReader.LocalName)
											{
												case "Entry":
													this.phoneNumberDeserializer = kjrjx.ihngj("Entry");
													phoneNumbers.Add(this.phoneNumberDeserializer.wfwje(phoneNumbersReader.ReadSubtree()));
													this.bhzob(reader, "Entry");
													break;
											}
										}
										kauyc(phoneNumbersReader);
									}
									// Phone numbers follow the same subtree pattern, with kjrjx
									// supplying the deserializer for each Entry.
									rebexObj.bmbps = phoneNumbers.ToArray();
									break;
								case "AssistantName":
									string assistantName;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									assistantName = reader.Value;
									rebexObj.vcsei = assistantName;
									break;
								case "Birthday":
									string birthday;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									birthday = reader.Value;
									// Convert.ToDateTime parses with the current culture's rules.
									// Text it cannot read throws FormatException before patyf is
									// assigned, so patyf becomes true only after a successful
									// conversion.
									rebexObj.xtmrv = Convert.ToDateTime(birthday);
									rebexObj.patyf = true;
									break;
								case "BusinessHomePage":
									string businessHomePage;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									businessHomePage = reader.Value;
									rebexObj.reold = businessHomePage;
									break;
								case "Children":
									// Each String child contributes the Value of the node read
									// right after its start tag, appended in document order;
									// children with other names are ignored.
									var childrenReader = reader.ReadSubtree();
									List<string> children = new List<string>();
									while (!this.rzhry(childrenReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											switch (childrenReader.LocalName)
											{
												case "String":
													childrenReader.Read();
													string child = childrenReader.Value;
													children.Add(child);
													break;
											}
										}
										kauyc(childrenReader);
									}
									rebexObj.hvpvi = children.ToArray();
									break;
								case "Companies":
									// Companies uses the same String-per-item pattern as Children.
									var companiesReader = reader.ReadSubtree();
									List<string> companies = new List<string>();
									while (!this.rzhry(companiesReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											switch (companiesReader.LocalName)
											{
												case "String":
													companiesReader.Read();
													string company = companiesReader.Value;
													companies.Add(company);
													break;
											}
										}
										kauyc(companiesReader);
									}
									rebexObj.kbyyr = companies.ToArray();
									break;
								case "ContactSource":
									string contactSource;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									contactSource = reader.Value;
									// mcfcx.hxwbe converts the text, and orgfp is set to true only
									// after it returns.
									rebexObj.yefop = mcfcx.hxwbe(contactSource);
									rebexObj.orgfp = true;
									break;
								case "Department":
									string department;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									department = reader.Value;
									rebexObj.vqazs = department;
									break;
								case "Generation":
									string generation;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									generation = reader.Value;
									rebexObj.mymuj = generation;
									break;
								case "ImAddresses":
									var imAddressesReader = reader.ReadSubtree();
									List<ockgk> imAddresses = new List<ockgk>();
									while (!this.rzhry(imAddressesReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											switch (imAddressesReader.LocalName)
											{
												case "Entry":
													// ImAddresses entries are parsed with the
													// deserializer engyz.uemle returns and collected
													// like the other Entry lists.
													this.imAddressDeserializer = engyz.uemle("Entry");
													imAddresses.Add(this.imAddressDeserializer.wfwje(imAddressesReader.ReadSubtree()));
													this.bhzob(reader, "Entry");
													break;
											}
										}
										kauyc(imAddressesReader);
									}
									rebexObj.pixcf = imAddresses.ToArray();
									break;
								case "JobTitle":
									string jobTitle;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									jobTitle = reader.Value;
									rebexObj.gzvlc = jobTitle;
									break;
								case "Manager":
									string manager;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									manager = reader.Value;
									rebexObj.fogqs = manager;
									break;
								case "Mileage":
									string mileage;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									mileage = reader.Value;
									rebexObj.suvpj = mileage;
									break;
								case "OfficeLocation":
									string officeLocation;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									officeLocation = reader.Value;
									rebexObj.xvtoc = officeLocation;
									break;
								case "PostalAddressIndex":
									string postalAddressIndex;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									postalAddressIndex = reader.Value;
									// aygkj.znzub converts the index text, and jqews is set only
									// after that conversion returns.
									rebexObj.hidjh = aygkj.znzub(postalAddressIndex);
									rebexObj.jqews = true;
									break;
								case "Profession":
									string profession;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									profession = reader.Value;
									rebexObj.axaca = profession;
									break;
								case "SpouseName":
									string spouseName;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									spouseName = reader.Value;
									rebexObj.gsfhi = spouseName;
									break;
								case "Surname":
									string surname;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									surname = reader.Value;
									rebexObj.yvqcn = surname;
									break;
								case "WeddingAnniversary":
									string weddingAnniversary;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									weddingAnniversary = reader.Value;
									// This uses the same culture-dependent parsing as Birthday,
									// with nqoyf set only on success.
									rebexObj.jvbsm = Convert.ToDateTime(weddingAnniversary);
									rebexObj.nqoyf = true;
									break;
								case "HasPicture":
									string hasPicture;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									hasPicture = reader.Value;
									// Convert.ToBoolean accepts "true" or "false" in any letter
									// case, with surrounding whitespace. Text such as "1" throws
									// FormatException before rbauh is set.
									rebexObj.tlqma = Convert.ToBoolean(hasPicture);
									rebexObj.rbauh = true;
									break;
								case "PhoneticFullName":
									string phoneticFullName;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									phoneticFullName = reader.Value;
									rebexObj.cuhas = phoneticFullName;
									break;
								case "PhoneticFirstName":
									string phoneticFirstName;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									phoneticFirstName = reader.Value;
									rebexObj.shmcw = phoneticFirstName;
									break;
								case "PhoneticLastName":
									string phoneticLastName;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									phoneticLastName = reader.Value;
									rebexObj.bmrrh = phoneticLastName;
									break;
								case "Alias":
									string alias;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									alias = reader.Value;
									rebexObj.daswg = alias;
									break;
								case "Notes":
									string notes;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									notes = reader.Value;
									rebexObj.jdxww = notes;
									break;
								case "Photo":
									string photo;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									photo = reader.Value;
									// The text is decoded from Base64, so "AQID" becomes the three
									// bytes 1, 2, 3; text that is not valid Base64 throws
									// FormatException.
									rebexObj.nvlbp = Convert.FromBase64String(photo);
									break;
								case "UserSMIMECertificate":
									// Each Base64Binary child is decoded into its own byte array,
									// in document order; other child names are ignored, and no
									// children gives an empty array.
									var userCertificatesReader = reader.ReadSubtree();
									List<byte[]> userCertificates = new List<byte[]>();
									while (!this.rzhry(userCertificatesReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											switch (userCertificatesReader.LocalName)
											{
												case "Base64Binary":
													userCertificatesReader.Read();
													string userCertificate = userCertificatesReader.Value;
													userCertificates.Add(Convert.FromBase64String(userCertificate));
													break;
											}
										}
										kauyc(userCertificatesReader);
									}
									rebexObj.sgrgp = userCertificates.ToArray();
									break;
								case "MSExchangeCertificate":
									// The decoding matches UserSMIMECertificate, but the result is
									// stored in pqmtb.
									var exchangeCertificatesReader = reader.ReadSubtree();
									List<byte[]> exchangeCertificates = new List<byte[]>();
									while (!this.rzhry(exchangeCertificatesReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											switch (exchangeCertificatesReader.LocalName)
											{
												case "Base64Binary":
													exchangeCertificatesReader.Read();
													string exchangeCertificate = exchangeCertificatesReader.Value;
													exchangeCertificates.Add(Convert.FromBase64String(exchangeCertificate));
													break;
											}
										}
										kauyc(exchangeCertificatesReader);
									}
									rebexObj.pqmtb = exchangeCertificates.ToArray();
									break;
								case "DirectoryId":
									string directoryId;
									if (reader.IsEmptyElement)
										break;
									reader.Read();
									directoryId = reader.Value;
									rebexObj.vltph = directoryId;
									break;
								case "ManagerMailbox":
									this.managerMailboxDeserializer = syuxl.djocb("ManagerMailbox");
									// ManagerMailbox is parsed like CompleteName, using the
									// deserializer syuxl.djocb returns for ManagerMailbox.
									rebexObj.cqsuk = this.managerMailboxDeserializer.wfwje(reader.ReadSubtree());
									this.bhzob(reader, "ManagerMailbox");
									break;
								case "DirectReports":
									// Unlike the Entry lists, this one matches Mailbox children,
									// and bysvl.aqfky supplies the deserializer for each one.
									var directReportsReader = reader.ReadSubtree();
									List<ewjhr> directReports = new List<ewjhr>();
									while (!this.rzhry(directReportsReader))
									{
										if (reader.NodeType == XmlNodeType.Element)
										{
											switch (directReportsReader.LocalName)
											{
												case "Mailbox":
													this.directReportDeserializer = bysvl.aqfky("Mailbox");
													directReports.Add(this.directReportDeserializer.wfwje(directReportsReader.ReadSubtree()));
													this.bhzob(reader, "Mailbox");
													break;
											}
										}
										kauyc(directReportsReader);
									}
									rebexObj.adnyg = directReports.ToArray();
									break;
								default:
									// Any unmatched element or attribute name goes to fehph's
									// pnnag with the same reader and target, and that deserializer
									// decides how it is handled.
									this.baseDeserializer.pnnag(reader, rebexObj);
									break;
							}
						}
						break;
				}
				// tmjpg is inherited from the base type. When it is set, kauyc is applied after
				// each node, before xjgse decides whether another pass follows.
				if (this.tmjpg)
					kauyc(reader);
			}
			while (this.xjgse(reader));
		}
	}
}
