/*
 * Reads a UserPhotoRequest from XML. Email is copied as text, SizeRequested is turned into a value
 * through UserPhotoSizeConverter.Parse, and any other element or attribute is passed to an
 * UnknownElementHandler. The reader is obtained through GetInstance, which reuses a cached
 * instance per element name.
 */
namespace Rebex.Mail.Ews.Soap.Schema
{
    using System;
    using System.Xml;

    internal class UserPhotoRequestReader : XmlContentReader<UserPhotoRequest>
    {

        private UnknownElementHandler unknownElements;

        public static UserPhotoRequestReader GetInstance(string elementName)
        {
            UserPhotoRequestReader instance = ReaderCache.Find<UserPhotoRequestReader>(elementName);
            if (instance == null)
            {
                instance = new UserPhotoRequestReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        public UserPhotoRequestReader(string elementName) : base(elementName)
        {
            this.unknownElements = UnknownElementHandler.Create(null);
        }

        /// <summary>
        /// Email is stored as raw text, with no format check. A self-closing Email or SizeRequested
        /// leaves its property as it was, and a repeated element overwrites the earlier value.
        /// </summary>
        public override void ReadContent(XmlReader reader, UserPhotoRequest target)
        {
            if (this.BeginContent(reader))
            {
                this.MoveToNextNode(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Email":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.Email = reader.Value;
                            }
                            break;
                        case "SizeRequested":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // The converter receives the Value of the first child node. An
                                // open-close pair with no text passes an empty string.
                                target.SizeRequested = UserPhotoSizeConverter.Parse(reader.Value);
                            }
                            break;
                        default:
                            this.unknownElements.Handle(reader, target);
                            break;
                    }
                }
                if (this.AdvanceAfterNode)
                {
                    this.MoveToNextNode(reader);
                }
            }
            while (this.HasMoreContent(reader));
        }
    }
}
