/*
 * Fills a pjbsw from one XML element. An ItemId child is read whole by a separate reader, and
 * Start, End and OriginalStart text is parsed into three DateTime fields. Names are matched by
 * LocalName alone, so a namespace prefix does not change which case runs, and names not listed are
 * passed over. The loop steps qqgqu, uzcoh, ibdvv and ovvrv come from the base class, and the body
 * runs once before ovvrv is first consulted.
 */
namespace alvodor
{
    #region usings
    using System;
    using System.Xml;
    #endregion

    internal class OccurrenceInfoReader : loqhh<pjbsw>
    {
        /// <summary>
        /// Holds the reader last returned by eeeik.vkrdm; it is set anew each time an ItemId
        /// element is met.
        /// </summary>
        eeeik itemIdReader;

#region ReaderInstance
#endregion ReaderInstance

        public static OccurrenceInfoReader GetInstance(string elementName)
        {
            OccurrenceInfoReader instance = nddso.peips<OccurrenceInfoReader>(elementName);
            if (instance == null)
            {
                instance = new OccurrenceInfoReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public OccurrenceInfoReader(string elementName) : base(elementName)
        {
        }

        public override void uyzam(System.Xml.XmlReader reader, pjbsw target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // ItemId goes through ReadSubtree, so the reader given to vccpr covers
                        // only this element and its descendants. XmlReader does not support moving
                        // the outer reader while that subtree reader is in use, so uugem gets the
                        // outer reader only after vccpr returns.
                        case "ItemId":
                            itemIdReader = eeeik.vkrdm("ItemId");
                            target.koaqc = itemIdReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "ItemId");
                            break;
                        case "Start":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.cczju = System.Convert.ToDateTime(value);
                            }
                            break;
                        case "End":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.vegdp = System.Convert.ToDateTime(value);
                            }
                            break;
                        case "OriginalStart":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.eauaj = System.Convert.ToDateTime(value);
                            }
                            break;
                    }
                }

                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }

}
