/*
 * Reads an items element into a yitgv, turning each recognised child into an urqow and appending
 * it to plfrc. Eleven element names are recognised, each mapped to its own serializer, which is
 * fetched from its type's static factory when the element is met. That serializer parses a subtree
 * reader, and jkkwj is then called with the same name. Items keep document order and are added
 * after any already stored in plfrc; unrecognised elements are skipped.
 */
namespace xxeeh {
    
    
    internal class rslfv : qcrqy<yitgv> {
        
        /// <summary>
        /// The eleven serializer fields hold only the last instance fetched for each kind. Every
        /// match fetches the serializer again right before use, so the parse does not rely on
        /// values left in these fields by earlier elements.
        /// </summary>
        private tsmwm messageSerializer;
        
        private yiyau distributionListSerializer;
        
        private udhnq meetingRequestSerializer;
        
        private fjuzo meetingMessageSerializer;
        
        private cmqah calendarItemSerializer;
        
        private yxwsn meetingCancellationSerializer;
        
        private yctae postItemSerializer;
        
        private zjewa taskSerializer;
        
        private sqshi contactSerializer;
        
        private puipy itemSerializer;
        
        private auujt meetingResponseSerializer;
        
        /// <summary>
        /// Returns the instance ishkr.iscur finds for the element name. A new one is built and
        /// passed to ishkr.tznpd only when that lookup yields null.
        /// </summary>
        public static rslfv fulys(string elementName) {
            rslfv cached = ishkr.iscur<rslfv>(elementName);
            if ((cached == null)) {
                rslfv created = new rslfv(elementName);
                ishkr.tznpd(created);
                return created;
            }
            return cached;
        }
        
        public rslfv(string elementName) : 
                base(elementName) {
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, yitgv result) {
            if (this.gzoxv(reader)) {
                this.mpjoc(reader);
            }
            // Seeding the list from plfrc lets a second call append. If plfrc already holds 4
            // items and the element contains a Task then a Message, plfrc ends with 6: the Task at
            // index 4 and the Message at index 5.
            System.Collections.Generic.List<urqow> items;
            if ((result.plfrc != null)) {
                items = new System.Collections.Generic.List<urqow>(result.plfrc);
            }
            else {
                items = new System.Collections.Generic.List<urqow>();
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string name = reader.LocalName;
                    // Matching compares LocalName exactly and case-sensitively. A namespace prefix
                    // does not matter, but a name that differs only in case falls through and is
                    // skipped.
                    if ((name == "Message")) {
                        this.messageSerializer = tsmwm.typbq("Message");
                        items.Add(this.messageSerializer.psqsz(reader.ReadSubtree()));
                        this.jkkwj(reader, "Message");
                    }
                    else if ((name == "DistributionList")) {
                        this.distributionListSerializer = yiyau.zkbeu("DistributionList");
                        items.Add(this.distributionListSerializer.psqsz(reader.ReadSubtree()));
                        this.jkkwj(reader, "DistributionList");
                    }
                    else if ((name == "MeetingRequest")) {
                        this.meetingRequestSerializer = udhnq.qpzxw("MeetingRequest");
                        items.Add(this.meetingRequestSerializer.psqsz(reader.ReadSubtree()));
                        this.jkkwj(reader, "MeetingRequest");
                    }
                    else if ((name == "MeetingMessage")) {
                        this.meetingMessageSerializer = fjuzo.euscy("MeetingMessage");
                        items.Add(this.meetingMessageSerializer.psqsz(reader.ReadSubtree()));
                        this.jkkwj(reader, "MeetingMessage");
                    }
                    else if ((name == "CalendarItem")) {
                        this.calendarItemSerializer = cmqah.uihnz("CalendarItem");
                        items.Add(this.calendarItemSerializer.psqsz(reader.ReadSubtree()));
                        this.jkkwj(reader, "CalendarItem");
                    }
                    else if ((name == "MeetingCancellation")) {
                        this.meetingCancellationSerializer = yxwsn.hhsws("MeetingCancellation");
                        items.Add(this.meetingCancellationSerializer.psqsz(reader.ReadSubtree()));
                        this.jkkwj(reader, "MeetingCancellation");
                    }
                    else if ((name == "PostItem")) {
                        this.postItemSerializer = yctae.cjrxs("PostItem");
                        items.Add(this.postItemSerializer.psqsz(reader.ReadSubtree()));
                        this.jkkwj(reader, "PostItem");
                    }
                    else if ((name == "Task")) {
                        this.taskSerializer = zjewa.lhdgm("Task");
                        items.Add(this.taskSerializer.psqsz(reader.ReadSubtree()));
                        this.jkkwj(reader, "Task");
                    }
                    else if ((name == "Contact")) {
                        this.contactSerializer = sqshi.cdnhd("Contact");
                        items.Add(this.contactSerializer.psqsz(reader.ReadSubtree()));
                        this.jkkwj(reader, "Contact");
                    }
                    else if ((name == "Item")) {
                        // Item is matched only by its exact name, so it is one more kind beside
                        // the others rather than a catch-all. Every branch adds to the same list,
                        // so each serializer's result must be usable as urqow.
                        this.itemSerializer = puipy.coclb("Item");
                        items.Add(this.itemSerializer.psqsz(reader.ReadSubtree()));
                        this.jkkwj(reader, "Item");
                    }
                    else if ((name == "MeetingResponse")) {
                        this.meetingResponseSerializer = auujt.rhsgv("MeetingResponse");
                        items.Add(this.meetingResponseSerializer.psqsz(reader.ReadSubtree()));
                        this.jkkwj(reader, "MeetingResponse");
                    }
                }
                if (this.nkzhl) {
                    this.mpjoc(reader);
                }
            } while (this.tlkha(reader));
            // plfrc is replaced only after the loop. If a child serializer throws midway, plfrc
            // keeps its earlier contents and the partly built list is dropped.
            result.plfrc = items.ToArray();
        }
    }
}
