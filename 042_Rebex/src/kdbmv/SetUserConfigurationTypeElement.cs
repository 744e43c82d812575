/*
 * Reads a wzsyj whose one recognised child, UserConfiguration, is parsed in its own subtree by an
 * ynvin element and stored in rpikc. Every other element or attribute is passed to the shared
 * rppgk reader.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class SetUserConfigurationTypeElement : wmkpm<wzsyj>
    {
        private rppgk baseElement;
        private ynvin userConfigurationElement;

        public static SetUserConfigurationTypeElement GetInstance(string elementName)
        {
            var element = kyvmi.pzgoh<SetUserConfigurationTypeElement>(elementName);
            if (element == null)
            {
                element = new SetUserConfigurationTypeElement(elementName);
                kyvmi.dzxae(element);
            }

            return element;
        }

        public SetUserConfigurationTypeElement(string elementName)
            : base(elementName)
        {
            this.baseElement = rppgk.gsdkd(null);
        }

        #region ReadXmlCore

        public override void acrsd(System.Xml.XmlReader reader, wzsyj result)
        {
            // The result of jxunj decides whether yvdwq runs once before the loop body, which
            // executes at least once.
            bool isEmpty = this.jxunj(reader);

            if (isEmpty)
                this.yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "UserConfiguration")
                    {
                        // The ynvin reader is fetched by name for each occurrence, so if
                        // UserConfiguration appears twice the later parse overwrites rpikc. fwmup
                        // then receives the outer reader and the same name.
                        this.userConfigurationElement = ynvin.lkzez("UserConfiguration");
                        result.rpikc = this.userConfigurationElement.weocm(reader.ReadSubtree());
                        this.fwmup(reader, "UserConfiguration");
                    }
                    else
                    {
                        // wzsyj must be implicitly convertible to the parameter type of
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
