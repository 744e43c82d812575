/*
 * Fills a fuyll from XML by dispatching on each node's local name. "BaseShape" text is converted
 * through ylixz.stwap into target.vkdcx. "AdditionalProperties" is walked through a subtree
 * reader: its "ExtendedFieldURI" children are each parsed by a dvbfy and gathered into
 * target.fnmov. Names it does not recognise are passed over without touching target.
 */
namespace kdbmv
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    internal class coykf : wmkpm<fuyll>
    {
        private dvbfy extendedFieldSerializer;

        /// <summary>
        /// Gives back the kyvmi.pzgoh result for elementName; when that is null, it returns a new
        /// coykf that is first passed to kyvmi.dzxae.
        /// </summary>
        public static coykf bshxv(string elementName)
        {
            coykf created;
            coykf instance;

            instance = kyvmi.pzgoh<coykf>(elementName);
            if (instance == null) {
                created = new coykf(elementName);
                kyvmi.dzxae(created);
                instance = created;
            }

            return instance;
        }

        public coykf(string elementName)
            : base(elementName)
        {
        }

        public override void acrsd(XmlReader reader, fuyll target)
        {
            bool advance;

            advance = this.jxunj(reader);
            if (advance) {
                this.yvdwq(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element
                    || reader.NodeType == XmlNodeType.Attribute)
                {
                    string name;

                    name = reader.LocalName;
                    if (name == "BaseShape") {
                        // For <BaseShape/> there is no text node, so vkdcx keeps its previous
                        // value; otherwise Read moves onto the content and Value supplies its
                        // text.
                        if (reader.IsEmptyElement == false) {
                            reader.Read();
                            string text = reader.Value;
                            target.vkdcx = ylixz.stwap(text);
                        }
                    }
                    else {
                        if (name == "AdditionalProperties") {
                            XmlReader xSubtreeReader;

                            xSubtreeReader = reader.ReadSubtree();

                            List<vqmwn> properties;

                            // The list is always turned into an array, so an AdditionalProperties
                            // element with no ExtendedFieldURI children yields an empty fnmov
                            // rather than leaving it unset.
                            properties = new List<vqmwn>();
                            while (this.biwiw(xSubtreeReader)) {
                                if (reader.NodeType == XmlNodeType.Element) {
                                    if (xSubtreeReader.LocalName == "ExtendedFieldURI") {
                                        this.extendedFieldSerializer = dvbfy.nshkc("ExtendedFieldURI");
                                        // Each ExtendedFieldURI is parsed from its own subtree
                                        // reader and added in document order; for example, two
                                        // such children give a two-element array.
                                        properties.Add(this.extendedFieldSerializer.weocm(xSubtreeReader.ReadSubtree()));
                                        this.fwmup(reader, "ExtendedFieldURI");
                                    }
                                }

                                this.yvdwq(xSubtreeReader);
                            }

                            target.fnmov = properties.ToArray();
                        }
                    }
                }

                if (this.yqwke) {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }
}
