/*
 * Turns a request element into a tgjwm object. FolderName texts under FolderNames become the
 * string array oktnj. A Mailbox child is read by a wgwdj serializer into kjbir. Every other
 * element or attribute goes to the qlqmm serializer that the constructor creates. GetSerializer
 * asks ydzdb.hoeuw for an instance under the element name, and only builds and registers one
 * through ydzdb.rfvip when that lookup gives null. wkzpt first lets dhxbx decide whether egilg
 * runs, then handles one node per pass of a do-while that clyfc controls.
 */
using System.Collections.Generic;
using System.Xml;
namespace olruh
{
    internal class CreateManagedFolderRequestSerializer : zbjej<tgjwm>
    {
        private qlqmm baseSerializer;
        /// <summary>
        /// Overwritten on each Mailbox element, so it holds whatever wgwdj.dmgbe returned most
        /// recently.
        /// </summary>
        private wgwdj mailboxSerializer;

        public static CreateManagedFolderRequestSerializer GetSerializer(string elementName)
        {
            CreateManagedFolderRequestSerializer serializer = ydzdb.hoeuw<CreateManagedFolderRequestSerializer>(elementName);
            // A null lookup result is the only case in which a new serializer is built, so
            // repeated calls with the same name do not call rfvip again unless hoeuw keeps
            // returning null.
            if (serializer == null)
            {
                serializer = new CreateManagedFolderRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public CreateManagedFolderRequestSerializer(string elementName): base(elementName)
        {
            // Created once per instance with a null argument; the default branch of wkzpt relies
            // on this field being set before any read.
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, tgjwm request)
        {
            if (dhxbx(reader))
            {
                egilg(reader);
            }
            do
            {
                // Only element and attribute nodes are matched by LocalName; any other node type
                // skips straight to the kbqdb step.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    switch (name)
                    {
                        case "FolderNames":
                            {
                                // FolderNames is walked through its own subtree reader, and ffiou
                                // advances it one node per pass.
                                XmlReader subtree = reader.ReadSubtree();
                                List<string> folderNames = new List<string>();
                                while (ffiou(subtree))
                                {
                                    if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "FolderName")
                                    {
                                        // Read steps from the FolderName start tag onto its child,
                                        // whose Value is the folder name text; names are collected
                                        // in document order.
                                        subtree.Read();
                                        string folderName = subtree.Value;
                                        folderNames.Add(folderName);
                                    }
                                    egilg(subtree);
                                }
                                // A new array is assigned even when no FolderName matched, so
                                // oktnj becomes empty rather than staying at its earlier value.
                                request.oktnj = folderNames.ToArray();
                            }
                            break;
                        case "Mailbox":
                            mailboxSerializer = wgwdj.dmgbe("Mailbox");
                            request.kjbir = mailboxSerializer.yfujs(reader.ReadSubtree());
                            // thsfv is given the same element name that was just read through the
                            // subtree.
                            thsfv(reader, "Mailbox");
                            break;
                        default:
                            baseSerializer.jbmic(reader, request);
                            break;
                    }
                }
                if (kbqdb)
                {
                    egilg(reader);
                }
            } while (clyfc(reader));
        }
    }
}
