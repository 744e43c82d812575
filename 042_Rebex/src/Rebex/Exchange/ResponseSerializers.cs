/*
 * Writes response objects as XML through a family of serializers that all follow one pattern. Each
 * class gets its instance from GetInstance, which asks HO.Q for one under the key namespace + "/"
 * + element name, and otherwise constructs one and passes it to HO.M. Each JB opens a wrapper
 * element only when ElementName is non-null, writes the object's parts, then closes the wrapper. A
 * serializer built with a null name therefore writes its parts straight into whatever element the
 * caller has open. The two derived-response serializers rely on this: they hold a
 * ResponseMessageSerializer built with a null name and call it first, so the shared response
 * fields come before their own.
 */
using System;
using System.Xml;

namespace Rebex.Exchange {
    internal class StringValueSerializer : UTE<YLT> {
        public StringValueSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public static StringValueSerializer GetInstance(string elementName, string xmlNamespace) {
            // String concatenation treats a null element name as empty, so a nameless serializer's
            // key is the namespace followed by a lone slash.
            StringValueSerializer serializer = HO.Q<StringValueSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new StringValueSerializer(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Writes only the text in value.J, wrapped in ElementName when it is set; the wrapper's
        /// prefix comes from XmlNamespaces.GetPrefix, which throws for an unregistered namespace.
        /// </summary>
        public override void JB(XmlWriter writer, YLT value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }
            ValueWriter.WriteValue(writer, value.J);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    internal class SingleResponseMessageSerializer : UTE<LLT> {
        private ResponseMessageSerializer responseMessageSerializer;

        public SingleResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public static SingleResponseMessageSerializer GetInstance(string elementName, string xmlNamespace) {
            SingleResponseMessageSerializer serializer = HO.Q<SingleResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new SingleResponseMessageSerializer(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }

        public override void JB(XmlWriter writer, LLT value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }
            // When value.D is null nothing goes between the tags, giving an empty element, or no
            // output at all when ElementName is null.
            if (value.D != null) {
                // The nested serializer is fetched at write time under the fixed name
                // "ResponseMessage" in the messages namespace, whatever namespace this serializer
                // itself uses.
                responseMessageSerializer = ResponseMessageSerializer.GetInstance("ResponseMessage", XmlNamespaces.MessagesNamespace);
                responseMessageSerializer.JB(writer, value.D);
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    internal class ResponseMessageSerializer : UTE<GLT> {
        private MessageXmlSerializer messageXmlSerializer;

        public ResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public static ResponseMessageSerializer GetInstance(string elementName, string xmlNamespace) {
            ResponseMessageSerializer serializer = HO.Q<ResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new ResponseMessageSerializer(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }

        public override void JB(XmlWriter writer, GLT value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }
            // ResponseClass uses kind ZTE.J, which XmlValueWriter writes as an attribute on the
            // currently open element. It must be written before any child element, because
            // XmlWriter accepts attributes only directly after a start tag; with a null
            // ElementName it lands on the caller's element.
            ValueWriter.Write(writer, (Enum)value.B, "ResponseClass", XmlNamespaces.MessagesNamespace, ZTE.J);
            // MessageText is skipped entirely when value.D is null, through the null check in the
            // string overload of Write.
            ValueWriter.Write(writer, value.D, "MessageText", XmlNamespaces.MessagesNamespace, ZTE.D);
            // ResponseCode and DescriptiveLinkKey are optional: each is emitted only when its
            // flag, value.L or value.Q, is true.
            if (value.L) {
                ValueWriter.Write(writer, (Enum)value.J, "ResponseCode", XmlNamespaces.MessagesNamespace, ZTE.D);
            }
            if (value.Q) {
                ValueWriter.Write(writer, value.C, "DescriptiveLinkKey", XmlNamespaces.MessagesNamespace, ZTE.D);
            }
            // MessageXml comes last and only when value.M is not null.
            if (value.M != null) {
                messageXmlSerializer = MessageXmlSerializer.GetInstance("MessageXml", XmlNamespaces.MessagesNamespace);
                messageXmlSerializer.JB(writer, value.M);
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    internal class MessageXmlSerializer : UTE<CLT> {
        public MessageXmlSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }

        public static MessageXmlSerializer GetInstance(string elementName, string xmlNamespace) {
            MessageXmlSerializer serializer = HO.Q<MessageXmlSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new MessageXmlSerializer(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// Emits the wrapper element, if named, with nothing between its start and end.
        /// </summary>
        public override void JB(XmlWriter writer, CLT value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    internal class MailboxConfigurationResponseSerializer : UTE<QLT> {
        private ResponseMessageSerializer baseSerializer;

        public MailboxConfigurationResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            // Built with a null element name, so the shared response fields are written inside
            // this serializer's own element rather than in a nested one.
            baseSerializer = ResponseMessageSerializer.GetInstance(null, xmlNamespace);
        }

        public static MailboxConfigurationResponseSerializer GetInstance(string elementName, string xmlNamespace) {
            MailboxConfigurationResponseSerializer serializer = HO.Q<MailboxConfigurationResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new MailboxConfigurationResponseSerializer(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }

        public override void JB(XmlWriter writer, QLT value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }
            // The QLT value is passed as the GLT that ResponseMessageSerializer.JB takes. The
            // ResponseClass attribute and base elements therefore come first, followed by the six
            // elements below in fixed order.
            baseSerializer.JB(writer, value);
            ValueWriter.Write(writer, value.N, "IsOOF", XmlNamespaces.MessagesNamespace, ZTE.D);
            // The cast selects the Enum overload of Write, which formats the value through TLT.D.
            ValueWriter.Write(writer, (Enum)value.I, "IsTranscriptionEnabledInMailboxConfig", XmlNamespaces.MessagesNamespace, ZTE.D);
            ValueWriter.Write(writer, value.U, "IsMailboxQuotaExceeded", XmlNamespaces.MessagesNamespace, ZTE.D);
            ValueWriter.Write(writer, value.O, "Greeting", XmlNamespaces.MessagesNamespace, ZTE.D);
            ValueWriter.Write(writer, value.KV, "GreetingName", XmlNamespaces.MessagesNamespace, ZTE.D);
            ValueWriter.Write(writer, value.VV, "TaskTimedOut", XmlNamespaces.MessagesNamespace, ZTE.D);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }

    internal class ClientIntentResponseSerializer : UTE<HLT> {
        private ResponseMessageSerializer baseSerializer;
        private JWE clientIntentSerializer;

        public ClientIntentResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            baseSerializer = ResponseMessageSerializer.GetInstance(null, xmlNamespace);
        }

        public static ClientIntentResponseSerializer GetInstance(string elementName, string xmlNamespace) {
            ClientIntentResponseSerializer serializer = HO.Q<ClientIntentResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new ClientIntentResponseSerializer(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }

        public override void JB(XmlWriter writer, HLT value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            }
            // Base response parts come first; ClientIntent follows only when value.EV is non-null,
            // written by a JWE obtained from JWE.YB under a fixed name.
            baseSerializer.JB(writer, value);
            if (value.EV != null) {
                clientIntentSerializer = JWE.YB("ClientIntent", XmlNamespaces.MessagesNamespace);
                clientIntentSerializer.JB(writer, value.EV);
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
