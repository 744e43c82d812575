/*
 * Fills a ztcte from XML by walking the reader node by node and copying the text of four known
 * child elements into its fields. gazrp returns the instance tjugs.dcvcu finds for an element
 * name, or builds a new one and passes it to tjugs.bxkbt. vktty obtains this reader that way for
 * each FailedMailbox entry.
 */
namespace rtuin
{
    using System.Xml;

    internal class aspfg : dlzjm<ztcte>
    {
        /// <summary>
        /// Returns the non-null result of tjugs.dcvcu when there is one; otherwise the newly built
        /// reader is given to tjugs.bxkbt before being returned, so the caller gets a usable
        /// instance either way.
        /// </summary>
        public static aspfg gazrp(string element)
        {
            aspfg result = tjugs.dcvcu<aspfg>(element);
            var useCache = result != null;
            if (!useCache)
            {
                result = new aspfg(element);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public aspfg(string elementName) 
                : base (elementName)
        {
        }
        
        /// <summary>
        /// Names are matched on LocalName only and case-sensitively, so any other element or
        /// attribute is passed over without error.
        /// </summary>
        public override void pnnag(XmlReader reader, ztcte value)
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
                        case "Mailbox":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.uwgwo = text;
                            }
                            break;
                        // Read steps onto the content, so <ErrorCode>42</ErrorCode> gives 42. With
                        // <ErrorCode></ErrorCode>, Read lands on the end tag, Value is empty, and
                        // Convert.ToInt32 throws FormatException.
                        case "ErrorCode":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.vqdph = System.Convert.ToInt32(text);
                            }
                            break;
                        case "ErrorMessage":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.icnhe = text;
                            }
                            break;
                        case "IsArchive":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.yripu = System.Convert.ToBoolean(text);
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
