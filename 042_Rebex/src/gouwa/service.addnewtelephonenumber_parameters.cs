/*
 * Fills a wazbg from XML. It scans nodes in a loop that runs while cgffx returns true, and it acts
 * only on element and attribute nodes. ParentFolderId and ItemId are handed as subtrees to their
 * own sub-readers. Data is decoded from Base64, CreateAction goes through azbba.iknul, and
 * IsAssociated is read as a boolean with a companion flag. Other names are ignored.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
namespace gouwa
{
    internal class UploadItemReader : vckja<wazbg>
    {
        zvjdc parentFolderIdReader;
        itghw itemIdReader;
        /// <summary>
        /// Looks the reader up by name through mzooq.zmcha. Only when that lookup returns null is a
        /// new reader built and registered with mzooq.dutyu.
        /// </summary>
        public static UploadItemReader GetInstance(string name)
        {
            UploadItemReader instance = mzooq.zmcha<UploadItemReader>(name);
            if (instance == null)
            {
                instance = new UploadItemReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public UploadItemReader(string name) : base(name)
        {
        }
        public override void vmxpj(XmlReader reader, wazbg target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    switch (localName)
                    {
                    case "ParentFolderId":
                        parentFolderIdReader = zvjdc.ppszt("ParentFolderId");
                        // ReadSubtree limits veorp to this element and its descendants, so the
                        // sub-reader cannot read past the element's end. Afterwards pzlls gets the
                        // same element name on the outer reader.
                        target.lqmoj = parentFolderIdReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "ParentFolderId");
                        break;
                    case "ItemId":
                        itemIdReader = itghw.nfmjr("ItemId");
                        target.snyrp = itemIdReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "ItemId");
                        break;
                    case "Data":
                        // An empty element leaves qzvxw unchanged. Otherwise Read steps onto the
                        // child text node: "AQID" decodes to the bytes 1, 2, 3, and text that is
                        // not Base64 makes FromBase64String throw FormatException.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            target.qzvxw = Convert.FromBase64String(value);
                        }
                        break;
                    case "CreateAction":
                        var value1 = reader.ReadContentAsString();
                        target.suohk = azbba.iknul(value1);
                        break;
                    case "IsAssociated":
                        // ReadContentAsBoolean accepts "true", "false", "1" and "0". Because bztwp
                        // is set only here, it records that IsAssociated was seen even when the
                        // value is false.
                        target.hkzod = reader.ReadContentAsBoolean();
                        target.bztwp = true;
                        break;
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
}
