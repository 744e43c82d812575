/*
 * Reads a yuwmh whose only handled child, EmailAddress, is parsed in its own subtree by an lpvij
 * element into qwlsf. Every other element or attribute goes to the shared rppgk reader, and the
 * loop follows the common jxunj, yqwke, mnarx sequence.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class SuggestionTypeElement : wmkpm<yuwmh>
    {
        private rppgk baseElement;
        private lpvij emailAddressElement;

        public static SuggestionTypeElement GetInstance(string elementName)
        {
            var element = kyvmi.pzgoh<SuggestionTypeElement>(elementName);
            if (element == null)
            {
                element = new SuggestionTypeElement(elementName);
                kyvmi.dzxae(element);
            }

            return element;
        }

        public SuggestionTypeElement(string elementName)
            : base(elementName)
        {
            this.baseElement = rppgk.gsdkd(null);
        }

        #region ReadXmlCore

        public override void acrsd(System.Xml.XmlReader reader, yuwmh result)
        {
            // yvdwq is applied before the first pass only when jxunj returns true.
            bool isEmpty = this.jxunj(reader);

            if (isEmpty)
                this.yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "EmailAddress")
                    {
                        // lpvij.wavix supplies the child reader on every EmailAddress, as in
                        // SharedFolderInfoTypeElement, and a later occurrence overwrites qwlsf.
                        this.emailAddressElement = lpvij.wavix("EmailAddress");
                        result.qwlsf = this.emailAddressElement.weocm(reader.ReadSubtree());
                        this.fwmup(reader, "EmailAddress");
                    }
                    else
                    {
                        // yuwmh must be implicitly convertible to the parameter type of
                        // rppgk.wxkqc for this call to compile.
                        this.baseElement.wxkqc(reader, result);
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
