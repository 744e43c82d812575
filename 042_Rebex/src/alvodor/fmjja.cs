/*
 * Parses a response element into a bhqli whose ylwsw array holds one appyk per
 * ServiceConfigurationResponseMessageType child of ResponseMessages, each parsed by mxatl. Every
 * other name is passed, with the same reader and target, to an edwcc obtained once in the
 * constructor with a null name. txaoc returns the instance nddso.peips gives for a name, building
 * and registering one when that is null. Control thus runs from fmjja to mxatl, which in turn
 * dispatches to the per-configuration parsers.
 */
namespace alvodor
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class fmjja : loqhh<bhqli>
    {
        /// <summary>
        /// Fallback for every element name other than ResponseMessages, shared by all calls on this
        /// instance.
        /// </summary>
        private edwcc baseParser;

        private mxatl messageParser;

        public static fmjja txaoc(string name)
        {
            fmjja m = nddso.peips<fmjja>(name);
            if ((m == null))
            {
                m = new fmjja(name);
                nddso.qovip(m);
            }
            return m;
        }

        public fmjja(string name) : 
                base(name)
        {
            this.baseParser = edwcc.xcolc(null);
        }

        public override void uyzam(XmlReader reader, bhqli target)
        {
            if ((this.qqgqu(reader) == true))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element)
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string elementName = reader.LocalName;
                    switch (elementName)
                    {
                        case "ResponseMessages":
                            // A fresh list is built per ResponseMessages element and assigned to
                            // ylwsw, so an empty element gives a zero-length array and a second
                            // ResponseMessages replaces the messages of the first.
                            XmlReader messagesReader = reader.ReadSubtree();
                            List<appyk> messages = new List<appyk>();
                            while ((this.stmtu(messagesReader) == true))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    string childName = messagesReader.LocalName;
                                    switch (childName)
                                    {
                                        case "ServiceConfigurationResponseMessageType":
                                            this.messageParser = mxatl.shtlb("ServiceConfigurationResponseMessageType");
                                            messages.Add(this.messageParser.vccpr(messagesReader.ReadSubtree()));
                                            this.uugem(reader, "ServiceConfigurationResponseMessageType");
                                            break;
                                    }
                                }
                                // uzcoh on the child reader runs on each pass, whether the child
                                // matched or not.
                                this.uzcoh(messagesReader);
                            }
                            target.ylwsw = messages.ToArray();
                            break;
                        default:
                            this.baseParser.uyzam(reader, target);
                            break;
                    }
                }
                if ((this.ibdvv == true))
                {
                    this.uzcoh(reader);
                }
            }
            while ((this.ovvrv(reader) == true));
            return;
        }
    }
}
