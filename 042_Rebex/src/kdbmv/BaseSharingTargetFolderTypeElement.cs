/*
 * Reads XML into an idzsp in a do-while loop. The text of SmtpAddress and SharedFolderId is copied
 * into string fields, DataType is converted through jsivp.bhdqx, and every other element or
 * attribute is handed to a shared rppgk reader. Instances come from GetInstance, which reuses
 * whatever kyvmi.pzgoh returns for the name and otherwise builds one and passes it to kyvmi.dzxae.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class BaseSharingTargetFolderTypeElement : wmkpm<idzsp>
    {
        /// <summary>
        /// Obtained once in the constructor and used for every name the switch below does not list.
        /// </summary>
        private rppgk baseElement;

        /// <summary>
        /// Returns the element kyvmi.pzgoh finds for this type and name; only when that lookup
        /// gives null is a new one constructed and passed to kyvmi.dzxae before being returned.
        /// </summary>
        public static BaseSharingTargetFolderTypeElement GetInstance(string elementName)
        {
            var element = kyvmi.pzgoh<BaseSharingTargetFolderTypeElement>(elementName);
            if (element == null)
            {
                element = new BaseSharingTargetFolderTypeElement(elementName);
                kyvmi.dzxae(element);
            }

            return element;
        }

        public BaseSharingTargetFolderTypeElement(string elementName)
            : base(elementName)
        {
            this.baseElement = rppgk.gsdkd(null);
        }

        #region ReadXmlCore

        public override void acrsd(System.Xml.XmlReader reader, idzsp result)
        {
            // When jxunj reports true, yvdwq is applied once before the loop; the body still runs
            // at least once because mnarx is tested only after it.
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
                        case "SmtpAddress":
                            if (!reader.IsEmptyElement)
                            {
                                // Read steps from the start tag onto its content, so an element
                                // holding only the text abc gives abc. A start tag followed
                                // directly by its end tag gives an empty string, because the
                                // reader then sits on the end tag. A self-closing element skips
                                // this block and leaves the field as it was.
                                reader.Read();
                                string tipSmtpAddress = reader.Value;
                                result.jpziv = tipSmtpAddress;
                            }
                            break;
                        case "DataType":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string tipDataType = reader.Value;
                                result.hvvag = jsivp.bhdqx(tipDataType);
                                // The flag is raised only together with a parsed value, so an
                                // absent or self-closing DataType leaves both hvvag and tmnbu
                                // unchanged.
                                result.tmnbu = true;
                            }
                            break;
                        case "SharedFolderId":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string folderIdChangeKey = reader.Value;
                                result.pkeez = folderIdChangeKey;
                            }
                            break;
                        default:
                            // For this call to compile, idzsp must be implicitly convertible to
                            // the parameter type of rppgk.wxkqc.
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
