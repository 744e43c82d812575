/*
 * Reads the Order value into the edhnn member of an xnmir target, converting the text with
 * pkree.rqhpo. rwrkc is a plain method, not an override. psmto and xiycv reach it through their
 * default branches, passing their own targets.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System;
using System.Xml;

namespace alvodor {
    internal class ejqny : hzbur {
        public static ejqny gbvjm(string elementName) {
            ejqny instance = nddso.peips<ejqny>(elementName);
            if (instance == null) {
                instance = new ejqny(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public ejqny(string elementName) : 
                base(elementName) {
        }

        public void rwrkc(System.Xml.XmlReader reader, xnmir target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do  {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        // The loop accepts attribute nodes too. When the reader is on an Order
                        // attribute, ReadContentAsString returns that attribute's value.
                        case "Order":
                            string orderValue;
                            orderValue = reader.ReadContentAsString();
                            target.edhnn = pkree.rqhpo(orderValue);
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
}
