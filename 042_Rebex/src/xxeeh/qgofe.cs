/*
 * Reads an element into an xefbh, filling fields from Mailbox, ErrorCode, ErrorMessage and
 * IsArchive. Mailbox and ErrorMessage are stored as text, ErrorCode is converted to Int32 and
 * IsArchive to a boolean. dmwsk hands out the instance, reusing any found by ishkr.iscur. mtkvd
 * runs a do/while loop over the nodes while tlkha returns true, and it ignores names it does not
 * know.
 */
using xxeeh;
using System;

namespace xxeeh
{
    class qgofe : qcrqy<xefbh>
    {
        /// <summary>
        /// A new instance is made and passed to ishkr.tznpd only when the lookup returns null.
        /// Otherwise the lookup's result is returned.
        /// </summary>
        public static qgofe dmwsk(string elementName)
        {
            qgofe existing = ishkr.iscur<qgofe>(elementName);
            qgofe serializer = (existing == null ? new qgofe(elementName)
            : existing);
            if ((existing == null))
            {
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public qgofe(string elementName) :
            base(elementName)
        {
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, xefbh target)
        {
            // When gzoxv yields true, mpjoc runs once before any node is matched.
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
                                // Read steps past the start tag to its content, and Value gives
                                // the text. An empty element is skipped, and the field is not
                                // cleared.
                                reader.Read();
                                string mailbox = reader.Value;
                                target.nkxvq = mailbox;
                            }
                        }
                        else
                        {
                            if ((reader.LocalName == "ErrorCode"))
                            {
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string errorCode = reader.Value;
                                    // Here ErrorCode is plain Int32 text: "5" becomes 5.
                                    // Non-numeric text throws FormatException and values beyond
                                    // Int32 throw OverflowException.
                                    target.plnsy = System.Convert.ToInt32(errorCode);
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
                                        target.evvnv = errorMessage;
                                    }
                                }
                                else
                                {
                                    if ((reader.LocalName == "IsArchive"))
                                    {
                                        if ((reader.IsEmptyElement == false))
                                        {
                                            reader.Read();
                                            string isArchive = reader.Value;
                                            // Only "true" or "false" in any letter case are
                                            // accepted. Other text such as "1" throws
                                            // FormatException.
                                            target.nnnag = System.Convert.ToBoolean(isArchive);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // mpjoc is called at the end of a pass only while nkzhl is true.
                if ((nkzhl == true))
                {
                    mpjoc(reader);
                }
            }
            while ((tlkha(reader) == true));
        }
    }
}
