/*
 * Wraps an inner node source and attaches handlers to three of its change events. Each handler
 * throws amsxd when the node involved in the change is a link (kccut true). xlgyz calls wntjb on
 * this instance and returns a new wrapper over the given source. aspbb removes the same three
 * handlers from xzuyl.
 */
using System;
using grcdc;
using p3rwz.z06r2.h40.hb7;
namespace grcdc
{
  /// <summary>
  /// Decorator that rejects changes involving link nodes (nodes where
  /// <see cref="xtecu.kccut" /> is true), i.e. attempts to change
  /// mount points.
  /// </summary>
  internal class bcapv : oifed
  {
    #region  Class Variables 

    private const string DecoratorName = "VfsProtectLinksDecorator";

    public const string rwmvl = "Could not change mount point (link)  - {0}.";
    #endregion

    #region  Constructors 

    public bcapv(ntajn inner)
            : base(inner)
    {
            // The handlers are attached to the wrapped source, so its change events reach the link
            // checks below.
            inner.kswre += OnNodeChange;
            inner.rmrly += OnNamedNodeChange;
            inner.lbjjs += OnNodePairChange;
    }
        #endregion

        #region Overrides

        public override ntajn xlgyz(ntajn inner)
        {
            this.wntjb();
            return new bcapv(inner);
        }

        public override string ToString()
        {
            return k.z(3446);
        }
        #endregion

        #region  Methods 

        /// <summary>
        /// The handlers are detached only when disposing is true; base.aspbb runs in both cases.
        /// </summary>
        protected override void aspbb(bool disposing)
        {
            if (disposing)
            {
                xzuyl.kswre -= OnNodeChange;

                xzuyl.lbjjs -= OnNodePairChange;

                xzuyl.rmrly -= OnNamedNodeChange;
            }

            base.aspbb(disposing);
        }

        /// <summary>
        /// For node-pair events only the first node of the tuple is checked; the second is not
        /// inspected.
        /// </summary>
        private void OnNodePairChange(object sender, mcgws<Tuple<xtecu, xtecu>> e)
        {VerifyNotLink(e.mxldx.Item1);}

        /// <summary>
        /// For name/node events the node is the second tuple item, and the string is ignored.
        /// </summary>
        private void OnNamedNodeChange(object sender, mcgws<Tuple<string, xtecu>> e)
        {VerifyNotLink(e.mxldx.Item2);}

        private void OnNodeChange(object sender, mcgws<xtecu> e)
        {
            xtecu oChildNode = e.mxldx;

            // A link for which xceuz returns true is allowed through; every other link is rejected
            // by VerifyNotLink.
            if (oChildNode.kccut && oChildNode.xceuz())
                return;

            VerifyNotLink(oChildNode);
        }

        private void VerifyNotLink(xtecu node)
        {
            // The exception message is formatted with the node's tsopm.yztuw.
            if (node.kccut)
            {
                throw new amsxd(
                  xtexa.pygjj(k.z(3421), node.tsopm.yztuw));
            }
        }
        #endregion
    }
}
