/*
 * Reads an XML element holding a phone number and its attribution strings into an
 * AttributedPhoneNumber. A Value child goes to a PersonaPhoneNumberConverter through a subtree
 * reader. An Attributions child is walked element by element to build a string array. Any other
 * child is passed over without effect. The converters are looked up in
 * SerializationConverterFactory by element name and are registered there the first time one is
 * built.
 */
namespace Rebex.Net.Ews.Serialization
{
	using System;
	using System.Collections.Generic;
	using System.Xml;

    using Rebex.Net.Ews;
	

    #region xml/type converters
    internal class AttributedPhoneNumberConverter : DefaultXmlConverter<AttributedPhoneNumber>
    {
        /// <summary>
        /// Reassigned each time a Value child is met; it holds the converter that reads the nested
        /// phone number.
        /// </summary>
        private PersonaPhoneNumberConverter valueConverter;

        /// <summary>
        /// Asks the factory for a converter registered under elementName and builds and registers a
        /// new one only when that lookup returns null, so later calls with the same name can get it
        /// back from the factory.
        /// </summary>
        public static AttributedPhoneNumberConverter Create(string elementName)
        {
            AttributedPhoneNumberConverter newConverter = SerializationConverterFactory.GetConverter<AttributedPhoneNumberConverter>(elementName);
            if (newConverter == null)
            {
                newConverter = new AttributedPhoneNumberConverter(elementName);
                SerializationConverterFactory.RegisterConverter(newConverter);
            }
            return newConverter;
        }

        public AttributedPhoneNumberConverter(string elementName)
            : base(elementName)
        {

        }

        /// <summary>
        /// The do-while examines the current node before the first HasNextElement check, so the
        /// node the reader stands on after the opening step is handled at least once. The loop ends
        /// when HasNextElement reports no further element.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, AttributedPhoneNumber result)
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

                            valueConverter = PersonaPhoneNumberConverter.Create("Value");
                            // The phone number is parsed from a reader confined to the Value
                            // subtree; afterwards the outer reader is checked against the end of
                            // Value before the loop goes on.
                            result.Value = valueConverter.Read(reader.ReadSubtree());
                            CheckEndOfElement(reader, "Value");
                            #endregion

                            break;

                        case "Attributions":
                            #region Attributions

                            {
                                // Each Attribution child adds the text that follows its start tag,
                                // in document order and with duplicates kept. For children holding
                                // a and b the property becomes {a, b}, and an Attributions element
                                // with no children gives an empty array, not null.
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
                // Whether the outer reader advances here is decided by the base class flag, not by
                // which case ran.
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
