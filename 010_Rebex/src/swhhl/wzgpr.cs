/*
 * A folder node built on covls with its type fixed to Folder. Child listing and adding go through
 * the node's provider (wvuww), not through local state. rptim and ppeko ask the provider for
 * folder or file children, and dvbzr checks the new node and then hands it to the provider's
 * gaboc.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;
namespace swhhl {
    internal class wzgpr: covls, nvojl, ntvjs, global::System.Collections.Generic.IEnumerable<ntvjs>, global::System.Collections.IEnumerable
    {
        public const string bphtb = "The node already has an existing parent  - ";
        public wzgpr(string name, nvojl parent = null, jqsat provider = null, NodeAttributes attributes = null, bool flag = false, NodeTimeInfo timeInfo = null, object tag = null): base(name, NodeType.Folder, parent, provider, attributes, flag, timeInfo, tag) {}
        public global::System.Collections.Generic.IEnumerable<nvojl> rptim() {
            return this.wvuww.rhcck<nvojl>((ntvjs)this, NodeType.Folder);
        }
        public global::System.Collections.Generic.IEnumerable<peupm> ppeko() {
            return this.wvuww.rhcck<peupm>((ntvjs)this, NodeType.File);
        }
        public virtual ntvjs dvbzr(ntvjs newNode) {
            if (newNode == null) {
                throw new global::System.ArgumentNullException("newNode");
            }
            // Compares references through object casts, so no overloaded == applies. Only a node
            // whose sxsph is exactly vmpsk.thhwv may be added; otherwise FileSystemException
            // carries the node's name.
            if ((object)newNode.sxsph != (object)vmpsk.thhwv) {
                throw new global::Rebex.IO.FileSystem.FileSystemException(bphtb + newNode.hlkku);
            }
            return this.wvuww.gaboc((ntvjs)this, newNode);
        }
        public jqsat joweu() {
            rrlru builder = new rrlru();
            return new qefsy(this, builder.Format<ProviderKey>(ProviderKey.Instance));
        }
        /// <summary>
        /// Recreates this folder under another parent, using its stored name, provider, attributes,
        /// flag, time info and tag.
        /// </summary>
        protected override ntvjs ukxye(nvojl parent) {
            return new wzgpr(((ntvjs)this).hlkku, parent, this.wvuww, this.wejgd, this.ghqgj, this.prsbp, this.nflor);
        }
        private class ProviderKey
        {
            public ProviderKey() {}
            public static readonly ProviderKey Instance = new ProviderKey();
        }
    }
}
