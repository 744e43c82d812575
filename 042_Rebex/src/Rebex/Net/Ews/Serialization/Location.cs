/*
 * Reads postal address data from XML in two layers. An attributed wrapper holds a Value child,
 * parsed by the plain address converter, and an Attributions list of strings. The plain converter
 * sets one property per known child element from the text after that child's start tag. Numeric
 * coordinates are parsed with the invariant culture, and these coordinates and the location source
 * also set a flag on the result when they are read. Both converters are fetched from
 * SerializationConverterFactory by element name and registered there when first built.
 */
namespace Rebex.Net.Ews.Serialization
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Xml;

    using Rebex.Net.Ews;
	

    #region xml/type converters
    /// <summary>
    /// Fills an AttributedPersonaPostalAddress from a Value child holding the address and an
    /// Attributions child holding strings.
    /// </summary>
    internal class AttributedPersonaPostalAddressConverter : DefaultXmlConverter<AttributedPersonaPostalAddress>
    {
        /// <summary>
        /// Replaced on each Value element by the factory's address converter registered for the
        /// name Value.
        /// </summary>
        private PersonaPostalAddressConverter valueConverter;

        /// <summary>
        /// Uses the factory's converter for elementName when one is found, and otherwise builds,
        /// registers and returns a new one.
        /// </summary>
        public static AttributedPersonaPostalAddressConverter Create(string elementName)
        {
            AttributedPersonaPostalAddressConverter newConverter = SerializationConverterFactory.GetConverter<AttributedPersonaPostalAddressConverter>(elementName);
            if (newConverter == null)
            {
                newConverter = new AttributedPersonaPostalAddressConverter(elementName);
                SerializationConverterFactory.RegisterConverter(newConverter);
            }
            return newConverter;
        }

        public AttributedPersonaPostalAddressConverter(string elementName)
            : base(elementName) { }

        /// <summary>
        /// The loop examines the current node at least once and runs while HasNextElement finds
        /// another element; names other than Value and Attributions are passed over.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, AttributedPersonaPostalAddress result)
        {
            if (BeginRead(reader))
            {
                MoveToNext(reader);
            }
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "Value":
                            #region Value

                            valueConverter = PersonaPostalAddressConverter.Create("Value");
                            // The address is read from a subtree reader bounded by Value, and the
                            // outer reader is then checked against the end of Value.
                            result.Value = valueConverter.Read(reader.ReadSubtree());
                            CheckEndOfElement(reader, "Value");
                            #endregion

                            break;

                        case "Attributions":
                            #region Attributions

                            {
                                // Collects the text of each Attribution child in order, keeping
                                // duplicates; with no children the result gets an empty array.
                                XmlReader subreader = reader.ReadSubtree();
                                var attributions = new List<string>();
                                while (IterateOverElements(subreader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        switch (subreader.LocalName)
                                        {
                                            case "Attribution":
                                                {
                                                    // Moves from the Attribution start tag onto its
                                                    // content, whose Value is the stored string.
                                                    subreader.Read();
                                                    string attribution = subreader.Value;
                                                    attributions.Add(attribution);
                                                }
                                                break;
                                        }
                                    }
                                    MoveToNext(subreader);
                                }
                                result.Attributions = attributions.ToArray();
                            }
                            #endregion

                            break;
                    }
                }
                if (ShouldMoveToNext)
                {
                    MoveToNext(reader);
                }
            }
            while (HasNextElement(reader));
        }
    }

    /// <summary>
    /// Fills a PersonaPostalAddress field by field from child elements. Unknown names match no case
    /// and change nothing.
    /// </summary>
    internal class PersonaPostalAddressConverter : DefaultXmlConverter<PersonaPostalAddress>
    {
        /// <summary>
        /// Returns the factory's converter for elementName, creating and registering a new one only
        /// when the lookup gives null.
        /// </summary>
        public static PersonaPostalAddressConverter Create(string elementName)
        {
            PersonaPostalAddressConverter newConverter = SerializationConverterFactory.GetConverter<PersonaPostalAddressConverter>(elementName);
            if (newConverter == null)
            {
                newConverter = new PersonaPostalAddressConverter(elementName);
                SerializationConverterFactory.RegisterConverter(newConverter);
            }
            return newConverter;
        }

        public PersonaPostalAddressConverter(string elementName)
            : base(elementName) { }

        /// <summary>
        /// Each pass handles one child by name; after the switch, the base class flag decides
        /// whether the reader advances.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, PersonaPostalAddress result)
        {
            if (BeginRead(reader))
            {
                MoveToNext(reader);
            }
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        #region Street
                        case "Street":
                            // A self-closing element has no content node, so it is skipped and
                            // Street keeps its earlier value.
                            if (reader.IsEmptyElement){ break;}
                            { 
                                // Read steps from the start tag onto the content node; for
                                // <Street>Main 1</Street> the Value read next is Main 1.
                                reader.Read();
                                string value = reader.Value;
                                result.Street = value;
                            }
                            break;
                        #endregion

                        #region City
                        case "City":
                            if (reader.IsEmptyElement){ break;}
                            { 
                                reader.Read();
                                string value = reader.Value;
                                result.City = value;
                            }
                            break;
                        #endregion

                        #region State
                        case "State":
                            if (reader.IsEmptyElement){ break;}
                            { 
                                reader.Read();
                                string value = reader.Value;
                                result.State = value;
                            }
                            break;
                        #endregion

                        #region Country
                        case "Country":
                            if (reader.IsEmptyElement){ break;}
                            { 
                                reader.Read();
                                string value = reader.Value;
                                result.Country = value;
                            }
                            break;
                        #endregion

                        #region PostalCode
                        case "PostalCode":
                            if (reader.IsEmptyElement){ break;}
                            { 
                                reader.Read();
                                string value = reader.Value;
                                result.PostalCode = value;
                            }
                            break;
                        #endregion

                        #region PostOfficeBox
                        case "PostOfficeBox":
                            if (reader.IsEmptyElement){ break;}
                            { 
                                reader.Read();
                                string value = reader.Value;
                                result.PostOfficeBox = value;
                            }
                            break;
                        #endregion

                        #region Type
                        case "Type":
                            if (reader.IsEmptyElement){ break;}
                            { 
                                reader.Read();
                                string value = reader.Value;
                                result.Type = value;
                            }
                            break;
                        #endregion

                        #region Latitude
                        case "Latitude":
                            if (reader.IsEmptyElement){ break;}
                            { 
                                reader.Read();
                                string value = reader.Value;
                                result.Latitude = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                                // The flag records that Latitude came from the XML, which sets a
                                // parsed 0 apart from a Latitude that was never read.
                                result.isLatitudeSet = true;
                            }
                            break;
                        #endregion

                        #region Longitude
                        case "Longitude":
                            if (reader.IsEmptyElement){ break;}
                            { 
                                reader.Read();
                                string value = reader.Value;
                                // Parsed like Latitude: invariant culture, with a FormatException
                                // on text that is not a number.
                                result.Longitude = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                                // Marks Longitude as read, so a value of 0 can be told apart from
                                // an unset one.
                                result.isLongitudeSet = true;
                            }
                            break;
                        #endregion

                        #region Accuracy
                        case "Accuracy":
                            if (reader.IsEmptyElement){ break;}
                            { 
                                reader.Read();
                                string value = reader.Value;
                                // Accuracy follows the same parse-then-flag steps as the
                                // coordinates.
                                result.Accuracy = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                                result.isAccuracySet = true;
                            }
                            break;
                        #endregion

                        #region Altitude
                        case "Altitude":
                            if (reader.IsEmptyElement){ break;}
                            { 
                                reader.Read();
                                string value = reader.Value;
                                // An empty Altitude element leaves both the value and its flag
                                // untouched.
                                result.Altitude = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                                result.isAltitudeSet = true;
                            }
                            break;
                        #endregion

                        #region AltitudeAccuracy
                        case "AltitudeAccuracy":
                            if (reader.IsEmptyElement){ break;}
                            { 
                                reader.Read();
                                string value = reader.Value;
                                // Parsed with the invariant culture and then flagged as set, like
                                // the other numeric fields.
                                result.AltitudeAccuracy = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                                result.isAltitudeAccuracySet = true;
                            }
                            break;
                        #endregion

                        #region FormattedAddress
                        case "FormattedAddress":
                            if (reader.IsEmptyElement){ break;}
                            { 
                                reader.Read();
                                string value = reader.Value;
                                // The text is stored as read, with no parsing or trimming.
                                result.FormattedAddress = value;
                            }
                            break;
                        #endregion

                        #region LocationUri
                        case "LocationUri":
                            if (reader.IsEmptyElement){ break;}
                            { 
                                reader.Read();
                                string value = reader.Value;
                                result.LocationUri = value;
                            }
                            break;
                        #endregion

                        #region LocationSource
                        case "LocationSource":
                            if (reader.IsEmptyElement){ break;}
                            { 
                                reader.Read();
                                string value = reader.Value;
                                // The text is converted by LocationScope.FromString, and the flag
                                // below marks the source as read.
                                result.LocationSource = LocationScope.FromString(value);
                                result.isLocationSourceSet = true;
                            }
                            break;
                        #endregion
                    }
                }
                // Advancing past the handled child is left to the base class flag; the loop stops
                // when HasNextElement finds no further element.
                if (ShouldMoveToNext)
                {
                    MoveToNext(reader);
                }
            }
            while (HasNextElement(reader));
        }
    }
    #endregion
}
