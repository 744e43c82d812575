/*
 * Reads an fmoyq whose only handled child, SharingFolderId, is parsed as a subtree by a tnusa
 * element into rqqpx. Other names go to the shared rppgk reader.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class SharingFolderIdElement : wmkpm<fmoyq>
    {
        private rppgk baseElement;
        /// <summary>
        /// This field holds the tnusa child reader, not an instance of this class, despite its
        /// name.
        /// </summary>
        private tnusa sharingFolderIdElement;

        public static SharingFolderIdElement GetInstance(string elementName)
        {
            var element = kyvmi.pzgoh<SharingFolderIdElement>(elementName);
            if (element == null)
            {
                element = new SharingFolderIdElement(elementName);
                kyvmi.dzxae(element);
            }

            return element;
        }

        public SharingFolderIdElement(string elementName)
            : base(elementName)
        {
            this.baseElement = rppgk.gsdkd(null);
        }

        #region ReadXmlCore

        public override void acrsd(System.Xml.XmlReader reader, fmoyq result)
        {
            // jxunj's result decides whether yvdwq runs before the first pass, and mnarx is
            // checked after each pass.
            bool isEmpty = this.jxunj(reader);

            if (isEmpty)
                this.yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "SharingFolderId")
                    {
                        // tnusa.tnqhv is asked for the child reader on each match, so a later
                        // SharingFolderId overwrites rqqpx.
                        this.sharingFolderIdElement = tnusa.tnqhv("SharingFolderId");
                        result.rqqpx = this.sharingFolderIdElement.weocm(reader.ReadSubtree());
                        this.fwmup(reader, "SharingFolderId");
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
