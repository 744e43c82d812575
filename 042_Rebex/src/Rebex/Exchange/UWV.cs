/*
 * Fills a GFT from a zone element. "BaseOffset" is kept as its raw text, "Standard" and "Daylight"
 * are each read from their own subtree by a ZWV into e.J and e.L, and "TimeZoneName" is copied
 * with ReadContentAsString. The ZWV is fetched by SB when its element is met, with the element
 * name as namespace, so the two children use differently named instances while sharing one field.
 * QB is called on the outer reader after each subtree read.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class UWV : RO<GFT>
    {
        /// <summary>
        /// Holds the ZWV for the latest Standard or Daylight element; it is overwritten before each
        /// use and read nowhere else.
        /// </summary>
        private ZWV Transition;

        public UWV(string @namespace) : 
                base(@namespace)
        {
        }

        public static UWV SB(string @namespace)
        {
            UWV def = FO.B<UWV>(@namespace);
            if (def == null)
            {
                def = new UWV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, GFT e)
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
                    case "BaseOffset":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value = reader.Value;

                            // Stored as a string with no parsing, so its format is not checked
                            // here; a self-closing tag leaves e.D unchanged.
                            e.D = value;
                        }

                        break;
                    case "Standard":
                        this.Transition
                          = ZWV.SB(
                                   "Standard");
                        {
                            // The subtree reader confines ZWV to the Standard element, so its own
                            // loop cannot run into the Daylight sibling.
                            e.J

                                = this.Transition.JB(
                                                     reader.ReadSubtree());
                        }

                        this.QB(
                                reader,
                                "Standard");
                        break;
                    case "Daylight":
                        this.Transition
                          = ZWV.SB(
                                   "Daylight");
                        {
                            // Same as Standard, but the result goes to e.L. If either child is
                            // missing, its field keeps its previous value.
                            e.L

                                = this.Transition.JB(
                                                     reader.ReadSubtree());
                        }

                        this.QB(
                                reader,
                                "Daylight");
                        break;
                    case "TimeZoneName":
                        {
                            e.C
                                = reader.ReadContentAsString();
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
