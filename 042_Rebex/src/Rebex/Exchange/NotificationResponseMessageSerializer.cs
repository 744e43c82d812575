/*
 * Writes an OJP value as XML: first whatever a DMY instance produces for it viewed as GND, then,
 * when value.HP is not null, a "Notification" element in the messages namespace written by a TDD
 * instance. Both go inside an element named by ElementName when that is set.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
    internal class NotificationResponseMessageSerializer : VTY<OJP>
    {
        private DMY baseSerializer;
        private TDD notificationSerializer;

        public NotificationResponseMessageSerializer(String elementName, String xmlNamespace) : base(elementName, xmlNamespace)
        {
            // Obtained with a null element name and reused for every write.
            baseSerializer = DMY.YT(null, xmlNamespace);
        }

        public static NotificationResponseMessageSerializer GetInstance(String elementName, String xmlNamespace)
        {
            NotificationResponseMessageSerializer serializer = CW.I<NotificationResponseMessageSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new NotificationResponseMessageSerializer(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }

        public override void ZT(XmlWriter writer, OJP value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(RTY.Q(XmlNamespace), ElementName, XmlNamespace);
            }
            // The explicit cast to GND picks the type passed to DMY.ZT; this part is written
            // before the notification, so it comes first inside the element.
            baseSerializer.ZT(writer, (GND)value);
            if (value.HP != null)
            {
                notificationSerializer = TDD.YT("Notification",
                    "http://schemas.microsoft.com/exchange/services/2006/messages");
                notificationSerializer.ZT(writer, value.HP);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
