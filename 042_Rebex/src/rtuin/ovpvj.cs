/*
 * Fills a pngql from XML by sending a Notification child to a jrlzg parser and all other elements
 * to a vmnyu parser created once in the constructor.
 */
using System;
using System.Xml;
using rtuin;

namespace rtuin
{
    internal class ovpvj : dlzjm<pngql>
    {
        private vmnyu baseParser;
        private jrlzg notificationParser;

        public static ovpvj omtxn(string elementName)
        {
            ovpvj o;
            ovpvj genObject = tjugs.dcvcu<ovpvj>(elementName);
            while ((genObject == null))
            {
                genObject = new ovpvj(elementName);
                tjugs.bxkbt(genObject);
            }
            o = genObject;
            return o;
        }

        public ovpvj(string elementName) :
                base(elementName)
        {
            this.baseParser = vmnyu.akmer(null);
        }

        public override void pnnag(XmlReader reader, pngql o)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element)
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        // A single Notification is stored in nbzno, and each further one replaces
                        // the last, whereas pztbh gathers them into an array. The parser is
                        // fetched by name on every occurrence, and bhzob is then called with the
                        // same name.
                        case "Notification":
                            this.notificationParser = jrlzg.hzfuc("Notification");
                            o.nbzno = this.notificationParser.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Notification");
                            break;

                        default:
                            // Anything other than Notification, including unknown elements, goes
                            // to vmnyu with the same reader and object.
                            this.baseParser.pnnag(reader, o);
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
}
