/*
 * Serializes a PersonaType object into XML, writing its fields in one fixed order straight to an
 * XmlWriter. Persona instances are shared through SerializerCache under a key made from namespace
 * and element name, and AddNew hands back the cached one when it exists. WriteXml may open an
 * outer element and then writes the identifier, the scalar fields through XmlValueWriter, and the
 * single email and phone elements. It then writes each collection as a wrapper element whose
 * children come from the matching item serializer, which is fetched through that type's AddNew.
 * The private fields only hold the item serializer fetched most recently, and each is assigned
 * right before it is used.
 */
using System;
using System.Xml;

namespace rtuin
{
    /// <summary>
    /// Writes one PersonaType value. The generic base supplies ElementName and Namespace and
    /// declares the WriteXml being overridden. Because AddNew returns cached instances, one Persona
    /// object can serve many writes, and its serializer fields are overwritten on every call rather
    /// than carrying anything meaningful between calls.
    /// </summary>
    internal class Persona : XmlElementSerializer<PersonaType>
    {
        /// <summary>
        /// Serializer for the persona identifier. It is assigned only when data.Id is non-null, so
        /// after a write whose data has no Id it still holds whatever an earlier write put there,
        /// but nothing reads it in that case.
        /// </summary>
        private PersonaId Id;
        /// <summary>
        /// Item serializer for each entry of the Bodies wrapper. It is reassigned once per item
        /// inside the loop, so its value before the loop never matters.
        /// </summary>
        private BodyContentAttributedValue BodyContentAttributedValue1;
        /// <summary>
        /// Used in two places with two element names: the single EmailAddress element, and each
        /// Address child of EmailAddresses. After a write it holds whichever of the two was fetched
        /// last, which is harmless because every use assigns it first.
        /// </summary>
        private EmailAddress EmailAddress;
        /// <summary>
        /// Serializer for the single PhoneNumber element only. The many phone and fax collections
        /// further down use PhoneNumberAttributedValue items instead of this type.
        /// </summary>
        private PhoneNumber PhoneNumber;
        /// <summary>
        /// Item serializer for the children of the FolderIds wrapper, fetched again for every
        /// folder id written.
        /// </summary>
        private FolderId FolderId;
        /// <summary>
        /// Item serializer for the children of the Attributions wrapper, fetched again for every
        /// attribution written.
        /// </summary>
        private Attribution Attribution;
        /// <summary>
        /// Shared by every collection of StringAttributedValueType items, from DisplayNames through
        /// Locations. All of those collections write their children under the same element name, so
        /// only the wrapper tells a reader which field the values belong to.
        /// </summary>
        private StringAttributedValue StringAttributedValue;
        /// <summary>
        /// Shared by all phone, fax, pager and telex collections. Each of those writes children
        /// named PhoneNumberAttributedValue inside its own wrapper.
        /// </summary>
        private PhoneNumberAttributedValue PhoneNumberAttributedValue;
        /// <summary>
        /// Shared by Emails1, Emails2 and Emails3; each item becomes an EmailAddressAttributedValue
        /// child of its wrapper.
        /// </summary>
        private EmailAddressAttributedValue EmailAddressAttributedValue;
        /// <summary>
        /// Shared by BusinessAddresses, HomeAddresses and OtherAddresses; each item becomes a
        /// PostalAddressAttributedValue child.
        /// </summary>
        private PostalAddressAttributedValue PostalAddressAttributedValue;
        /// <summary>
        /// Used only for the Children collection, whose items are StringArrayAttributedValueType
        /// rather than single strings.
        /// </summary>
        private StringArrayAttributedValue StringArrayAttributedValue;
        /// <summary>
        /// Used only for the ExtendedProperties collection, the last one written before the outer
        /// element is closed.
        /// </summary>
        private ExtendedPropertyAttributedValue ExtendedPropertyAttributedValue;

        /// <summary>
        /// Returns the Persona registered for this element and namespace, creating and registering
        /// one on the first request. The second call with the same pair gets the first call's
        /// instance back, as long as SerializerCache.Get finds what SerializerCache.Add stored
        /// under that key.
        /// </summary>
        public static Persona AddNew(string element, string xmlNamespace)
        {
            // The lookup key is the namespace, a slash, then the element name; for namespace
            // "urn:x" and element "Persona" the key is "urn:x/Persona". Swapping the two arguments
            // gives a different key and so a different cached instance.
            Persona tmp = SerializerCache.Get<Persona>(xmlNamespace + "/" + element);
            // A null result means nothing is cached under this key yet, so a new serializer has to
            // be built.
            if (tmp == null)
            {
                // The new instance carries the same element name and namespace that formed the
                // lookup key.
                tmp = new Persona(element, xmlNamespace);
                // Add receives only the instance, so the entry it creates must correspond to the
                // namespace and name held by that instance; registering it lets later AddNew calls
                // with this pair reuse it.
                SerializerCache.Add(tmp);
            }
            // Either the cached instance or the one just created and registered; no path returns
            // null.
            return tmp;
        }
        /// <summary>
        /// Hands the element name and namespace to the base, which exposes them as ElementName and
        /// Namespace for WriteXml. Calling this constructor directly skips the cache.
        /// </summary>
        public Persona(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }
        /// <summary>
        /// Writes data as XML in a fixed sequence. Data must be non-null, because its properties
        /// are read without any check, starting with data.Id. The writer emits elements in the
        /// order these calls run, so moving a block moves that element in the output.
        /// </summary>
        public override void WriteXml(System.Xml.XmlWriter writer, PersonaType data)
        {
            // A null ElementName suppresses the outer element; the persona's fields are then
            // written straight into whatever element the caller currently has open.
            if (ElementName != null)
            {
                // The outer element takes its prefix from XmlPrefixes for this serializer's
                // namespace, while the collection wrappers below hard-code the prefix "t" together
                // with the types namespace.
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            // The identifier element is written only when data.Id is non-null; a null Id simply
            // leaves it out, and the PersonaId serializer is fetched fresh each time.
            if (data.Id != null) { Id = PersonaId.AddNew("PersonaId", "http://schemas.microsoft.com/exchange/services/2006/types"); Id.WriteXml(writer, data.Id); }
            // Type and Status are passed to XmlValueWriter every time; whether a null string
            // produces an element or nothing is decided inside that helper, not here.
            XmlValueWriter.WriteString(writer, data.Type, "PersonaType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.Status, "PersonaObjectStatus", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            // CreationTime is gated by its Specified flag, so when the flag is false no element is
            // written whatever value CreationTime holds.
            if (data.CreationTimeSpecified) { XmlValueWriter.WriteDateTime(writer, data.CreationTime, "CreationTime", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified); }
            // Collection rule used throughout: a null collection writes nothing, a non-null one
            // writes a wrapper, and an empty one writes an empty wrapper. For example, zero bodies
            // still produce an empty Bodies element.
            if (data.BodyContentAttributedValue != null)
            {
                // Prefix "t" is bound to the types namespace by this call, so the wrapper carries
                // that namespace even if the outer element used another prefix.
                writer.WriteStartElement("t", "Bodies", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (BodyContentAttributedValueType item in data.BodyContentAttributedValue)
                {
                    // The item serializer is fetched through AddNew for every item, always with
                    // the same element name, and each body becomes a BodyContentAttributedValue
                    // child.
                    BodyContentAttributedValue1 = BodyContentAttributedValue.AddNew("BodyContentAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    BodyContentAttributedValue1.WriteXml(writer, item);
                }
                // Closes Bodies. It must pair with the start above; leaving it out would nest
                // every later field inside Bodies and unbalance the outer end element.
                writer.WriteEndElement();
            }
            // The sort-key fields come next, each passed to XmlValueWriter under its own element
            // name in this order.
            XmlValueWriter.WriteString(writer, data.DisplayNameFirstLastSortKey, "DisplayNameFirstLastSortKey", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.DisplayNameLastFirstSortKey, "DisplayNameLastFirstSortKey", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.CompanyNameSortKey, "CompanyNameSortKey", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.HomeCitySortKey, "HomeCitySortKey", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.WorkCitySortKey, "WorkCitySortKey", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            // Header fields follow the sort keys; keep them after the sort keys to preserve the
            // output order.
            XmlValueWriter.WriteString(writer, data.DisplayNameFirstLastHeader, "DisplayNameFirstLastHeader", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.DisplayNameLastFirstHeader, "DisplayNameLastFirstHeader", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            // DisplayName and its first-last and last-first variants are written as three separate
            // elements.
            XmlValueWriter.WriteString(writer, data.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.DisplayNameFirstLast, "DisplayNameFirstLast", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.DisplayNameLastFirst, "DisplayNameLastFirst", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            // FileAs and FileAsId are written as scalars here; the plural FileAses and FileAsIds
            // collections are written separately further down.
            XmlValueWriter.WriteString(writer, data.FileAs, "FileAs", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.FileAsId, "FileAsId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            // Name parts are written in the order prefix, given, middle, surname, generation,
            // nickname.
            XmlValueWriter.WriteString(writer, data.DisplayNamePrefix, "DisplayNamePrefix", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.GivenName, "GivenName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.MiddleName, "MiddleName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.Surname, "Surname", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.Generation, "Generation", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.Nickname, "Nickname", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            // The three Yomi fields follow the name parts and come before Title.
            XmlValueWriter.WriteString(writer, data.YomiCompanyName, "YomiCompanyName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.YomiFirstName, "YomiFirstName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.YomiLastName, "YomiLastName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            // Title, Department, CompanyName and Location are single strings; their plural
            // collections come later under different wrapper names.
            XmlValueWriter.WriteString(writer, data.Title, "Title", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.Department, "Department", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.CompanyName, "CompanyName", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.Location, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            // A single EmailAddress object becomes one element named EmailAddress, and a null one
            // is left out.
            if (data.EmailAddress != null)
            {
                EmailAddress = EmailAddress.AddNew("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
                EmailAddress.WriteXml(writer, data.EmailAddress);
            }
            // EmailAddresses uses the same serializer type as the single email above, but each
            // child is named Address instead of EmailAddress.
            if (data.EmailAddresses != null)
            {
                writer.WriteStartElement("t", "EmailAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (EmailAddressType item in data.EmailAddresses)
                {
                    // The Address element name makes the cache return an entry separate from the
                    // EmailAddress one. Three items yield one EmailAddresses element holding three
                    // Address children.
                    EmailAddress = EmailAddress.AddNew("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
                    EmailAddress.WriteXml(writer, item);
                }
                // Closes EmailAddresses so the PhoneNumber element that follows is a sibling, not
                // a child.
                writer.WriteEndElement();
            }
            // A single PhoneNumber object becomes one PhoneNumber element and is skipped when
            // null.
            if (data.PhoneNumber != null)
            {
                PhoneNumber = PhoneNumber.AddNew("PhoneNumber", "http://schemas.microsoft.com/exchange/services/2006/types");
                PhoneNumber.WriteXml(writer, data.PhoneNumber);
            }
            // ImAddress, HomeCity and WorkCity are scalars; ImAddresses, ImAddresses2 and
            // ImAddresses3 are collections written later.
            XmlValueWriter.WriteString(writer, data.ImAddress, "ImAddress", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.HomeCity, "HomeCity", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            XmlValueWriter.WriteString(writer, data.WorkCity, "WorkCity", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified);
            // RelevanceScore is an int gated by its Specified flag; when the flag is true a score
            // of 0 is still written, and when it is false no element appears for any value.
            if (data.RelevanceScoreSpecified) { XmlValueWriter.WriteInt32(writer, data.RelevanceScore, "RelevanceScore", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementForm.Qualified); }
            // Each folder id becomes a FolderId child of the FolderIds wrapper, in the order the
            // collection enumerates them.
            if (data.FolderIds != null)
            {
                writer.WriteStartElement("t", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (FolderIdType item in data.FolderIds)
                {
                    // Fetched per item under the name FolderId, the same name in every loop
                    // iteration.
                    FolderId = FolderId.AddNew("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    FolderId.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Each attribution becomes an Attribution child; an empty collection gives an empty
            // Attributions element.
            if (data.Attributions != null)
            {
                writer.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (AttributionType item in data.Attributions)
                {
                    // Fetched per item under the name Attribution.
                    Attribution = Attribution.AddNew("Attribution", "http://schemas.microsoft.com/exchange/services/2006/types");
                    Attribution.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // DisplayNames starts a run of string collections. They differ only in the wrapper
            // name, and every child is named StringAttributedValue.
            if (data.DisplayNames != null)
            {
                writer.WriteStartElement("t", "DisplayNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.DisplayNames)
                {
                    // Every string collection fetches this serializer with the same element name,
                    // so all of them get their serializer from the same
                    // StringAttributedValue.AddNew call with identical arguments.
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // FileAses is the collection form of the scalar FileAs written earlier.
            if (data.FileAses != null)
            {
                writer.WriteStartElement("t", "FileAses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.FileAses)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // FileAsIds is the collection form of the scalar FileAsId.
            if (data.FileAsIds != null)
            {
                writer.WriteStartElement("t", "FileAsIds", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.FileAsIds)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // DisplayNamePrefixes, then GivenNames, MiddleNames and Surnames, follow the same
            // order as the scalar name parts above.
            if (data.DisplayNamePrefixes != null)
            {
                writer.WriteStartElement("t", "DisplayNamePrefixes", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.DisplayNamePrefixes)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // GivenNames: two items give one GivenNames element with two StringAttributedValue
            // children.
            if (data.GivenNames != null)
            {
                writer.WriteStartElement("t", "GivenNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.GivenNames)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            if (data.MiddleNames != null)
            {
                writer.WriteStartElement("t", "MiddleNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.MiddleNames)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Surnames is written as its own wrapper even when the scalar Surname was written too;
            // the two are independent.
            if (data.Surnames != null)
            {
                writer.WriteStartElement("t", "Surnames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.Surnames)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Generations and Nicknames mirror the scalar Generation and Nickname fields.
            if (data.Generations != null)
            {
                writer.WriteStartElement("t", "Generations", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.Generations)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            if (data.Nicknames != null)
            {
                writer.WriteStartElement("t", "Nicknames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.Nicknames)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Initials has no scalar counterpart in this method; it appears only as a collection.
            if (data.Initials != null)
            {
                writer.WriteStartElement("t", "Initials", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.Initials)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // The three Yomi collections are written in the same company, first, last order as the
            // scalar Yomi fields.
            if (data.YomiCompanyNames != null)
            {
                writer.WriteStartElement("t", "YomiCompanyNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.YomiCompanyNames)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            if (data.YomiFirstNames != null)
            {
                writer.WriteStartElement("t", "YomiFirstNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.YomiFirstNames)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // YomiLastNames is the last of the name-related string collections; phone collections
            // follow.
            if (data.YomiLastNames != null)
            {
                writer.WriteStartElement("t", "YomiLastNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.YomiLastNames)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // BusinessPhoneNumbers starts the phone run. Every phone and fax collection writes
            // PhoneNumberAttributedValue children inside its own wrapper.
            if (data.BusinessPhoneNumbers != null)
            {
                writer.WriteStartElement("t", "BusinessPhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.BusinessPhoneNumbers)
                {
                    // Fetched per item under the name PhoneNumberAttributedValue, the same name in
                    // every phone collection.
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // BusinessPhoneNumbers2 is a separate collection with its own wrapper; items are not
            // merged with BusinessPhoneNumbers.
            if (data.BusinessPhoneNumbers2 != null)
            {
                writer.WriteStartElement("t", "BusinessPhoneNumbers2", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.BusinessPhoneNumbers2)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // HomePhones and HomePhones2 are written one after the other, each as its own wrapper.
            if (data.HomePhones != null)
            {
                writer.WriteStartElement("t", "HomePhones", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.HomePhones)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            if (data.HomePhones2 != null)
            {
                writer.WriteStartElement("t", "HomePhones2", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.HomePhones2)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // MobilePhones and MobilePhones2 follow the same pattern as the home phone pair.
            if (data.MobilePhones != null)
            {
                writer.WriteStartElement("t", "MobilePhones", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.MobilePhones)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            if (data.MobilePhones2 != null)
            {
                writer.WriteStartElement("t", "MobilePhones2", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.MobilePhones2)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // AssistantPhoneNumbers: a null collection omits the wrapper, while an empty one
            // writes an empty AssistantPhoneNumbers element.
            if (data.AssistantPhoneNumbers != null)
            {
                writer.WriteStartElement("t", "AssistantPhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.AssistantPhoneNumbers)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // CallbackPhones and CarPhones follow in this order.
            if (data.CallbackPhones != null)
            {
                writer.WriteStartElement("t", "CallbackPhones", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.CallbackPhones)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            if (data.CarPhones != null)
            {
                writer.WriteStartElement("t", "CarPhones", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.CarPhones)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // HomeFaxes is written between CarPhones and OrganizationMainPhones, not grouped with
            // the other faxes.
            if (data.HomeFaxes != null)
            {
                writer.WriteStartElement("t", "HomeFaxes", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.HomeFaxes)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // OrganizationMainPhones uses the same phone item serializer as the personal numbers.
            if (data.OrganizationMainPhones != null)
            {
                writer.WriteStartElement("t", "OrganizationMainPhones", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.OrganizationMainPhones)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // OtherFaxes, OtherTelephones and OtherPhones2 are three separate wrappers.
            if (data.OtherFaxes != null)
            {
                writer.WriteStartElement("t", "OtherFaxes", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.OtherFaxes)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            if (data.OtherTelephones != null)
            {
                writer.WriteStartElement("t", "OtherTelephones", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.OtherTelephones)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            if (data.OtherPhones2 != null)
            {
                writer.WriteStartElement("t", "OtherPhones2", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.OtherPhones2)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Pagers and RadioPhones are also written as phone items, not as strings.
            if (data.Pagers != null)
            {
                writer.WriteStartElement("t", "Pagers", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.Pagers)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            if (data.RadioPhones != null)
            {
                writer.WriteStartElement("t", "RadioPhones", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.RadioPhones)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // TelexNumbers is written through the phone item serializer as well.
            if (data.TelexNumbers != null)
            {
                writer.WriteStartElement("t", "TelexNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.TelexNumbers)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // TTYTDDPhoneNumbers follows TelexNumbers with the same item element name.
            if (data.TTYTDDPhoneNumbers != null)
            {
                writer.WriteStartElement("t", "TTYTDDPhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.TTYTDDPhoneNumbers)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // WorkFaxes closes the phone run; the email collections come next.
            if (data.WorkFaxes != null)
            {
                writer.WriteStartElement("t", "WorkFaxes", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PhoneNumberAttributedValueType item in data.WorkFaxes)
                {
                    PhoneNumberAttributedValue = PhoneNumberAttributedValue.AddNew("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PhoneNumberAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Emails1, Emails2 and Emails3 are three wrappers, each holding
            // EmailAddressAttributedValue children; an item's position in its list is kept in the
            // output.
            if (data.Emails1 != null)
            {
                writer.WriteStartElement("t", "Emails1", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (EmailAddressAttributedValueType item in data.Emails1)
                {
                    // Fetched per item under the name EmailAddressAttributedValue, a different
                    // serializer type from the EmailAddress used for the single email.
                    EmailAddressAttributedValue = EmailAddressAttributedValue.AddNew("EmailAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    EmailAddressAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Emails2 is written only when non-null, just like Emails1, and independently of it.
            if (data.Emails2 != null)
            {
                writer.WriteStartElement("t", "Emails2", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (EmailAddressAttributedValueType item in data.Emails2)
                {
                    EmailAddressAttributedValue = EmailAddressAttributedValue.AddNew("EmailAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    EmailAddressAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Emails3 is the last email collection; homepage collections follow.
            if (data.Emails3 != null)
            {
                writer.WriteStartElement("t", "Emails3", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (EmailAddressAttributedValueType item in data.Emails3)
                {
                    EmailAddressAttributedValue = EmailAddressAttributedValue.AddNew("EmailAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    EmailAddressAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // BusinessHomePages returns to the string item serializer, so its children are named
            // StringAttributedValue.
            if (data.BusinessHomePages != null)
            {
                writer.WriteStartElement("t", "BusinessHomePages", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.BusinessHomePages)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // PersonalHomePages is a separate wrapper from BusinessHomePages.
            if (data.PersonalHomePages != null)
            {
                writer.WriteStartElement("t", "PersonalHomePages", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.PersonalHomePages)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // OfficeLocations is written before the IM collections and apart from the Locations
            // collection near the end.
            if (data.OfficeLocations != null)
            {
                writer.WriteStartElement("t", "OfficeLocations", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.OfficeLocations)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // ImAddresses is the collection form of the scalar ImAddress written after
            // PhoneNumber.
            if (data.ImAddresses != null)
            {
                writer.WriteStartElement("t", "ImAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.ImAddresses)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // ImAddresses2 and ImAddresses3 are independent wrappers; any of the three can be
            // present without the others.
            if (data.ImAddresses2 != null)
            {
                writer.WriteStartElement("t", "ImAddresses2", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.ImAddresses2)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            if (data.ImAddresses3 != null)
            {
                writer.WriteStartElement("t", "ImAddresses3", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.ImAddresses3)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // BusinessAddresses starts the postal run, whose items become
            // PostalAddressAttributedValue children.
            if (data.BusinessAddresses != null)
            {
                writer.WriteStartElement("t", "BusinessAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PostalAddressAttributedValueType item in data.BusinessAddresses)
                {
                    // Fetched per item under the name PostalAddressAttributedValue for all three
                    // address collections.
                    PostalAddressAttributedValue = PostalAddressAttributedValue.AddNew("PostalAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PostalAddressAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // HomeAddresses follows BusinessAddresses and precedes OtherAddresses.
            if (data.HomeAddresses != null)
            {
                writer.WriteStartElement("t", "HomeAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PostalAddressAttributedValueType item in data.HomeAddresses)
                {
                    PostalAddressAttributedValue = PostalAddressAttributedValue.AddNew("PostalAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PostalAddressAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // OtherAddresses is the last postal collection; string collections resume after it.
            if (data.OtherAddresses != null)
            {
                writer.WriteStartElement("t", "OtherAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (PostalAddressAttributedValueType item in data.OtherAddresses)
                {
                    PostalAddressAttributedValue = PostalAddressAttributedValue.AddNew("PostalAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    PostalAddressAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Titles is the collection form of the scalar Title written earlier.
            if (data.Titles != null)
            {
                writer.WriteStartElement("t", "Titles", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.Titles)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Departments and CompanyNames mirror the scalar Department and CompanyName.
            if (data.Departments != null)
            {
                writer.WriteStartElement("t", "Departments", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.Departments)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            if (data.CompanyNames != null)
            {
                writer.WriteStartElement("t", "CompanyNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.CompanyNames)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Managers and AssistantNames are written as plain string items.
            if (data.Managers != null)
            {
                writer.WriteStartElement("t", "Managers", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.Managers)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            if (data.AssistantNames != null)
            {
                writer.WriteStartElement("t", "AssistantNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.AssistantNames)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Professions and SpouseNames are written as string items in this order.
            if (data.Professions != null)
            {
                writer.WriteStartElement("t", "Professions", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.Professions)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            if (data.SpouseNames != null)
            {
                writer.WriteStartElement("t", "SpouseNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.SpouseNames)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Children is the only collection using StringArrayAttributedValue; each item holds a
            // string array, so one child element can carry several values.
            if (data.Children != null)
            {
                writer.WriteStartElement("t", "Children", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringArrayAttributedValueType item in data.Children)
                {
                    // Fetched per item under the name StringArrayAttributedValue.
                    StringArrayAttributedValue = StringArrayAttributedValue.AddNew("StringArrayAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringArrayAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Schools and Hobbies return to the single-string item serializer.
            if (data.Schools != null)
            {
                writer.WriteStartElement("t", "Schools", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.Schools)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            if (data.Hobbies != null)
            {
                writer.WriteStartElement("t", "Hobbies", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.Hobbies)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // WeddingAnniversaries and Birthdays go through the string item serializer, not
            // WriteDateTime as CreationTime does, so they are written from whatever string values
            // the items hold.
            if (data.WeddingAnniversaries != null)
            {
                writer.WriteStartElement("t", "WeddingAnniversaries", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.WeddingAnniversaries)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Birthdays: three items give one Birthdays element with three StringAttributedValue
            // children.
            if (data.Birthdays != null)
            {
                writer.WriteStartElement("t", "Birthdays", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.Birthdays)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Locations is the collection counterpart of the scalar Location, separate from
            // OfficeLocations.
            if (data.Locations != null)
            {
                writer.WriteStartElement("t", "Locations", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (StringAttributedValueType item in data.Locations)
                {
                    StringAttributedValue = StringAttributedValue.AddNew("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    StringAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // ExtendedProperties is the final collection; each item becomes an
            // ExtendedPropertyAttributedValue child.
            if (data.ExtendedProperties != null)
            {
                writer.WriteStartElement("t", "ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (ExtendedPropertyAttributedValueType item in data.ExtendedProperties)
                {
                    // Fetched per item under the name ExtendedPropertyAttributedValue.
                    ExtendedPropertyAttributedValue = ExtendedPropertyAttributedValue.AddNew("ExtendedPropertyAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    ExtendedPropertyAttributedValue.WriteXml(writer, item);
                }
                writer.WriteEndElement();
            }
            // Same condition as the opening check, so an end element is written exactly when a
            // start element was; with a null ElementName the caller's open element stays open.
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
