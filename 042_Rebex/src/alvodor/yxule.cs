/*
 * Collects items from XML into the lwtca array of a dbdaa object. Each child element name, such as
 * Message, Task, Contact or CalendarItem, selects its own parser, fetched by name through that
 * parser's static method. The parser reads the element as a subtree and returns an svmgk, which is
 * appended to a list. The list starts from whatever lwtca already holds, so repeated calls on the
 * same target append, and the array is written back once after the loop finishes.
 */
namespace alvodor {
    using System.Xml;
    using System.Collections.Generic;
    using System;

    internal class yxule : loqhh<dbdaa> {
        /// <summary>
        /// Each parser field is reassigned whenever its element name appears, so it holds only the
        /// parser used most recently. No field is read outside the case that sets it.
        /// </summary>
        private xrjgb messageParser;
        private nncvy distributionListParser;
        private jzurz meetingRequestParser;
        private ixbnk meetingMessageParser;
        private rcxwz calendarItemParser;
        private zwrys meetingCancellationParser;
        private jbber postItemParser;
        private ynjvu taskParser;
        private pdxic contactParser;
        private uzjzb itemParser;
        private vqorc meetingResponseParser;

        public static yxule tfitf(string p0) {
            yxule @as = nddso.peips<yxule>(p0);
            if (@as == null) {
                @as = new yxule(p0);
                nddso.qovip(@as);
            }

            return @as;
        }

        public yxule(string p0) : base(p0) {
        }

        public override void uyzam(XmlReader p0, dbdaa p1) {
            if (qqgqu(p0)) {
                uzcoh(p0);
            }

            // Copying the existing array keeps earlier items in front. If lwtca holds 2 items and
            // the XML adds 3, the result has 5, with the new ones after the old in document order.
            List<svmgk> items;
            if (p1.lwtca == null) {
                items = new List<svmgk>();
            }
            else {
                items = new List<svmgk>(p1.lwtca);
            }

            do {
                if (p0.NodeType == XmlNodeType.Element
                    || p0.NodeType == XmlNodeType.Attribute) {
                    // Names not listed here are skipped without adding anything, so unknown item
                    // kinds do not appear in lwtca.
                    switch (p0.LocalName) {
                        // Every case follows the same three steps: get the parser for the name,
                        // parse the element's subtree and append the result, then call uugem with
                        // the same name before the loop continues.
                        case "Message": {
                                messageParser = xrjgb.okbkm("Message");
                                items.Add(messageParser.vccpr(p0.ReadSubtree()));
                                uugem(p0, "Message");
                                break;
                            }

                        case "DistributionList": {
                                distributionListParser = nncvy.xppgd("DistributionList");
                                items.Add(distributionListParser.vccpr(p0.ReadSubtree()));
                                uugem(p0, "DistributionList");
                                break;
                            }

                        case "MeetingRequest": {
                                meetingRequestParser = jzurz.btfix("MeetingRequest");
                                items.Add(meetingRequestParser.vccpr(p0.ReadSubtree()));
                                uugem(p0, "MeetingRequest");
                                break;
                            }

                        case "MeetingMessage": {
                                meetingMessageParser = ixbnk.qvvft("MeetingMessage");
                                items.Add(meetingMessageParser.vccpr(p0.ReadSubtree()));
                                uugem(p0, "MeetingMessage");
                                break;
                            }

                        case "CalendarItem": {
                                calendarItemParser = rcxwz.fjojk("CalendarItem");
                                items.Add(calendarItemParser.vccpr(p0.ReadSubtree()));
                                uugem(p0, "CalendarItem");
                                break;
                            }

                        case "MeetingCancellation": {
                                meetingCancellationParser = zwrys.veaec("MeetingCancellation");
                                items.Add(meetingCancellationParser.vccpr(p0.ReadSubtree()));
                                uugem(p0, "MeetingCancellation");
                                break;
                            }

                        case "PostItem": {
                                postItemParser = jbber.zqpqf("PostItem");
                                items.Add(postItemParser.vccpr(p0.ReadSubtree()));
                                uugem(p0, "PostItem");
                                break;
                            }

                        case "Task": {
                                taskParser = ynjvu.kkmbw("Task");
                                items.Add(taskParser.vccpr(p0.ReadSubtree()));
                                uugem(p0, "Task");
                                break;
                            }

                        case "Contact": {
                                contactParser = pdxic.yfyuc("Contact");
                                items.Add(contactParser.vccpr(p0.ReadSubtree()));
                                uugem(p0, "Contact");
                                break;
                            }

                        case "Item": {
                                itemParser = uzjzb.vqxdz("Item");
                                items.Add(itemParser.vccpr(p0.ReadSubtree()));
                                uugem(p0, "Item");
                                break;
                            }

                        case "MeetingResponse": {
                                meetingResponseParser = vqorc.yxucp("MeetingResponse");
                                items.Add(meetingResponseParser.vccpr(p0.ReadSubtree()));
                                uugem(p0, "MeetingResponse");
                                break;
                            }
                    }
                }

                if (ibdvv) {
                    uzcoh(p0);
                }
            }
            while (ovvrv(p0));

            // lwtca is written only here, after ovvrv ends the loop. If a parser throws part way
            // through, lwtca keeps its previous array and the items read so far are dropped.
            p1.lwtca = items.ToArray();
        }
    }
}
