/*
 * Fills an nnqes from one item-detail element. ItemId is parsed by a vmucm reader from its own
 * subtree, ErrorCode goes through gjopz.dsoic, and the remaining known children are copied as text
 * or converted with System.Convert. vktty uses this reader for each NonIndexableItemDetail in its
 * Items list. Unknown child names are passed over.
 */
namespace rtuin
{
    using System.Xml;

    internal class kcuuv : dlzjm<nnqes>
    {
        /// <summary>
        /// Reassigned from vmucm.kmnwk each time an ItemId appears. It is not set in the
        /// constructor, so it stays null until the first ItemId.
        /// </summary>
        private vmucm itemIdReader;

        public static kcuuv rklmt(string element)
        {
            kcuuv result = tjugs.dcvcu<kcuuv>(element);
            var useCache = result != null;
            if (!useCache)
            {
                result = new kcuuv(element);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public kcuuv(string elementName) 
                : base (elementName)
        {
        }
        
        /// <summary>
        /// Each pass of the loop looks at the node the reader is on. After the switch, kauyc runs
        /// when tmjpg is set, and the loop ends once xjgse returns false.
        /// </summary>
        public override void pnnag(XmlReader reader, nnqes value)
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
                        case "ItemId":
                            // The subtree reader limits wfwje to the ItemId element. bhzob is then
                            // called with the outer reader and the same name.
                            itemIdReader = vmucm.kmnwk("ItemId");
                            value.kbunk = itemIdReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ItemId");
                            break;
                        // gjopz.dsoic maps the raw text to the stored error value. A self-closing
                        // element is skipped and leaves jfngj as it was.
                        case "ErrorCode":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.jfngj = gjopz.dsoic(text);
                            }
                            break;
                        case "ErrorDescription":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.sboxo = text;
                            }
                            break;
                        // Convert.ToBoolean accepts only true or false, in any letter case and
                        // with surrounding spaces, so text such as 1 throws FormatException.
                        case "IsPartiallyIndexed":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.dcejz = System.Convert.ToBoolean(text);
                            }
                            break;
                        case "IsPermanentFailure":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.wqsox = System.Convert.ToBoolean(text);
                            }
                            break;
                        case "SortValue":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.llata = text;
                            }
                            break;
                        // Unlike LastAttemptTime, AttemptCount sets no companion flag, so ltzsc
                        // alone cannot show whether the element was present. For example,
                        // <AttemptCount>3</AttemptCount> gives 3.
                        case "AttemptCount":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.ltzsc = System.Convert.ToInt32(text);
                            }
                            break;
                        // Convert.ToDateTime parses with the current culture. lrfqb becomes true
                        // only after that parse succeeds, so a throw leaves the flag unchanged.
                        case "LastAttemptTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.aggfu = System.Convert.ToDateTime(text);
                                value.lrfqb = true;
                            }
                            break;
                        case "AdditionalInfo":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.gjtuy = text;
                            }
                            break;
                    }
                }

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
