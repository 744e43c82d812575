/*
 * Fills a KZX from a shape element and an AdditionalProperties container. The shape text is
 * converted by KQN.D. The container's ExtendedFieldURI children are each read by an EY parser over
 * their own subtree reader and gathered into an array. Other names at either level are skipped,
 * and HC returns what BM.A gives for the name or builds and registers a new FHN.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Exchange
{
    internal class FHN : EM<KZX>
    {
        EY extendedFieldParser;

        new public static FHN HC(string name)
        {
            FHN parser = BM.A<FHN>(name);
            if (parser == null)
            {
                parser = new FHN(name);
                BM.V(parser);
            }
            return parser;
        }

        public FHN(string name) : base(name)
        {
        }

        public override void XC(XmlReader reader, KZX item)
        {
            if (WC(reader))
                JC(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    string LocalName = reader.LocalName;
                    switch (LocalName)
                    {
                        
                        case "BaseShape" :
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string reader_Value = reader.Value;
                            // A self-closing BaseShape leaves D untouched.
                            item.D = KQN.D(reader_Value);
                        }
                        break;
                        
                        case "AdditionalProperties" :
                        // The container is walked through its own subtree reader, so the inner
                        // loop cannot read past the container's end tag.
                        XmlReader subtree = reader.ReadSubtree();
                        List<KWX> FieldURI = new List<KWX>();
                        // The loop runs while AC returns true for the subtree reader. Entries are
                        // added in document order.
                        while (AC(subtree))
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                switch (subtree.LocalName)
                                {
                                    
                                    case "ExtendedFieldURI" :
                                    extendedFieldParser = EY.HC("ExtendedFieldURI");
                                    // Each field URI gets a nested subtree of the subtree, and the
                                    // result of EY's one-argument XC is appended.
                                    FieldURI.Add(extendedFieldParser.XC(subtree.ReadSubtree()));
                                    LC(reader, "ExtendedFieldURI");
                                    break;
                                }
                            }
                            // JC is called on the subtree reader after every child, whether or not
                            // it matched.
                            JC(subtree);
                        }
                        // N always receives an array. It is empty when the container held no
                        // ExtendedFieldURI children, and a second container replaces the first
                        // array.
                        item.N = FieldURI.ToArray();
                        break;
                    }
                }
                if (OC)
                    JC(reader);
            }
            while (VC(reader));
        }
    }
}
