/*
 * Wraps a provider and throws FileSystemIsReadOnlyException from its handlers on the inner
 * provider's KY, PY and YY events when the node involved has FG set. For KY, such a node is let
 * through when VEM.EE returns true. NW removes the handlers before the base disposes the inner
 * provider.
 */
using System;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
	internal class ZZM : EZM
	{
        /// <summary>
        /// Format string that ThrowIfMountPoint fills with node.UG.LE.
        /// </summary>
        public const string VX = "Could not change mount point (link)  - {0}.";

		public ZZM(QWN vfs)
			: base(vfs)
		{
            vfs.KY += this.OnCreatingNode;
			vfs.PY += this.OnCreatingLink;
			vfs.YY += this.OnMovingNode;
		}

	    public override QWN RB(QWN vfsProvider)
		{
            XEE();
            return new ZZM(vfsProvider);
		}

        protected override void NW(bool disposing)
		{
            if (disposing)
            {
                YOE.KY -= OnCreatingNode;
                YOE.YY -= OnMovingNode;
                YOE.PY -= OnCreatingLink;
            }
			base.NW(disposing);
		}

        private void OnMovingNode(object sender, QTN<Tuple<HN, HN>> e)
        {
            ThrowIfMountPoint(e.Q.Item1);
        }

        private void OnCreatingLink(object sender, QTN<Tuple<string, HN>> e)
        {
            ThrowIfMountPoint(e.Q.Item2);
        }

        private void OnCreatingNode(object sender, QTN<HN> e)
        {
            var node = e.Q;
            if (node.FG)
            {
                if (VEM.EE(node))
                    return;
            }
            ThrowIfMountPoint(node);
        }

        private void ThrowIfMountPoint(HN node)
        {
            if (node.FG)
                throw new FileSystemIsReadOnlyException(string.Format(VX, node.UG.LE));
        }
	}
}
