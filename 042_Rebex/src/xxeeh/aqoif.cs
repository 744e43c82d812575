/*
 * Reads one XML element into a goszp object, filling its fields from the child elements Mailbox,
 * ItemCount and ErrorMessage. The static zijwi returns an instance through ishkr. mtkvd then walks
 * the element's nodes in a do/while loop that repeats while tlkha returns true. Child elements
 * with any other name are passed over and nothing is stored for them. pqjtc uses this class for
 * each NonIndexableItemStatistic entry.
 */
using xxeeh;
using System;

namespace xxeeh
{
    class aqoif : qcrqy<goszp>
    {
        /// <summary>
        /// Looks the element name up with ishkr.iscur first. Only when that returns null is a new
        /// instance built and handed to ishkr.tznpd; otherwise the found instance is returned
        /// unchanged.
        /// </summary>
        public static aqoif zijwi(string elementName)
        {
            aqoif existing = ishkr.iscur<aqoif>(elementName);
            aqoif serializer = (existing == null ? new aqoif(elementName)
            : existing);
            if ((existing == null))
            {
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public aqoif(string elementName) :
            base(elementName)
        {
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, goszp target)
        {
            // When gzoxv reports true for the starting node, mpjoc is called once before the loop
            // looks at any node.
            if ((gzoxv(reader) == true))
            {
                mpjoc(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                    || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    if ((reader.LocalName != null))
                    {
                        if ((reader.LocalName == "Mailbox"))
                        {
                            if ((reader.IsEmptyElement == false))
                            {
                                // For a non-empty element, Read steps onto the node after the
                                // start tag and Value returns its text. An empty element such as
                                // <Mailbox/> leaves the field as it was.
                                reader.Read();
                                string mailbox = reader.Value;
                                target.npuyg = mailbox;
                            }
                        }
                        else
                        {
                            if ((reader.LocalName == "ItemCount"))
                            {
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string itemCount = reader.Value;
                                    // Convert.ToInt64 turns "42" into 42L. It throws
                                    // FormatException for non-numeric text and OverflowException
                                    // for values outside the Int64 range.
                                    target.nqyqw = System.Convert.ToInt64(itemCount);
                                }
                            }
                            else
                            {
                                if ((reader.LocalName == "ErrorMessage"))
                                {
                                    if ((reader.IsEmptyElement == false))
                                    {
                                        reader.Read();
                                        string errorMessage = reader.Value;
                                        target.oxhsp = errorMessage;
                                    }
                                }
                            }
                        }
                    }
                }
                // mpjoc runs at the end of a pass only while nkzhl is true.
                if ((nkzhl == true))
                {
                    mpjoc(reader);
                }
            }
            while ((tlkha(reader) == true));
        }
    }
}
