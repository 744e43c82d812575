/*
 * Builds an nkoic from XML. Three named child elements are copied as text or converted, and
 * Members becomes an array of wqngt entries, each parsed by nybew. Every other element name is
 * handed to a fehph reader, which fills the remaining fields of the same object. The fehph reader
 * is created once in the constructor, while the nybew reader is looked up again for each Member.
 */
namespace rtuin
{
    using System.Xml;
    using System.Collections.Generic;

    internal class fyixd : dlzjm<nkoic>
    {
        /// <summary>
        /// Built with a null element name and used only for names the switch does not list. It
        /// receives the same nkoic, so nkoic has to be acceptable to fehph's pnnag.
        /// </summary>
        private fehph itemReader;
        
        /// <summary>
        /// Overwritten on every Member, so after a parse it holds the reader obtained for the last
        /// one.
        /// </summary>
        private nybew memberReader;

        public static fyixd nrmfv(string element)
        {
            fyixd result = tjugs.dcvcu<fyixd>(element);
            var useCache = result != null;
            if (!useCache)
            {
                result = new fyixd(element);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public fyixd(string elementName) 
                : base (elementName)
        {
            itemReader = fehph.geucr(null);
        }
        
        public override void pnnag(XmlReader reader, nkoic value)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            while (true)
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch(reader.LocalName)
                    {
                        case "DisplayName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.kjgym = text;
                            }
                            break;
                        case "FileAs":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.pqrvi = text;
                            }
                            break;
                        // mcfcx.hxwbe turns the text into the stored value. uwgsr is set to true
                        // only here, marking that ContactSource was present with content.
                        case "ContactSource":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string text = reader.Value;
                                value.pegqh = mcfcx.hxwbe(text);
                                value.uwgsr = true;
                            }
                            break;
                        // Each Member child is parsed from its own subtree and appended in
                        // document order. A Members element without Member children still replaces
                        // rkbrq with a zero-length array, while a missing Members leaves rkbrq
                        // untouched.
                        case "Members":
                            var membersReader = reader.ReadSubtree();
                            var membersList = new List<wqngt>();
                            while (rzhry(membersReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (membersReader.LocalName)
                                    {
                                       case "Member":
                                          memberReader = nybew.rxzyx("Member");
                                          membersList.Add(memberReader.wfwje(membersReader.ReadSubtree()));
                                          bhzob(reader, "Member");
                                          break;
                                    }
                                }
                                kauyc(membersReader);
                            }
                            value.rkbrq = membersList.ToArray();
                            break;
                        default:
                            itemReader.pnnag(reader, value);
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
                if (!xjgse(reader))
                {
                    break;
                }
            }
        }

    }
}
