/*
 * Reads EWS instant-messaging response messages from XML. Each converter walks the children of its
 * message element and reads its own payload element, if it has one, with a converter created on
 * demand. Every other element is handed to a shared ResponseMessageConverter together with the
 * same result object, so the common response fields are filled on that instance. Two converters
 * have no payload of their own and pass every element to it. Converters come from
 * SerializationConverterFactory by element name and are registered there when first built.
 */
namespace Rebex.Net.Ews.Serialization
{
	using System;
	using System.Xml;

    using Rebex.Net.Ews;
	

    #region xml/type converters
    /// <summary>
    /// Reads a response message that carries an ImItemList payload next to the common response
    /// fields.
    /// </summary>
    internal class GetImItemListResponseMessageConverter : DefaultXmlConverter<GetImItemListResponseMessage>
    {
        /// <summary>
        /// Set once in the constructor and used for every element that is not ImItemList.
        /// </summary>
        private ResponseMessageConverter responseConverter;
        /// <summary>
        /// Left unset until the first ImItemList element is read.
        /// </summary>
        private ImItemListConverter imItemListConverter;

        /// <summary>
        /// Asks the factory for a converter registered under elementName; only a null result leads
        /// to a new instance, which is then registered.
        /// </summary>
        public static GetImItemListResponseMessageConverter Create(string elementName)
        {
            GetImItemListResponseMessageConverter newConverter = SerializationConverterFactory.GetConverter<GetImItemListResponseMessageConverter>(elementName);
            if (newConverter == null)
            {
                newConverter = new GetImItemListResponseMessageConverter(elementName);
                SerializationConverterFactory.RegisterConverter(newConverter);
            }
            return newConverter;
        }

        public GetImItemListResponseMessageConverter(string elementName)
            : base(elementName)
        {
            // The shared response converter is requested with a null element name, as it only ever
            // reads content handed to it from inside another message.
            responseConverter = ResponseMessageConverter.Create(null);
        }

        /// <summary>
        /// The loop examines the current node at least once and keeps going while HasNextElement
        /// finds another element. Each element either fills the payload or goes to the common
        /// response reader.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, GetImItemListResponseMessage result)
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
                        case "ImItemList":
                            imItemListConverter = ImItemListConverter.Create("ImItemList");
                            // The item list is parsed from a subtree reader bounded by the
                            // ImItemList element, and the outer reader is then checked against
                            // that element's end.
                            result.ImItemList = imItemListConverter.Read(reader.ReadSubtree());
                            CheckEndOfElement(reader, "ImItemList");
                            break;
                        default:
                            // Every name other than ImItemList, known or not, is handed to the
                            // common response reader with the same result object.
                            responseConverter.ReadContent(reader, result);
                            break;
                    }
                }
                // Whether the outer reader moves on is decided by the base class flag after either
                // branch.
                if (ShouldMoveToNext)
                {
                    MoveToNext(reader);
                }
            }
            while (HasNextElement(reader));
        }
    }

    /// <summary>
    /// Reads a response message whose payload is a single ImGroup element.
    /// </summary>
    internal class AddImGroupResponseMessageConverter : DefaultXmlConverter<AddImGroupResponseMessage>
    {
        private ResponseMessageConverter responseConverter;
        /// <summary>
        /// Obtained from the factory when an ImGroup element is read, and replaced on each such
        /// element.
        /// </summary>
        private ImGroupConverter imGroupConverter;

        public static AddImGroupResponseMessageConverter Create(string elementName)
        {
            AddImGroupResponseMessageConverter newConverter = SerializationConverterFactory.GetConverter<AddImGroupResponseMessageConverter>(elementName);
            if (newConverter == null)
            {
                newConverter = new AddImGroupResponseMessageConverter(elementName);
                SerializationConverterFactory.RegisterConverter(newConverter);
            }
            return newConverter;
        }

        /// <summary>
        /// The common response converter is fetched here so ReadContent can use it without a null
        /// check.
        /// </summary>
        public AddImGroupResponseMessageConverter(string elementName)
            : base(elementName)
        {
            responseConverter = ResponseMessageConverter.Create(null);
        }

        public override void ReadContent(System.Xml.XmlReader reader, AddImGroupResponseMessage result)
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
                        case "ImGroup":
                            imGroupConverter = ImGroupConverter.Create("ImGroup");
                            // The group is parsed from the ImGroup subtree, and the outer reader
                            // is then checked against the end of ImGroup.
                            result.ImGroup = imGroupConverter.Read(reader.ReadSubtree());
                            CheckEndOfElement(reader, "ImGroup");
                            break;
                        default:
                            // Elements other than ImGroup fill the common response fields on the
                            // same result.
                            responseConverter.ReadContent(reader, result);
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
    /// Reads a response message whose payload is an ImGroup. Its reading steps match the converter
    /// above, while its result type is different.
    /// </summary>
    internal class AddDistributionGroupToImListResponseMessageConverter : DefaultXmlConverter<AddDistributionGroupToImListResponseMessage>
    {
        private ResponseMessageConverter responseConverter;
        private ImGroupConverter imGroupConverter;

        /// <summary>
        /// Returns the factory-registered converter for elementName, building and registering one
        /// only when none is found.
        /// </summary>
        public static AddDistributionGroupToImListResponseMessageConverter Create(string elementName)
        {
            AddDistributionGroupToImListResponseMessageConverter newConverter = SerializationConverterFactory.GetConverter<AddDistributionGroupToImListResponseMessageConverter>(elementName);
            if (newConverter == null)
            {
                newConverter = new AddDistributionGroupToImListResponseMessageConverter(elementName);
                SerializationConverterFactory.RegisterConverter(newConverter);
            }
            return newConverter;
        }

        public AddDistributionGroupToImListResponseMessageConverter(string elementName)
            : base(elementName)
        {
            responseConverter = ResponseMessageConverter.Create(null);
        }

        /// <summary>
        /// An ImGroup element fills the group, and any other element goes to the common response
        /// reader.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, AddDistributionGroupToImListResponseMessage result)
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
                        case "ImGroup":
                            imGroupConverter = ImGroupConverter.Create("ImGroup");
                            // Parsed from a subtree reader confined to ImGroup, followed by a
                            // check of the outer reader at that element's end.
                            result.ImGroup = imGroupConverter.Read(reader.ReadSubtree());
                            CheckEndOfElement(reader, "ImGroup");
                            break;
                        default:
                            responseConverter.ReadContent(reader, result);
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
    /// Reads a response message that has only the common response fields, so every element goes to
    /// the shared response converter.
    /// </summary>
    internal class AddImContactToGroupResponseMessageConverter : DefaultXmlConverter<AddImContactToGroupResponseMessage>
    {
        private ResponseMessageConverter responseConverter;

        public static AddImContactToGroupResponseMessageConverter Create(string elementName)
        {
            AddImContactToGroupResponseMessageConverter newConverter = SerializationConverterFactory.GetConverter<AddImContactToGroupResponseMessageConverter>(elementName);
            if (newConverter == null)
            {
                newConverter = new AddImContactToGroupResponseMessageConverter(elementName);
                SerializationConverterFactory.RegisterConverter(newConverter);
            }
            return newConverter;
        }

        public AddImContactToGroupResponseMessageConverter(string elementName)
            : base(elementName)
        {
            responseConverter = ResponseMessageConverter.Create(null);
        }

        /// <summary>
        /// The loop passes every element or attribute node to the common response reader, then
        /// advances as the base class flag says.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, AddImContactToGroupResponseMessage result)
        {
            if (BeginRead(reader))
            {
                MoveToNext(reader);
            }
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    // No element name is checked here; unknown names are left to the common
                    // response reader.
                    responseConverter.ReadContent(reader, result);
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
    /// Like the converter above: every element goes to the shared response converter, as the
    /// message has no payload of its own.
    /// </summary>
    internal class RemoveImContactFromGroupResponseMessageConverter : DefaultXmlConverter<RemoveImContactFromGroupResponseMessage>
    {
        private ResponseMessageConverter responseConverter;

        public static RemoveImContactFromGroupResponseMessageConverter Create(string elementName)
        {
            RemoveImContactFromGroupResponseMessageConverter newConverter = SerializationConverterFactory.GetConverter<RemoveImContactFromGroupResponseMessageConverter>(elementName);
            if (newConverter == null)
            {
                newConverter = new RemoveImContactFromGroupResponseMessageConverter(elementName);
                SerializationConverterFactory.RegisterConverter(newConverter);
            }
            return newConverter;
        }

        public RemoveImContactFromGroupResponseMessageConverter(string elementName)
            : base(elementName)
        {
            responseConverter = ResponseMessageConverter.Create(null);
        }

        /// <summary>
        /// Handles the current node at least once, then continues while HasNextElement finds
        /// another element.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, RemoveImContactFromGroupResponseMessage result)
        {
            if (BeginRead(reader))
            {
                MoveToNext(reader);
            }
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    // The whole content of the message is read by the common response reader into
                    // this result.
                    responseConverter.ReadContent(reader, result);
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
    /// Reads a response message whose payload is a Persona element, with all other elements going
    /// to the common response reader.
    /// </summary>
    internal class AddNewImContactToGroupResponseMessageConverter : DefaultXmlConverter<AddNewImContactToGroupResponseMessage>
    {
        private ResponseMessageConverter responseConverter;
        /// <summary>
        /// Created through the factory only when a Persona element is met.
        /// </summary>
        private PersonaConverter personaConverter;

        public static AddNewImContactToGroupResponseMessageConverter Create(string elementName)
        {
            AddNewImContactToGroupResponseMessageConverter newConverter = SerializationConverterFactory.GetConverter<AddNewImContactToGroupResponseMessageConverter>(elementName);
            if (newConverter == null)
            {
                newConverter = new AddNewImContactToGroupResponseMessageConverter(elementName);
                SerializationConverterFactory.RegisterConverter(newConverter);
            }
            return newConverter;
        }

        public AddNewImContactToGroupResponseMessageConverter(string elementName)
            : base(elementName)
        {
            responseConverter = ResponseMessageConverter.Create(null);
        }

        /// <summary>
        /// Walks the children of the message and dispatches on Persona versus everything else.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, AddNewImContactToGroupResponseMessage result)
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
                        case "Persona":
                            personaConverter = PersonaConverter.Create("Persona");
                            // The persona is parsed from the Persona subtree, and the outer reader
                            // is then checked at the end of that element.
                            result.Persona = personaConverter.Read(reader.ReadSubtree());
                            CheckEndOfElement(reader, "Persona");
                            break;
                        default:
                            // Any element other than Persona fills the common response fields on
                            // the same result.
                            responseConverter.ReadContent(reader, result);
                            break;
                    }
                }
                // Advancing the outer reader after either branch is left to the base class flag.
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
