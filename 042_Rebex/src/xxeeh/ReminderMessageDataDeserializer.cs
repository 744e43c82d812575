/*
 * Reads reminder message data into an oafmi object. ReminderText and Location are stored as text.
 * StartTime and EndTime are parsed as dates, each with a flag set on success. Unlike the
 * attachment readers, nothing is delegated, and any other name is ignored.
 */
using System.Xml;

namespace xxeeh
{
    internal class ReminderMessageDataDeserializer : qcrqy<oafmi>
    {
        /// <summary>Returns a cached serializer.</summary>
        public static ReminderMessageDataDeserializer GetCached(string elementName)
        {
            ReminderMessageDataDeserializer x = ishkr.iscur<ReminderMessageDataDeserializer>(elementName);
            while (x == null)
            {
                x = new ReminderMessageDataDeserializer(elementName);
                ishkr.tznpd(x);
            }
            return x;
        }
        public ReminderMessageDataDeserializer(string elementName)
            : base(elementName)
        {
        }
        public override void mtkvd(System.Xml.XmlReader reader, oafmi x)
        {
            // As in the other readers, mpjoc runs first when gzoxv is true for the reader on
            // entry.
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
                        case "ReminderText":
                        {
                            if (reader.IsEmptyElement) { break; } // <ReminderText/>
                            reader.Read();
                            // Taken from the first child node, so a comment placed before the text
                            // would supply its Value instead.
                            x.mxmyd = reader.Value;
                            break;
                        }
                        case "Location":
                        {
                            if (reader.IsEmptyElement) { break; } // <Location/>
                            reader.Read();
                            x.rrqnr = reader.Value;
                            break;
                        }
                        case "StartTime":
                        {
                            if (reader.IsEmptyElement) { break; } // <StartTime/>
                            reader.Read();
                            // Convert.ToDateTime uses the current culture and throws
                            // FormatException on unreadable text. pisww is set only after a
                            // successful parse, so an absent StartTime leaves it unchanged.
                            x.mpzos = System.Convert.ToDateTime(reader.Value);
                            x.pisww = true;
                            break;
                        }
                        case "EndTime":
                        {
                            if (reader.IsEmptyElement) { break; } // <EndTime/>
                            reader.Read();
                            x.wlowe = System.Convert.ToDateTime(reader.Value);
                            // The same rule applies here. vigvw is set only once wlowe has parsed.
                            x.vigvw = true;
                            break;
                        }
                    }
                }
                // mpjoc runs after each node while nkzhl is set. The loop stops when tlkha(reader)
                // returns false.
                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }
}
