/*
 * Reads a time-zone-definitions element into an hpdqq. Each TimeZoneDefinition child is handed to
 * a parser obtained from obfro.ulpsi, and the results are gathered into o.bcfnp. Callers get
 * instances through the hhxka get-or-create helper.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using rtuin;

namespace rtuin
{
    internal class bloyw : dlzjm<hpdqq>
    {
        private obfro definitionParser;

        /// <summary>
        /// Asks tjugs.dcvcu for an instance registered under elementName. Only when that returns
        /// null is a new one built and passed to tjugs.bxkbt. The loop then tests the reassigned
        /// local, which is no longer null, so its body runs at most once.
        /// </summary>
        public static bloyw hhxka(string elementName)
        {
            bloyw o;
            bloyw genObject = tjugs.dcvcu<bloyw>(elementName);
            while ((genObject == null))
            {
                genObject = new bloyw(elementName);
                tjugs.bxkbt(genObject);
            }
            o = genObject;
            return o;
        }

        public bloyw(string elementName) :
                base(elementName)
        {

        }

        public override void pnnag(XmlReader reader, hpdqq o)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            // Starts from any definitions already on o, so parsing into the same object twice
            // appends. For example, 2 existing definitions plus 3 read here leaves 5 in bcfnp,
            // with the old ones first.
            List<clwhr> definitions;
            if (o.bcfnp is null)
            {
                definitions = new List<clwhr>();
            }
            else
            {
                definitions = new List<clwhr>(o.bcfnp);
            }

            do
            {
                if (((reader.NodeType == XmlNodeType.Element)
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        case "TimeZoneDefinition":
                            this.definitionParser = obfro.ulpsi("TimeZoneDefinition");
                            // The parser is fetched by name on every occurrence, and bhzob is
                            // called with the same name before tmjpg is checked.
                            definitions.Add(this.definitionParser.wfwje(reader.ReadSubtree()));
                            bhzob(reader, "TimeZoneDefinition");
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
            o.bcfnp = definitions.ToArray();
        }
    }
}
