/*
 * A file node whose type is fixed to File with flag false; ukxye rebuilds it under a new parent
 * from this node's stored name, provider, attributes, time info and tag.
 */
using System.Collections.Generic;
using Rebex.IO.FileSystem;
namespace swhhl {
    internal class ibhfe: covls, peupm, ntvjs, global::System.Collections.Generic.IEnumerable<ntvjs>, global::System.Collections.IEnumerable
    {
        public ibhfe(string name, nvojl parent = null, jqsat provider = null, NodeAttributes attributes = null, NodeTimeInfo timeInfo = null, object tag = null): base(name, NodeType.File, parent, provider, attributes, false, timeInfo, tag) {}
        protected override ntvjs ukxye(nvojl parent) {
            return new ibhfe(((ntvjs)this).hlkku, parent, this.wvuww, this.wejgd, this.prsbp, this.nflor);
        }
    }
}
