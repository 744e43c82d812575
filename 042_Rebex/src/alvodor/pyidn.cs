/*
 * Fills an nmdnm response from XML. IdOfFolderToShare is parsed as a subtree by an nnaxe reader.
 * SenderSmtpAddress is stored as plain text. Recipients becomes a string array built from its
 * SmtpAddress children. Other elements and attributes go to the shared udmmu reader. wfpto returns
 * the instance nddso holds for the id or builds and registers a new one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace alvodor
{
    internal class pyidn: loqhh<nmdnm>
    {
        private udmmu baseReader;

        private nnaxe folderIdReader;

        public static pyidn wfpto(string id)
        {
            pyidn me = nddso.peips<pyidn>(id);
            if (me == null)
            {
                me = new pyidn(id);
                nddso.qovip(me);
            }
            return me;
        }

        public pyidn(string id)
            : base(id)
        {
            baseReader = udmmu.nxekt(null);
        }

        public override void uyzam(XmlReader reader, nmdnm response)
        {
            if (qqgqu(reader))
            {
                uzcoh(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "IdOfFolderToShare":
                            folderIdReader = nnaxe.qzfuq("IdOfFolderToShare");
                            response.uvexu = folderIdReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "IdOfFolderToShare");
                            break;
                        case "SenderSmtpAddress":
                            // A self-closing element leaves rgkfk unchanged. Otherwise the next
                            // node's Value is stored as-is, without trimming or checking.
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            string senderAddress = reader.Value;
                            response.rgkfk = senderAddress;
                            break;
                        case "Recipients":
                            // Each SmtpAddress child adds its text to the list, so two children
                            // give a two-element array in document order. Children with other
                            // names are skipped.
                            XmlReader childReader = reader.ReadSubtree();
                            List<string> tmp = new List<string>();
                            while (stmtu(childReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (childReader.LocalName)
                                    {
                                        case "SmtpAddress":
                                            childReader.Read();
                                            string @value = childReader.Value;
                                            tmp.Add(@value);
                                            break;
                                    }
                                }
                                uzcoh(childReader);
                            }
                            // wytmr always receives an array once Recipients is seen, and a
                            // Recipients element with no matching children gives length zero.
                            response.wytmr = tmp.ToArray();
                            break;
                        default:
                            baseReader.dlrkl(reader, response);
                            break;
                    }
                }
                if (ibdvv)
                {
                    uzcoh(reader);
                }
            } while (ovvrv(reader));
        }
    }
}
