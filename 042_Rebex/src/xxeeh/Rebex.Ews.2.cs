/*
 * Reads one XML element whose children can be any of 22 recognised element names, parses each
 * matching child into an urqow and appends the results to the target's nlqdg array. mvbky hands
 * out one shared instance per element name: it reuses the instance registered with ishkr, or
 * creates and registers one. mtkvd walks the reader node by node. For each recognised child name
 * it gets a reader for that same name, parses only that child's subtree, and adds the result to a
 * list seeded with the target's existing items. The list is written back only after the loop ends,
 * so earlier items stay first and new ones follow in document order.
 */
namespace xxeeh {
    internal class vwknp : qcrqy<mtqsp> {
        /// <summary>
        /// There is one field per recognised child name. The matching case overwrites its field on
        /// every hit, so after a call each field holds the reader obtained for the last child of
        /// that name, or stays as it was if no such child appeared.
        /// </summary>
        private mqhxy postReplyItemReader;
        private xtbwt acceptSharingInvitationReader;
        private iiajm acceptItemReader;
        private pxtpo cancelCalendarItemReader;
        private iovbf replyAllToItemReader;
        private bxobh declineItemReader;
        private yiyau distributionListReader;
        private srcdg forwardItemReader;
        private puipy itemReader;
        private yxwsn meetingCancellationReader;
        private fjuzo meetingMessageReader;
        private udhnq meetingRequestReader;
        private auujt meetingResponseReader;
        private tsmwm messageReader;
        private yctae postItemReader;
        private scrck removeItemReader;
        private ftkbx tentativelyAcceptItemReader;
        private cmqah calendarItemReader;
        private sqshi contactReader;
        private xzkqv suppressReadReceiptReader;
        private zjewa taskReader;
        private hywco replyToItemReader;

        /// <summary>
        /// Looks up an instance registered under elementName through ishkr.iscur and returns it
        /// when found. Otherwise it builds a new instance, registers it with ishkr.tznpd and
        /// returns it, so a later call with the same name gets that same object.
        /// </summary>
        public static vwknp mvbky(string elementName)
        {
            vwknp reader = ishkr.iscur<vwknp>(elementName);
            if (reader == null) {
                reader = new vwknp(elementName);
                ishkr.tznpd(reader);
            }
            return reader;
        }

        public vwknp(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Builds the target's item list from the children the reader walks through and assigns it
        /// to target.nlqdg as an array at the end.
        /// </summary>
        public override void mtkvd(System.Xml.XmlReader reader, mtqsp target)
        {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            // Seeding the list from target.nlqdg makes this call append rather than replace. For
            // example, with two existing items and one Message child and one Contact child, the
            // result holds four items: the old two first, then Message, then Contact. If nlqdg is
            // null and no child matches, nlqdg still becomes an empty array, not null.
            System.Collections.Generic.List<urqow> items;
            if (target.nlqdg == null) {
                items = new System.Collections.Generic.List<urqow>();
            }
            else {
                items = new System.Collections.Generic.List<urqow>((System.Collections.Generic.IEnumerable<urqow>)target.nlqdg);
            }
            // A do-while runs the body once before tlkha is consulted, so the node the reader sits
            // on at entry is always examined, even if tlkha would return false straight away.
            do {
                // Other node types, such as text or whitespace, skip the switch and go straight to
                // the nkzhl check.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    // Matching compares only LocalName, so a namespace prefix does not change
                    // which case is taken. Names not listed here fall through without adding
                    // anything.
                    switch (reader.LocalName) {
                        case "PostReplyItem":
                            // Every case follows the same three steps. It first gets the reader
                            // for the same element name through that type's static factory. It
                            // then parses through XmlReader.ReadSubtree, which gives a reader
                            // limited to the current element and its descendants, so the parse
                            // cannot run past this child's end. Finally it casts the result to
                            // urqow, adds it, and calls jkkwj with the name. A new case must keep
                            // the same name in all three places.
                            postReplyItemReader = mqhxy.ukety("PostReplyItem");
                            items.Add((urqow)postReplyItemReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "PostReplyItem");
                            break;
                        case "AcceptSharingInvitation":
                            acceptSharingInvitationReader = xtbwt.zsucb("AcceptSharingInvitation");
                            items.Add((urqow)acceptSharingInvitationReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "AcceptSharingInvitation");
                            break;
                        case "AcceptItem":
                            acceptItemReader = iiajm.lsudn("AcceptItem");
                            items.Add((urqow)acceptItemReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "AcceptItem");
                            break;
                        case "CancelCalendarItem":
                            cancelCalendarItemReader = pxtpo.ujhdp("CancelCalendarItem");
                            items.Add((urqow)cancelCalendarItemReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "CancelCalendarItem");
                            break;
                        case "ReplyAllToItem":
                            replyAllToItemReader = iovbf.fbcvp("ReplyAllToItem");
                            items.Add((urqow)replyAllToItemReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "ReplyAllToItem");
                            break;
                        case "DeclineItem":
                            declineItemReader = bxobh.fflxo("DeclineItem");
                            items.Add((urqow)declineItemReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "DeclineItem");
                            break;
                        case "DistributionList":
                            distributionListReader = yiyau.zkbeu("DistributionList");
                            items.Add((urqow)distributionListReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "DistributionList");
                            break;
                        case "ForwardItem":
                            forwardItemReader = srcdg.dntbz("ForwardItem");
                            items.Add((urqow)forwardItemReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "ForwardItem");
                            break;
                        case "Item":
                            itemReader = puipy.coclb("Item");
                            // Unlike the other cases, this one has no cast: the value from
                            // puipy.psqsz is added to the list as it is.
                            items.Add(itemReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "Item");
                            break;
                        case "MeetingCancellation":
                            meetingCancellationReader = yxwsn.hhsws("MeetingCancellation");
                            items.Add((urqow)meetingCancellationReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "MeetingCancellation");
                            break;
                        case "MeetingMessage":
                            meetingMessageReader = fjuzo.euscy("MeetingMessage");
                            items.Add((urqow)meetingMessageReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "MeetingMessage");
                            break;
                        case "MeetingRequest":
                            meetingRequestReader = udhnq.qpzxw("MeetingRequest");
                            items.Add((urqow)meetingRequestReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "MeetingRequest");
                            break;
                        case "MeetingResponse":
                            meetingResponseReader = auujt.rhsgv("MeetingResponse");
                            items.Add((urqow)meetingResponseReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "MeetingResponse");
                            break;
                        case "Message":
                            messageReader = tsmwm.typbq("Message");
                            items.Add((urqow)messageReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "Message");
                            break;
                        case "PostItem":
                            postItemReader = yctae.cjrxs("PostItem");
                            items.Add((urqow)postItemReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "PostItem");
                            break;
                        case "RemoveItem":
                            removeItemReader = scrck.vqefa("RemoveItem");
                            items.Add((urqow)removeItemReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "RemoveItem");
                            break;
                        case "TentativelyAcceptItem":
                            tentativelyAcceptItemReader = ftkbx.pxfca("TentativelyAcceptItem");
                            items.Add((urqow)tentativelyAcceptItemReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "TentativelyAcceptItem");
                            break;
                        case "CalendarItem":
                            calendarItemReader = cmqah.uihnz("CalendarItem");
                            items.Add((urqow)calendarItemReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "CalendarItem");
                            break;
                        case "Contact":
                            contactReader = sqshi.cdnhd("Contact");
                            items.Add((urqow)contactReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "Contact");
                            break;
                        case "SuppressReadReceipt":
                            suppressReadReceiptReader = xzkqv.enlgw("SuppressReadReceipt");
                            items.Add((urqow)suppressReadReceiptReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "SuppressReadReceipt");
                            break;
                        case "Task":
                            taskReader = zjewa.lhdgm("Task");
                            items.Add((urqow)taskReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "Task");
                            break;
                        case "ReplyToItem":
                            replyToItemReader = hywco.ppnpy("ReplyToItem");
                            items.Add((urqow)replyToItemReader.psqsz(reader.ReadSubtree()));
                            jkkwj(reader, "ReplyToItem");
                            break;
                    }
                }
                // nkzhl is checked after every node, whether it matched a case or not, and mpjoc
                // runs only when it is set.
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
            // The array is assigned only here, after the loop. If a parse throws partway through,
            // target.nlqdg keeps its previous value instead of holding a partial list.
            target.nlqdg = items.ToArray();
        }
    }
}
