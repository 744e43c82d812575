/*
 * Writes a persona object as XML to an XmlWriter. Each child element is placed in a fixed types
 * namespace under the prefix "t". GetSerializer returns an instance for one element name and
 * namespace pair, looking in the zisuh registry first and registering a new one on a miss. mrrhq
 * writes the fields in a fixed sequence. Scalar values go through ylrii helpers. Nested values go
 * to per-type sub-serializers, and array fields go to four private helpers that share one
 * wrapper-then-items pattern.
 */
using System.Xml;

namespace xxeeh
{
	internal class PersonaSerializer : sqdeb<vkqrh>
	{
		/// <summary>
		/// Namespace URI for every child element written here. The writer binds it to the prefix
		/// "t" in each WriteStartElement call below.
		/// </summary>
		private const string TypesNamespace = "http://schemas.microsoft.com/exchange/services/2006/types";

		/// <summary>
		/// Each sub-serializer field is reassigned from its factory right before use and holds
		/// whichever instance was fetched last. No value carries over between calls.
		/// </summary>
		private rnnuv personaIdSerializer;
		private qxnod bodySerializer;
		private kazst emailAddressSerializer;
		private nacyn phoneNumberSerializer;
		private mhbms folderIdSerializer;
		private yapad attributionSerializer;
		private saynj stringValueSerializer;
		private ciqwg phoneValueSerializer;
		private qtvft emailValueSerializer;
		private axreq postalAddressSerializer;
		private rxgbx stringArraySerializer;
		private iiwdh extendedPropertySerializer;

		/// <summary>
		/// Returns the serializer for one element name and namespace pair, building and registering
		/// one only if the lookup returns null.
		/// </summary>
		public static PersonaSerializer GetSerializer(string elementName, string xmlNamespace)
		{
			// The lookup key joins namespace and name with a slash, so "urn:x" and "Persona" give
			// "urn:x/Persona".
			PersonaSerializer serializer = zisuh.wrqqn<PersonaSerializer>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new PersonaSerializer(elementName, xmlNamespace);
				// Registers the new instance with zisuh.gbcdu, then returns it whether or not it
				// was just created.
				zisuh.gbcdu(serializer);
			}
			return serializer;
		}

		public PersonaSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// Emits the persona's children in a fixed order. Moving a call changes where that element
		/// lands in the output document.
		/// </summary>
		public override void mrrhq(XmlWriter writer, vkqrh persona)
		{
			// A null zimpc writes no wrapping element, so the children go straight into whatever
			// element the caller has open. The matching check at the end must stay in step with
			// this one, or the start and end elements become unbalanced.
			if (zimpc != null)
			{
				// The wrapper's prefix comes from xhyby.ddnpf applied to xtwsz, and xtwsz is also
				// the wrapper's namespace.
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}

			if (persona.rdnix != null)
			{
				personaIdSerializer = rnnuv.wlalw("PersonaId", TypesNamespace);
				personaIdSerializer.mrrhq(writer, persona.rdnix);
			}
			ylrii.zvqnb(writer, persona.ofvxk, "PersonaType", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.aixvw, "PersonaObjectStatus", TypesNamespace, psgpe.yshws);
			// CreationTime depends on the separate iynja flag, not on a null check of its value.
			if (persona.iynja)
			{
				ylrii.jupmx(writer, persona.avdpz, "CreationTime", TypesNamespace, psgpe.yshws);
			}

			if (persona.meopk != null)
			{
				// A null list writes nothing. A non-null but empty list still writes an empty
				// Bodies element.
				writer.WriteStartElement("t", "Bodies", TypesNamespace);
				foreach (cahrh body in persona.meopk)
				{
					// The same factory call runs on every pass, so each item gets whatever
					// instance qxnod.fdjbv returns for that name and namespace.
					bodySerializer = qxnod.fdjbv("BodyContentAttributedValue", TypesNamespace);
					bodySerializer.mrrhq(writer, body);
				}
				writer.WriteEndElement();
			}

			// These single-valued fields all go through ylrii.zvqnb with the same trailing
			// psgpe.yshws argument. Any handling of null values is up to that helper.
			ylrii.zvqnb(writer, persona.sdmvn, "DisplayNameFirstLastSortKey", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.wqyki, "DisplayNameLastFirstSortKey", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.mwmwz, "CompanyNameSortKey", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.xvtdk, "HomeCitySortKey", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.nkcfx, "WorkCitySortKey", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.rywbi, "DisplayNameFirstLastHeader", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.yiqxu, "DisplayNameLastFirstHeader", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.ndyfc, "DisplayName", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.kfdzz, "DisplayNameFirstLast", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.dnnuz, "DisplayNameLastFirst", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.xdsal, "FileAs", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.hrxwc, "FileAsId", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.hnldb, "DisplayNamePrefix", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.ezvev, "GivenName", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.fluky, "MiddleName", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.gnwpj, "Surname", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.hjheh, "Generation", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.nuhox, "Nickname", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.zprrc, "YomiCompanyName", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.piyjx, "YomiFirstName", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.bfdgi, "YomiLastName", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.guifq, "Title", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.oxsha, "Department", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.rrgqy, "CompanyName", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.plisc, "Location", TypesNamespace, psgpe.yshws);

			if (persona.mvjvw != null)
			{
				// The primary address is written as a direct "EmailAddress" element, while the
				// collection below writes its items as "Address" elements under an EmailAddresses
				// wrapper.
				emailAddressSerializer = kazst.eexws("EmailAddress", TypesNamespace);
				emailAddressSerializer.mrrhq(writer, persona.mvjvw);
			}

			if (persona.ahexp != null)
			{
				writer.WriteStartElement("t", "EmailAddresses", TypesNamespace);
				foreach (pzsti address in persona.ahexp)
				{
					// The factory is called again here with a different element name than the one
					// used above, so it replaces the instance stored in this field.
					emailAddressSerializer = kazst.eexws("Address", TypesNamespace);
					emailAddressSerializer.mrrhq(writer, address);
				}
				writer.WriteEndElement();
			}

			if (persona.ecsns != null)
			{
				phoneNumberSerializer = nacyn.teafd("PhoneNumber", TypesNamespace);
				phoneNumberSerializer.mrrhq(writer, persona.ecsns);
			}

			ylrii.zvqnb(writer, persona.ijsvz, "ImAddress", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.skytr, "HomeCity", TypesNamespace, psgpe.yshws);
			ylrii.zvqnb(writer, persona.shgpq, "WorkCity", TypesNamespace, psgpe.yshws);
			// RelevanceScore is written only when hksqp is true. It goes through kivny rather than
			// zvqnb.
			if (persona.hksqp)
			{
				ylrii.kivny(writer, persona.afrnz, "RelevanceScore", TypesNamespace, psgpe.yshws);
			}

			if (persona.dxzzx != null)
			{
				writer.WriteStartElement("t", "FolderIds", TypesNamespace);
				foreach (ckbux folderId in persona.dxzzx)
				{
					folderIdSerializer = mhbms.dizoi("FolderId", TypesNamespace);
					folderIdSerializer.mrrhq(writer, folderId);
				}
				writer.WriteEndElement();
			}

			if (persona.rnvju != null)
			{
				writer.WriteStartElement("t", "Attributions", TypesNamespace);
				foreach (pzvqe attribution in persona.rnvju)
				{
					attributionSerializer = yapad.uahsp("Attribution", TypesNamespace);
					attributionSerializer.mrrhq(writer, attribution);
				}
				writer.WriteEndElement();
			}

			// From here on, the array-valued fields go through the helpers below. A null array
			// writes no element, and a non-null one writes a wrapper containing one child per
			// entry.
			WriteStringValues(writer, "DisplayNames", persona.zwwjm);
			WriteStringValues(writer, "FileAses", persona.zhykj);
			WriteStringValues(writer, "FileAsIds", persona.qpbfn);
			WriteStringValues(writer, "DisplayNamePrefixes", persona.gjtlf);
			WriteStringValues(writer, "GivenNames", persona.yishj);
			WriteStringValues(writer, "MiddleNames", persona.oosox);
			WriteStringValues(writer, "Surnames", persona.bfbop);
			WriteStringValues(writer, "Generations", persona.vpuqk);
			WriteStringValues(writer, "Nicknames", persona.athpe);
			WriteStringValues(writer, "Initials", persona.zkjng);
			WriteStringValues(writer, "YomiCompanyNames", persona.rafne);
			WriteStringValues(writer, "YomiFirstNames", persona.cttlc);
			WriteStringValues(writer, "YomiLastNames", persona.sspqa);

			// The phone lists are passed in this exact order, including the numbered "2" variants.
			// Each becomes its own wrapper element.
			WritePhoneValues(writer, "BusinessPhoneNumbers", persona.uydzy);
			WritePhoneValues(writer, "BusinessPhoneNumbers2", persona.gwani);
			WritePhoneValues(writer, "HomePhones", persona.otwsv);
			WritePhoneValues(writer, "HomePhones2", persona.ifvxf);
			WritePhoneValues(writer, "MobilePhones", persona.ozlyh);
			WritePhoneValues(writer, "MobilePhones2", persona.guvjw);
			WritePhoneValues(writer, "AssistantPhoneNumbers", persona.paurr);
			WritePhoneValues(writer, "CallbackPhones", persona.axxtl);
			WritePhoneValues(writer, "CarPhones", persona.bjojl);
			WritePhoneValues(writer, "HomeFaxes", persona.zchtl);
			WritePhoneValues(writer, "OrganizationMainPhones", persona.sdkwt);
			WritePhoneValues(writer, "OtherFaxes", persona.ekadz);
			WritePhoneValues(writer, "OtherTelephones", persona.uyfgf);
			WritePhoneValues(writer, "OtherPhones2", persona.xvnis);
			WritePhoneValues(writer, "Pagers", persona.mvlgj);
			WritePhoneValues(writer, "RadioPhones", persona.amlxr);
			WritePhoneValues(writer, "TelexNumbers", persona.dvxxu);
			WritePhoneValues(writer, "TTYTDDPhoneNumbers", persona.otsap);
			WritePhoneValues(writer, "WorkFaxes", persona.oitob);

			// Three email lists, each wrapped separately, with their items written by the email
			// value serializer.
			WriteEmailValues(writer, "Emails1", persona.mglyw);
			WriteEmailValues(writer, "Emails2", persona.vgbgo);
			WriteEmailValues(writer, "Emails3", persona.iojyu);

			WriteStringValues(writer, "BusinessHomePages", persona.rqdzk);
			WriteStringValues(writer, "PersonalHomePages", persona.hbadp);
			WriteStringValues(writer, "OfficeLocations", persona.eygma);
			WriteStringValues(writer, "ImAddresses", persona.nrbzy);
			WriteStringValues(writer, "ImAddresses2", persona.ifxlv);
			WriteStringValues(writer, "ImAddresses3", persona.ohqxt);

			// Postal address lists go through their own helper because their items use a different
			// type and serializer from the string values.
			WritePostalAddresses(writer, "BusinessAddresses", persona.ucbhw);
			WritePostalAddresses(writer, "HomeAddresses", persona.skcfk);
			WritePostalAddresses(writer, "OtherAddresses", persona.jqoki);

			WriteStringValues(writer, "Titles", persona.enfef);
			WriteStringValues(writer, "Departments", persona.ztosn);
			WriteStringValues(writer, "CompanyNames", persona.syyid);
			WriteStringValues(writer, "Managers", persona.dnrqe);
			WriteStringValues(writer, "AssistantNames", persona.olcuz);
			WriteStringValues(writer, "Professions", persona.nkmwq);
			WriteStringValues(writer, "SpouseNames", persona.jnwha);

			// Children is written inline rather than through a helper, because its items are
			// string-array values with their own serializer.
			if (persona.psntd != null)
			{
				writer.WriteStartElement("t", "Children", TypesNamespace);
				foreach (ozxvx child in persona.psntd)
				{
					stringArraySerializer = rxgbx.enfsj("StringArrayAttributedValue", TypesNamespace);
					stringArraySerializer.mrrhq(writer, child);
				}
				writer.WriteEndElement();
			}

			WriteStringValues(writer, "Schools", persona.riplu);
			WriteStringValues(writer, "Hobbies", persona.jvuey);
			WriteStringValues(writer, "WeddingAnniversaries", persona.ijufa);
			WriteStringValues(writer, "Birthdays", persona.xrcnv);
			WriteStringValues(writer, "Locations", persona.lanem);

			// Extended properties come last among the children, each written by the
			// extended-property serializer inside a single wrapper.
			if (persona.nshds != null)
			{
				writer.WriteStartElement("t", "ExtendedProperties", TypesNamespace);
				foreach (vopza property in persona.nshds)
				{
					extendedPropertySerializer = iiwdh.ofncq("ExtendedPropertyAttributedValue", TypesNamespace);
					extendedPropertySerializer.mrrhq(writer, property);
				}
				writer.WriteEndElement();
			}

			// Closes the wrapper opened at the start. It must test the same condition so that
			// start and end elements stay balanced.
			if (zimpc != null)
			{
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Writes a "t"-prefixed wrapper named elementName with one StringAttributedValue child per
		/// entry, or nothing at all when the array is null.
		/// </summary>
		private void WriteStringValues(XmlWriter writer, string elementName, kiaht[] values)
		{
			if (values == null)
			{
				return;
			}
			writer.WriteStartElement("t", elementName, TypesNamespace);
			// Every entry is passed on as is, including a null entry. The wrapper is closed only
			// after the whole loop finishes.
			foreach (kiaht value in values)
			{
				stringValueSerializer = saynj.eqkay("StringAttributedValue", TypesNamespace);
				stringValueSerializer.mrrhq(writer, value);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Same pattern as the string helper, using PhoneNumberAttributedValue children. An empty
		/// array yields an empty wrapper element.
		/// </summary>
		private void WritePhoneValues(XmlWriter writer, string elementName, dolmc[] values)
		{
			if (values == null)
			{
				return;
			}
			writer.WriteStartElement("t", elementName, TypesNamespace);
			foreach (dolmc value in values)
			{
				phoneValueSerializer = ciqwg.iicli("PhoneNumberAttributedValue", TypesNamespace);
				phoneValueSerializer.mrrhq(writer, value);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Same pattern for email values, with each entry written as an EmailAddressAttributedValue
		/// child.
		/// </summary>
		private void WriteEmailValues(XmlWriter writer, string elementName, pmopp[] values)
		{
			if (values == null)
			{
				return;
			}
			writer.WriteStartElement("t", elementName, TypesNamespace);
			foreach (pmopp value in values)
			{
				emailValueSerializer = qtvft.ujjqo("EmailAddressAttributedValue", TypesNamespace);
				emailValueSerializer.mrrhq(writer, value);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Same pattern for postal addresses, with each entry written as a
		/// PostalAddressAttributedValue child.
		/// </summary>
		private void WritePostalAddresses(XmlWriter writer, string elementName, hswzq[] values)
		{
			if (values == null)
			{
				return;
			}
			writer.WriteStartElement("t", elementName, TypesNamespace);
			foreach (hswzq value in values)
			{
				postalAddressSerializer = axreq.kqgnn("PostalAddressAttributedValue", TypesNamespace);
				postalAddressSerializer.mrrhq(writer, value);
			}
			writer.WriteEndElement();
		}
	}
}
