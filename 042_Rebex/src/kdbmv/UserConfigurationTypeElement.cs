/*
 * Reads a yknas whose only handled child, UserConfiguration, is parsed in its own subtree by an
 * ynvin element into waevl. Other elements and attributes go to the shared rppgk reader.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class UserConfigurationTypeElement : wmkpm<yknas>
    {
        private rppgk baseElement;
        private ynvin userConfigurationElement;

        public static UserConfigurationTypeElement GetInstance(string elementName)
        {
            var element = kyvmi.pzgoh<UserConfigurationTypeElement>(elementName);
            if (element == null)
            {
                element = new UserConfigurationTypeElement(elementName);
                kyvmi.dzxae(element);
            }

            return element;
        }

        public UserConfigurationTypeElement(string elementName)
            : base(elementName)
        {
            this.baseElement = rppgk.gsdkd(null);
        }

        #region ReadXmlCore

        public override void acrsd(System.Xml.XmlReader reader, yknas result)
        {
            // yvdwq runs before the first pass only when jxunj returns true, and the body runs at
            // least once.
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
                        // SetUserConfigurationTypeElement uses the same ynvin.lkzez call. The
                        // reader is fetched again on each match, and a repeated UserConfiguration
                        // overwrites waevl.
                        this.userConfigurationElement = ynvin.lkzez("UserConfiguration");
                        result.waevl = this.userConfigurationElement.weocm(reader.ReadSubtree());
                        this.fwmup(reader, "UserConfiguration");
                    }
                    else
                    {
                        // yknas must be implicitly convertible to the parameter type of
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
