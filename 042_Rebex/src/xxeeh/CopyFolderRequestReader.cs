/*
 * Parses a gakck request without matching any element names itself. Each element or attribute node
 * the loop reaches is passed, with the same request, to the MoveCopyFolderRequestReader obtained
 * in the constructor.
 */
using System;
using System.Xml;

namespace xxeeh
{
    internal class CopyFolderRequestReader : qcrqy<gakck>
    {

        private MoveCopyFolderRequestReader moveCopyReader;

        public static CopyFolderRequestReader GetInstance(string elementName)
        {
            CopyFolderRequestReader instance = ishkr.iscur<CopyFolderRequestReader>(elementName);
            if (instance == null) {
                instance = new CopyFolderRequestReader(elementName);
                ishkr.tznpd(instance);
            }
            return instance;
        }
        public CopyFolderRequestReader(string elementName) : base (elementName)
        {

            // GetInstance(null) asks for the instance keyed by a null element name.
            // MoveFolderRequestReader requests the same key.
            moveCopyReader = MoveCopyFolderRequestReader.GetInstance(null);
        }

        public override void mtkvd(XmlReader reader, gakck request)
        {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    // The gakck request is accepted where qrwga is expected, so ToFolderId and
                    // FolderIds land directly in its fxukv and rbkff fields.
                    moveCopyReader.mtkvd(reader, request);
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

}
