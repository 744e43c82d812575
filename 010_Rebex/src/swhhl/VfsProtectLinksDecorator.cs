/*
 * Keeps link (mount point) nodes from being changed by subscribing to three node events of the
 * inner layer. Each handler throws FileSystemIsReadOnlyException when the node it checks is a
 * link. The subscriptions last until disposal. rletp calls riwhk and then wraps a new inner layer.
 */
namespace swhhl {
    using System;
    using Rebex.IO.FileSystem;

    /// <summary>
    /// A decorator that prevents link (mount point) nodes from being changed.
    /// </summary>
    internal class VfsProtectLinksDecorator : ddich {
        public const String LinkChangeErrorFormat = "Could not change mount point (link)  - {0}.";

        private const String DecoratorName = "VfsProtectLinksDecorator";

        public VfsProtectLinksDecorator(lynia inner)
            : base(inner) {
            // The same three handlers are removed in gjsfs, so these subscriptions and those
            // removals must stay in step.
            inner.siqbb += OnNodeEvent;
            inner.iasmt += OnNamedNodeEvent;
            inner.sdwpq += OnNodePairEvent;
        }

        public override lynia rletp(lynia inner) {
            riwhk();
            return new VfsProtectLinksDecorator(inner);
        }

        public override String ToString() {
            return DecoratorName;
        }

        #region IDisposable (protected)

        protected override void gjsfs(Boolean disposing) {
            if (disposing) {
                uqjgk.siqbb -= OnNodeEvent;
                uqjgk.sdwpq -= OnNodePairEvent;
                uqjgk.iasmt -= OnNamedNodeEvent;
            }
            base.gjsfs(disposing);
        }

        #endregion

        private void OnNodePairEvent(System.Object sender, zfupr<nmnsq<ntvjs, ntvjs>> e) {
            // Only xabiw in the pair is checked, so a link as the other node does not raise an
            // error.
            ThrowIfLink(e.Value.xabiw);
        }

        private void OnNamedNodeEvent(System.Object sender, zfupr<nmnsq<String, ntvjs>> e) {
            ThrowIfLink(e.Value.naawg);
        }

        private void OnNodeEvent(System.Object sender, zfupr<ntvjs> e) {
            ntvjs node = e.Value;
            // A link that passes waolr.oiscy is allowed through, and any other link throws below.
            if (node.tbypv && waolr.oiscy(node)) {
                return;
            }
            ThrowIfLink(node);
        }

        private void ThrowIfLink(ntvjs node) {
            if (node.tbypv) {
                throw new FileSystemIsReadOnlyException(uaoox.srcms(LinkChangeErrorFormat, node.cysun.ndqfp));
            }
        }
    }
}
