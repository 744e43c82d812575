/*
 * Parses an And element into a ktmef as two parallel arrays: deaiz holds each child's parsed
 * value, and lwwmh holds an hxeyi naming the kind of child that produced it. Both are added in the
 * same case, so index i of one matches index i of the other. Nested And children are parsed
 * recursively through gjqzv, SenderDepartments through tpgqa and RecipientIs through ccmjs, while
 * True and AllInternal store their text directly. Both arrays are seeded from their existing
 * contents, so repeated parses onto one target append.
 */
namespace alvodor
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Runtime.CompilerServices;

    internal class uvbgx : loqhh<ktmef>
    {
        /// <summary>
        /// Refetched through this class's own gjqzv for each nested And, so each level of nesting
        /// runs another uyzam on its subtree.
        /// </summary>
        private uvbgx andParser;

        private tpgqa senderDepartmentsParser;

        private ccmjs recipientIsParser;

        public static uvbgx gjqzv(string name)
        {
            uvbgx m = nddso.peips<uvbgx>(name);
            if ((m == null))
            {
                m = new uvbgx(name);
                nddso.qovip(m);
            }
            return m;
        }

        public uvbgx(string name) : 
                base(name)
        {
        }

        public override void uyzam(XmlReader reader, ktmef target)
        {
            if ((this.qqgqu(reader) == true))
            {
                this.uzcoh(reader);
            }
            // Items are typed as object because the kinds differ: strings for True and
            // AllInternal, parser results for the rest.
            List<System.Object> items;
            if ((target.deaiz == null))
            {
                items = new List<System.Object>();
            }
            else
            {
                items = new List<System.Object>(target.deaiz);
            }
            List<hxeyi> itemKinds;
            // Seeding both lists keeps the pairing only if the arrays already on target line up
            // with each other.
            if ((target.lwwmh == null))
            {
                itemKinds = new List<hxeyi>();
            }
            else
            {
                itemKinds = new List<hxeyi>(target.lwwmh);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element)
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string elementName = reader.LocalName;
                    switch (elementName)
                    {
                        case "And":
                            this.andParser = gjqzv("And");
                            items.Add(this.andParser.vccpr(reader.ReadSubtree()));
                            this.uugem(reader, "And");
                            // Example: <And><And>…</And><True>x</True></And> gives deaiz {nested
                            // result, "x"} and lwwmh {spvrk, hxdpm}.
                            itemKinds.Add(hxeyi.spvrk);
                            break;
                        case "SenderDepartments":
                            this.senderDepartmentsParser = tpgqa.jfkmc("SenderDepartments");
                            items.Add(this.senderDepartmentsParser.vccpr(reader.ReadSubtree()));
                            this.uugem(reader, "SenderDepartments");
                            itemKinds.Add(hxeyi.fvkjk);
                            break;
                        case "True":
                            // An empty True is stored as an empty string and the reader is not
                            // moved past it.
                            string trueText = string.Empty;
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                trueText = reader.Value;
                            }
                            items.Add(trueText);
                            itemKinds.Add(hxeyi.hxdpm);
                            break;
                        case "RecipientIs":
                            this.recipientIsParser = ccmjs.viilb("RecipientIs");
                            items.Add(this.recipientIsParser.vccpr(reader.ReadSubtree()));
                            this.uugem(reader, "RecipientIs");
                            itemKinds.Add(hxeyi.aiuzh);
                            break;
                        case "AllInternal":
                            // An empty AllInternal is handled as an empty True is.
                            string allInternalText = string.Empty;
                            if ((reader.IsEmptyElement == false))
                            {
                                reader.Read();
                                allInternalText = reader.Value;
                            }
                            items.Add(allInternalText);
                            itemKinds.Add(hxeyi.cogrh);
                            break;
                    }
                }
                if ((this.ibdvv == true))
                {
                    this.uzcoh(reader);
                }
            }
            while ((this.ovvrv(reader) == true));
            // Both arrays are written together after the loop, replacing what target held with the
            // seeded contents plus the new entries.
            target.deaiz = items.ToArray();
            target.lwwmh = itemKinds.ToArray();
            return;
        }
    }
}
