/*
 * Reads a tfrml whose only handled child, UserConfigurationName, is parsed as a subtree by an
 * hqpkl element into seaye. All other names are passed to the shared rppgk reader.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class UserConfigurationInfoTypeElement : wmkpm<tfrml>
    {
        private rppgk baseElement;
        /// <summary>
        /// Holds only the hqpkl reader from the latest UserConfigurationName.
        /// </summary>
        private hqpkl userConfigurationNameElement;

        public static UserConfigurationInfoTypeElement GetInstance(string elementName)
        {
            var element = kyvmi.pzgoh<UserConfigurationInfoTypeElement>(elementName);
            if (element == null)
            {
                element = new UserConfigurationInfoTypeElement(elementName);
                kyvmi.dzxae(element);
            }

            return element;
        }

        public UserConfigurationInfoTypeElement(string elementName)
            : base(elementName)
        {
            this.baseElement = rppgk.gsdkd(null);
        }

        #region ReadXmlCore

        public override void acrsd(System.Xml.XmlReader reader, tfrml result)
        {
            // The loop body runs at least once, since mnarx is tested only after it, and yvdwq
            // runs first only when jxunj returns true.
            bool isEmpty = this.jxunj(reader);

            if (isEmpty)
                this.yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "UserConfigurationName")
                    {
                        // hqpkl.bcelk supplies the child reader on each match;
                        // UserConfigurationNameTypeElement uses the same call for its own
                        // UserConfigurationName child.
                        this.userConfigurationNameElement = hqpkl.bcelk("UserConfigurationName");
                        result.seaye = this.userConfigurationNameElement.weocm(reader.ReadSubtree());
                        this.fwmup(reader, "UserConfigurationName");
                    }
                    else
                    {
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
