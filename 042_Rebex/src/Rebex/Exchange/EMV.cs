/*
 * Fills a SUT instance from XML. An Attachments element is read child by child into a GHT array:
 * FileAttachment children go to a ZTV reader and ItemAttachment children to an OTV reader. Every
 * other element is forwarded to the ZO reader fetched in the constructor, which writes into the
 * same SUT. SB returns what FO.B yields for a name, or else builds a new EMV and passes it to
 * FO.N.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	internal class EMV : RO<SUT>
	{
		/// <summary>
		/// Fetched once per EMV with ZO.SB(null). It receives each element that JB does not handle
		/// itself, together with the same SUT instance, so both readers fill one object.
		/// </summary>
		private ZO baseReader;
		private ZTV fileAttachmentReader;
		private OTV itemAttachmentReader;

        public EMV(String item)
            : base(item)
        {
            this.baseReader = ZO.SB(null);
        }

        public static EMV SB(String item)
        {
            EMV result = FO.B<EMV>(item);
            if (result == null)
            {
                result = new EMV(item);
                FO.N(result);
            }
            return result;
        }

        /// <summary>
        /// Each element or attribute the loop reaches is either Attachments, which is handled here,
        /// or is forwarded to ZO with the same instance.
        /// </summary>
        public override void JB(XmlReader reader, SUT instance)
        {
            if (this.LB(reader))
            {
                this.GB(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    string localName = reader.LocalName;
                    string elementName = localName;
                    if (localName != null && elementName == "Attachments")
                    {
                        // Reading through a subtree reader confines the loop to the descendants of
                        // Attachments. Children other than the two attachment kinds add nothing.
                        // Two FileAttachment children and one ItemAttachment child give a
                        // three-entry array in document order.
                        XmlReader subtree = reader.ReadSubtree();
                        List<GHT> list = new List<GHT>();
                        while (this.HB(subtree))
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                string childName;
                                switch (childName = subtree.LocalName)
                                {
                                    case "FileAttachment":
                                        {
                                            // Refetched through ZTV.SB for every FileAttachment,
                                            // so after parsing the field holds the reader for the
                                            // most recent one.
                                            this.fileAttachmentReader = ZTV.SB("FileAttachment");
                                            list.Add(this.fileAttachmentReader.JB(subtree.ReadSubtree()));
                                            this.QB(reader, "FileAttachment");
                                            break;
                                        }
                                    case "ItemAttachment":
                                        {
                                            this.itemAttachmentReader = OTV.SB("ItemAttachment");
                                            list.Add(this.itemAttachmentReader.JB(subtree.ReadSubtree()));
                                            this.QB(reader, "ItemAttachment");
                                            break;
                                        }
                                }
                            }
                            this.GB(subtree);
                        }
                        // WD is assigned after the loop even when nothing matched, so an empty
                        // Attachments element gives an empty array rather than null.
                        instance.WD = list.ToArray();
                    }
                    else
                    {
                        this.baseReader.JB(reader, instance);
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
