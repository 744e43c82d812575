/*
 * Reads an element into an ofori. Mailbox and AdditionalInfo are stored as text, and Status is
 * converted through ffvhm.qqfnp. laqsd uses it for each MailboxHoldStatus entry, and moyzn returns
 * the instance through ishkr. mtkvd visits nodes while tlkha returns true and leaves unknown names
 * unread.
 */
using xxeeh;
using System;

namespace xxeeh
{
    class tbzmf : qcrqy<ofori>
    {
        /// <summary>
        /// The instance returned by ishkr.iscur is used when present. Otherwise a new one is
        /// created and registered with ishkr.tznpd.
        /// </summary>
        public static tbzmf moyzn(string elementName)
        {
            tbzmf existing = ishkr.iscur<tbzmf>(elementName);
            tbzmf serializer = (existing == null ? new tbzmf(elementName)
            : existing);
            if ((existing == null))
            {
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public tbzmf(string elementName) :
            base(elementName)
        {
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, ofori target)
        {
            // A true result from gzoxv causes one mpjoc call before the loop's first check.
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
                                // Read moves onto the element's content, and Value is its text. A
                                // self-closing element leaves the field untouched.
                                reader.Read();
                                string mailbox = reader.Value;
                                target.vcoyz = mailbox;
                            }
                        }
                        else
                        {
                            if ((reader.LocalName == "Status"))
                            {
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string status = reader.Value;
                                    // Status is the only field here that is not stored as raw
                                    // text. ffvhm.qqfnp converts the string.
                                    target.labzh = ffvhm.qqfnp(status);
                                }
                            }
                            else
                            {
                                if ((reader.LocalName == "AdditionalInfo"))
                                {
                                    if ((reader.IsEmptyElement == false))
                                    {
                                        reader.Read();
                                        string additionalInfo = reader.Value;
                                        target.mruel = additionalInfo;
                                    }
                                }
                            }
                        }
                    }
                }
                // mpjoc runs after each node only while nkzhl is true, and the loop repeats while
                // tlkha returns true.
                if ((nkzhl == true))
                {
                    mpjoc(reader);
                }
            }
            while ((tlkha(reader) == true));
        }
    }
}
