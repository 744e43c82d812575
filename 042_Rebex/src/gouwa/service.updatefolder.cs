/*
 * Fills a uvcll from XML. The folder comes from either a FolderId or a DistinguishedFolderId
 * element, each read by its own sub-reader into the same field. Updates is walked child by child
 * through a subtree reader, turning each DeleteFolderField, AppendToFolderField or SetFolderField
 * child into a noosy. Unrecognised names are ignored. Nodes are scanned in a loop that runs while
 * cgffx returns true, handling only element and attribute nodes.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using System.Collections.Generic;
namespace gouwa
{
    internal class FolderChangeReader : vckja<uvcll>
    {
        zvjdc folderIdReader;
        yxcch distinguishedFolderIdReader;
        ormba deleteFolderFieldReader;
        lqoma appendToFolderFieldReader;
        ghozj setFolderFieldReader;
        public static FolderChangeReader GetInstance(string name)
        {
            FolderChangeReader instance = mzooq.zmcha<FolderChangeReader>(name);
            if (instance == null)
            {
                instance = new FolderChangeReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public FolderChangeReader(string name) : base(name)
        {
        }
        public override void vmxpj(XmlReader reader, uvcll target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    switch (localName)
                    {
                    case "FolderId":
                        folderIdReader = zvjdc.ppszt("FolderId");
                        target.maiph = folderIdReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "FolderId");
                        break;
                    case "DistinguishedFolderId":
                        distinguishedFolderIdReader = yxcch.geebb("DistinguishedFolderId");
                        // Both identifier forms write maiph, so for a FolderId followed by a
                        // DistinguishedFolderId the latter's result is kept. Both veorp results
                        // must convert to the type of maiph.
                        target.maiph = distinguishedFolderIdReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "DistinguishedFolderId");
                        break;
                    case "Updates":
                        var subtreeReader = reader.ReadSubtree();
                        // Updates are collected in document order, so a SetFolderField followed by
                        // a DeleteFolderField yields an array with the set first.
                        var updates = new List<noosy>();
                        while (uptuw(subtreeReader))
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                var localName1 = subtreeReader.LocalName;
                                switch (localName1)
                                {
                                case "DeleteFolderField":
                                    deleteFolderFieldReader = ormba.eqnul("DeleteFolderField");
                                    updates.Add(deleteFolderFieldReader.veorp(subtreeReader.ReadSubtree()));
                                    pzlls(reader, "DeleteFolderField");
                                    break;
                                case "AppendToFolderField":
                                    appendToFolderFieldReader = lqoma.pmazr("AppendToFolderField");
                                    updates.Add(appendToFolderFieldReader.veorp(subtreeReader.ReadSubtree()));
                                    pzlls(reader, "AppendToFolderField");
                                    break;
                                case "SetFolderField":
                                    setFolderFieldReader = ghozj.gevpd("SetFolderField");
                                    updates.Add(setFolderFieldReader.veorp(subtreeReader.ReadSubtree()));
                                    pzlls(reader, "SetFolderField");
                                    break;
                                }
                            }
                            xjvbv(subtreeReader);
                        }
                        // An Updates element with no recognised children yields a zero-length
                        // array, not null. A second Updates element replaces the first array
                        // entirely.
                        target.htrju = updates.ToArray();
                        break;
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
}
