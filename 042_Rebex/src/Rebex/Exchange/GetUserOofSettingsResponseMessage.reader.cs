/*
 * Reads a get-out-of-office response. GetUserOofSettingsResponseMessageReader parses the
 * ResponseMessage and OofSettings children into separate objects through cached readers and maps
 * AllowExternalOof. UserOofSettingsReader maps the state, the audience, a Duration and the two
 * reply bodies. Both readers walk the node with the usual do/while over ReadNext and ignore names
 * they do not list, so absent elements leave their properties as they were.
 */
using System;

namespace Rebex.Exchange
{
    class GetUserOofSettingsResponseMessageReader : Reader<GetUserOofSettingsResponseMessage>
    {
        ResponseMessageReader m_ResponseMessageReader;
        UserOofSettingsReader m_UserOofSettingsReader;

        public GetUserOofSettingsResponseMessageReader(string tagName): base(tagName)
        {
        }

        public new static GetUserOofSettingsResponseMessageReader Create(string tagName)
        {
            GetUserOofSettingsResponseMessageReader reader = CreatedReadersCache.Get<GetUserOofSettingsResponseMessageReader>(tagName);
            if (reader == null)
            {
                reader = new GetUserOofSettingsResponseMessageReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        public override void Read(System.Xml.XmlReader xmlReader, GetUserOofSettingsResponseMessage instance)
        {
            if (IsUnknown(xmlReader))
            {
                ReadUnknown(xmlReader);
            }
            do
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element || xmlReader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string localName = xmlReader.LocalName;
                    switch (localName)
                    {
                        case "ResponseMessage":
                            // Here ResponseMessage is a child element parsed into a separate
                            // object, not a base whose fields are written onto this instance,
                            // which is why the constructor makes no base reader.
                            m_ResponseMessageReader = ResponseMessageReader.Create("ResponseMessage");
                            instance.ResponseMessage = m_ResponseMessageReader.Read(xmlReader.ReadSubtree());
                            ReadEnd(xmlReader, "ResponseMessage");
                            break;
                        case "OofSettings":
                            m_UserOofSettingsReader = UserOofSettingsReader.Create("OofSettings");
                            instance.OofSettings = m_UserOofSettingsReader.Read(xmlReader.ReadSubtree());
                            ReadEnd(xmlReader, "OofSettings");
                            break;
                        case "AllowExternalOof":
                            // AllowExternalOofHasValue is set only after a non-empty element has
                            // been converted. It stays false both when the element is missing and
                            // when it is written empty, and it is what tells an unset
                            // AllowExternalOof apart from its default value.
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string allowExtOof = xmlReader.Value;
                                // This uses the same conversion as
                                // UserOofSettings.ExternalAudience, so both fields accept the same
                                // texts.
                                instance.AllowExternalOof = ExchangeConvertor.ToExternalAudience(allowExtOof);
                                instance.AllowExternalOofHasValue = true;
                            }
                            break;
                        default:
                            break;
                    }
                }
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }

    /// <summary>
    /// Maps a user's out-of-office settings; each nested reader is fetched from the cache at the
    /// element that uses it.
    /// </summary>
    class UserOofSettingsReader : Reader<UserOofSettings>
    {
        DurationReader m_DurationReader;
        ReplyBodyReader m_ReplyBodyReader;

        public UserOofSettingsReader(string tagName): base(tagName)
        {
        }

        public new static UserOofSettingsReader Create(string tagName)
        {
            UserOofSettingsReader reader = CreatedReadersCache.Get<UserOofSettingsReader>(tagName);
            if (reader == null)
            {
                reader = new UserOofSettingsReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        public override void Read(System.Xml.XmlReader xmlReader, UserOofSettings instance)
        {
            if (IsUnknown(xmlReader))
            {
                ReadUnknown(xmlReader);
            }
            do
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element || xmlReader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string localName = xmlReader.LocalName;
                    switch (localName)
                    {
                        case "OofState":
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string oofState = xmlReader.Value;
                                // An empty OofState or ExternalAudience element skips conversion
                                // and keeps the current value. Neither has a HasValue flag, unlike
                                // AllowExternalOof in the response.
                                instance.OofState = ExchangeConvertor.ToOofState(oofState);
                            }
                            break;
                        case "ExternalAudience":
                            if (xmlReader.IsEmptyElement == false)
                            {
                                xmlReader.Read();
                                string audience = xmlReader.Value;
                                instance.ExternalAudience = ExchangeConvertor.ToExternalAudience(audience);
                            }
                            break;
                        case "Duration":
                            // Duration is parsed from its own subtree by DurationReader into a new
                            // object that replaces any earlier Duration.
                            m_DurationReader = DurationReader.Create("Duration");
                            instance.Duration = m_DurationReader.Read(xmlReader.ReadSubtree());
                            ReadEnd(xmlReader, "Duration");
                            break;
                        case "InternalReply":
                            // InternalReply and ExternalReply share the ReplyBodyReader type but
                            // are requested under their own tag names, so the cache can give each
                            // one a separate instance; the field keeps whichever was fetched last.
                            m_ReplyBodyReader = ReplyBodyReader.Create("InternalReply");
                            instance.InternalReply = m_ReplyBodyReader.Read(xmlReader.ReadSubtree());
                            ReadEnd(xmlReader, "InternalReply");
                            break;
                        case "ExternalReply":
                            m_ReplyBodyReader = ReplyBodyReader.Create("ExternalReply");
                            instance.ExternalReply = m_ReplyBodyReader.Read(xmlReader.ReadSubtree());
                            ReadEnd(xmlReader, "ExternalReply");
                            break;
                        default:
                            // Unlisted names are ignored; nothing is forwarded to a base reader.
                            break;
                    }
                }
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }
}
