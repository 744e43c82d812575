/*
 * Reads two attributed EWS values from XML: a single string with attributions, and a string array
 * with attributions. Both converters walk the child elements of their node in a do-while loop and
 * dispatch on the local name. Nested Value content goes to a StringConverter. Lists are built from
 * subtree readers by taking the text after each child's start tag. Each converter is fetched from
 * SerializationConverterFactory by element name and is registered there when the factory has none
 * under that name.
 */
namespace Rebex.Net.Ews.Serialization
{
	using System;
	using System.Collections.Generic;
	using System.Xml;

    using Rebex.Net.Ews;
	

    #region xml/type converters
    /// <summary>
    /// Fills an AttributedString from an element with an optional Value child and an optional
    /// Attributions list; children with other names are passed over.
    /// </summary>
    internal class AttributedStringConverter : DefaultXmlConverter<AttributedString>
    {
        /// <summary>
        /// Replaced on every Value child by the converter the factory holds for the name Value.
        /// </summary>
        private StringConverter valueConverter;

        /// <summary>
        /// Returns the factory's converter for elementName, creating and registering one only when
        /// the lookup yields null.
        /// </summary>
        public static AttributedStringConverter Create(string elementName)
        {
            AttributedStringConverter newConverter = SerializationConverterFactory.GetConverter<AttributedStringConverter>(elementName);
            if (newConverter == null)
            {
                newConverter = new AttributedStringConverter(elementName);
                SerializationConverterFactory.RegisterConverter(newConverter);
            }
            return newConverter;
        }

        public AttributedStringConverter(string elementName)
            : base(elementName) { }

        /// <summary>
        /// If BeginRead reports true, the reader is stepped once more before the loop. The loop
        /// then handles the current node at least once and continues while HasNextElement finds
        /// another element.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, AttributedString result)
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

                            valueConverter = StringConverter.Create("Value");
                            // The string is read from a subtree reader limited to the Value
                            // element. The outer reader is then checked against the end of Value,
                            // so the next loop pass starts after it.
                            result.Value = valueConverter.Read(reader.ReadSubtree());
                            CheckEndOfElement(reader, "Value");
                            #endregion

                            break;

                        case "Attributions":
                            #region Attributions

                            {
                                // Gathers the Attribution texts into a list that becomes the array
                                // on the result. No Attribution children leaves an empty array,
                                // and repeated names are all kept.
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
                                                    // Read moves from the Attribution start tag onto its
                                                    // content node, whose Value is the attribution text;
                                                    // for <Attribution>x</Attribution> that text is x.
                                                    subreader.Read();
                                                    string attribution = subreader.Value;
                                                    attributions.Add(attribution);
                                                }
                                                break;
                                        }
                                    }
                                    MoveToNext(subreader);
                                }
                                // Assigned after the inner loop ends, so the property is replaced
                                // as a whole rather than appended to.
                                result.Attributions = attributions.ToArray();
                            }
                            #endregion

                            break;
                    }
                }
                // Advancing the outer reader is left to the base class flag.
                if (ShouldMoveToNext)
                {
                    MoveToNext(reader);
                }
            }
            while (HasNextElement(reader));
        }
    }

    /// <summary>
    /// Fills a StringArrayAttributedValue from an element with a Values list and an Attributions
    /// list; both lists are read the same way.
    /// </summary>
    internal class StringArrayAttributedValueConverter : DefaultXmlConverter<StringArrayAttributedValue>
    {
        /// <summary>
        /// Same lookup-then-register pattern as the other converters: the factory is asked first,
        /// and a new instance is made only on a null result.
        /// </summary>
        public static StringArrayAttributedValueConverter Create(string elementName)
        {
            StringArrayAttributedValueConverter newConverter = SerializationConverterFactory.GetConverter<StringArrayAttributedValueConverter>(elementName);
            if (newConverter == null)
            {
                newConverter = new StringArrayAttributedValueConverter(elementName);
                SerializationConverterFactory.RegisterConverter(newConverter);
            }
            return newConverter;
        }

        public StringArrayAttributedValueConverter(string elementName)
            : base(elementName) { }

        /// <summary>
        /// Walks the children of the element; only Values and Attributions set anything on the
        /// result.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, StringArrayAttributedValue result)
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
                        case "Values":
                            #region Values

                            {
                                // Each Value child inside Values adds its text in document order.
                                // For three children p, q and p the array is {p, q, p}; an empty
                                // Values element gives an empty array.
                                XmlReader subreader = reader.ReadSubtree();
                                var values = new List<string>();
                                while (IterateOverElements(subreader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        switch (subreader.LocalName)
                                        {
                                            case "Value":
                                                {
                                                    // Steps from the start tag to the content node so
                                                    // that Value returns the element's text.
                                                    subreader.Read();
                                                    string value = subreader.Value;
                                                    values.Add(value);
                                                }
                                                break;
                                        }
                                    }
                                    MoveToNext(subreader);
                                }
                                // The array replaces any earlier Values setting on the result.
                                result.Values = values.ToArray();
                            }
                            #endregion

                            break;

                        case "Attributions":
                            #region Attributions

                            {
                                // Built exactly like the Values list, but keyed on Attribution
                                // children.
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
                                // An Attributions element without children leaves a zero-length
                                // array here.
                                result.Attributions = attributions.ToArray();
                            }
                            #endregion

                            break;
                    }
                }
                // Advancement stays under the control of the base class flag.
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
