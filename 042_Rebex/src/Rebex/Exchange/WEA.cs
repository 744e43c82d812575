/*
 * Fills a GUX object from XML. A TokenRequests element is read child by child, and each
 * TokenRequest is converted by the WWA converter from its own subtree reader and collected in
 * document order into an array. Every other element or attribute is passed, with the same target,
 * to the CKA converter fetched in the constructor. The loop calls NV first, runs XV after nodes
 * when AV is true, and continues while FV returns true.
 */
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;
namespace Rebex.Exchange
{
    internal class WEA :
        CZ<GUX>
    {
        private CKA baseConvertor;
        /// <summary>
        /// Reassigned on every TokenRequest child and used right after, so it holds only the latest
        /// EV result.
        /// </summary>
        private WWA tokenRequestConvertor;
        public WEA(string localName) : 
                base(localName)
        {
            this.baseConvertor = CKA.EV(null);
        }
        public static WEA EV(string localName)
        {
            // Returns the QZ.Z instance for localName; only when that is null is a new WEA built
            // and passed to QZ.B.
            WEA convertor = QZ.Z<WEA>(localName);
            if ((convertor == null))
            {
                convertor = new WEA(localName);
                QZ.B(convertor);
            }
            return convertor;
        }
        public override void OV(XmlReader reader, GUX target)
        {
            bool positioned = this.NV(reader);
            if (positioned)
            {
                this.XV(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string elementName = reader.LocalName;
                    switch (elementName)
                    {
                        case "TokenRequests":
                        {
                            // Limits reading to the TokenRequests element and its descendants.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            System.Collections.Generic.List<GBX> tokenRequests = new System.Collections.Generic.List<GBX>();
                            // KV is polled on the subtree reader, and XV is called on the subtree
                            // after each child; only TokenRequest children add an entry.
                            while (this.KV(subtree))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName = subtree.LocalName;
                                    switch (childName)
                                    {
                                        case "TokenRequest":
                                        {
                                            this.tokenRequestConvertor = WWA.EV("TokenRequest");
                                            tokenRequests.Add(this.tokenRequestConvertor.OV(subtree.ReadSubtree()));
                                            this.WV(reader, "TokenRequest");
                                            break;
                                        }
                                    }
                                }
                                this.XV(subtree);
                            }
                            // Two TokenRequest children give a two-element array; none gives an
                            // empty array, and a later TokenRequests element replaces it.
                            target.NR = tokenRequests.ToArray();
                            break;
                        }
                        default:
                        {
                            // All other names, attributes included, reach the fallback converter
                            // with the same target.
                            this.baseConvertor.OV(reader, target);
                            break;
                        }
                    }
                }
                if (this.AV)
                {
                    this.XV(reader);
                }
            }
            while (this.FV(reader));
        }
    }
}
