/*
 * Fills a qzgpw from sixteen named child elements, read one node at a time. The eleven int and
 * bool values each set a companion flag to true next to the value. The five string values,
 * including ContentExpiryDate, are stored as raw text with no flag. Element names outside the
 * switch are passed over, and the loop calls lbfyj, kauyc, tmjpg and xjgse in the same order as
 * the sibling readers.
 */
namespace rtuin
{
    using System.Xml;

    internal class lbcxr : dlzjm<qzgpw>
    {
        /// <summary>
        /// Returns what tjugs.dcvcu finds for the element name, or a new lbcxr that is first passed
        /// to tjugs.bxkbt.
        /// </summary>
        public static lbcxr srvny(string element)
        {
            lbcxr result = tjugs.dcvcu<lbcxr>(element);
            var useCache = result != null;
            if (!useCache)
            {
                result = new lbcxr(element);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public lbcxr(string elementName) 
                : base (elementName)
        {
        }
        
        /// <summary>
        /// Every case repeats one pattern: skip self-closing elements, Read onto the content, then
        /// convert Value. For example, &lt;EditAllowed&gt;True&lt;/EditAllowed&gt; sets both hmsjq
        /// and ewago to true, while &lt;EditAllowed/&gt; changes neither field.
        /// </summary>
        public override void pnnag(XmlReader reader, qzgpw value)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            while (true)
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch(reader.LocalName)
                    {
                        // Convert.ToInt32 takes an optional sign and decimal digits, so 2 stores
                        // 2. Text like 0x2, or an empty body, throws FormatException before tnhsx
                        // is set.
                        case "RightsManagedMessageDecryptionStatus":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.jmcon = System.Convert.ToInt32(text);
                                value.tnhsx = true;
                            }
                            break;
                        // The three template strings have no companion flag. An empty but
                        // non-self-closing element stores an empty string, because Read lands on
                        // the end tag, whose Value is empty.
                        case "RmsTemplateId":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.efosv = text;
                            }
                            break;
                        case "TemplateName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.ilrik = text;
                            }
                            break;
                        case "TemplateDescription":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.ynbrr = text;
                            }
                            break;
                        // For every flagged boolean from here on, Convert.ToBoolean throws
                        // FormatException on anything but true or false. The throw happens before
                        // the flag is set, so a bad value leaves both fields as they were.
                        case "EditAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.hmsjq = System.Convert.ToBoolean(text);
                                value.ewago = true;
                            }
                            break;
                        case "ReplyAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.vcxth = System.Convert.ToBoolean(text);
                                value.orpzq = true;
                            }
                            break;
                        // ReplyAllowed and ReplyAllAllowed are separate names in the switch, so
                        // each sets only its own pair: vcxth/orpzq versus vyslb/skocf.
                        case "ReplyAllAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.vyslb = System.Convert.ToBoolean(text);
                                value.skocf = true;
                            }
                            break;
                        case "ForwardAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.bwutb = System.Convert.ToBoolean(text);
                                value.atgmw = true;
                            }
                            break;
                        case "ModifyRecipientsAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.kehgy = System.Convert.ToBoolean(text);
                                value.exhag = true;
                            }
                            break;
                        // Each permission name has its own flag field, for example ExtractAllowed
                        // pairs intbw with fwfyi, so no two cases share a flag.
                        case "ExtractAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.intbw = System.Convert.ToBoolean(text);
                                value.fwfyi = true;
                            }
                            break;
                        case "PrintAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.mtqwk = System.Convert.ToBoolean(text);
                                value.zhbvi = true;
                            }
                            break;
                        case "ExportAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.ulyln = System.Convert.ToBoolean(text);
                                value.fuvxs = true;
                            }
                            break;
                        // A value of False still sets xaknx to true; the flag records presence,
                        // and cilsn carries the permission itself.
                        case "ProgrammaticAccessAllowed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.cilsn = System.Convert.ToBoolean(text);
                                value.xaknx = true;
                            }
                            break;
                        case "IsOwner":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.thmhw = System.Convert.ToBoolean(text);
                                value.tifff = true;
                            }
                            break;
                        // ContentOwner is kept as the raw string, with no conversion and no flag.
                        case "ContentOwner":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.csobp = text;
                            }
                            break;
                        // ContentExpiryDate is not parsed as a date. The text is stored as-is in
                        // mgisp, so no culture or format rules apply and malformed dates never
                        // throw here.
                        case "ContentExpiryDate":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.mgisp = text;
                            }
                            break;
                    }
                }

                // After the switch, kauyc runs when tmjpg is set, and the loop ends once xjgse
                // returns false. A case that called Read has already moved the reader onto the
                // content before this point.
                if (tmjpg)
                {
                    kauyc(reader);
                }
                if (!xjgse(reader))
                {
                    break;
                }
            }
        }
    }
}
