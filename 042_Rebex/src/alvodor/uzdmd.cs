/*
 * Writes a persona object as XML into a System.Xml.XmlWriter, with one child element per populated
 * member, all in the Exchange types namespace. The static factory hands out one serializer per
 * namespace and element-name pair. jsriw walks the persona in a fixed order: the identifier, then
 * scalar text fields, the single email and phone values, and finally many wrapper elements that
 * each hold a list of attributed values. Each list item is passed to a child serializer taken from
 * that child type's own factory under a fixed element name, so the nested markup comes from those
 * serializers. The optional outer element opened at the start is closed at the very end, so every
 * child lands inside it.
 */
namespace alvodor {
	/// <summary>
	/// Extends nchqh&lt;tzolh&gt;. The inherited members uhbjz and tjnea supply the optional outer
	/// element name and its namespace, and jsriw overrides the base write method for tzolh values.
	/// </summary>
	internal class uzdmd: nchqh<tzolh>  {
		/// <summary>
		/// Child serializer references, one per nested value type. jsriw assigns each one right
		/// before using it inside a branch or loop, so a field only holds whichever instance was
		/// fetched most recently, and nothing else in this class reads them.
		/// </summary>
		private iiudt personaIdWriter;
		private dmrls bodyWriter;
		/// <summary>
		/// Used for both the single EmailAddress value and the items of the EmailAddresses list,
		/// under different element names.
		/// </summary>
		private awaij emailAddressWriter;
		private plkpo phoneNumberWriter;
		private objhy folderIdWriter;
		private pqqpb attributionWriter;
		/// <summary>
		/// The most widely used child serializer: nearly every string-valued list below writes its
		/// items through it.
		/// </summary>
		private fshpe stringValueWriter;
		/// <summary>
		/// Shared by every phone, fax, pager and telex list.
		/// </summary>
		private fyxeu phoneValueWriter;
		private azqoa emailValueWriter;
		private tvgvd postalAddressWriter;
		private tztvz stringArrayWriter;
		private mjcvo extendedPropertyWriter;
		/// <summary>
		/// Returns the serializer for an element, creating it only when the lookup misses. The
		/// cache key is the namespace, a slash, then the element name, so ("Persona", "urn:a")
		/// looks up "urn:a/Persona". A newly built instance is registered through cilai.mmgtf, so a
		/// later lookup with the same key can find it instead of building another.
		/// </summary>
		public static uzdmd pyoqz (string elementName, string namespaceUri) {
			// The namespace comes first in the joined key. The element name and namespace cannot
			// be swapped without changing the key, so ("a", "b") gives "b/a".
			uzdmd serializer=cilai.uohqr<uzdmd>(namespaceUri+"/"+elementName);
			// A null result means nothing is registered under this key yet, so a new instance is
			// built and registered.
			if (serializer==null) {
				serializer=new uzdmd(elementName, namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}
		/// <summary>
		/// Hands the element name and namespace straight to the base. An instance built directly
		/// with this constructor is not registered in the cilai cache, unlike one obtained through
		/// pyoqz.
		/// </summary>
		public uzdmd (string elementName, string namespaceUri)
			:base(elementName, namespaceUri) {
		}
		/// <summary>
		/// Serializes one persona. persona must not be null: its members are read without a check,
		/// so a null argument throws, possibly after the outer start element has already been
		/// written. The output order follows the statement order below, so moving a block moves its
		/// element in the XML.
		/// </summary>
		public override void jsriw (System.Xml.XmlWriter writer, tzolh persona) {
			// When the inherited name uhbjz is null, no wrapper element is opened and the children
			// go straight into whatever element the caller has open. The matching test at the end
			// must see the same value so that start and end tags balance.
			if (uhbjz!=null) {
				// The prefix is derived from the namespace tjnea through ugqqb.kaynr. The list
				// wrappers below instead hard-code the prefix "t".
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			// PersonaId is written only when the identifier object exists. Its serializer is
			// fetched with the fixed name PersonaId, whatever names this serializer itself was
			// created with.
			if (persona.gaeuh!=null) {
				personaIdWriter=iiudt.zoecq("PersonaId", "http://schemas.microsoft.com/exchange/services/2006/types");
				personaIdWriter.jsriw(writer, persona.gaeuh);
			}
			// Scalars go through nvzew.ahnxp with the value, element name, namespace and the
			// bitfo.rnoyk option. No null test is made here, so how a missing value is handled
			// rests entirely with that helper.
			nvzew.ahnxp(writer, persona.mrxkp, "PersonaType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.zvxqb, "PersonaObjectStatus", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// CreationTime is gated by the flag obpja, not by a null test. The time in ptzky is
			// written only while that flag is true, whatever it holds, and it goes through alceg
			// rather than ahnxp.
			if (persona.obpja) {
				nvzew.alceg(writer, persona.ptzky, "CreationTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			// This pattern repeats for every list below. A null collection omits the whole
			// wrapper, while an empty non-null collection still produces an empty Bodies element,
			// because the start and end tags surround a loop that then runs zero times.
			if (persona.oorqe!=null) {
				writer.WriteStartElement("t", "Bodies", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (qhiii body in persona.oorqe) {
					// The body serializer is fetched again on every iteration with the same name.
					// Each item becomes one BodyContentAttributedValue child, so three bodies give
					// three such children under Bodies.
					bodyWriter=dmrls.zgpno("BodyContentAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					bodyWriter.jsriw(writer, body);
				}
				// Closes Bodies. An exception thrown by the child serializer inside the loop would
				// skip this call and leave the element open in the writer.
				writer.WriteEndElement();
			}
			// The sort keys, headers and name parts that follow are single values written one
			// after another in this fixed order, before any of the attributed-value lists.
			nvzew.ahnxp(writer, persona.zhuqs, "DisplayNameFirstLastSortKey", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.qhkxu, "DisplayNameLastFirstSortKey", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.upuwt, "CompanyNameSortKey", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.opjkm, "HomeCitySortKey", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.mmfck, "WorkCitySortKey", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.wmjyg, "DisplayNameFirstLastHeader", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.cnwla, "DisplayNameLastFirstHeader", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// DisplayName is scalar here. The list of display names is written later as
			// DisplayNames, from the separate member xwxjw.
			nvzew.ahnxp(writer, persona.hxumk, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.bvwgj, "DisplayNameFirstLast", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.fbddk, "DisplayNameLastFirst", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// FileAs and FileAsId are scalars. Their plural lists, FileAses and FileAsIds, are
			// written later from the separate members njgqj and kjcva, so both forms can appear in
			// one output.
			nvzew.ahnxp(writer, persona.xghmr, "FileAs", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.gixip, "FileAsId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.kxgxq, "DisplayNamePrefix", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// GivenName, MiddleName and Surname have list counterparts (GivenNames, MiddleNames,
			// Surnames) further down, each read from a different persona member.
			nvzew.ahnxp(writer, persona.ghxnu, "GivenName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.znnxx, "MiddleName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.rypje, "Surname", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.dwcxa, "Generation", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.safbf, "Nickname", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// The three Yomi scalars also reappear later as the lists YomiCompanyNames,
			// YomiFirstNames and YomiLastNames.
			nvzew.ahnxp(writer, persona.wmeiu, "YomiCompanyName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.bqpej, "YomiFirstName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.xsvaj, "YomiLastName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// Title, Department, CompanyName and Location likewise have plural lists later:
			// Titles, Departments, CompanyNames and Locations.
			nvzew.ahnxp(writer, persona.edswi, "Title", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.zouan, "Department", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.gbxed, "CompanyName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.iiqgc, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// The single email value uses the same awaij serializer type as the EmailAddresses
			// list. Here the element is named EmailAddress, while inside the list each item is
			// named Address.
			if (persona.ltwih!=null) {
				emailAddressWriter=awaij.umwlp("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
				emailAddressWriter.jsriw(writer, persona.ltwih);
			}
			if (persona.iotbz!=null) {
				// Two addresses in iotbz produce an EmailAddresses element containing two Address
				// children.
				writer.WriteStartElement("t", "EmailAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (scuaw address in persona.iotbz) {
					emailAddressWriter=awaij.umwlp("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
					emailAddressWriter.jsriw(writer, address);
				}
				writer.WriteEndElement();
			}
			// The single phone number uses the plkpo serializer, a different type from the fyxeu
			// serializer used for all the phone lists later on.
			if (persona.psmka!=null) {
				phoneNumberWriter=plkpo.mucyc("PhoneNumber", "http://schemas.microsoft.com/exchange/services/2006/types");
				phoneNumberWriter.jsriw(writer, persona.psmka);
			}
			// ImAddress, HomeCity and WorkCity return to plain scalar output after the email and
			// phone values. ImAddress also has three list forms further down.
			nvzew.ahnxp(writer, persona.xdqdw, "ImAddress", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.wfokd, "HomeCity", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, persona.amwqz, "WorkCity", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// RelevanceScore, like CreationTime, depends on a flag (apttc) rather than on its
			// value, and it goes through the xyxyo helper.
			if (persona.apttc) {
				nvzew.xyxyo(writer, persona.vhfyv, "RelevanceScore", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}
			// Each folder identifier becomes a FolderId child written by the objhy serializer.
			if (persona.jyhbe!=null) {
				writer.WriteStartElement("t", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (jjddm folderId in persona.jyhbe) {
					folderIdWriter=objhy.vinwc("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
					folderIdWriter.jsriw(writer, folderId);
				}
				writer.WriteEndElement();
			}
			// Attributions holds fbdzc items, each written by pqqpb as an Attribution child.
			if (persona.uodwy!=null) {
				writer.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (fbdzc attribution in persona.uodwy) {
					attributionWriter=pqqpb.iwolo("Attribution", "http://schemas.microsoft.com/exchange/services/2006/types");
					attributionWriter.jsriw(writer, attribution);
				}
				writer.WriteEndElement();
			}
			// From here on, most string-valued lists reuse fshpe with the shared item name
			// StringAttributedValue, so only the wrapper name shows which list a value belongs to.
			// For example, two display names give DisplayNames containing two
			// StringAttributedValue children.
			if (persona.xwxjw!=null) {
				writer.WriteStartElement("t", "DisplayNames", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord displayName in persona.xwxjw) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, displayName);
				}
				writer.WriteEndElement();
			}
			// FileAses comes from njgqj and is written independently of the scalar FileAs above.
			if (persona.njgqj!=null) {
				writer.WriteStartElement("t", "FileAses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord fileAs in persona.njgqj) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, fileAs);
				}
				writer.WriteEndElement();
			}
			// FileAsIds comes from kjcva, a different member from the scalar gixip written as
			// FileAsId.
			if (persona.kjcva!=null) {
				writer.WriteStartElement("t", "FileAsIds", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord fileAsId in persona.kjcva) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, fileAsId);
				}
				writer.WriteEndElement();
			}
			// Display name prefixes are written as a list here, after the scalar DisplayNamePrefix
			// from kxgxq.
			if (persona.furxt!=null) {
				writer.WriteStartElement("t", "DisplayNamePrefixes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord prefix in persona.furxt) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, prefix);
				}
				writer.WriteEndElement();
			}
			// The name-part lists follow in a fixed order: GivenNames, MiddleNames, Surnames,
			// Generations, Nicknames.
			if (persona.rocho!=null) {
				writer.WriteStartElement("t", "GivenNames", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord givenName in persona.rocho) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, givenName);
				}
				writer.WriteEndElement();
			}
			if (persona.yqjmw!=null) {
				writer.WriteStartElement("t", "MiddleNames", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord middleName in persona.yqjmw) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, middleName);
				}
				writer.WriteEndElement();
			}
			if (persona.vjspl!=null) {
				writer.WriteStartElement("t", "Surnames", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord surname in persona.vjspl) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, surname);
				}
				writer.WriteEndElement();
			}
			if (persona.lzedj!=null) {
				writer.WriteStartElement("t", "Generations", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord generation in persona.lzedj) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, generation);
				}
				writer.WriteEndElement();
			}
			// Nicknames comes from isgqs and is separate from the scalar Nickname taken from
			// safbf.
			if (persona.isgqs!=null) {
				writer.WriteStartElement("t", "Nicknames", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord nickname in persona.isgqs) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, nickname);
				}
				writer.WriteEndElement();
			}
			// Initials exists only as a list in this method; no scalar Initials element is
			// written.
			if (persona.lpowj!=null) {
				writer.WriteStartElement("t", "Initials", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord initials in persona.lpowj) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, initials);
				}
				writer.WriteEndElement();
			}
			// The three Yomi lists close out the name-related strings before the phone lists
			// begin.
			if (persona.uwtgx!=null) {
				writer.WriteStartElement("t", "YomiCompanyNames", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord yomiCompanyName in persona.uwtgx) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, yomiCompanyName);
				}
				writer.WriteEndElement();
			}
			if (persona.kzpin!=null) {
				writer.WriteStartElement("t", "YomiFirstNames", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord yomiFirstName in persona.kzpin) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, yomiFirstName);
				}
				writer.WriteEndElement();
			}
			if (persona.bxotv!=null) {
				writer.WriteStartElement("t", "YomiLastNames", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord yomiLastName in persona.bxotv) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, yomiLastName);
				}
				writer.WriteEndElement();
			}
			// Phone lists start here. Each wrapper is filled by fyxeu with one
			// PhoneNumberAttributedValue child per rzjce item.
			if (persona.qojbg!=null) {
				writer.WriteStartElement("t", "BusinessPhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.qojbg) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			// BusinessPhoneNumbers2 comes from its own member, sohky. It is written immediately
			// after the first business list, whatever that list contained.
			if (persona.sohky!=null) {
				writer.WriteStartElement("t", "BusinessPhoneNumbers2", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.sohky) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			// HomePhones and HomePhones2 follow the same paired layout as the business lists.
			if (persona.ceuga!=null) {
				writer.WriteStartElement("t", "HomePhones", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.ceuga) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			if (persona.kpyrj!=null) {
				writer.WriteStartElement("t", "HomePhones2", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.kpyrj) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			// MobilePhones and MobilePhones2 are read from fqrim and ujmpm respectively.
			if (persona.fqrim!=null) {
				writer.WriteStartElement("t", "MobilePhones", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.fqrim) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			if (persona.ujmpm!=null) {
				writer.WriteStartElement("t", "MobilePhones2", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.ujmpm) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			// Assistant, callback and car phones use the same item serializer and item name; only
			// the wrapper differs.
			if (persona.ycspd!=null) {
				writer.WriteStartElement("t", "AssistantPhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.ycspd) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			if (persona.npbaf!=null) {
				writer.WriteStartElement("t", "CallbackPhones", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.npbaf) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			if (persona.pirlh!=null) {
				writer.WriteStartElement("t", "CarPhones", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.pirlh) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			// Fax lists use the same phone serializer as voice numbers. HomeFaxes here, OtherFaxes
			// and WorkFaxes below, differ only in their wrapper names.
			if (persona.cywon!=null) {
				writer.WriteStartElement("t", "HomeFaxes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.cywon) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			if (persona.broqm!=null) {
				writer.WriteStartElement("t", "OrganizationMainPhones", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.broqm) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			if (persona.mkbdm!=null) {
				writer.WriteStartElement("t", "OtherFaxes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.mkbdm) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			// OtherTelephones and OtherPhones2 are separate lists read from tmjzu and cjzsl.
			if (persona.tmjzu!=null) {
				writer.WriteStartElement("t", "OtherTelephones", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.tmjzu) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			if (persona.cjzsl!=null) {
				writer.WriteStartElement("t", "OtherPhones2", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.cjzsl) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			// Pagers, RadioPhones, TelexNumbers and TTYTDDPhoneNumbers continue the phone group in
			// this fixed order.
			if (persona.pslct!=null) {
				writer.WriteStartElement("t", "Pagers", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.pslct) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			if (persona.qhzdw!=null) {
				writer.WriteStartElement("t", "RadioPhones", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.qhzdw) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			if (persona.drquh!=null) {
				writer.WriteStartElement("t", "TelexNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.drquh) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			if (persona.dfphr!=null) {
				writer.WriteStartElement("t", "TTYTDDPhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.dfphr) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			// WorkFaxes is the last phone list written.
			if (persona.metux!=null) {
				writer.WriteStartElement("t", "WorkFaxes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rzjce phone in persona.metux) {
					phoneValueWriter=fyxeu.zjvgf("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneValueWriter.jsriw(writer, phone);
				}
				writer.WriteEndElement();
			}
			// Emails1, Emails2 and Emails3 each wrap EmailAddressAttributedValue children from the
			// azqoa serializer. That serializer differs from the awaij one used earlier for
			// EmailAddress and EmailAddresses.
			if (persona.iiejd!=null) {
				writer.WriteStartElement("t", "Emails1", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nwmgk email in persona.iiejd) {
					emailValueWriter=azqoa.skgjv("EmailAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					emailValueWriter.jsriw(writer, email);
				}
				writer.WriteEndElement();
			}
			if (persona.kcysa!=null) {
				writer.WriteStartElement("t", "Emails2", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nwmgk email in persona.kcysa) {
					emailValueWriter=azqoa.skgjv("EmailAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					emailValueWriter.jsriw(writer, email);
				}
				writer.WriteEndElement();
			}
			if (persona.itmwa!=null) {
				writer.WriteStartElement("t", "Emails3", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nwmgk email in persona.itmwa) {
					emailValueWriter=azqoa.skgjv("EmailAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					emailValueWriter.jsriw(writer, email);
				}
				writer.WriteEndElement();
			}
			// Home-page lists return to the string serializer, business pages first, then personal
			// pages.
			if (persona.kpeor!=null) {
				writer.WriteStartElement("t", "BusinessHomePages", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord homePage in persona.kpeor) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, homePage);
				}
				writer.WriteEndElement();
			}
			if (persona.tzvtg!=null) {
				writer.WriteStartElement("t", "PersonalHomePages", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord homePage in persona.tzvtg) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, homePage);
				}
				writer.WriteEndElement();
			}
			if (persona.hiegd!=null) {
				writer.WriteStartElement("t", "OfficeLocations", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord officeLocation in persona.hiegd) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, officeLocation);
				}
				writer.WriteEndElement();
			}
			// Three instant-messaging lists (ImAddresses, ImAddresses2, ImAddresses3) come from
			// bgdju, miorp and xmwat, in that order.
			if (persona.bgdju!=null) {
				writer.WriteStartElement("t", "ImAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord imAddress in persona.bgdju) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, imAddress);
				}
				writer.WriteEndElement();
			}
			if (persona.miorp!=null) {
				writer.WriteStartElement("t", "ImAddresses2", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord imAddress in persona.miorp) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, imAddress);
				}
				writer.WriteEndElement();
			}
			if (persona.xmwat!=null) {
				writer.WriteStartElement("t", "ImAddresses3", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord imAddress in persona.xmwat) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, imAddress);
				}
				writer.WriteEndElement();
			}
			// Postal address lists use tvgvd over ijtou items, each written as
			// PostalAddressAttributedValue. Business, home and other addresses come in that order.
			if (persona.ksejd!=null) {
				writer.WriteStartElement("t", "BusinessAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (ijtou postalAddress in persona.ksejd) {
					postalAddressWriter=tvgvd.tvtxt("PostalAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					postalAddressWriter.jsriw(writer, postalAddress);
				}
				writer.WriteEndElement();
			}
			if (persona.jzvkx!=null) {
				writer.WriteStartElement("t", "HomeAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (ijtou postalAddress in persona.jzvkx) {
					postalAddressWriter=tvgvd.tvtxt("PostalAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					postalAddressWriter.jsriw(writer, postalAddress);
				}
				writer.WriteEndElement();
			}
			if (persona.mwciq!=null) {
				writer.WriteStartElement("t", "OtherAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (ijtou postalAddress in persona.mwciq) {
					postalAddressWriter=tvgvd.tvtxt("PostalAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					postalAddressWriter.jsriw(writer, postalAddress);
				}
				writer.WriteEndElement();
			}
			// The work-related lists Titles, Departments, CompanyNames, Managers, AssistantNames
			// and Professions are all string-valued and follow one another here.
			if (persona.pulkk!=null) {
				writer.WriteStartElement("t", "Titles", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord title in persona.pulkk) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, title);
				}
				writer.WriteEndElement();
			}
			if (persona.tlyql!=null) {
				writer.WriteStartElement("t", "Departments", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord department in persona.tlyql) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, department);
				}
				writer.WriteEndElement();
			}
			if (persona.vzngj!=null) {
				writer.WriteStartElement("t", "CompanyNames", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord companyName in persona.vzngj) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, companyName);
				}
				writer.WriteEndElement();
			}
			// Managers and AssistantNames have no scalar counterpart in this method; they appear
			// only as lists.
			if (persona.iqaaz!=null) {
				writer.WriteStartElement("t", "Managers", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord manager in persona.iqaaz) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, manager);
				}
				writer.WriteEndElement();
			}
			if (persona.geexd!=null) {
				writer.WriteStartElement("t", "AssistantNames", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord assistantName in persona.geexd) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, assistantName);
				}
				writer.WriteEndElement();
			}
			if (persona.cxnbo!=null) {
				writer.WriteStartElement("t", "Professions", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord profession in persona.cxnbo) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, profession);
				}
				writer.WriteEndElement();
			}
			// SpouseNames is a plain string list, written before Children.
			if (persona.nvfmj!=null) {
				writer.WriteStartElement("t", "SpouseNames", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord spouseName in persona.nvfmj) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, spouseName);
				}
				writer.WriteEndElement();
			}
			// Children is the only list written through tztvz. Each kcjhp item becomes a
			// StringArrayAttributedValue child rather than a StringAttributedValue.
			if (persona.wytrj!=null) {
				writer.WriteStartElement("t", "Children", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (kcjhp children in persona.wytrj) {
					stringArrayWriter=tztvz.iajhn("StringArrayAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringArrayWriter.jsriw(writer, children);
				}
				writer.WriteEndElement();
			}
			// Schools and Hobbies use the string serializer like the other personal lists.
			if (persona.sdtas!=null) {
				writer.WriteStartElement("t", "Schools", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord school in persona.sdtas) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, school);
				}
				writer.WriteEndElement();
			}
			if (persona.piwbl!=null) {
				writer.WriteStartElement("t", "Hobbies", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord hobby in persona.piwbl) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, hobby);
				}
				writer.WriteEndElement();
			}
			// Anniversaries and birthdays go through the string serializer as
			// StringAttributedValue items, not through a date helper such as alceg, which is used
			// for CreationTime.
			if (persona.chxvl!=null) {
				writer.WriteStartElement("t", "WeddingAnniversaries", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord anniversary in persona.chxvl) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, anniversary);
				}
				writer.WriteEndElement();
			}
			if (persona.nzgop!=null) {
				writer.WriteStartElement("t", "Birthdays", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord birthday in persona.nzgop) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, birthday);
				}
				writer.WriteEndElement();
			}
			// Locations is built from cnoar, separate from the scalar Location taken from iiqgc.
			if (persona.cnoar!=null) {
				writer.WriteStartElement("t", "Locations", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (nzord location in persona.cnoar) {
					stringValueWriter=fshpe.bqfvg("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					stringValueWriter.jsriw(writer, location);
				}
				writer.WriteEndElement();
			}
			// Extended properties are the last children written. Each tybqn item is serialized by
			// mjcvo as ExtendedPropertyAttributedValue.
			if (persona.kibev!=null) {
				writer.WriteStartElement("t", "ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (tybqn property in persona.kibev) {
					extendedPropertyWriter=mjcvo.jbxcy("ExtendedPropertyAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedPropertyWriter.jsriw(writer, property);
				}
				writer.WriteEndElement();
			}
			// Closes the outer element opened at the top. This must remain the final write so that
			// every child above is nested inside it, and it uses the same null test so the start
			// and end tags pair up.
			if (uhbjz!=null) {
				writer.WriteEndElement();
			}
		}
	}
}
