/*
 * A folder wrapper that passes the folder, a path, a parent and a provider to frwug, and forwards
 * its own folder calls to that inner folder.
 */
using System.Collections.Generic;
using Rebex.IO.FileSystem;
namespace swhhl {
    internal class xrill: frwug, nvojl, ntvjs, global::System.Collections.Generic.IEnumerable<ntvjs>, global::System.Collections.IEnumerable
    {
        private readonly nvojl innerFolder;
        public xrill(nvojl folder, ghgjg path, ntvjs parent, jqsat provider = null): base(folder, path, parent, provider) {
            this.innerFolder = folder;
        }
        public global::System.Collections.Generic.IEnumerable<nvojl> rptim() {
            return this.wvuww.rhcck<nvojl>((ntvjs)this.innerFolder, NodeType.Folder);
        }
        public global::System.Collections.Generic.IEnumerable<peupm> ppeko() {
            return this.wvuww.rhcck<peupm>((ntvjs)this.innerFolder, NodeType.File);
        }
        /// <summary>
        /// Adds the unwrapped node (waolr.anwqi) to the inner folder and discards that result. It
        /// returns the node the provider resolves at newNode's cysun path instead.
        /// </summary>
        public ntvjs dvbzr(ntvjs newNode) {
            this.innerFolder.dvbzr(waolr.anwqi(newNode));
            return ((srpsr)this.wvuww).aznbu(((ntvjs)newNode).cysun);
        }
        public jqsat joweu() {
            return this.innerFolder.joweu();
        }
    }
}
