/*
 * Fills a YFT. "ItemId" is read from its own subtree by a TKV into e.D, and "Start", "End" and
 * "OriginalStart" are parsed with Convert.ToDateTime into e.J, e.L and e.C. The TKV is fetched by
 * SB when its element is met, with "ItemId" as namespace, and QB is called on the outer reader
 * with the same name after it returns. Names not listed go to the default branch and are passed
 * over.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class XWV : RO<YFT>
    {
        /// <summary>
        /// Holds the TKV for the latest ItemId element; it is reassigned before each use.
        /// </summary>
        private TKV ItemId;

        public XWV(string @namespace) : 
                base(@namespace)
        {
        }

        public static XWV SB(string @namespace)
        {
            XWV def = FO.B<XWV>(@namespace);
            if (def == null)
            {
                def = new XWV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, YFT e)
        {
            if (LB(reader))
            {
                this.GB(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element
                    || reader.NodeType == XmlNodeType.Attribute)
                {
                    string value;

                    switch (reader.LocalName)
                    {
                    case "ItemId":
                        this.ItemId
                          = TKV.SB(
                                   "ItemId");
                        {
                            e.D

                                = this.ItemId.JB(
                                                 reader.ReadSubtree());
                        }

                        this.QB(
                                reader,
                                "ItemId");
                        break;
                    case "Start":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // Convert.ToDateTime follows the current culture's date rules, not the
                            // XML date format, and throws FormatException on text it cannot read,
                            // which ends the parse of the whole element.
                            e.J
                                    = Convert.ToDateTime(value);
                        }

                        break;
                    case "End":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // Same conversion for End. The three date fields are set
                            // independently, so nothing here checks how End relates to Start.
                            e.L
                                    = Convert.ToDateTime(value);
                        }

                        break;
                    case "OriginalStart":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // OriginalStart uses the same rule; a self-closing element leaves e.C
                            // at its previous value.
                            e.C
                                    = Convert.ToDateTime(value);
                        }

                        break;
                    default:
                        break;
                    }
                }

                if (this.YB)
                {
                    this.GB(reader);
                }
            }
            while (this.FB(reader));
        }
    }
}
