/*
 * Link node that either holds a target node or reads the target's path from its own content, and
 * that resolves chains of links to a final node. wusdk resolves a single hop and stores the target
 * it finds. xjest follows further links for up to 20 hops and checks the final node with gpewr.
 * dxwdy and klvei throw fzvds when resolution fails.
 */
namespace grcdc {
  internal class xplmb : pvnus, jzawt, xtecu, System.Collections.Generic.IEnumerable<xtecu>, System.Collections.IEnumerable {

    public const string fqgtq = "Invalid link. TargetNode is unavailable";
    public const string wvbgn = "Link {0} Maximum {1} redirects exceeded.";

    private xtecu target;

    public xplmb(string name, xtecu target, xtecu parent = null, ecrjh provider = null, jpzxs attributes = null, mcied times = null, object tag = null) : base(name, grcdc.zxeln.gwtbo, parent, provider, attributes, false, times, tag) {
      this.target = target;
    }
    public xtecu dxwdy {
      get {
        kyjom resolved = xjest();
        if (!resolved.zmkbh) {
          throw new grcdc.fzvds(resolved.elios);
        }
        // Returns the stored direct target, which xjest's call to wusdk may just have filled, and
        // only once the whole chain has resolved; klvei returns the final node instead.
        return target;
      }
    }
    public xtecu klvei() {
      kyjom resolved = xjest();
      if (!resolved.zmkbh) {
        throw new grcdc.fzvds(resolved.elios);
      }
      return resolved.zwkfq;
    }
    public grcdc.kyjom wusdk() {
      if (target != null) {
        return grcdc.kyjom.okyjx(target);
      }
      // Reads the link's own content through ReadLinkContent, wrapped by gjnyd.jzprb with a key
      // that all instances share.
      grcdc.crhyx content = grcdc.gjnyd.jzprb<grcdc.hduvy, grcdc.crhyx>(ReadLinkContent, memoizeKey)(grcdc.hduvy.zjpzy);
      string targetPath = null;
      if (content != null) {
        using (System.IO.Stream stream = content.etqrp()) {
          // tpxuw.hklzr decodes the stream into the target path; a null stream leaves the path
          // null.
          targetPath = (stream != null) ? grcdc.tpxuw.hklzr(stream) : null;
        }
      }
      if (System.String.IsNullOrEmpty(targetPath)) {
        return grcdc.xplmb.tvtqh;
      }
      // The target found is stored, so later calls return it without re-reading content; the
      // provider must be an rsesy.
      target = ((grcdc.rsesy)mltkx).xtlog((grcdc.figwy)targetPath);
      if (target != null) {
        return grcdc.kyjom.okyjx(target);
      }
      return grcdc.xplmb.tvtqh;
    }
    public grcdc.kyjom xjest() {
      grcdc.kyjom result = wusdk();
      if (!result.zmkbh) {
        return result;
      }
      grcdc.xtecu node = result.zwkfq;
      // hops counts the links followed, starting at 1 for the direct target.
      int hops = 1;
      while (node.kccut) {
        grcdc.xplmb link = node as grcdc.xplmb;
        if (link != null) {
          // Resolve one hop without running the whole chain check again.
          grcdc.kyjom step = link.wusdk();
          if (!step.zmkbh) {
            return step;
          }
          node = step.zwkfq;
        } else {
          // Links that are not xplmb are followed through dxwdy, which may throw instead of
          // returning a failure.
          node = ((grcdc.jzawt)node).dxwdy;
        }
        hops++;
        // Fails only while a link is still pending at 20 hops; a loop of two links pointing at
        // each other reaches that count and returns the redirect error instead of spinning.
        if (node.kccut && hops == 20) {
          return grcdc.kyjom.atgtp(grcdc.xtexa.jtszp("Link {0} Maximum {1} redirects exceeded.", ppwcu, 20));
        }
      }
      // The final node that is not a link must pass gpewr, otherwise resolution fails with tvtqh.
      if (!node.gpewr()) {
        return grcdc.xplmb.tvtqh;
      }
      return grcdc.kyjom.okyjx(node);
    }
    protected override void hepay() {
      // Stores the target's path, encoded by tpxuw.akfio, as the link's content before the base
      // step; a failed resolution makes dxwdy throw fzvds first.
      cypdu(grcdc.crhyx.tusly(grcdc.tpxuw.akfio(dxwdy.tsopm)));
      base.hepay();
    }
    protected override bool jimjd(grcdc.xtecu node) {
      bool result = base.jimjd(node);
      // Re-resolves the direct target after the base step; the result is discarded, and only the
      // target it may store matters.
      wusdk();
      return result;
    }
    protected override grcdc.xtecu louwa(grcdc.jwudm parent) {
      // The copy receives the resolved target node rather than a path, and keeps the name,
      // attributes, times and tag.
      return new grcdc.xplmb(ppwcu, dxwdy, parent, mltkx, hbwjw, xynoo, etcel);
    }
    public static readonly grcdc.kyjom tvtqh = grcdc.kyjom.atgtp("Invalid link. TargetNode is unavailable");
    /// <summary>
    /// One GUID per process, shared by all xplmb instances.
    /// </summary>
    private static readonly System.Guid memoizeKey = System.Guid.NewGuid();
    private grcdc.crhyx ReadLinkContent(grcdc.hduvy key) {
      return dwlim(grcdc.itrlf.klmwm);
    }
  }
}
