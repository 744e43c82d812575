/*
 * Fills an OJX object from XML. Properties is read child by child, and the text of each String
 * child is collected into a string array in document order. Identity is read as plain text. Every
 * other element or attribute is passed, with the same target, to the CKA converter fetched in the
 * constructor. The loop calls NV first, runs XV after nodes when AV is true, and continues while
 * FV returns true.
 */
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;
namespace Rebex.Exchange
{
    internal class REA :
        CZ<OJX>
    {
        private CKA baseConvertor;
        public REA(string localName) : 
                base(localName)
        {
            this.baseConvertor = CKA.EV(null);
        }
        public static REA EV(string localName)
        {
            // Returns the QZ.Z instance for localName; a new REA is built and passed to QZ.B only
            // when QZ.Z gives null.
            REA convertor = QZ.Z<REA>(localName);
            if ((convertor == null))
            {
                convertor = new REA(localName);
                QZ.B(convertor);
            }
            return convertor;
        }
        public override void OV(XmlReader reader, OJX target)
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
                        case "Properties":
                        {
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            // Collects only String children; no converter is involved, since each
                            // value is taken straight from the subtree reader.
                            System.Collections.Generic.List<string> properties = new System.Collections.Generic.List<string>();
                            while (this.KV(subtree))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName = subtree.LocalName;
                                    switch (childName)
                                    {
                                        case "String":
                                        {
                                            // Moves from the String element onto its child node,
                                            // so for a String holding Name, the Value read next is
                                            // Name.
                                            subtree.Read();
                                            string value = subtree.Value;
                                            properties.Add(value);
                                            break;
                                        }
                                    }
                                }
                                this.XV(subtree);
                            }
                            // Two String children give a two-element array in document order; none
                            // gives an empty array, and a later Properties element replaces it.
                            target.NK = properties.ToArray();
                            break;
                        }
                        case "Identity":
                        {
                            // A self-closing Identity element leaves target.HR as it was.
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }
                            // Moves to the child node; an open-close pair with nothing inside
                            // lands on the end tag and stores an empty string.
                            reader.Read();
                            string identity = reader.Value;
                            target.HR = identity;
                            break;
                        }
                        default:
                        {
                            // Every other name, attributes included, goes to the fallback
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
