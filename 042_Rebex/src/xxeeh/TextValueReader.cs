/*
 * Reads the text content of an element into the wqfqq field of an lvcbw target. The loop is the
 * same as in the request readers, but no child elements are dispatched.
 */
using System;
using System.Xml;

namespace xxeeh
{
    internal class TextValueReader : qcrqy<lvcbw>
    {

        public static TextValueReader GetInstance(string elementName)
        {
            TextValueReader instance = ishkr.iscur<TextValueReader>(elementName);
            if (instance == null) {
                instance = new TextValueReader(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }
        public TextValueReader(string elementName) : base (elementName)
        {

        }

        /// <summary>
        /// The parameter is named target rather than request, but the loop structure is unchanged.
        /// </summary>
        public override void mtkvd(XmlReader reader, lvcbw target)
        {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                }
                if (reader.NodeType == XmlNodeType.Text) {
                    // Only Text nodes are copied. If several Text nodes are visited, the last
                    // one's Value is what remains in wqfqq.
                    target.wqfqq = reader.Value;
                }
                // The inherited nkzhl flag decides whether mpjoc runs before tlkha ends or
                // continues the loop.
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

}
