/*
 * Fills an mtrpf that holds a single item. Each of eleven item element names, such as Message,
 * CalendarItem or Task, selects its own sub-reader. That sub-reader reads the element's subtree,
 * and its result is stored in target.nodes. Any other name goes, with the same target, to an sxvfc
 * reader created in the constructor. Nodes are scanned in a loop that runs while cgffx returns
 * true, and only element and attribute nodes are handled.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
namespace gouwa
{
    internal class ItemChoiceReader : vckja<mtrpf>
    {
        /// <summary>
        /// Created once at construction. The item sub-readers, by contrast, are fetched anew each
        /// time a matching element is met.
        /// </summary>
        sxvfc baseReader;
        itwja messageReader;
        yyukp calendarItemReader;
        uxoxw contactReader;
        kagiz distributionListReader;
        xjamg itemReader;
        grxnu meetingCancellationReader;
        tuapp meetingMessageReader;
        fenlx meetingRequestReader;
        dohli meetingResponseReader;
        zxrot postItemReader;
        gllhx taskReader;
        public static ItemChoiceReader GetInstance(string name)
        {
            ItemChoiceReader instance = mzooq.zmcha<ItemChoiceReader>(name);
            if (instance == null)
            {
                instance = new ItemChoiceReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public ItemChoiceReader(string name) : base(name)
        {
            baseReader = sxvfc.ivzcy(null);
        }
        public override void vmxpj(XmlReader reader, mtrpf target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    switch (localName)
                    {
                    case "Message":
                        messageReader = itwja.bqprj("Message");
                        // Every item case writes the same nodes field. If the input holds a
                        // Message followed by a Task, only the Task result remains, and each veorp
                        // result must convert to the type of nodes.
                        target.nodes = messageReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "Message");
                        break;
                    case "CalendarItem":
                        calendarItemReader = yyukp.ywuyw("CalendarItem");
                        target.nodes = calendarItemReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "CalendarItem");
                        break;
                    case "Contact":
                        contactReader = uxoxw.twmqh("Contact");
                        target.nodes = contactReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "Contact");
                        break;
                    case "DistributionList":
                        distributionListReader = kagiz.eynlb("DistributionList");
                        target.nodes = distributionListReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "DistributionList");
                        break;
                    case "Item":
                        itemReader = xjamg.buvas("Item");
                        target.nodes = itemReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "Item");
                        break;
                    case "MeetingCancellation":
                        meetingCancellationReader = grxnu.itznr("MeetingCancellation");
                        target.nodes = meetingCancellationReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "MeetingCancellation");
                        break;
                    case "MeetingMessage":
                        meetingMessageReader = tuapp.lserh("MeetingMessage");
                        target.nodes = meetingMessageReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "MeetingMessage");
                        break;
                    case "MeetingRequest":
                        meetingRequestReader = fenlx.qahwd("MeetingRequest");
                        target.nodes = meetingRequestReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "MeetingRequest");
                        break;
                    case "MeetingResponse":
                        meetingResponseReader = dohli.dfxff("MeetingResponse");
                        target.nodes = meetingResponseReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "MeetingResponse");
                        break;
                    case "PostItem":
                        postItemReader = zxrot.xxpgx("PostItem");
                        target.nodes = postItemReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "PostItem");
                        break;
                    case "Task":
                        taskReader = gllhx.ugmcb("Task");
                        target.nodes = taskReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "Task");
                        break;
                    default:
                        // Names that match no item kind reach the sxvfc reader with the reader
                        // still on that node, and it writes into the same target.
                        baseReader.vmxpj(reader, target);
                        break;
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
}
