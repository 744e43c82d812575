/*
 * Fills a KJX object from XML. A ConversationActions element is read child by child, and each
 * ConversationAction is converted by the BWA converter from its own subtree reader and collected
 * in document order into an array. Every other element or attribute is passed, with the same
 * target, to the CKA converter fetched in the constructor. The outer loop calls NV first, runs XV
 * after nodes when AV is true, and continues while FV returns true.
 */
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;
namespace Rebex.Exchange
{
    internal class IEA :
        CZ<KJX>
    {
        private CKA baseConvertor;
        /// <summary>
        /// Reassigned on every ConversationAction child and read right after, so it keeps only the
        /// latest EV result.
        /// </summary>
        private BWA conversationActionConvertor;
        public IEA(string localName) : 
                base(localName)
        {
            this.baseConvertor = CKA.EV(null);
        }
        public static IEA EV(string localName)
        {
            // Returns the QZ.Z instance for localName; only when that is null is a new IEA created
            // and passed to QZ.B.
            IEA convertor = QZ.Z<IEA>(localName);
            if ((convertor == null))
            {
                convertor = new IEA(localName);
                QZ.B(convertor);
            }
            return convertor;
        }
        public override void OV(XmlReader reader, KJX target)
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
                        case "ConversationActions":
                        {
                            // Limits reading to the ConversationActions element and its
                            // descendants.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            System.Collections.Generic.List<WIX> conversationActions = new System.Collections.Generic.List<WIX>();
                            // KV is polled on the subtree reader, and XV is called on the subtree
                            // after each child; only ConversationAction children add an entry.
                            while (this.KV(subtree))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName = subtree.LocalName;
                                    switch (childName)
                                    {
                                        case "ConversationAction":
                                        {
                                            this.conversationActionConvertor = BWA.EV("ConversationAction");
                                            conversationActions.Add(this.conversationActionConvertor.OV(subtree.ReadSubtree()));
                                            this.WV(reader, "ConversationAction");
                                            break;
                                        }
                                    }
                                }
                                this.XV(subtree);
                            }
                            // Two ConversationAction children give a two-element array; an element
                            // with none gives an empty array rather than null.
                            target.PR = conversationActions.ToArray();
                            break;
                        }
                        default:
                        {
                            // Anything other than ConversationActions reaches the fallback
                            // converter with the same target.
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
