/*
 * Fills a gshkm from one XML element. Mailbox text is stored as it is, SearchScope text is
 * converted by nahdt.xpptz, and each ExtendedAttribute inside ExtendedAttributes is parsed by the
 * ejsfd from ejsfd.lobiu and collected into an array. jnslx looks up an existing parser for the
 * element name through tjugs.dcvcu; if none is found, it builds one and hands it to tjugs.bxkbt.
 * In pnnag, lbfyj and kauyc handle the reader before the loop, each element or attribute node is
 * dispatched by LocalName, and xjgse decides whether another node is examined.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
    internal class hcnav : dlzjm<gshkm>
    {
        /// <summary>
        /// Fetched again from ejsfd.lobiu for every ExtendedAttribute element, so it holds only the
        /// parser used for the latest one.
        /// </summary>
        private ejsfd extendedAttributeParser;

        public static hcnav jnslx(string elementName)
        {
            var instance = tjugs.dcvcu<hcnav>(elementName);
            if (instance == null)
            {
                instance = new hcnav(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public hcnav(string elementName) : base(elementName)
        {
        }

        public override void pnnag(XmlReader reader, gshkm target)
        {
            bool continueReading = lbfyj(reader);
            if (continueReading)
                kauyc(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Mailbox":
                            // A self-closing <Mailbox/> leaves xchkq as it was. Otherwise Read
                            // steps onto the text node and its Value is stored; for
                            // <Mailbox></Mailbox>, Read lands on the end tag and an empty string
                            // is stored.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueMailbox = reader.Value;
                            target.xchkq = valueMailbox;
                            break;
                        case "SearchScope":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueSearchScope = reader.Value;
                            target.edrye = nahdt.xpptz(valueSearchScope);
                            break;
                        case "ExtendedAttributes":
                            XmlReader subTreeReaderExtendedAttributesExtendedAttributes =
                                reader.ReadSubtree();
                            var listExtendedAttributesExtendedAttributes =
                                new List<rxwzy>();
                            while (rzhry(subTreeReaderExtendedAttributesExtendedAttributes))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subTreeReaderExtendedAttributesExtendedAttributes.LocalName)
                                    {
                                        case "ExtendedAttribute":
                                            extendedAttributeParser = ejsfd.lobiu("ExtendedAttribute");
                                            listExtendedAttributesExtendedAttributes.Add(extendedAttributeParser.wfwje(subTreeReaderExtendedAttributesExtendedAttributes.ReadSubtree()));
                                            bhzob(reader, "ExtendedAttribute");
                                            break;
                                    }
                                }

                                kauyc(subTreeReaderExtendedAttributesExtendedAttributes);
                            }

                            // An ExtendedAttributes container with no ExtendedAttribute children
                            // still replaces ssoze, with an empty array rather than null.
                            target.ssoze =
                                listExtendedAttributesExtendedAttributes.ToArray();
                            break;
                    }
                }

                if (tmjpg)
                    kauyc(reader);
            } while (xjgse(reader));
        }
    }
}
