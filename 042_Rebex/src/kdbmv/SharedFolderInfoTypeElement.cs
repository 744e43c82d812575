/*
 * Reads a ulwlu. EmailAddress is parsed as a subtree by an lpvij element into bsjrs,
 * SharePointSiteUrl is copied as text into macrb, State is converted by tcnde.ezfzm into kjxpz,
 * and anything else goes to the shared rppgk reader.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class SharedFolderInfoTypeElement : wmkpm<ulwlu>
    {
        private rppgk baseElement;
        private lpvij emailAddressElement;

        public static SharedFolderInfoTypeElement GetInstance(string elementName)
        {
            var element = kyvmi.pzgoh<SharedFolderInfoTypeElement>(elementName);
            if (element == null)
            {
                element = new SharedFolderInfoTypeElement(elementName);
                kyvmi.dzxae(element);
            }

            return element;
        }

        public SharedFolderInfoTypeElement(string elementName)
            : base(elementName)
        {
            this.baseElement = rppgk.gsdkd(null);
        }

        #region ReadXmlCore

        public override void acrsd(System.Xml.XmlReader reader, ulwlu result)
        {
            // The body runs at least once, with yvdwq applied first only when jxunj returns true.
            bool isEmpty = this.jxunj(reader);

            if (isEmpty)
                this.yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "EmailAddress":
                            // The lpvij reader is obtained by name each time and kept in the
                            // field. fwmup gets the outer reader and the same name once the
                            // subtree parse returns.
                            this.emailAddressElement = lpvij.wavix("EmailAddress");
                            result.bsjrs = this.emailAddressElement.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "EmailAddress");
                            break;
                        case "SharePointSiteUrl":
                            if (!reader.IsEmptyElement)
                            {
                                // For a SharePointSiteUrl containing abc, Read moves onto the text
                                // and macrb becomes abc. A self-closing element skips this and
                                // leaves macrb as before.
                                reader.Read();
                                string tipSharePointSiteUrl = reader.Value;
                                result.macrb = tipSharePointSiteUrl;
                            }
                            break;
                        case "State":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string tipState = reader.Value;
                                // The raw text goes to tcnde.ezfzm and its return value is stored;
                                // a self-closing State is not converted at all and kjxpz keeps its
                                // prior value.
                                result.kjxpz = tcnde.ezfzm(tipState);
                            }
                            break;
                        default:
                            this.baseElement.wxkqc(reader, result);
                            break;
                    }
                }

                if (this.yqwke)
                    this.yvdwq(reader);
            }
            while (this.mnarx(reader));
        }

        #endregion
    }
}
