/*
 * Fills an UploadItem from XML. Folder and item identifiers are parsed by their own readers over
 * subtrees, Data is decoded from base64, CreateAction is mapped to an enumeration, and
 * IsAssociated is read as a boolean. There is no base-type reader and no default case, so element
 * names other than these five are stepped past without being read. GetReader reuses one cached
 * reader per element name.
 */
using System;
using System.Xml;

namespace Rebex.Net.Ews.Readers
{
    internal class UploadItemReader : ElementReader<UploadItem>
    {
        /// <summary>
        /// Both id-reader fields are filled from ReaderCache when their element appears and are
        /// null before that.
        /// </summary>
        private FolderIdReader parentFolderIdReader;

        private ItemIdReader itemIdReader;

        public static UploadItemReader GetReader(string elementName)
        {
            var reader = ReaderCache.Find<UploadItemReader>(elementName);
            if (reader == null)
            {
                reader = new UploadItemReader(elementName);
                ReaderCache.Add(reader);
            }

            return reader;
        }

        public UploadItemReader(string elementName) : base(elementName)
        {
        }

        public override void ReadContent(XmlReader xmlRdr, UploadItem retval)
        {
            if (StartReading(xmlRdr))
            {
                ReadNext(xmlRdr);
            }

            do
            {
                if (xmlRdr.NodeType == XmlNodeType.Element || xmlRdr.NodeType == XmlNodeType.Attribute)
                {
                    switch (xmlRdr.LocalName)
                    {
                        case "ParentFolderId":
                            // ParentFolderId and ItemId each follow the same pattern: a subtree
                            // read by the cached reader, then SkipToEndOf with that name so xmlRdr
                            // stays in step with the sub-reader.
                            this.parentFolderIdReader = FolderIdReader.GetReader("ParentFolderId");
                            retval.ParentFolderId = this.parentFolderIdReader.Read(xmlRdr.ReadSubtree());
                            SkipToEndOf(xmlRdr, "ParentFolderId");
                            break;
                        case "ItemId":
                            this.itemIdReader = ItemIdReader.GetReader("ItemId");
                            retval.ItemId = this.itemIdReader.Read(xmlRdr.ReadSubtree());
                            SkipToEndOf(xmlRdr, "ItemId");
                            break;
                        case "Data":
                            // Read base64 value
                            if (!xmlRdr.IsEmptyElement)
                            {
                                xmlRdr.Read();
                                string data = xmlRdr.Value;
                                retval.Data = Convert.FromBase64String(data);
                            }

                            break;
                        case "CreateAction":
                            // Read enumeration value
                            string action = xmlRdr.ReadContentAsString();
                            retval.CreateAction = CreateActionParser.Parse(action);
                            break;
                        case "IsAssociated":
                            // Read boolean value
                            retval.IsAssociated = xmlRdr.ReadContentAsBoolean();
                            retval.IsAssociatedSpecified = true;
                            break;
                    }
                }

                if (AdvanceAfterElement)
                {
                    ReadNext(xmlRdr);
                }
            }
            while (IsInElement(xmlRdr));
        }
    }
}
