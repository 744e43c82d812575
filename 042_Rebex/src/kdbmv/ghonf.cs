/*
 * Parses sharing-metadata responses with two readers. SharingMetadataResponseReader fills a ryctv:
 * an EncryptedSharedFolderDataCollection becomes a zasah array built by
 * EncryptedSharedFolderDataReader, InvalidRecipients becomes a traks array built by
 * InvalidRecipientReader, and any other element or attribute node goes to a zhxsz reader.
 * EncryptedSharedFolderDataReader fills a zasah by passing each element node to an oqyzp reader.
 * Both readers are obtained through GetInstance, which returns what kyvmi.pzgoh holds for the name
 * or registers a new one with kyvmi.dzxae.
 */
using kcbec;

using System;

namespace kdbmv {
    internal class SharingMetadataResponseReader : wmkpm<ryctv> {
        /// <summary>
        /// Built once per instance with zhxsz.jhuyf(null), and used for every node this reader does
        /// not handle itself.
        /// </summary>
        private zhxsz responseReader;

        private EncryptedSharedFolderDataReader folderDataReader;

        private InvalidRecipientReader invalidRecipientReader;

        public static SharingMetadataResponseReader GetInstance(string elementName) {
            SharingMetadataResponseReader cached = kyvmi.pzgoh<SharingMetadataResponseReader>(elementName);
            SharingMetadataResponseReader result = cached;
            if ( result == null ) {
                result = new SharingMetadataResponseReader(elementName);
                kyvmi.dzxae(result);
            }
            return result;
        }

        public SharingMetadataResponseReader(string elementName) : base(elementName) {
            responseReader = zhxsz.jhuyf(null);
        }

        public override void acrsd(System.Xml.XmlReader reader, ryctv target) {
            // jxunj decides whether the reader is first advanced with yvdwq. The do-while body
            // then runs at least once and repeats while mnarx returns true, and yvdwq is also
            // called after a node whenever yqwke is set.
            bool started = jxunj(reader);
            if ( started ) {
                yvdwq(reader);
            }
            do {
                if ( (reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute) ) {
                    switch ( reader.LocalName ) {
                        case "EncryptedSharedFolderDataCollection": {
                            // The collection is read through its own subtree. Each
                            // EncryptedSharedFolderData child is parsed on a further nested
                            // subtree, and fwmup is then called with that name; other children add
                            // nothing.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            var folderData = new System.Collections.Generic.List<zasah>();
                            while ( biwiw(subtree) ) {
                                if ( reader.NodeType == System.Xml.XmlNodeType.Element ) {
                                    int match;
                                    if ( subtree.LocalName == "EncryptedSharedFolderData" ) {
                                        match = 0;
                                    }
                                    else {
                                        match = 1;
                                    }
                                    if ( match == 0 ) {
                                        folderDataReader = EncryptedSharedFolderDataReader.GetInstance("EncryptedSharedFolderData");
                                        folderData.Add(folderDataReader.weocm(subtree.ReadSubtree()));
                                        fwmup(reader, "EncryptedSharedFolderData");
                                    }
                                }
                                yvdwq(subtree);
                            }
                            // Replaces any earlier yakey. A collection with no matching children
                            // yields an empty array rather than null.
                            target.yakey = folderData.ToArray();
                            break;
                        }
                        case "InvalidRecipients": {
                            // Walked the same way as the folder-data collection, keeping only
                            // InvalidRecipient children in document order.
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            var recipients = new System.Collections.Generic.List<traks>();
                            while ( biwiw(subtree) ) {
                                if ( reader.NodeType == System.Xml.XmlNodeType.Element ) {
                                    int match;
                                    if ( subtree.LocalName == "InvalidRecipient" ) {
                                        match = 0;
                                    }
                                    else {
                                        match = 1;
                                    }
                                    if ( match == 0 ) {
                                        invalidRecipientReader = InvalidRecipientReader.GetInstance("InvalidRecipient");
                                        recipients.Add(invalidRecipientReader.weocm(subtree.ReadSubtree()));
                                        fwmup(reader, "InvalidRecipient");
                                    }
                                }
                                yvdwq(subtree);
                            }
                            // An empty InvalidRecipients element still sets eppsh, to a
                            // zero-length array.
                            target.eppsh = recipients.ToArray();
                            break;
                        }
                        default:
                            // Every other element or attribute node, including unknown ones, is
                            // handed to zhxsz with the same ryctv target.
                            responseReader.acrsd(reader, target);
                            break;
                    }
                }
                if ( yqwke ) {
                    yvdwq(reader);
                }
            } while ( mnarx(reader) );
        }
    }

    internal class EncryptedSharedFolderDataReader : wmkpm<zasah> {
        private oqyzp dataReader;

        public static EncryptedSharedFolderDataReader GetInstance(string elementName) {
            EncryptedSharedFolderDataReader cached = kyvmi.pzgoh<EncryptedSharedFolderDataReader>(elementName);
            EncryptedSharedFolderDataReader result = cached;
            if ( result == null ) {
                result = new EncryptedSharedFolderDataReader(elementName);
                kyvmi.dzxae(result);
            }
            return result;
        }

        public EncryptedSharedFolderDataReader(string elementName) : base(elementName) {
            // oqyzp.hyylk(null) is called once here, and the reader it returns is used for every
            // element this instance reads.
            dataReader = oqyzp.hyylk(null);
        }

        public override void acrsd(System.Xml.XmlReader reader, zasah target) {
            bool started = jxunj(reader);
            if ( started ) {
                yvdwq(reader);
            }
            do {
                // Only element nodes are handled here, not attribute nodes. Each one overwrites
                // jtwuc, so with several child elements the last ifzxd result is the one kept.
                if ( reader.NodeType == System.Xml.XmlNodeType.Element ) {
                    target.jtwuc = dataReader.ifzxd(reader);
                }
                if ( yqwke ) {
                    yvdwq(reader);
                }
            } while ( mnarx(reader) );
        }
    }
}
