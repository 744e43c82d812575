/*
 * Fills a PUT instance by doing the work of both EMV and JMV. Attachments children become a GHT
 * array in WD, ConflictResults is read by DMV into JD, and all other elements go to a TMV base
 * reader, which takes Items and forwards the rest to ZO. The same PUT instance is passed down
 * through every layer. SB returns what FO.B yields for a name, or else builds a WMV and passes it
 * to FO.N.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	internal class WMV : RO<PUT>
	{
		/// <summary>
		/// Obtained through TMV.SB(null) rather than ZO, so elements reach ZO only after TMV has
		/// checked them for Items.
		/// </summary>
		private TMV baseReader;
		private OTV itemAttachmentReader;
		private ZTV fileAttachmentReader;
		private DMV conflictResultsReader;

        public WMV(String item)
            : base(item)
        {
            this.baseReader = TMV.SB(null);
        }

        public static WMV SB(String item)
        {
            WMV result = FO.B<WMV>(item);
            if (result == null)
            {
                result = new WMV(item);
                FO.N(result);
            }
            return result;
        }

        /// <summary>
        /// The branches are tested in order: Attachments, then ConflictResults, then the TMV
        /// fallback. A name matched here is never seen by TMV or ZO.
        /// </summary>
        public override void JB(XmlReader reader, PUT instance)
        {
            if (this.LB(reader))
            {
                this.GB(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    {
                        string elementName;
                        if ((elementName = reader.LocalName) != null && elementName == "Attachments")
                        {
                            // Attachment children are collected in document order regardless of
                            // kind, so an ItemAttachment followed by a FileAttachment gives an OTV
                            // result followed by a ZTV result. WD is set to an empty array when no
                            // child matches.
                            XmlReader subtree = reader.ReadSubtree();
                            List<GHT> list = new List<GHT>();
                            while (this.HB(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    string childName;
                                    switch (childName = subtree.LocalName)
                                    {
                                        case "ItemAttachment":
                                            {
                                                this.itemAttachmentReader = OTV.SB("ItemAttachment");
                                                list.Add(this.itemAttachmentReader.JB(subtree.ReadSubtree()));
                                                this.QB(reader, "ItemAttachment");
                                                break;
                                            }
                                        case "FileAttachment":
                                            {
                                                this.fileAttachmentReader = ZTV.SB("FileAttachment");
                                                list.Add(this.fileAttachmentReader.JB(subtree.ReadSubtree()));
                                                this.QB(reader, "FileAttachment");
                                                break;
                                            }
                                    }
                                }
                                this.GB(subtree);
                            }
                            instance.WD = list.ToArray();
                        }
                        else if (elementName == "ConflictResults")
                        {
                            // DMV's handling of this subtree takes only its Count child. The
                            // object it returns is stored in JD.
                            this.conflictResultsReader = DMV.SB("ConflictResults");
                            instance.JD = this.conflictResultsReader.JB(reader.ReadSubtree());
                            this.QB(reader, "ConflictResults");
                        }
                        else
                        {
                            this.baseReader.JB(reader, instance);
                        }
                    }
                }
                if (this.YB)
                {
                    this.GB(reader);
                }
            }
            while (this.FB(reader));
        }
	}
}
