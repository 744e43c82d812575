/*
 * Parses a yhbda request by forwarding each element or attribute node, with the request, to the
 * MoveCopyFolderRequestReader instance keyed by a null name. That is the same instance
 * CopyFolderRequestReader uses, so both requests share the ToFolderId and FolderIds handling.
 */
using System;
using System.Xml;

namespace xxeeh
{
    internal class MoveFolderRequestReader : qcrqy<yhbda>
    {
        private MoveCopyFolderRequestReader moveCopyReader;

        public static MoveFolderRequestReader GetInstance(string elementName)
        {
            MoveFolderRequestReader instance = ishkr.iscur<MoveFolderRequestReader>(elementName);
            if (instance == null) {
                instance = new MoveFolderRequestReader(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }
        public MoveFolderRequestReader(string elementName) : base (elementName)
        {


            // The shared reader is fetched once, at construction.
            moveCopyReader = MoveCopyFolderRequestReader.GetInstance(null);                    
        }

        public override void mtkvd(XmlReader reader, yhbda request)
        {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    // The yhbda request is accepted where qrwga is expected, so fxukv and rbkff
                    // are filled on it directly.
                    moveCopyReader.mtkvd(reader, request);
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

}
