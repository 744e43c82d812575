/*
 * Models a file node by fixing the base node type to File, and can rebuild itself under a
 * different parent through cpiiz.
 */
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace draralor
{
    internal class grtof : tluvs, xnque, mjaeq, System.Collections.Generic.IEnumerable<mjaeq>, System.Collections.IEnumerable
    {
        public grtof(string name, arifr parentNode = null, vnyuc fsProvider = null, NodeAttributes attributes = null, NodeTimeInfo nodeTimeInfo = null, object context = null) : base(name, NodeType.File, parentNode, fsProvider, attributes, false, nodeTimeInfo, context)
        {
        }

        protected override mjaeq cpiiz(arifr parentNode)
        {
            // Passes this node's stored values positionally as name, provider, attributes, time
            // info and context, so only the parent differs.
            return new grtof(this.fdaag, parentNode, this.ceqlv, this.jjawc, this.mupyk, this.mccqt);
        }
    }
}
