/*
 * Reads a qydei. A nested UserConfigurationName is parsed as a subtree by an hqpkl element into
 * sepwa, the text of UserConfigurationProperties is converted by pxvgm.mersw into drzzn, and other
 * names go to the shared rppgk reader.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class UserConfigurationNameTypeElement : wmkpm<qydei>
    {
        private rppgk baseElement;
        private hqpkl userConfigurationNameElement;

        public static UserConfigurationNameTypeElement GetInstance(string elementName)
        {
            var element = kyvmi.pzgoh<UserConfigurationNameTypeElement>(elementName);
            if (element == null)
            {
                element = new UserConfigurationNameTypeElement(elementName);
                kyvmi.dzxae(element);
            }

            return element;
        }

        public UserConfigurationNameTypeElement(string elementName)
            : base(elementName)
        {
            this.baseElement = rppgk.gsdkd(null);
        }

        #region ReadXmlCore

        public override void acrsd(System.Xml.XmlReader reader, qydei result)
        {
            // The body executes at least once, with yvdwq first only when jxunj returns true.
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
                        case "UserConfigurationName":
                            // The child is handled by the same hqpkl path that
                            // UserConfigurationInfoTypeElement uses, and a repeated
                            // UserConfigurationName overwrites sepwa.
                            this.userConfigurationNameElement = hqpkl.bcelk("UserConfigurationName");
                            result.sepwa = this.userConfigurationNameElement.weocm(reader.ReadSubtree());
                            this.fwmup(reader, "UserConfigurationName");
                            break;
                        case "UserConfigurationProperties":
                            if (!reader.IsEmptyElement)
                            {
                                // For UserConfigurationProperties containing abc, Read moves onto
                                // the text and pxvgm.mersw receives abc. A self-closing element is
                                // skipped, drzzn keeps its prior value, and no presence flag is
                                // set.
                                reader.Read();
                                string tipUserConfigurationProperties = reader.Value;
                                result.drzzn = pxvgm.mersw(tipUserConfigurationProperties);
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
