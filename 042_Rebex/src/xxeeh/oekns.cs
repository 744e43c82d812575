/*
 * Reads an element into a tzuob and converts each known child to the field's type.
 * ErrorDescription, SortValue and AdditionalInfo stay text. IsPermanentFailure and
 * IsPartiallyIndexed become booleans, AttemptCount an Int32, LastAttemptTime a DateTime, ErrorCode
 * goes through fwaxq.vnezn, and ItemId is parsed by wrgra. Instances come from mtjbj by way of
 * ishkr. mtkvd tests each visited element or attribute against the names in turn, and nodes that
 * match nothing are skipped. Conversion errors from System.Convert are not caught and propagate
 * out of mtkvd.
 */
using xxeeh;
using System;

namespace xxeeh
{
    class oekns : qcrqy<tzuob>
    {
        wrgra itemIdSerializer;
        
        /// <summary>
        /// On the first request for a name, a new instance is created and registered with
        /// ishkr.tznpd. Otherwise the instance found by ishkr.iscur is returned.
        /// </summary>
        public static oekns mtjbj(string elementName)
        {
            oekns existing = ishkr.iscur<oekns>(elementName);
            oekns serializer = (existing == null ? new oekns(elementName)
            : existing);
            if ((existing == null))
            {
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public oekns(string elementName) :
            base(elementName)
        {
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, tzuob target)
        {
            // If gzoxv returns true, mpjoc is called once before the first node is examined.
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
                        if ((reader.LocalName == "ErrorDescription"))
                        {
                            if ((reader.IsEmptyElement == false))
                            {
                                // For a non-empty element, Read moves onto its content and Value
                                // supplies the text. A self-closing element leaves the field
                                // unchanged.
                                reader.Read();
                                string errorDescription = reader.Value;
                                target.cblwz = errorDescription;
                            }
                        }
                        else
                        {
                            if ((reader.LocalName == "ItemId"))
                            {
                                // wrgra.sdukf is called each time an ItemId appears, and the field
                                // is reset to its result.
                                itemIdSerializer = wrgra.sdukf("ItemId");
                                // ItemId is the only child parsed as a nested object. psqsz
                                // receives just its subtree, and jkkwj follows with the name.
                                target.rqrwz = itemIdSerializer.psqsz(reader.ReadSubtree());
                                jkkwj(reader, "ItemId");
                            }
                            else
                            {
                                if ((reader.LocalName == "SortValue"))
                                {
                                    if ((reader.IsEmptyElement == false))
                                    {
                                        reader.Read();
                                        string sortValue = reader.Value;
                                        target.fsmvv = sortValue;
                                    }
                                }
                                else
                                {
                                    if ((reader.LocalName == "IsPermanentFailure"))
                                    {
                                        if ((reader.IsEmptyElement == false))
                                        {
                                            reader.Read();
                                            string isPermanentFailure = reader.Value;
                                            // Convert.ToBoolean accepts only "true" or "false" in
                                            // any letter case, with surrounding whitespace. Other
                                            // text throws FormatException.
                                            target.wssoa = System.Convert.ToBoolean(isPermanentFailure);
                                        }
                                    }
                                    else
                                    {
                                        if ((reader.LocalName == "IsPartiallyIndexed"))
                                        {
                                            if ((reader.IsEmptyElement == false))
                                            {
                                                reader.Read();
                                                string isPartiallyIndexed = reader.Value;
                                                target.tjdsh = System.Convert.ToBoolean(isPartiallyIndexed);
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
                                                    // ErrorCode is converted by fwaxq.vnezn rather than
                                                    // by a System.Convert call.
                                                    target.nemee = fwaxq.vnezn(errorCode);
                                                }
                                            }
                                            else
                                            {
                                                if ((reader.LocalName == "AttemptCount"))
                                                {
                                                    if ((reader.IsEmptyElement == false))
                                                    {
                                                        reader.Read();
                                                        string attemptCount = reader.Value;
                                                        // Convert.ToInt32 maps "3" to 3. It throws
                                                        // FormatException on non-numeric text and
                                                        // OverflowException outside the Int32 range.
                                                        target.drkfz = System.Convert.ToInt32(attemptCount);
                                                    }
                                                }
                                                else
                                                {
                                                    if ((reader.LocalName == "LastAttemptTime"))
                                                    {
                                                        if ((reader.IsEmptyElement == false))
                                                        {
                                                            reader.Read();
                                                            string lastAttemptTime = reader.Value;
                                                            // Convert.ToDateTime parses with the current culture
                                                            // and throws FormatException on text it cannot read.
                                                            target.ijdih = System.Convert.ToDateTime(lastAttemptTime);
                                                            // ypmdu is set only after ToDateTime succeeds, so it
                                                            // is true exactly when ijdih was assigned by this
                                                            // method.
                                                            target.ypmdu = true;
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
                                                                target.nsmkt = additionalInfo;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // While nkzhl is true, each pass ends with mpjoc. The loop repeats as long as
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
