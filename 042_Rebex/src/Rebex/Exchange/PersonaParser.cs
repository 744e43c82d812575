/*
 * Writes a Persona object as XML in the Exchange types namespace. The output is an optional
 * enclosing element named by the parser, followed by a fixed sequence of child elements. Simple
 * fields go through ValueWriter.Write with ValueParser.Instance, and CreationTime and
 * RelevanceScore are written only when their _HasValue flags are set. Nested or repeated fields
 * are handed to other parsers obtained from their GetInstance caches, so a non-null collection
 * becomes a wrapper element with one child per item. A null collection writes nothing, while an
 * empty one writes an empty wrapper. PersonaParser instances are themselves cached through
 * Services, and WriteToXml writes into the caller's XmlWriter without flushing or closing it.
 */
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Rebex.Exchange
{
    /// <summary>
    /// Only WriteToXml is overridden here. The element name and namespace passed at construction
    /// decide whether an enclosing element is written and which prefix it gets.
    /// </summary>
    internal class PersonaParser : XmlTypeParser<Persona>
    {
        /// <summary>
        /// Each parser field is assigned from a GetInstance call and read on the very next line.
        /// The fields work as scratch slots: what one leaves behind from an earlier call or another
        /// collection is overwritten before it is used again.
        /// </summary>
        private ItemIdValueParser _personaIdValueParser;
        /// <summary>
        /// Holds the parser used for each Bodies item. Per the shown
        /// BodyContentAttributedValueValueParser, each item becomes a BodyContentAttributedValue
        /// element containing a Value element, with Value text and BodyType inside it, plus an
        /// Attributions list when the item has one.
        /// </summary>
        private BodyContentAttributedValueValueParser _bodiesValueParser;
        /// <summary>
        /// Shared by the single EmailAddress element and the items of EmailAddresses, which request
        /// it under different element names ("EmailAddress" and "Address"). After a call it holds
        /// whichever of the two was fetched last.
        /// </summary>
        private EmailAddressValueParser _emailAddressValueParser;
        /// <summary>
        /// Used only for the single PhoneNumber element. The phone-number lists further down use
        /// the attributed-value parser instead.
        /// </summary>
        private PersonaPhoneNumberValueParser _personaPhoneNumberValueParser;
        /// <summary>
        /// Used only for the items inside the FolderIds wrapper.
        /// </summary>
        private FolderIdValueParser _folderIdValueParser;
        /// <summary>
        /// Used only for the items of the Persona-level Attributions list, which are requested
        /// under the element name "Attribution".
        /// </summary>
        private CitationValueParser _citationValueParser;
        /// <summary>
        /// The most reused field. It serves every list of StringAttributedValue items, from
        /// DisplayNames down to Locations, and each of those lookups asks for the same element name
        /// and namespace.
        /// </summary>
        private StringAttributedValueValueParser _stringAttributedValueValueParser;
        /// <summary>
        /// Serves all phone and fax lists, including the numbered variants such as
        /// BusinessPhoneNumbers2. Each lookup asks for a "PhoneNumberAttributedValue" element.
        /// </summary>
        private PhoneNumberAttributedValueValueParser _phoneNumberAttributedValueValueParser;
        /// <summary>
        /// Serves the three lists Emails1, Emails2 and Emails3, each requested as
        /// "EmailAddressAttributedValue" elements.
        /// </summary>
        private EmailAddressAttributedValueValueParser _emailAddressAttributedValueParser;
        /// <summary>
        /// Serves the business, home and other address lists. The element name requested is
        /// "PostalAddressAttributedValue", and that name, not the parser's type name, is what
        /// appears in the output.
        /// </summary>
        private PhysicalAddressAttributedValueValueParser _physicalAddressAttributedValueParser;
        /// <summary>
        /// Used only for the Children list, whose items are requested as
        /// "StringArrayAttributedValue" elements.
        /// </summary>
        private ArrayOfStringsAttributedValueValueParser _arrayOfStringsAttributedValueValueParser;
        /// <summary>
        /// Used only for ExtendedProperties, which is the last child written before the enclosing
        /// element is closed.
        /// </summary>
        private ExtendedPropertyAttributedValueValueParser _extendedPropertyAttributedValueValueParser;

        /// <summary>
        /// Passes both arguments straight to the base constructor. The class keeps no other
        /// construction-time state, since the parser fields are filled in lazily inside WriteToXml.
        /// </summary>
        public PersonaParser(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        /// <summary>
        /// Gets instance of <see cref="PersonaParser"/> from cache or creates a new one.
        /// </summary>
        /// <param name="elementName">Name of the XML element in the source document.</param>
        /// <param name="xmlNamespace">XML namespace of the XML element in the source document.</param>
        /// <returns>Instance of <see cref="PersonaParser"/> from cache or a newly created one.</returns>
        public static PersonaParser GetInstance(string elementName, string xmlNamespace)
        {
            // The lookup key joins the namespace and element name with a slash. For example,
            // GetInstance("Persona", ns) looks up ns + "/Persona", so two element names in one
            // namespace get different keys. C# concatenation treats a null namespace as empty,
            // which would give "/Persona".
            var cacheKey = xmlNamespace + "/" + elementName;
            // A cache miss shows up as null, which the check below turns into a newly built
            // parser. A hit returns the cached instance unchanged.
            var instance = Services.Get<PersonaParser>(cacheKey);
            // On a miss, the parser is constructed with exactly the requested name and namespace
            // and then registered with Services. Only the instance is passed to Put, not cacheKey.
            if (instance == null)
            {
                instance = new PersonaParser(elementName, xmlNamespace);
                Services.Put(instance);
            }
            return instance;
        }

        /// <summary>
        /// Writes the members of value as child elements, and the order of the statements below is
        /// the order of elements in the output, so moving a block changes the document. The value
        /// argument must not be null, because value.PersonaId is read with no check first and would
        /// throw a NullReferenceException. The enclosing start and end tags are both conditional on
        /// ElementName, so when it is null the children land directly inside whatever element the
        /// caller has open.
        /// </summary>
        public override void WriteToXml(XmlWriter xmlWriter, Persona value)
        {
            // write start element tag
            if (ElementName != null)
                xmlWriter.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);

            // persona id value
            if (value.PersonaId != null)
            {
                // PersonaId is written only when present. The ItemId parser is asked for a
                // "PersonaId" element, so the element carries that name while its inner layout
                // comes from the ItemId parser.
                _personaIdValueParser = ItemIdValueParser.GetInstance("PersonaId", "http://schemas.microsoft.com/exchange/services/2006/types");
                // Writes into the same XmlWriter, so the PersonaId element nests inside the
                // Persona element opened above, if one was opened.
                _personaIdValueParser.WriteToXml(xmlWriter, value.PersonaId);
            }

            // persona type
            ValueWriter.Write(xmlWriter, value.PersonaType, "PersonaType", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // persona object status
            ValueWriter.Write(xmlWriter, value.PersonaObjectStatus, "PersonaObjectStatus", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // creation time
            if (value.CreationTime_HasValue)
            {
                // Guarded by the CreationTime_HasValue flag rather than a null test, so an unset
                // time writes no CreationTime element at all. PersonaType and PersonaObjectStatus,
                // written just above, are passed to ValueWriter.Write with no such guard.
                ValueWriter.Write(xmlWriter, value.CreationTime, "CreationTime", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);
            }

            // bodies value
            if (value.Bodies != null)
            {
                // Every collection wrapper in this method uses the literal prefix "t" with the
                // types namespace, whereas the enclosing element takes its prefix from
                // XmlNamespaces.GetPrefix. XmlWriter adds a namespace declaration for "t" wherever
                // that prefix is not already bound to this namespace in scope.
                xmlWriter.WriteStartElement("t", "Bodies", "http://schemas.microsoft.com/exchange/services/2006/types");
                // Only a null Bodies collection skips this block. An empty one still produces an
                // empty Bodies element, because the wrapper is opened before the loop runs.
                foreach (var item in value.Bodies)
                {
                    // GetInstance runs once per item, so each body repeats the string
                    // concatenation and Services lookup. The key is the types namespace plus
                    // "/BodyContentAttributedValue" every time, so the same parser comes back on
                    // each pass.
                    _bodiesValueParser = BodyContentAttributedValueValueParser.GetInstance("BodyContentAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    // Each body's Value, when non-null, is written by BodyContentValueParser as a
                    // Value element holding Value and BodyType children. Its Attributions are then
                    // written one string at a time through ValueWriter, unlike the Persona-level
                    // Attributions, which use CitationValueParser.
                    _bodiesValueParser.WriteToXml(xmlWriter, item);
                }
                // Closes Bodies. This end tag must pair with the start above, or every later
                // element, from DisplayNameFirstLastSortKey onward, would nest inside Bodies.
                xmlWriter.WriteEndElement();
            }

            // display name first last sort key
            ValueWriter.Write(xmlWriter, value.DisplayNameFirstLastSortKey, "DisplayNameFirstLastSortKey", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // display name last first sort key
            ValueWriter.Write(xmlWriter, value.DisplayNameLastFirstSortKey, "DisplayNameLastFirstSortKey", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // company name sort key
            ValueWriter.Write(xmlWriter, value.CompanyNameSortKey, "CompanyNameSortKey", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // home city sort key
            ValueWriter.Write(xmlWriter, value.HomeCitySortKey, "HomeCitySortKey", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // work city sort key
            ValueWriter.Write(xmlWriter, value.WorkCitySortKey, "WorkCitySortKey", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // display name first last header
            ValueWriter.Write(xmlWriter, value.DisplayNameFirstLastHeader, "DisplayNameFirstLastHeader", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // display name last first header
            ValueWriter.Write(xmlWriter, value.DisplayNameLastFirstHeader, "DisplayNameLastFirstHeader", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // display name
            ValueWriter.Write(xmlWriter, value.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // display name first last
            ValueWriter.Write(xmlWriter, value.DisplayNameFirstLast, "DisplayNameFirstLast", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // display name last first
            ValueWriter.Write(xmlWriter, value.DisplayNameLastFirst, "DisplayNameLastFirst", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // file as
            ValueWriter.Write(xmlWriter, value.FileAs, "FileAs", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // file as id
            ValueWriter.Write(xmlWriter, value.FileAsId, "FileAsId", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // display name prefix
            ValueWriter.Write(xmlWriter, value.DisplayNamePrefix, "DisplayNamePrefix", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // given name
            ValueWriter.Write(xmlWriter, value.GivenName, "GivenName", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // middle name
            ValueWriter.Write(xmlWriter, value.MiddleName, "MiddleName", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // surname
            ValueWriter.Write(xmlWriter, value.Surname, "Surname", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // generation
            ValueWriter.Write(xmlWriter, value.Generation, "Generation", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // nickname
            ValueWriter.Write(xmlWriter, value.Nickname, "Nickname", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // yomi company name
            ValueWriter.Write(xmlWriter, value.YomiCompanyName, "YomiCompanyName", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // yomi first name
            ValueWriter.Write(xmlWriter, value.YomiFirstName, "YomiFirstName", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // yomi last name
            ValueWriter.Write(xmlWriter, value.YomiLastName, "YomiLastName", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // title
            ValueWriter.Write(xmlWriter, value.Title, "Title", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // department
            ValueWriter.Write(xmlWriter, value.Department, "Department", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // company name
            ValueWriter.Write(xmlWriter, value.CompanyName, "CompanyName", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // location
            ValueWriter.Write(xmlWriter, value.Location, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // email address value
            if (value.EmailAddress != null)
            {
                // The single EmailAddress is written after Location and before the EmailAddresses
                // list. It uses the same parser type and field as the list items but asks for the
                // element name "EmailAddress".
                _emailAddressValueParser = EmailAddressValueParser.GetInstance("EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
                // The element appears only when value.EmailAddress is non-null, which makes it
                // optional in the output even though the scalar string fields above are always
                // passed to ValueWriter.
                _emailAddressValueParser.WriteToXml(xmlWriter, value.EmailAddress);
            }

            // email addresses
            if (value.EmailAddresses != null)
            {
                // The EmailAddresses wrapper is independent of the single EmailAddress above:
                // either, both or neither may appear, depending only on which members are
                // non-null.
                xmlWriter.WriteStartElement("t", "EmailAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.EmailAddresses)
                {
                    // List items are requested as "Address" elements. That is a different lookup
                    // key from the "EmailAddress" request above, so the two cases use separately
                    // cached parsers.
                    _emailAddressValueParser = EmailAddressValueParser.GetInstance("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
                    // Each item is written in the order the collection enumerates it. No sorting
                    // or de-duplication happens here, so duplicate addresses are written twice.
                    _emailAddressValueParser.WriteToXml(xmlWriter, item);
                }
                // Closes EmailAddresses before PhoneNumber is written. PhoneNumber must not end up
                // inside this wrapper.
                xmlWriter.WriteEndElement();
            }

            // phone number value
            if (value.PhoneNumber != null)
            {
                // The single PhoneNumber goes through PersonaPhoneNumberValueParser, while the
                // many phone lists below go through PhoneNumberAttributedValueValueParser. The two
                // produce differently named elements.
                _personaPhoneNumberValueParser = PersonaPhoneNumberValueParser.GetInstance("PhoneNumber", "http://schemas.microsoft.com/exchange/services/2006/types");
                // Skipped entirely when PhoneNumber is null. ImAddress, HomeCity and WorkCity then
                // follow through plain ValueWriter calls.
                _personaPhoneNumberValueParser.WriteToXml(xmlWriter, value.PhoneNumber);
            }

            // im address
            ValueWriter.Write(xmlWriter, value.ImAddress, "ImAddress", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // home city
            ValueWriter.Write(xmlWriter, value.HomeCity, "HomeCity", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // work city
            ValueWriter.Write(xmlWriter, value.WorkCity, "WorkCity", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // relevance score
            if (value.RelevanceScore_HasValue)
            {
                // Same pattern as CreationTime: RelevanceScore_HasValue decides whether the
                // element exists, so an unset score is left out rather than written as a default
                // number.
                ValueWriter.Write(xmlWriter, value.RelevanceScore, "RelevanceScore", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);
            }

            // folder ids
            if (value.FolderIds != null)
            {
                // FolderIds is the first of the wrapper-only sections: from here to the end, every
                // field except the final enclosing end tag is a collection written as a wrapper
                // plus items.
                xmlWriter.WriteStartElement("t", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.FolderIds)
                {
                    // Each folder id is requested as a "FolderId" element, so the wrapper holds a
                    // sequence of FolderId children.
                    _folderIdValueParser = FolderIdValueParser.GetInstance("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _folderIdValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // attributions
            if (value.Attributions != null)
            {
                // These Persona-level attributions are written as "Attribution" elements by
                // CitationValueParser. Attributions inside each body item are written differently,
                // as plain values through ValueWriter.
                xmlWriter.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Attributions)
                {
                    _citationValueParser = CitationValueParser.GetInstance("Attribution", "http://schemas.microsoft.com/exchange/services/2006/types");
                    // The citation parser writes the entire element for each item. This method
                    // opens nothing around it apart from the shared Attributions wrapper.
                    _citationValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // display names
            if (value.DisplayNames != null)
            {
                // DisplayNames begins a long run of string lists. They all produce
                // StringAttributedValue items, so the wrapper name is the only thing that tells
                // one list from another in the output.
                xmlWriter.WriteStartElement("t", "DisplayNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.DisplayNames)
                {
                    // The key here is the types namespace plus "/StringAttributedValue". Every
                    // string list in this method computes that same key, so the lookup returns the
                    // same cached parser each time.
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // file ases
            if (value.FileAses != null)
            {
                // FileAses is written in addition to the scalar FileAs element written earlier.
                // The code neither compares nor synchronizes the two, so they can disagree.
                xmlWriter.WriteStartElement("t", "FileAses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.FileAses)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // file as ids
            if (value.FileAsIds != null)
            {
                // FileAsIds likewise sits alongside the scalar FileAsId. Both are written whenever
                // they are non-null.
                xmlWriter.WriteStartElement("t", "FileAsIds", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.FileAsIds)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // display name prefixes
            if (value.DisplayNamePrefixes != null)
            {
                // DisplayNamePrefixes follows the same wrapper-and-items pattern as the scalar
                // DisplayNamePrefix written near the top.
                xmlWriter.WriteStartElement("t", "DisplayNamePrefixes", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.DisplayNamePrefixes)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // given names
            if (value.GivenNames != null)
            {
                // GivenNames is the list form that accompanies the scalar GivenName. The output
                // holds both when both are set.
                xmlWriter.WriteStartElement("t", "GivenNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.GivenNames)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // middle names
            if (value.MiddleNames != null)
            {
                // MiddleNames is the list counterpart of the scalar MiddleName and is written with
                // the same string-attributed parser.
                xmlWriter.WriteStartElement("t", "MiddleNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.MiddleNames)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // surnames
            if (value.Surnames != null)
            {
                // Surnames is the list counterpart of the scalar Surname. An empty list still
                // yields an empty Surnames element.
                xmlWriter.WriteStartElement("t", "Surnames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Surnames)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // generations
            if (value.Generations != null)
            {
                // Generations is the list counterpart of the scalar Generation.
                xmlWriter.WriteStartElement("t", "Generations", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Generations)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // nicknames
            if (value.Nicknames != null)
            {
                // Nicknames is the list counterpart of the scalar Nickname.
                xmlWriter.WriteStartElement("t", "Nicknames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Nicknames)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // initials
            if (value.Initials != null)
            {
                // Initials has no scalar counterpart in this method. It appears only as this list
                // of StringAttributedValue items.
                xmlWriter.WriteStartElement("t", "Initials", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Initials)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // yomi company names
            if (value.YomiCompanyNames != null)
            {
                // YomiCompanyNames, YomiFirstNames and YomiLastNames are written back to back in
                // this order, each matching a scalar written earlier.
                xmlWriter.WriteStartElement("t", "YomiCompanyNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.YomiCompanyNames)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // yomi first names
            if (value.YomiFirstNames != null)
            {
                // YomiFirstNames pairs with the scalar YomiFirstName.
                xmlWriter.WriteStartElement("t", "YomiFirstNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.YomiFirstNames)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // yomi last names
            if (value.YomiLastNames != null)
            {
                // YomiLastNames pairs with the scalar YomiLastName and closes the run of name
                // lists before the phone lists begin.
                xmlWriter.WriteStartElement("t", "YomiLastNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.YomiLastNames)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // business phone numbers
            if (value.BusinessPhoneNumbers != null)
            {
                // BusinessPhoneNumbers starts the phone and fax lists. Every one of them asks
                // PhoneNumberAttributedValueValueParser for "PhoneNumberAttributedValue" items, so
                // only the wrapper names differ.
                xmlWriter.WriteStartElement("t", "BusinessPhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.BusinessPhoneNumbers)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // business phone numbers 2
            if (value.BusinessPhoneNumbers2 != null)
            {
                // The numbered variant is a separate wrapper, BusinessPhoneNumbers2, with
                // identically named items. It is written only when its own collection is non-null,
                // regardless of BusinessPhoneNumbers.
                xmlWriter.WriteStartElement("t", "BusinessPhoneNumbers2", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.BusinessPhoneNumbers2)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // home phones
            if (value.HomePhones != null)
            {
                // HomePhones and HomePhones2 follow the same pairing as the business numbers.
                xmlWriter.WriteStartElement("t", "HomePhones", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.HomePhones)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // home phones 2
            if (value.HomePhones2 != null)
            {
                xmlWriter.WriteStartElement("t", "HomePhones2", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.HomePhones2)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // mobile phones
            if (value.MobilePhones != null)
            {
                // MobilePhones is written before MobilePhones2. Each gets its own wrapper, and
                // either may be absent.
                xmlWriter.WriteStartElement("t", "MobilePhones", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.MobilePhones)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // mobile phones 2
            if (value.MobilePhones2 != null)
            {
                xmlWriter.WriteStartElement("t", "MobilePhones2", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.MobilePhones2)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // assistant phone numbers
            if (value.AssistantPhoneNumbers != null)
            {
                // AssistantPhoneNumbers has no numbered variant here.
                xmlWriter.WriteStartElement("t", "AssistantPhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.AssistantPhoneNumbers)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // callback phones
            if (value.CallbackPhones != null)
            {
                // CallbackPhones, CarPhones and later lists reuse the same field and cache key.
                // Each loop refetches the parser, even though the previous block just stored the
                // same one.
                xmlWriter.WriteStartElement("t", "CallbackPhones", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.CallbackPhones)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // car phones
            if (value.CarPhones != null)
            {
                xmlWriter.WriteStartElement("t", "CarPhones", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.CarPhones)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // home faxes
            if (value.HomeFaxes != null)
            {
                // Fax lists go through the phone parser too, so a fax number is written as a
                // PhoneNumberAttributedValue element inside the HomeFaxes wrapper.
                xmlWriter.WriteStartElement("t", "HomeFaxes", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.HomeFaxes)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // organization main phones
            if (value.OrganizationMainPhones != null)
            {
                // OrganizationMainPhones is another phone list that differs from the others only
                // in its wrapper name.
                xmlWriter.WriteStartElement("t", "OrganizationMainPhones", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.OrganizationMainPhones)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // other faxes
            if (value.OtherFaxes != null)
            {
                // OtherFaxes is written before OtherTelephones and OtherPhones2, following the
                // statement order.
                xmlWriter.WriteStartElement("t", "OtherFaxes", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.OtherFaxes)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // other telephones
            if (value.OtherTelephones != null)
            {
                xmlWriter.WriteStartElement("t", "OtherTelephones", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.OtherTelephones)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // other phones 2
            if (value.OtherPhones2 != null)
            {
                xmlWriter.WriteStartElement("t", "OtherPhones2", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.OtherPhones2)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // pagers
            if (value.Pagers != null)
            {
                // Pagers and RadioPhones are also written as phone-number attributed values.
                xmlWriter.WriteStartElement("t", "Pagers", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Pagers)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // radio phones
            if (value.RadioPhones != null)
            {
                xmlWriter.WriteStartElement("t", "RadioPhones", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.RadioPhones)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // telex numbers
            if (value.TelexNumbers != null)
            {
                // TelexNumbers uses the same item element as telephone numbers; nothing in this
                // method formats telex numbers differently.
                xmlWriter.WriteStartElement("t", "TelexNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.TelexNumbers)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // ttytdd phone numbers
            if (value.TTYTDDPhoneNumbers != null)
            {
                // The wrapper name TTYTDDPhoneNumbers is written exactly as given, in upper case.
                xmlWriter.WriteStartElement("t", "TTYTDDPhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.TTYTDDPhoneNumbers)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // work faxes
            if (value.WorkFaxes != null)
            {
                // WorkFaxes is the last of the phone and fax lists before the email lists begin.
                xmlWriter.WriteStartElement("t", "WorkFaxes", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.WorkFaxes)
                {
                    _phoneNumberAttributedValueValueParser = PhoneNumberAttributedValueValueParser.GetInstance("PhoneNumberAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _phoneNumberAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // emails 1
            if (value.Emails1 != null)
            {
                // Emails1 to Emails3 are three separate wrappers whose items all come from
                // EmailAddressAttributedValueValueParser as "EmailAddressAttributedValue"
                // elements.
                xmlWriter.WriteStartElement("t", "Emails1", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Emails1)
                {
                    // The key here is the types namespace plus "/EmailAddressAttributedValue". All
                    // three email lists share it and the _emailAddressAttributedValueParser field.
                    _emailAddressAttributedValueParser = EmailAddressAttributedValueValueParser.GetInstance("EmailAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _emailAddressAttributedValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // emails 2
            if (value.Emails2 != null)
            {
                // Emails2 is written only when non-null, independent of Emails1 and Emails3.
                xmlWriter.WriteStartElement("t", "Emails2", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Emails2)
                {
                    _emailAddressAttributedValueParser = EmailAddressAttributedValueValueParser.GetInstance("EmailAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _emailAddressAttributedValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // emails 3
            if (value.Emails3 != null)
            {
                // Emails3 closes the email lists. Home pages and office locations come next as
                // string lists.
                xmlWriter.WriteStartElement("t", "Emails3", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Emails3)
                {
                    _emailAddressAttributedValueParser = EmailAddressAttributedValueValueParser.GetInstance("EmailAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _emailAddressAttributedValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // business home pages
            if (value.BusinessHomePages != null)
            {
                // Home pages are treated as plain StringAttributedValue items. The code does no
                // URL checking.
                xmlWriter.WriteStartElement("t", "BusinessHomePages", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.BusinessHomePages)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // personal home pages
            if (value.PersonalHomePages != null)
            {
                xmlWriter.WriteStartElement("t", "PersonalHomePages", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.PersonalHomePages)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // office locations
            if (value.OfficeLocations != null)
            {
                // OfficeLocations is distinct from both the scalar Location and the Locations list
                // written near the end.
                xmlWriter.WriteStartElement("t", "OfficeLocations", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.OfficeLocations)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // im addresses
            if (value.ImAddresses != null)
            {
                // ImAddresses is the list counterpart of the scalar ImAddress, with ImAddresses2
                // and ImAddresses3 following as separate wrappers.
                xmlWriter.WriteStartElement("t", "ImAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.ImAddresses)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // im addresses 2
            if (value.ImAddresses2 != null)
            {
                xmlWriter.WriteStartElement("t", "ImAddresses2", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.ImAddresses2)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // im addresses 3
            if (value.ImAddresses3 != null)
            {
                xmlWriter.WriteStartElement("t", "ImAddresses3", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.ImAddresses3)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // business addresses
            if (value.BusinessAddresses != null)
            {
                // The three address lists ask for "PostalAddressAttributedValue" items even though
                // the parser type is named for physical addresses. The requested name is what is
                // written.
                xmlWriter.WriteStartElement("t", "BusinessAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.BusinessAddresses)
                {
                    // The key here is the types namespace plus "/PostalAddressAttributedValue",
                    // shared by business, home and other addresses.
                    _physicalAddressAttributedValueParser = PhysicalAddressAttributedValueValueParser.GetInstance("PostalAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _physicalAddressAttributedValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // home addresses
            if (value.HomeAddresses != null)
            {
                // HomeAddresses is written after BusinessAddresses and before OtherAddresses.
                // Reordering these blocks would reorder the output.
                xmlWriter.WriteStartElement("t", "HomeAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.HomeAddresses)
                {
                    _physicalAddressAttributedValueParser = PhysicalAddressAttributedValueValueParser.GetInstance("PostalAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _physicalAddressAttributedValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // other addresses
            if (value.OtherAddresses != null)
            {
                xmlWriter.WriteStartElement("t", "OtherAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.OtherAddresses)
                {
                    _physicalAddressAttributedValueParser = PhysicalAddressAttributedValueValueParser.GetInstance("PostalAddressAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _physicalAddressAttributedValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // titles
            if (value.Titles != null)
            {
                // Titles, Departments and CompanyNames are list counterparts of the scalars Title,
                // Department and CompanyName.
                xmlWriter.WriteStartElement("t", "Titles", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Titles)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // departments
            if (value.Departments != null)
            {
                xmlWriter.WriteStartElement("t", "Departments", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Departments)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // company names
            if (value.CompanyNames != null)
            {
                xmlWriter.WriteStartElement("t", "CompanyNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.CompanyNames)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // managers
            if (value.Managers != null)
            {
                // Managers is written as a list of strings. No reference to another persona is
                // resolved here.
                xmlWriter.WriteStartElement("t", "Managers", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Managers)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // assistant names
            if (value.AssistantNames != null)
            {
                // AssistantNames is likewise a plain string list.
                xmlWriter.WriteStartElement("t", "AssistantNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.AssistantNames)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // professions
            if (value.Professions != null)
            {
                // Professions and SpouseNames follow the same string-list pattern.
                xmlWriter.WriteStartElement("t", "Professions", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Professions)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // spouse names
            if (value.SpouseNames != null)
            {
                xmlWriter.WriteStartElement("t", "SpouseNames", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.SpouseNames)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // children
            if (value.Children != null)
            {
                // Children is the one list whose items are string arrays, so it goes through
                // ArrayOfStringsAttributedValueValueParser.
                xmlWriter.WriteStartElement("t", "Children", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Children)
                {
                    // Items are requested as "StringArrayAttributedValue" elements, a lookup key
                    // used nowhere else in this method.
                    _arrayOfStringsAttributedValueValueParser = ArrayOfStringsAttributedValueValueParser.GetInstance("StringArrayAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _arrayOfStringsAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // schools
            if (value.Schools != null)
            {
                xmlWriter.WriteStartElement("t", "Schools", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Schools)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // hobbies
            if (value.Hobbies != null)
            {
                xmlWriter.WriteStartElement("t", "Hobbies", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Hobbies)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // wedding anniversaries
            if (value.WeddingAnniversaries != null)
            {
                // Wedding anniversaries and birthdays go through the string-attributed parser like
                // names do, so no date formatting takes place in this method.
                xmlWriter.WriteStartElement("t", "WeddingAnniversaries", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.WeddingAnniversaries)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // birthdays
            if (value.Birthdays != null)
            {
                // Birthdays is written after WeddingAnniversaries and before Locations.
                xmlWriter.WriteStartElement("t", "Birthdays", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Birthdays)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // locations
            if (value.Locations != null)
            {
                // Locations is the list counterpart of the scalar Location, which was written just
                // before the single EmailAddress.
                xmlWriter.WriteStartElement("t", "Locations", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Locations)
                {
                    _stringAttributedValueValueParser = StringAttributedValueValueParser.GetInstance("StringAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _stringAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                xmlWriter.WriteEndElement();
            }

            // extended properties
            if (value.ExtendedProperties != null)
            {
                // ExtendedProperties is the final child. Its items come from
                // ExtendedPropertyAttributedValueValueParser as "ExtendedPropertyAttributedValue"
                // elements.
                xmlWriter.WriteStartElement("t", "ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.ExtendedProperties)
                {
                    _extendedPropertyAttributedValueValueParser = ExtendedPropertyAttributedValueValueParser.GetInstance("ExtendedPropertyAttributedValue", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _extendedPropertyAttributedValueValueParser.WriteToXml(xmlWriter, item);
                }
                // Closes ExtendedProperties. The conditional end tag that follows then closes the
                // Persona element, mirroring the conditional start at the top of the method.
                xmlWriter.WriteEndElement();
            }

            // write end element tag
            if (ElementName != null)
                xmlWriter.WriteEndElement();
        }
    }
}
