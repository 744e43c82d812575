/*
 * Parses a user photo response into a UserPhotoResponse. HasChanged is read as a boolean, and
 * PictureData is decoded from base64 into a byte array. Any other element or attribute is
 * forwarded to a CommonResponseParser obtained once in the constructor. The loop calls Advance
 * past the root when IsAtRootElement is true, dispatches each element or attribute node on its
 * local name, and repeats while HasMoreNodes holds.
 */
using System;
using System.Xml;
namespace Rebex.Mail.Ews
{
    internal class UserPhotoResponseParser : EwsElementParser<UserPhotoResponse>
    {
        private CommonResponseParser responseParser;

        public static UserPhotoResponseParser GetInstance(string name)
        {
            UserPhotoResponseParser parser = ParserCache.Get<UserPhotoResponseParser>(name);
            if (parser == null)
            {
                parser = new UserPhotoResponseParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public UserPhotoResponseParser(string name)
            : base(name)
        {
            responseParser = CommonResponseParser.GetInstance(null);
        }

        public override void ParseElement(XmlReader reader, UserPhotoResponse item)
        {
            if (IsAtRootElement(reader))
            {
                Advance(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "HasChanged":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToBoolean accepts "True" or "False" in any case, so
                                // "false" gives false. Text such as "0" throws FormatException,
                                // and an empty element leaves HasChanged as it was.
                                item.HasChanged = System.Convert.ToBoolean(reader.Value);
                            }
                            break;
                        case "PictureData":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Base64 text is decoded into bytes at four characters for every
                                // three bytes, so a 4,000-character value yields 3,000 bytes or
                                // fewer, depending on padding. Text that is not valid base64
                                // throws FormatException.
                                item.PictureData = System.Convert.FromBase64String(reader.Value);
                            }
                            break;
                        // Unmatched names are not ignored but forwarded to the common parser with
                        // the same item.
                        default:
                            responseParser.ParseElement(reader, item);
                            break;
                    }
                }

                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (HasMoreNodes(reader));
        }
    }
}
