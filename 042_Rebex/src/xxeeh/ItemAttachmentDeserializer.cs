/*
 * Reads an item attachment into a wxxaq object. Each of ten element names picks a typed
 * deserializer from a static factory on that type. That deserializer parses the element's subtree,
 * and the result goes into x.zlmah. Because every case writes the same field, the last such
 * element read is the one kept. Names with no case go to a shared AttachmentDeserializer for the
 * common attachment fields.
 */
using System.Xml;

namespace xxeeh
{
    internal class ItemAttachmentDeserializer : qcrqy<wxxaq>
    {
        /// <summary>Returns a cached serializer.</summary>
        public static ItemAttachmentDeserializer GetCached(string elementName)
        {
            ItemAttachmentDeserializer x = ishkr.iscur<ItemAttachmentDeserializer>(elementName);
            while (x == null)
            {
                x = new ItemAttachmentDeserializer(elementName);
                ishkr.tznpd(x);
            }
            return x;
        }
        public ItemAttachmentDeserializer(string elementName)
            : base(elementName)
        {
            // The base reader is fetched once with a null element name and reused for every name
            // that has no case below.
            attachmentDeserializer = AttachmentDeserializer.GetCached(null);
        }
        AttachmentDeserializer attachmentDeserializer;
        /// <summary>
        /// Each of these fields is overwritten with a fresh factory result whenever its element is
        /// met. None carries state from one call to the next.
        /// </summary>
        udhnq meetingRequestDeserializer;
        zjewa taskDeserializer;
        auujt meetingResponseDeserializer;
        fjuzo meetingMessageDeserializer;
        puipy itemDeserializer;
        yctae postItemDeserializer;
        tsmwm messageDeserializer;
        sqshi contactDeserializer;
        cmqah calendarItemDeserializer;
        yxwsn meetingCancellationDeserializer;
        public override void mtkvd(System.Xml.XmlReader reader, wxxaq x)
        {
            if (gzoxv(reader))
            {
                mpjoc(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "MeetingRequest":
                        {
                            // Each case follows the same steps: factory call, ReadSubtree, psqsz,
                            // then jkkwj with the same name. Keep all three names equal when
                            // adding a case.
                            meetingRequestDeserializer = udhnq.qpzxw("MeetingRequest");
                            // ReadSubtree limits the nested reader to the MeetingRequest element
                            // and its descendants, so the typed reader cannot run past it.
                            x.zlmah = meetingRequestDeserializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "MeetingRequest");
                            break;
                        }
                        case "Task":
                        {
                            taskDeserializer = zjewa.lhdgm("Task");
                            x.zlmah = taskDeserializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "Task");
                            break;
                        }
                        case "MeetingResponse":
                        {
                            meetingResponseDeserializer = auujt.rhsgv("MeetingResponse");
                            x.zlmah = meetingResponseDeserializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "MeetingResponse");
                            break;
                        }
                        case "MeetingMessage":
                        {
                            meetingMessageDeserializer = fjuzo.euscy("MeetingMessage");
                            x.zlmah = meetingMessageDeserializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "MeetingMessage");
                            break;
                        }
                        case "Item":
                        {
                            itemDeserializer = puipy.coclb("Item");
                            x.zlmah = itemDeserializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "Item");
                            break;
                        }
                        case "PostItem":
                        {
                            postItemDeserializer = yctae.cjrxs("PostItem");
                            x.zlmah = postItemDeserializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "PostItem");
                            break;
                        }
                        case "Message":
                        {
                            messageDeserializer = tsmwm.typbq("Message");
                            x.zlmah = messageDeserializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "Message");
                            break;
                        }
                        case "Contact":
                        {
                            contactDeserializer = sqshi.cdnhd("Contact");
                            x.zlmah = contactDeserializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "Contact");
                            break;
                        }
                        case "CalendarItem":
                        {
                            calendarItemDeserializer = cmqah.uihnz("CalendarItem");
                            x.zlmah = calendarItemDeserializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "CalendarItem");
                            break;
                        }
                        case "MeetingCancellation":
                        {
                            meetingCancellationDeserializer = yxwsn.hhsws("MeetingCancellation");
                            x.zlmah = meetingCancellationDeserializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "MeetingCancellation");
                            break;
                        }
                        default:
                        {
                            // The shared reader's own loop advances this reader. Control returns
                            // here only when that loop stops.
                            attachmentDeserializer.mtkvd(reader, x);
                            break;
                        }
                    }
                }
                // mpjoc is called after each node while nkzhl is set, the same as in the other
                // readers.
                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }
}
