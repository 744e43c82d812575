/*
 * Fills an XFT. "DisplayName" and "Annotation" are stored as raw text in e.D and e.J, and
 * "PostalAddress" is read from its own subtree by a QEV into e.L. The QEV is fetched by SB when
 * that element is met, with "PostalAddress" as namespace, and QB is called on the outer reader
 * with the same name afterwards. Unknown names go to the default branch and are passed over.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class YDV : RO<XFT>
    {
        /// <summary>
        /// Holds the QEV for the latest PostalAddress element; it is reassigned each time and read
        /// only in that case.
        /// </summary>
        private QEV PostalAddressAttribute_Type;

        public YDV(string @namespace) : 
                base(@namespace)
        {
        }

        public static YDV SB(string @namespace)
        {
            YDV def = FO.B<YDV>(@namespace);
            if (def == null)
            {
                def = new YDV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, XFT e)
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
                    case "DisplayName":
                        // Read moves to the element's first child node. For text content that is
                        // the text; for an element holding a child element first, it is that
                        // child's start tag, whose Value is an empty string.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            e.D = value;
                        }

                        break;
                    case "Annotation":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // Annotation is stored the same way; if it appears more than once, the
                            // last one replaces e.J.
                            e.J = value;
                        }

                        break;
                    case "PostalAddress":
                        this.PostalAddressAttribute_Type
                          = QEV.SB(
                                   "PostalAddress");
                        {
                            e.L

                                = this.PostalAddressAttribute_Type.JB(
                                                                      reader.ReadSubtree());
                        }

                        this.QB(
                                reader,
                                "PostalAddress");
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
