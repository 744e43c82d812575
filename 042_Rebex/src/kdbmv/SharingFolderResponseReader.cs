/*
 * Reads a sharing-folder response into an nzztv. A SharingFolderId child is parsed by the tnusa
 * reader obtained from tnusa.tnqhv and stored in ywubq. Every other element or attribute node is
 * passed to a zhxsz reader created in the constructor. GetInstance returns what kyvmi.pzgoh holds
 * for the name, or a new instance registered with kyvmi.dzxae.
 */
using kcbec;

using System;

namespace kdbmv {
    internal class SharingFolderResponseReader : wmkpm<nzztv> {
        private zhxsz responseReader;
        private tnusa folderIdReader;

        public static SharingFolderResponseReader GetInstance(string elementName) {
            SharingFolderResponseReader cached = kyvmi.pzgoh<SharingFolderResponseReader>(elementName);
            SharingFolderResponseReader result = cached;
            if ( result == null ) {
                result = new SharingFolderResponseReader(elementName);
                kyvmi.dzxae(result);
            }
            return result;
        }

        public SharingFolderResponseReader(string elementName) : base(elementName) {
            responseReader = zhxsz.jhuyf(null);
        }

        public override void acrsd(System.Xml.XmlReader reader, nzztv target) {
            bool started = jxunj(reader);
            if ( started ) {
                yvdwq(reader);
            }
            do {
                if ( (reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute) ) {
                    int match;
                    if ( reader.LocalName == "SharingFolderId" ) {
                        match = 0;
                    }
                    else {
                        match = 1;
                    }
                    if ( match == 0 ) {
                        // Fetched again on every SharingFolderId, so the field keeps only the last
                        // reader returned.
                        folderIdReader = tnusa.tnqhv("SharingFolderId");
                        target.ywubq = folderIdReader.weocm(reader.ReadSubtree());
                        fwmup(reader, "SharingFolderId");
                    }
                    else {
                        // The same nzztv target goes to zhxsz.acrsd, so both readers write into
                        // one object.
                        responseReader.acrsd(reader, target);
                    }
                }
                if ( yqwke ) {
                    yvdwq(reader);
                }
            } while ( mnarx(reader) );
        }
    }
}
