/*
 * Fills an existing bmfbt object from XML read through an XmlReader. GetSerializer finds a
 * PersonaSerializer registered under an element name through ldtsy, or builds and registers one.
 * sblzi then loops over the reader and asks kqgdt after each node whether to continue. Each
 * element or attribute whose local name has a case is written onto one field of the target. Plain
 * text values are copied from the node after the start tag, CreationTime and RelevanceScore are
 * converted and paired with a set flag, single nested objects go to a helper serializer through a
 * subtree reader, and wrapper elements become arrays by looping over a subtree reader and passing
 * each matching item child to that item's serializer. Names without a case are passed over, and
 * moving between nodes is left to the inherited members qlyhz, dspjo, ugqqb, fpeku, rvymr and
 * kqgdt.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace gnyis
{
	/// <summary>
	/// Serializer bound to one element name, which is passed unchanged to the zfvls&lt;bmfbt&gt;
	/// base. Its one override, sblzi, fills a bmfbt object supplied by the caller rather than
	/// creating one.
	/// </summary>
	internal class PersonaSerializer : zfvls<bmfbt>
	{
		/// <summary>
		/// Holds the pdglg instance most recently returned by pdglg.gkopz. It is reassigned each
		/// time a PersonaId element is read, so it carries nothing from one read to the next, and
		/// it stays null until the first such element.
		/// </summary>
		private pdglg personaIdSerializer;
		/// <summary>
		/// Assigned from wxzdj.lfgsw for every BodyContentAttributedValue item inside Bodies, so
		/// after a call it refers to the instance handed out for the last item.
		/// </summary>
		private wxzdj bodySerializer;
		/// <summary>
		/// Shared by two cases: the single EmailAddress element and each Address item of
		/// EmailAddresses. Both assign it, but they pass different element names to fdtya.csgpj.
		/// </summary>
		private fdtya emailAddressSerializer;
		private eeywh phoneNumberSerializer;
		private gicny folderIdSerializer;
		private urzie attributionSerializer;
		/// <summary>
		/// Reassigned by every list whose items are StringAttributedValue elements, from
		/// DisplayNames through Locations. All of them ask cnzid.ktnwy for the same element name.
		/// </summary>
		private cnzid stringValueSerializer;
		/// <summary>
		/// Reassigned by every phone and fax list, each time with the fixed name
		/// PhoneNumberAttributedValue passed to agtjj.kuwrd.
		/// </summary>
		private agtjj phoneValueSerializer;
		private hmxme emailValueSerializer;
		private iyykw postalAddressValueSerializer;
		/// <summary>
		/// Used only by the Children case, which is the one list whose items are
		/// StringArrayAttributedValue.
		/// </summary>
		private tbmtu stringArrayValueSerializer;
		/// <summary>
		/// Used only by the ExtendedProperties case.
		/// </summary>
		private vmuln extendedPropertyValueSerializer;

		/// <summary>Returns the registered instance of the <see cref="PersonaSerializer" /> class, creating it when missing.</summary>
		/// <param name="name">Name of the element.</param>
		public static PersonaSerializer GetSerializer(string name)
		{
			// Looks up a PersonaSerializer registered under the given element name through the
			// generic ldtsy.mchvn. A null result is the only case that leads to creating one here.
			PersonaSerializer serializer = ldtsy.mchvn<PersonaSerializer>(name);
			if (serializer == null)
			{
				serializer = new PersonaSerializer(name);
				// The new instance is passed to ldtsy.pqxye before it is returned, so the object
				// the caller receives is the one that was registered.
				ldtsy.pqxye(serializer);
			}
			// Both paths return a non-null instance. A lookup hit skips construction and
			// registration.
			return serializer;
		}

		/// <summary>Initializes a new instance of the <see cref="PersonaSerializer" /> class.</summary>
		/// <param name="name">Name of the element.</param>
		public PersonaSerializer(string name) : base(name)
		{
		}

		/// <summary>
		/// <para>Reads the contents of the XML element/attribute located at the current position of XmlReader</para>
		/// <para>and fills the deserialized object.</para>
		/// </summary>
		/// <param name="source">An <see cref="XmlReader" /> used to read XML.</param>
		/// <param name="s">
		/// <para>Deserialized object.</para>
		/// </param> 
		/// <remarks>
		/// <para><see cref="XmlReader" /> needs to be properly positioned on a start of an XML element or an attribute</para>
		/// <para>that is being deserialized. After calling this method the position is undefined.</para>
		/// </remarks>
		public override void sblzi(XmlReader source, bmfbt s)
		{
			// Runs once, before the loop. When the inherited qlyhz test holds for the reader,
			// dspjo is applied, so the first pass of the loop sees the node the reader stands on
			// after that call rather than the entry node.
			if (qlyhz(source)) { dspjo(source); }

			// A do-while makes sure the current node is examined at least once. kqgdt(source) is
			// consulted only after each node has been handled, and a false result ends the method
			// with s holding whichever fields were matched.
			do
			{
				// Text, whitespace, end tags, comments and other node kinds skip the switch but
				// still reach the trailing rvymr check. They use up one loop pass and change
				// nothing in s.
				if (source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute)
				{
					// LocalName drops any namespace prefix, so a prefixed element and an
					// unprefixed one with the same local part reach the same case. The namespace
					// URI is never checked.
					string attrName = source.LocalName;
					// A string switch matches ordinally and is case-sensitive: PersonaId matches,
					// personaId does not. A name with no case falls through and leaves s
					// untouched. A name that appears twice has its later occurrence overwrite the
					// field set by the earlier one.
					switch (attrName)
					{
						case "PersonaId":
							// Single nested object: the gkopz factory supplies a serializer named
							// after the element, and vynbh reads from a subtree reader confined to
							// this element and its descendants. The result replaces s.rmbxg, and
							// fpeku then receives the outer reader and the same name after the
							// nested read.
							personaIdSerializer = pdglg.gkopz("PersonaId");
							s.rmbxg = personaIdSerializer.vynbh(source.ReadSubtree());
							fpeku(source, "PersonaId");
							break;

						case "PersonaType":
							// Only the self-closing form, such as <PersonaType/>, counts as empty,
							// and then s.dvfdm keeps its previous value. An open and close pair
							// with nothing between is not empty: Read lands on the end tag, whose
							// Value is an empty string, and that empty string is stored.
							if (!source.IsEmptyElement)
							{
								// Read steps from the start tag to its first child. For ordinary
								// text content that child is the text node, so Value yields the
								// element's text. Only that first child is taken, so text split by
								// a comment or a CDATA section gives just the first piece.
								source.Read();
								string personaType = source.Value;
								s.dvfdm = personaType;
							}
							break;

						// Same text pattern as PersonaType, stored in s.iorkd. The value is not
						// checked here, so any text is accepted.
						case "PersonaObjectStatus":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string objectStatus = source.Value;
								s.iorkd = objectStatus;
							}
							break;

						// Convert.ToDateTime parses with the current thread culture, so the same
						// text can give different values, or fail, under different cultures. Text
						// that cannot be parsed, including the empty string from an open and close
						// pair with no content, throws FormatException, which leaves the method
						// with s partly filled.
						case "CreationTime":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string creationTime = source.Value;
								s.wyeho = Convert.ToDateTime(creationTime);
								// The zmavh flag is raised only after the conversion succeeds. It
								// stays as it was both for a self-closing element and when parsing
								// throws, so a true flag always comes with a converted value in
								// s.wyeho.
								s.zmavh = true;
							}
							break;

						case "Bodies":
							// Wrapper pattern used by every list case below. ReadSubtree gives a
							// reader that starts before the Bodies element and reports end of
							// input after its end tag, so the item loop cannot run on into the
							// parent's later siblings. Items are gathered in document order and
							// turned into an array once the loop ends.
							XmlReader bodiesReader = source.ReadSubtree();
							List<avcfr> bodies = new List<avcfr>();
							// ugqqb decides, for the subtree reader, whether another pass runs. If
							// it returns false on the first call, the body never runs and the
							// resulting array is empty.
							while (ugqqb(bodiesReader))
							{
								// An item is read only when the node type check on source reports
								// an element and the subtree reader's local name is exactly
								// BodyContentAttributedValue. Other children inside Bodies are not
								// deserialized and only reach dspjo.
								if (source.NodeType == XmlNodeType.Element && bodiesReader.LocalName == "BodyContentAttributedValue")
								{
									// Each item triggers a new factory call with the fixed item
									// name, and the result is stored in the field. Its vynbh
									// receives a further subtree limited to that one item, so the
									// nested read stops at the item's end tag.
									bodySerializer = wxzdj.lfgsw("BodyContentAttributedValue");
									bodies.Add(bodySerializer.vynbh(bodiesReader.ReadSubtree()));
									fpeku(source, "BodyContentAttributedValue");
								}
								// dspjo runs on the subtree reader on every pass, whether or not
								// the current node was an item.
								dspjo(bodiesReader);
							}
							// The array is assigned even when no item matched, so a Bodies wrapper
							// that is present but empty gives s.uqflv a zero-length array, while a
							// document with no Bodies element leaves the field as it was. Example:
							// two BodyContentAttributedValue children plus one unrelated child
							// give an array of length 2.
							s.uqflv = bodies.ToArray();
							break;

						// The sort-key cases from here through WorkCitySortKey each copy raw text
						// into their own field. None of them builds a key from other fields, so
						// s.xmdjp holds exactly what the document sent, even if it does not agree
						// with GivenName or Surname.
						case "DisplayNameFirstLastSortKey":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string firstLastSortKey = source.Value;
								s.xmdjp = firstLastSortKey;
							}
							break;

						case "DisplayNameLastFirstSortKey":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string lastFirstSortKey = source.Value;
								s.npvgr = lastFirstSortKey;
							}
							break;

						case "CompanyNameSortKey":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string companyNameSortKey = source.Value;
								s.osdbb = companyNameSortKey;
							}
							break;

						// HomeCitySortKey and HomeCity are separate cases that write s.wsptd and
						// s.mjivu. Reading one never fills the other.
						case "HomeCitySortKey":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string homeCitySortKey = source.Value;
								s.wsptd = homeCitySortKey;
							}
							break;

						case "WorkCitySortKey":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string workCitySortKey = source.Value;
								s.ljucy = workCitySortKey;
							}
							break;

						// Header text is stored as received in s.ofooc. As with every plain-text
						// case, only the first child node is taken.
						case "DisplayNameFirstLastHeader":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string firstLastHeader = source.Value;
								s.ofooc = firstLastHeader;
							}
							break;

						case "DisplayNameLastFirstHeader":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string lastFirstHeader = source.Value;
								s.kblvv = lastFirstHeader;
							}
							break;

						// The single DisplayName string goes to s.kynxu, while the DisplayNames
						// wrapper further down fills the separate array s.zxisr. A document may
						// carry both, and neither replaces the other.
						case "DisplayName":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string displayName = source.Value;
								s.kynxu = displayName;
							}
							break;

						case "DisplayNameFirstLast":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string displayNameFirstLast = source.Value;
								s.djdgt = displayNameFirstLast;
							}
							break;

						case "DisplayNameLastFirst":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string displayNameLastFirst = source.Value;
								s.dfapo = displayNameLastFirst;
							}
							break;

						// FileAs and FileAsId are plain text here, but their plural forms FileAses
						// and FileAsIds are read as StringAttributedValue arrays into other
						// fields.
						case "FileAs":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string fileAs = source.Value;
								s.vyxjc = fileAs;
							}
							break;

						case "FileAsId":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string fileAsId = source.Value;
								s.kvjuj = fileAsId;
							}
							break;

						case "DisplayNamePrefix":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string displayNamePrefix = source.Value;
								s.xhhcr = displayNamePrefix;
							}
							break;

						// The name-part cases from GivenName through Nickname fill single strings.
						// Their wrapper counterparts below, such as GivenNames and Surnames, fill
						// arrays, and the two forms never write to each other's fields.
						case "GivenName":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string givenName = source.Value;
								s.pfkfd = givenName;
							}
							break;

						case "MiddleName":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string middleName = source.Value;
								s.raoqk = middleName;
							}
							break;

						case "Surname":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string surname = source.Value;
								s.cuwmq = surname;
							}
							break;

						case "Generation":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string generation = source.Value;
								s.tdnfv = generation;
							}
							break;

						case "Nickname":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string nickname = source.Value;
								s.zypfa = nickname;
							}
							break;

						// The three Yomi text cases fill s.lwvsy, s.xorsl and s.smogy.
						// YomiCompanyNames, YomiFirstNames and YomiLastNames fill different array
						// fields.
						case "YomiCompanyName":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string yomiCompanyName = source.Value;
								s.lwvsy = yomiCompanyName;
							}
							break;

						case "YomiFirstName":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string yomiFirstName = source.Value;
								s.xorsl = yomiFirstName;
							}
							break;

						case "YomiLastName":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string yomiLastName = source.Value;
								s.smogy = yomiLastName;
							}
							break;

						// Title text lands in s.epqox. The Titles wrapper fills s.ypqls
						// separately.
						case "Title":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string title = source.Value;
								s.epqox = title;
							}
							break;

						case "Department":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string department = source.Value;
								s.ovpfa = department;
							}
							break;

						case "CompanyName":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string companyName = source.Value;
								s.uzfiz = companyName;
							}
							break;

						// Location text goes to s.emcwn. The Locations wrapper near the end of the
						// switch fills the array s.rjmat instead.
						case "Location":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string location = source.Value;
								s.emcwn = location;
							}
							break;

						// A single nested address is read through fdtya.csgpj under the name
						// EmailAddress and stored in s.dwfmd. The EmailAddresses case below uses
						// the same factory type but asks for the name Address, and it produces an
						// array of yblud in s.yyqqj.
						case "EmailAddress":
							emailAddressSerializer = fdtya.csgpj("EmailAddress");
							s.dwfmd = emailAddressSerializer.vynbh(source.ReadSubtree());
							fpeku(source, "EmailAddress");
							break;

						// Only children named Address are collected here. An EmailAddress element
						// nested inside this wrapper does not match the loop's name test and is
						// skipped.
						case "EmailAddresses":
							XmlReader emailAddressesReader = source.ReadSubtree();
							List<yblud> emailAddresses = new List<yblud>();
							while (ugqqb(emailAddressesReader))
							{
								if (source.NodeType == XmlNodeType.Element && emailAddressesReader.LocalName == "Address")
								{
									emailAddressSerializer = fdtya.csgpj("Address");
									emailAddresses.Add(emailAddressSerializer.vynbh(emailAddressesReader.ReadSubtree()));
									fpeku(source, "Address");
								}
								dspjo(emailAddressesReader);
							}
							s.yyqqj = emailAddresses.ToArray();
							break;

						// One nested phone number is read by the serializer from eeywh.ajknb. The
						// phone list cases further down use agtjj and zdkgs items, so the single
						// PhoneNumber and the lists are kept in unrelated fields.
						case "PhoneNumber":
							phoneNumberSerializer = eeywh.ajknb("PhoneNumber");
							s.kvgqf = phoneNumberSerializer.vynbh(source.ReadSubtree());
							fpeku(source, "PhoneNumber");
							break;

						// ImAddress text fills s.pftpk. ImAddresses, ImAddresses2 and ImAddresses3
						// each fill their own array, and none of them touches this field.
						case "ImAddress":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string imAddress = source.Value;
								s.pftpk = imAddress;
							}
							break;

						case "HomeCity":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string homeCity = source.Value;
								s.mjivu = homeCity;
							}
							break;

						case "WorkCity":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string workCity = source.Value;
								s.ajwft = workCity;
							}
							break;

						// Convert.ToInt32 accepts an optional sign, decimal digits and surrounding
						// whitespace, so " 42 " becomes 42 and "-7" becomes -7. "3.5" or an empty
						// body throws FormatException, and a value above Int32.MaxValue, such as
						// 3000000000, throws OverflowException.
						case "RelevanceScore":
							if (!source.IsEmptyElement)
							{
								source.Read();
								string relevanceScore = source.Value;
								s.cswgk = Convert.ToInt32(relevanceScore);
								// As with CreationTime, the tlbom flag is set only after the
								// conversion returns, so a failed parse never leaves it set
								// alongside a default s.cswgk.
								s.tlbom = true;
							}
							break;

						// Collects FolderId children as caarj values through gicny.dsfsd,
						// following the same wrapper pattern as Bodies.
						case "FolderIds":
							XmlReader folderIdsReader = source.ReadSubtree();
							List<caarj> folderIds = new List<caarj>();
							while (ugqqb(folderIdsReader))
							{
								if (source.NodeType == XmlNodeType.Element && folderIdsReader.LocalName == "FolderId")
								{
									folderIdSerializer = gicny.dsfsd("FolderId");
									folderIds.Add(folderIdSerializer.vynbh(folderIdsReader.ReadSubtree()));
									fpeku(source, "FolderId");
								}
								dspjo(folderIdsReader);
							}
							// Assigned even when empty, so s.cmnbe becomes a zero-length array for
							// an empty FolderIds element.
							s.cmnbe = folderIds.ToArray();
							break;

						// Attribution children become fixlp values through urzie.phqzl and are
						// stored in s.nzfip in document order.
						case "Attributions":
							XmlReader attributionsReader = source.ReadSubtree();
							List<fixlp> attributions = new List<fixlp>();
							while (ugqqb(attributionsReader))
							{
								if (source.NodeType == XmlNodeType.Element && attributionsReader.LocalName == "Attribution")
								{
									attributionSerializer = urzie.phqzl("Attribution");
									attributions.Add(attributionSerializer.vynbh(attributionsReader.ReadSubtree()));
									fpeku(source, "Attribution");
								}
								dspjo(attributionsReader);
							}
							s.nzfip = attributions.ToArray();
							break;

						// First of the StringAttributedValue lists. Each of them filters for the
						// same item name and uses cnzid.ktnwy, so which field of s receives an
						// item depends only on the wrapper element it sits in.
						case "DisplayNames":
							XmlReader displayNamesReader = source.ReadSubtree();
							List<ywjkl> displayNames = new List<ywjkl>();
							while (ugqqb(displayNamesReader))
							{
								if (source.NodeType == XmlNodeType.Element && displayNamesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									displayNames.Add(stringValueSerializer.vynbh(displayNamesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(displayNamesReader);
							}
							s.zxisr = displayNames.ToArray();
							break;

						case "FileAses":
							XmlReader fileAsesReader = source.ReadSubtree();
							List<ywjkl> fileAses = new List<ywjkl>();
							while (ugqqb(fileAsesReader))
							{
								if (source.NodeType == XmlNodeType.Element && fileAsesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									fileAses.Add(stringValueSerializer.vynbh(fileAsesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(fileAsesReader);
							}
							s.cwokj = fileAses.ToArray();
							break;

						// Items here are ywjkl values from the same string serializer as the other
						// StringAttributedValue lists, not a separate identifier type, and they
						// fill s.bzvgs.
						case "FileAsIds":
							XmlReader fileAsIdsReader = source.ReadSubtree();
							List<ywjkl> fileAsIds = new List<ywjkl>();
							while (ugqqb(fileAsIdsReader))
							{
								if (source.NodeType == XmlNodeType.Element && fileAsIdsReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									fileAsIds.Add(stringValueSerializer.vynbh(fileAsIdsReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(fileAsIdsReader);
							}
							s.bzvgs = fileAsIds.ToArray();
							break;

						case "DisplayNamePrefixes":
							XmlReader displayNamePrefixesReader = source.ReadSubtree();
							List<ywjkl> displayNamePrefixes = new List<ywjkl>();
							while (ugqqb(displayNamePrefixesReader))
							{
								if (source.NodeType == XmlNodeType.Element && displayNamePrefixesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									displayNamePrefixes.Add(stringValueSerializer.vynbh(displayNamePrefixesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(displayNamePrefixesReader);
							}
							s.ocvpj = displayNamePrefixes.ToArray();
							break;

						case "GivenNames":
							XmlReader givenNamesReader = source.ReadSubtree();
							List<ywjkl> givenNames = new List<ywjkl>();
							while (ugqqb(givenNamesReader))
							{
								if (source.NodeType == XmlNodeType.Element && givenNamesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									givenNames.Add(stringValueSerializer.vynbh(givenNamesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(givenNamesReader);
							}
							s.nolye = givenNames.ToArray();
							break;

						case "MiddleNames":
							XmlReader middleNamesReader = source.ReadSubtree();
							List<ywjkl> middleNames = new List<ywjkl>();
							while (ugqqb(middleNamesReader))
							{
								if (source.NodeType == XmlNodeType.Element && middleNamesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									middleNames.Add(stringValueSerializer.vynbh(middleNamesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(middleNamesReader);
							}
							s.dtwnt = middleNames.ToArray();
							break;

						case "Surnames":
							XmlReader surnamesReader = source.ReadSubtree();
							List<ywjkl> surnames = new List<ywjkl>();
							while (ugqqb(surnamesReader))
							{
								if (source.NodeType == XmlNodeType.Element && surnamesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									surnames.Add(stringValueSerializer.vynbh(surnamesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(surnamesReader);
							}
							s.nppzk = surnames.ToArray();
							break;

						case "Generations":
							XmlReader generationsReader = source.ReadSubtree();
							List<ywjkl> generations = new List<ywjkl>();
							while (ugqqb(generationsReader))
							{
								if (source.NodeType == XmlNodeType.Element && generationsReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									generations.Add(stringValueSerializer.vynbh(generationsReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(generationsReader);
							}
							s.vxsly = generations.ToArray();
							break;

						case "Nicknames":
							XmlReader nicknamesReader = source.ReadSubtree();
							List<ywjkl> nicknames = new List<ywjkl>();
							while (ugqqb(nicknamesReader))
							{
								if (source.NodeType == XmlNodeType.Element && nicknamesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									nicknames.Add(stringValueSerializer.vynbh(nicknamesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(nicknamesReader);
							}
							s.nrcjv = nicknames.ToArray();
							break;

						// Initials has no plain-text counterpart in this switch. Only the wrapper
						// form is recognised, and its array goes to s.ajauv.
						case "Initials":
							XmlReader initialsReader = source.ReadSubtree();
							List<ywjkl> initials = new List<ywjkl>();
							while (ugqqb(initialsReader))
							{
								if (source.NodeType == XmlNodeType.Element && initialsReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									initials.Add(stringValueSerializer.vynbh(initialsReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(initialsReader);
							}
							s.ajauv = initials.ToArray();
							break;

						case "YomiCompanyNames":
							XmlReader yomiCompanyNamesReader = source.ReadSubtree();
							List<ywjkl> yomiCompanyNames = new List<ywjkl>();
							while (ugqqb(yomiCompanyNamesReader))
							{
								if (source.NodeType == XmlNodeType.Element && yomiCompanyNamesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									yomiCompanyNames.Add(stringValueSerializer.vynbh(yomiCompanyNamesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(yomiCompanyNamesReader);
							}
							s.zwouz = yomiCompanyNames.ToArray();
							break;

						case "YomiFirstNames":
							XmlReader yomiFirstNamesReader = source.ReadSubtree();
							List<ywjkl> yomiFirstNames = new List<ywjkl>();
							while (ugqqb(yomiFirstNamesReader))
							{
								if (source.NodeType == XmlNodeType.Element && yomiFirstNamesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									yomiFirstNames.Add(stringValueSerializer.vynbh(yomiFirstNamesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(yomiFirstNamesReader);
							}
							s.yxhfx = yomiFirstNames.ToArray();
							break;

						case "YomiLastNames":
							XmlReader yomiLastNamesReader = source.ReadSubtree();
							List<ywjkl> yomiLastNames = new List<ywjkl>();
							while (ugqqb(yomiLastNamesReader))
							{
								if (source.NodeType == XmlNodeType.Element && yomiLastNamesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									yomiLastNames.Add(stringValueSerializer.vynbh(yomiLastNamesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(yomiLastNamesReader);
							}
							s.kbdvy = yomiLastNames.ToArray();
							break;

						// Phone list pattern: each wrapper from BusinessPhoneNumbers through
						// WorkFaxes collects PhoneNumberAttributedValue items as zdkgs through
						// agtjj.kuwrd. The cases differ only in the field of s that receives the
						// array.
						case "BusinessPhoneNumbers":
							XmlReader businessPhoneNumbersReader = source.ReadSubtree();
							List<zdkgs> businessPhoneNumbers = new List<zdkgs>();
							while (ugqqb(businessPhoneNumbersReader))
							{
								if (source.NodeType == XmlNodeType.Element && businessPhoneNumbersReader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									businessPhoneNumbers.Add(phoneValueSerializer.vynbh(businessPhoneNumbersReader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(businessPhoneNumbersReader);
							}
							s.ahqnh = businessPhoneNumbers.ToArray();
							break;

						// BusinessPhoneNumbers2 is its own case and fills s.wytlp. Exact matching
						// keeps it apart from BusinessPhoneNumbers, and the two arrays are never
						// merged.
						case "BusinessPhoneNumbers2":
							XmlReader businessPhoneNumbers2Reader = source.ReadSubtree();
							List<zdkgs> businessPhoneNumbers2 = new List<zdkgs>();
							while (ugqqb(businessPhoneNumbers2Reader))
							{
								if (source.NodeType == XmlNodeType.Element && businessPhoneNumbers2Reader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									businessPhoneNumbers2.Add(phoneValueSerializer.vynbh(businessPhoneNumbers2Reader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(businessPhoneNumbers2Reader);
							}
							s.wytlp = businessPhoneNumbers2.ToArray();
							break;

						case "HomePhones":
							XmlReader homePhonesReader = source.ReadSubtree();
							List<zdkgs> homePhones = new List<zdkgs>();
							while (ugqqb(homePhonesReader))
							{
								if (source.NodeType == XmlNodeType.Element && homePhonesReader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									homePhones.Add(phoneValueSerializer.vynbh(homePhonesReader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(homePhonesReader);
							}
							s.fkeqv = homePhones.ToArray();
							break;

						// The second home and mobile lists behave like their first counterparts
						// but write s.bccbf and s.plcnr, so a document can fill any combination of
						// the four.
						case "HomePhones2":
							XmlReader homePhones2Reader = source.ReadSubtree();
							List<zdkgs> homePhones2 = new List<zdkgs>();
							while (ugqqb(homePhones2Reader))
							{
								if (source.NodeType == XmlNodeType.Element && homePhones2Reader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									homePhones2.Add(phoneValueSerializer.vynbh(homePhones2Reader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(homePhones2Reader);
							}
							s.bccbf = homePhones2.ToArray();
							break;

						case "MobilePhones":
							XmlReader mobilePhonesReader = source.ReadSubtree();
							List<zdkgs> mobilePhones = new List<zdkgs>();
							while (ugqqb(mobilePhonesReader))
							{
								if (source.NodeType == XmlNodeType.Element && mobilePhonesReader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									mobilePhones.Add(phoneValueSerializer.vynbh(mobilePhonesReader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(mobilePhonesReader);
							}
							s.kteic = mobilePhones.ToArray();
							break;

						case "MobilePhones2":
							XmlReader mobilePhones2Reader = source.ReadSubtree();
							List<zdkgs> mobilePhones2 = new List<zdkgs>();
							while (ugqqb(mobilePhones2Reader))
							{
								if (source.NodeType == XmlNodeType.Element && mobilePhones2Reader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									mobilePhones2.Add(phoneValueSerializer.vynbh(mobilePhones2Reader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(mobilePhones2Reader);
							}
							s.plcnr = mobilePhones2.ToArray();
							break;

						case "AssistantPhoneNumbers":
							XmlReader assistantPhoneNumbersReader = source.ReadSubtree();
							List<zdkgs> assistantPhoneNumbers = new List<zdkgs>();
							while (ugqqb(assistantPhoneNumbersReader))
							{
								if (source.NodeType == XmlNodeType.Element && assistantPhoneNumbersReader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									assistantPhoneNumbers.Add(phoneValueSerializer.vynbh(assistantPhoneNumbersReader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(assistantPhoneNumbersReader);
							}
							s.xzwmg = assistantPhoneNumbers.ToArray();
							break;

						case "CallbackPhones":
							XmlReader callbackPhonesReader = source.ReadSubtree();
							List<zdkgs> callbackPhones = new List<zdkgs>();
							while (ugqqb(callbackPhonesReader))
							{
								if (source.NodeType == XmlNodeType.Element && callbackPhonesReader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									callbackPhones.Add(phoneValueSerializer.vynbh(callbackPhonesReader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(callbackPhonesReader);
							}
							s.wtjck = callbackPhones.ToArray();
							break;

						case "CarPhones":
							XmlReader carPhonesReader = source.ReadSubtree();
							List<zdkgs> carPhones = new List<zdkgs>();
							while (ugqqb(carPhonesReader))
							{
								if (source.NodeType == XmlNodeType.Element && carPhonesReader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									carPhones.Add(phoneValueSerializer.vynbh(carPhonesReader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(carPhonesReader);
							}
							s.ctbvk = carPhones.ToArray();
							break;

						// Fax wrappers use the same item element and serializer as the phone
						// wrappers. Nothing in this method tells a fax from a phone except the
						// field the array goes into.
						case "HomeFaxes":
							XmlReader homeFaxesReader = source.ReadSubtree();
							List<zdkgs> homeFaxes = new List<zdkgs>();
							while (ugqqb(homeFaxesReader))
							{
								if (source.NodeType == XmlNodeType.Element && homeFaxesReader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									homeFaxes.Add(phoneValueSerializer.vynbh(homeFaxesReader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(homeFaxesReader);
							}
							s.mjfse = homeFaxes.ToArray();
							break;

						case "OrganizationMainPhones":
							XmlReader organizationMainPhonesReader = source.ReadSubtree();
							List<zdkgs> organizationMainPhones = new List<zdkgs>();
							while (ugqqb(organizationMainPhonesReader))
							{
								if (source.NodeType == XmlNodeType.Element && organizationMainPhonesReader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									organizationMainPhones.Add(phoneValueSerializer.vynbh(organizationMainPhonesReader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(organizationMainPhonesReader);
							}
							s.gmfmi = organizationMainPhones.ToArray();
							break;

						case "OtherFaxes":
							XmlReader otherFaxesReader = source.ReadSubtree();
							List<zdkgs> otherFaxes = new List<zdkgs>();
							while (ugqqb(otherFaxesReader))
							{
								if (source.NodeType == XmlNodeType.Element && otherFaxesReader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									otherFaxes.Add(phoneValueSerializer.vynbh(otherFaxesReader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(otherFaxesReader);
							}
							s.zrcfh = otherFaxes.ToArray();
							break;

						case "OtherTelephones":
							XmlReader otherTelephonesReader = source.ReadSubtree();
							List<zdkgs> otherTelephones = new List<zdkgs>();
							while (ugqqb(otherTelephonesReader))
							{
								if (source.NodeType == XmlNodeType.Element && otherTelephonesReader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									otherTelephones.Add(phoneValueSerializer.vynbh(otherTelephonesReader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(otherTelephonesReader);
							}
							s.axhdb = otherTelephones.ToArray();
							break;

						case "OtherPhones2":
							XmlReader otherPhones2Reader = source.ReadSubtree();
							List<zdkgs> otherPhones2 = new List<zdkgs>();
							while (ugqqb(otherPhones2Reader))
							{
								if (source.NodeType == XmlNodeType.Element && otherPhones2Reader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									otherPhones2.Add(phoneValueSerializer.vynbh(otherPhones2Reader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(otherPhones2Reader);
							}
							s.oblnv = otherPhones2.ToArray();
							break;

						case "Pagers":
							XmlReader pagersReader = source.ReadSubtree();
							List<zdkgs> pagers = new List<zdkgs>();
							while (ugqqb(pagersReader))
							{
								if (source.NodeType == XmlNodeType.Element && pagersReader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									pagers.Add(phoneValueSerializer.vynbh(pagersReader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(pagersReader);
							}
							s.vvepi = pagers.ToArray();
							break;

						case "RadioPhones":
							XmlReader radioPhonesReader = source.ReadSubtree();
							List<zdkgs> radioPhones = new List<zdkgs>();
							while (ugqqb(radioPhonesReader))
							{
								if (source.NodeType == XmlNodeType.Element && radioPhonesReader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									radioPhones.Add(phoneValueSerializer.vynbh(radioPhonesReader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(radioPhonesReader);
							}
							s.hyhqr = radioPhones.ToArray();
							break;

						case "TelexNumbers":
							XmlReader telexNumbersReader = source.ReadSubtree();
							List<zdkgs> telexNumbers = new List<zdkgs>();
							while (ugqqb(telexNumbersReader))
							{
								if (source.NodeType == XmlNodeType.Element && telexNumbersReader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									telexNumbers.Add(phoneValueSerializer.vynbh(telexNumbersReader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(telexNumbersReader);
							}
							s.molrt = telexNumbers.ToArray();
							break;

						// The label spells TTYTDD in capitals, and matching is case-sensitive, so
						// a differently cased wrapper name would fall through without filling
						// s.znuan.
						case "TTYTDDPhoneNumbers":
							XmlReader ttyTDDPhoneNumbersReader = source.ReadSubtree();
							List<zdkgs> ttyTDDPhoneNumbers = new List<zdkgs>();
							while (ugqqb(ttyTDDPhoneNumbersReader))
							{
								if (source.NodeType == XmlNodeType.Element && ttyTDDPhoneNumbersReader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									ttyTDDPhoneNumbers.Add(phoneValueSerializer.vynbh(ttyTDDPhoneNumbersReader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(ttyTDDPhoneNumbersReader);
							}
							s.znuan = ttyTDDPhoneNumbers.ToArray();
							break;

						case "WorkFaxes":
							XmlReader workFaxesReader = source.ReadSubtree();
							List<zdkgs> workFaxes = new List<zdkgs>();
							while (ugqqb(workFaxesReader))
							{
								if (source.NodeType == XmlNodeType.Element && workFaxesReader.LocalName == "PhoneNumberAttributedValue")
								{
									phoneValueSerializer = agtjj.kuwrd("PhoneNumberAttributedValue");
									workFaxes.Add(phoneValueSerializer.vynbh(workFaxesReader.ReadSubtree()));
									fpeku(source, "PhoneNumberAttributedValue");
								}
								dspjo(workFaxesReader);
							}
							s.ykqdv = workFaxes.ToArray();
							break;

						// Emails1, Emails2 and Emails3 each collect EmailAddressAttributedValue
						// items as ptjta through hmxme.nqcab. They are separate from the yblud
						// array filled by EmailAddresses.
						case "Emails1":
							XmlReader emails1Reader = source.ReadSubtree();
							List<ptjta> emails1 = new List<ptjta>();
							while (ugqqb(emails1Reader))
							{
								if (source.NodeType == XmlNodeType.Element && emails1Reader.LocalName == "EmailAddressAttributedValue")
								{
									emailValueSerializer = hmxme.nqcab("EmailAddressAttributedValue");
									emails1.Add(emailValueSerializer.vynbh(emails1Reader.ReadSubtree()));
									fpeku(source, "EmailAddressAttributedValue");
								}
								dspjo(emails1Reader);
							}
							s.unadk = emails1.ToArray();
							break;

						case "Emails2":
							XmlReader emails2Reader = source.ReadSubtree();
							List<ptjta> emails2 = new List<ptjta>();
							while (ugqqb(emails2Reader))
							{
								if (source.NodeType == XmlNodeType.Element && emails2Reader.LocalName == "EmailAddressAttributedValue")
								{
									emailValueSerializer = hmxme.nqcab("EmailAddressAttributedValue");
									emails2.Add(emailValueSerializer.vynbh(emails2Reader.ReadSubtree()));
									fpeku(source, "EmailAddressAttributedValue");
								}
								dspjo(emails2Reader);
							}
							s.pxxnz = emails2.ToArray();
							break;

						case "Emails3":
							XmlReader emails3Reader = source.ReadSubtree();
							List<ptjta> emails3 = new List<ptjta>();
							while (ugqqb(emails3Reader))
							{
								if (source.NodeType == XmlNodeType.Element && emails3Reader.LocalName == "EmailAddressAttributedValue")
								{
									emailValueSerializer = hmxme.nqcab("EmailAddressAttributedValue");
									emails3.Add(emailValueSerializer.vynbh(emails3Reader.ReadSubtree()));
									fpeku(source, "EmailAddressAttributedValue");
								}
								dspjo(emails3Reader);
							}
							s.btoki = emails3.ToArray();
							break;

						// Home page wrappers are read as plain StringAttributedValue lists. The
						// values are not parsed as URLs here, so any text passes through.
						case "BusinessHomePages":
							XmlReader businessHomePagesReader = source.ReadSubtree();
							List<ywjkl> businessHomePages = new List<ywjkl>();
							while (ugqqb(businessHomePagesReader))
							{
								if (source.NodeType == XmlNodeType.Element && businessHomePagesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									businessHomePages.Add(stringValueSerializer.vynbh(businessHomePagesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(businessHomePagesReader);
							}
							s.vqpli = businessHomePages.ToArray();
							break;

						case "PersonalHomePages":
							XmlReader personalHomePagesReader = source.ReadSubtree();
							List<ywjkl> personalHomePages = new List<ywjkl>();
							while (ugqqb(personalHomePagesReader))
							{
								if (source.NodeType == XmlNodeType.Element && personalHomePagesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									personalHomePages.Add(stringValueSerializer.vynbh(personalHomePagesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(personalHomePagesReader);
							}
							s.beyjl = personalHomePages.ToArray();
							break;

						case "OfficeLocations":
							XmlReader officeLocationsReader = source.ReadSubtree();
							List<ywjkl> officeLocations = new List<ywjkl>();
							while (ugqqb(officeLocationsReader))
							{
								if (source.NodeType == XmlNodeType.Element && officeLocationsReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									officeLocations.Add(stringValueSerializer.vynbh(officeLocationsReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(officeLocationsReader);
							}
							s.istgu = officeLocations.ToArray();
							break;

						// Three instant-messaging wrappers fill s.qbnro, s.navvh and s.vivyu, and
						// all of them read the same StringAttributedValue items.
						case "ImAddresses":
							XmlReader imAddressesReader = source.ReadSubtree();
							List<ywjkl> imAddresses = new List<ywjkl>();
							while (ugqqb(imAddressesReader))
							{
								if (source.NodeType == XmlNodeType.Element && imAddressesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									imAddresses.Add(stringValueSerializer.vynbh(imAddressesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(imAddressesReader);
							}
							s.qbnro = imAddresses.ToArray();
							break;

						case "ImAddresses2":
							XmlReader imAddresses2Reader = source.ReadSubtree();
							List<ywjkl> imAddresses2 = new List<ywjkl>();
							while (ugqqb(imAddresses2Reader))
							{
								if (source.NodeType == XmlNodeType.Element && imAddresses2Reader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									imAddresses2.Add(stringValueSerializer.vynbh(imAddresses2Reader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(imAddresses2Reader);
							}
							s.navvh = imAddresses2.ToArray();
							break;

						case "ImAddresses3":
							XmlReader imAddresses3Reader = source.ReadSubtree();
							List<ywjkl> imAddresses3 = new List<ywjkl>();
							while (ugqqb(imAddresses3Reader))
							{
								if (source.NodeType == XmlNodeType.Element && imAddresses3Reader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									imAddresses3.Add(stringValueSerializer.vynbh(imAddresses3Reader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(imAddresses3Reader);
							}
							s.vivyu = imAddresses3.ToArray();
							break;

						// Address wrappers collect PostalAddressAttributedValue items as rmpyv
						// through iyykw.bibtu. BusinessAddresses, HomeAddresses and OtherAddresses
						// differ only in the destination field.
						case "BusinessAddresses":
							XmlReader businessAddressesReader = source.ReadSubtree();
							List<rmpyv> businessAddresses = new List<rmpyv>();
							while (ugqqb(businessAddressesReader))
							{
								if (source.NodeType == XmlNodeType.Element && businessAddressesReader.LocalName == "PostalAddressAttributedValue")
								{
									postalAddressValueSerializer = iyykw.bibtu("PostalAddressAttributedValue");
									businessAddresses.Add(postalAddressValueSerializer.vynbh(businessAddressesReader.ReadSubtree()));
									fpeku(source, "PostalAddressAttributedValue");
								}
								dspjo(businessAddressesReader);
							}
							s.zlefo = businessAddresses.ToArray();
							break;

						case "HomeAddresses":
							XmlReader homeAddressesReader = source.ReadSubtree();
							List<rmpyv> homeAddresses = new List<rmpyv>();
							while (ugqqb(homeAddressesReader))
							{
								if (source.NodeType == XmlNodeType.Element && homeAddressesReader.LocalName == "PostalAddressAttributedValue")
								{
									postalAddressValueSerializer = iyykw.bibtu("PostalAddressAttributedValue");
									homeAddresses.Add(postalAddressValueSerializer.vynbh(homeAddressesReader.ReadSubtree()));
									fpeku(source, "PostalAddressAttributedValue");
								}
								dspjo(homeAddressesReader);
							}
							s.zqzlu = homeAddresses.ToArray();
							break;

						case "OtherAddresses":
							XmlReader otherAddressesReader = source.ReadSubtree();
							List<rmpyv> otherAddresses = new List<rmpyv>();
							while (ugqqb(otherAddressesReader))
							{
								if (source.NodeType == XmlNodeType.Element && otherAddressesReader.LocalName == "PostalAddressAttributedValue")
								{
									postalAddressValueSerializer = iyykw.bibtu("PostalAddressAttributedValue");
									otherAddresses.Add(postalAddressValueSerializer.vynbh(otherAddressesReader.ReadSubtree()));
									fpeku(source, "PostalAddressAttributedValue");
								}
								dspjo(otherAddressesReader);
							}
							s.zuqpu = otherAddresses.ToArray();
							break;

						// The organisational lists from Titles through SpouseNames all follow the
						// string list pattern, and each fills a field separate from any
						// single-text counterpart above.
						case "Titles":
							XmlReader titlesReader = source.ReadSubtree();
							List<ywjkl> titles = new List<ywjkl>();
							while (ugqqb(titlesReader))
							{
								if (source.NodeType == XmlNodeType.Element && titlesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									titles.Add(stringValueSerializer.vynbh(titlesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(titlesReader);
							}
							s.ypqls = titles.ToArray();
							break;

						case "Departments":
							XmlReader departmentsReader = source.ReadSubtree();
							List<ywjkl> departments = new List<ywjkl>();
							while (ugqqb(departmentsReader))
							{
								if (source.NodeType == XmlNodeType.Element && departmentsReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									departments.Add(stringValueSerializer.vynbh(departmentsReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(departmentsReader);
							}
							s.jtsih = departments.ToArray();
							break;

						case "CompanyNames":
							XmlReader companyNamesReader = source.ReadSubtree();
							List<ywjkl> companyNames = new List<ywjkl>();
							while (ugqqb(companyNamesReader))
							{
								if (source.NodeType == XmlNodeType.Element && companyNamesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									companyNames.Add(stringValueSerializer.vynbh(companyNamesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(companyNamesReader);
							}
							s.ykpiy = companyNames.ToArray();
							break;

						case "Managers":
							XmlReader managersReader = source.ReadSubtree();
							List<ywjkl> managers = new List<ywjkl>();
							while (ugqqb(managersReader))
							{
								if (source.NodeType == XmlNodeType.Element && managersReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									managers.Add(stringValueSerializer.vynbh(managersReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(managersReader);
							}
							s.tyrfa = managers.ToArray();
							break;

						case "AssistantNames":
							XmlReader assistantNamesReader = source.ReadSubtree();
							List<ywjkl> assistantNames = new List<ywjkl>();
							while (ugqqb(assistantNamesReader))
							{
								if (source.NodeType == XmlNodeType.Element && assistantNamesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									assistantNames.Add(stringValueSerializer.vynbh(assistantNamesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(assistantNamesReader);
							}
							s.mqhwa = assistantNames.ToArray();
							break;

						case "Professions":
							XmlReader professionsReader = source.ReadSubtree();
							List<ywjkl> professions = new List<ywjkl>();
							while (ugqqb(professionsReader))
							{
								if (source.NodeType == XmlNodeType.Element && professionsReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									professions.Add(stringValueSerializer.vynbh(professionsReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(professionsReader);
							}
							s.gvyom = professions.ToArray();
							break;

						case "SpouseNames":
							XmlReader spouseNamesReader = source.ReadSubtree();
							List<ywjkl> spouseNames = new List<ywjkl>();
							while (ugqqb(spouseNamesReader))
							{
								if (source.NodeType == XmlNodeType.Element && spouseNamesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									spouseNames.Add(stringValueSerializer.vynbh(spouseNamesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(spouseNamesReader);
							}
							s.lkply = spouseNames.ToArray();
							break;

						// Unlike the neighbouring string lists, Children expects
						// StringArrayAttributedValue items, read by tbmtu.ovuwd into pjryq values.
						// A StringAttributedValue child inside Children fails the name test and is
						// skipped.
						case "Children":
							XmlReader childrenReader = source.ReadSubtree();
							List<pjryq> children = new List<pjryq>();
							while (ugqqb(childrenReader))
							{
								if (source.NodeType == XmlNodeType.Element && childrenReader.LocalName == "StringArrayAttributedValue")
								{
									stringArrayValueSerializer = tbmtu.ovuwd("StringArrayAttributedValue");
									children.Add(stringArrayValueSerializer.vynbh(childrenReader.ReadSubtree()));
									fpeku(source, "StringArrayAttributedValue");
								}
								dspjo(childrenReader);
							}
							// Assigned even when empty, so s.wijpi becomes a zero-length pjryq
							// array for an empty Children element.
							s.wijpi = children.ToArray();
							break;

						case "Schools":
							XmlReader schoolsReader = source.ReadSubtree();
							List<ywjkl> schools = new List<ywjkl>();
							while (ugqqb(schoolsReader))
							{
								if (source.NodeType == XmlNodeType.Element && schoolsReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									schools.Add(stringValueSerializer.vynbh(schoolsReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(schoolsReader);
							}
							s.qwpef = schools.ToArray();
							break;

						case "Hobbies":
							XmlReader hobbiesReader = source.ReadSubtree();
							List<ywjkl> hobbies = new List<ywjkl>();
							while (ugqqb(hobbiesReader))
							{
								if (source.NodeType == XmlNodeType.Element && hobbiesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									hobbies.Add(stringValueSerializer.vynbh(hobbiesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(hobbiesReader);
							}
							s.zurhg = hobbies.ToArray();
							break;

						// Anniversary and birthday entries stay as ywjkl string values. Unlike
						// CreationTime, no date conversion is attempted, so unusual formats pass
						// through without an exception.
						case "WeddingAnniversaries":
							XmlReader weddingAnniversariesReader = source.ReadSubtree();
							List<ywjkl> weddingAnniversaries = new List<ywjkl>();
							while (ugqqb(weddingAnniversariesReader))
							{
								if (source.NodeType == XmlNodeType.Element && weddingAnniversariesReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									weddingAnniversaries.Add(stringValueSerializer.vynbh(weddingAnniversariesReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(weddingAnniversariesReader);
							}
							s.sxcem = weddingAnniversaries.ToArray();
							break;

						case "Birthdays":
							XmlReader birthdaysReader = source.ReadSubtree();
							List<ywjkl> birthdays = new List<ywjkl>();
							while (ugqqb(birthdaysReader))
							{
								if (source.NodeType == XmlNodeType.Element && birthdaysReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									birthdays.Add(stringValueSerializer.vynbh(birthdaysReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(birthdaysReader);
							}
							s.jmval = birthdays.ToArray();
							break;

						case "Locations":
							XmlReader locationsReader = source.ReadSubtree();
							List<ywjkl> locations = new List<ywjkl>();
							while (ugqqb(locationsReader))
							{
								if (source.NodeType == XmlNodeType.Element && locationsReader.LocalName == "StringAttributedValue")
								{
									stringValueSerializer = cnzid.ktnwy("StringAttributedValue");
									locations.Add(stringValueSerializer.vynbh(locationsReader.ReadSubtree()));
									fpeku(source, "StringAttributedValue");
								}
								dspjo(locationsReader);
							}
							s.rjmat = locations.ToArray();
							break;

						// ExtendedPropertyAttributedValue items become iavar entries through
						// vmuln.waemi and are stored in s.tpwtt. Any other child inside the
						// wrapper is skipped.
						case "ExtendedProperties":
							XmlReader extendedPropertiesReader = source.ReadSubtree();
							List<iavar> extendedProperties = new List<iavar>();
							while (ugqqb(extendedPropertiesReader))
							{
								if (source.NodeType == XmlNodeType.Element && extendedPropertiesReader.LocalName == "ExtendedPropertyAttributedValue")
								{
									extendedPropertyValueSerializer = vmuln.waemi("ExtendedPropertyAttributedValue");
									extendedProperties.Add(extendedPropertyValueSerializer.vynbh(extendedPropertiesReader.ReadSubtree()));
									fpeku(source, "ExtendedPropertyAttributedValue");
								}
								dspjo(extendedPropertiesReader);
							}
							s.tpwtt = extendedProperties.ToArray();
							break;
					}
				}

				// After every node, matched or not, dspjo runs on the outer reader whenever the
				// inherited rvymr is set. When it is clear, the only call made before the next
				// pass is kqgdt in the loop condition, and a false result from kqgdt returns with
				// s as filled so far.
				if (rvymr) { dspjo(source); }
			} while (kqgdt(source));
		}
	}
}
