/*
 * Reads the fields shared by all attachment kinds from XML into a gbfly object. GetCached asks
 * ishkr.iscur for an instance keyed by element name and builds and hands one to ishkr.tznpd when
 * none comes back. mtkvd walks the reader node by node, matches element or attribute local names,
 * and stores each value in a field of x. The Size, LastModifiedTime and IsInline fields also set a
 * companion flag. The file, item and reference attachment readers in this document send any name
 * they do not handle here, passing their own object as x.
 */
using System.Xml;

namespace xxeeh
{
    internal class AttachmentDeserializer : qcrqy<gbfly>
    {
        /// <summary>Returns a cached serializer.</summary>
        public static AttachmentDeserializer GetCached(string elementName)
        {
            AttachmentDeserializer x = ishkr.iscur<AttachmentDeserializer>(elementName);
            // x is assigned a new instance inside the body, so this loop runs at most once.
            while (x == null)
            {
                x = new AttachmentDeserializer(elementName);
                // The method returns the x it just built, whatever tznpd does with it.
                ishkr.tznpd(x);
            }
            return x;
        }
        public AttachmentDeserializer(string elementName)
            : base(elementName)
        {
        }
        /// <summary>
        /// Reassigned from fkggz.aefnq each time an AttachmentId element is met, so it holds only
        /// the most recent one.
        /// </summary>
        fkggz attachmentIdDeserializer;
        public override void mtkvd(System.Xml.XmlReader reader, gbfly x)
        {
            // When gzoxv is true for the reader on entry, mpjoc runs before the first node is
            // examined.
            if (gzoxv(reader))
            {
                mpjoc(reader);
            }
            do
            {
                // Only element and attribute nodes are matched. Text, whitespace and end nodes go
                // straight on to the loop condition, and names with no case are skipped.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "AttachmentId":
                        {
                            attachmentIdDeserializer = fkggz.aefnq("AttachmentId");
                            // ReadSubtree gives the nested reader only the AttachmentId element
                            // and its descendants. jkkwj is then called with the same name.
                            x.aqetm = attachmentIdDeserializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "AttachmentId");
                            break;
                        }
                        case "Name":
                        {
                            // An empty element leaves the field as it was. Otherwise Read moves to
                            // the first child and takes its Value, so the text must be that first
                            // child.
                            if (reader.IsEmptyElement) { break; } // <Name/>
                            reader.Read();
                            x.cpsyl = reader.Value;
                            break;
                        }
                        case "ContentType":
                        {
                            if (reader.IsEmptyElement) { break; } // <ContentType/>
                            reader.Read();
                            x.jmsdb = reader.Value;
                            break;
                        }
                        case "ContentId":
                        {
                            if (reader.IsEmptyElement) { break; } // <ContentId/>
                            reader.Read();
                            x.lffnx = reader.Value;
                            break;
                        }
                        case "ContentLocation":
                        {
                            if (reader.IsEmptyElement) { break; } // <ContentLocation/>
                            reader.Read();
                            x.gbydc = reader.Value;
                            break;
                        }
                        case "Size":
                        {
                            if (reader.IsEmptyElement) { break; } // <Size/>
                            reader.Read();
                            // Convert.ToInt32 throws FormatException on non-numeric text and
                            // OverflowException past the int range, for example "3000000000".
                            // vnxal is set only after a successful parse, which tells a real 0
                            // apart from an absent Size.
                            x.rqifv = System.Convert.ToInt32(reader.Value);
                            x.vnxal = true;
                            break;
                        }
                        case "LastModifiedTime":
                        {
                            if (reader.IsEmptyElement) { break; } // <LastModifiedTime/>
                            reader.Read();
                            // Convert.ToDateTime(string) parses with the current culture's rules
                            // and throws FormatException on text it cannot read.
                            x.iyyil = System.Convert.ToDateTime(reader.Value);
                            x.rbfkk = true;
                            break;
                        }
                        case "IsInline":
                        {
                            if (reader.IsEmptyElement) { break; } // <IsInline/>
                            reader.Read();
                            // Convert.ToBoolean accepts only "True" or "False" in any case, with
                            // surrounding whitespace allowed. "1" or "0" throws FormatException.
                            x.ojcud = System.Convert.ToBoolean(reader.Value);
                            x.nwgoz = true;
                            break;
                        }
                    }
                }
                // After each node, mpjoc runs if nkzhl is set. The walk goes on while
                // tlkha(reader) returns true.
                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }
}
