/*
 * Wraps a link node as a ufqop, so it keeps its own path, parent and provider while every target
 * and resolution query goes straight to the wrapped link.
 */
namespace grcdc {
  internal class xdxla : ufqop, jzawt, xtecu, System.Collections.Generic.IEnumerable<xtecu>, System.Collections.IEnumerable {
    private readonly jzawt link;
    public xdxla(grcdc.jzawt link, figwy path, xtecu parent, ecrjh provider = null) : base(link, path, parent, provider) {
      this.link = link;
    }
    public xtecu dxwdy {
      get {
        return link.dxwdy;
      }
    }
    public xtecu klvei() {
      return link.klvei();
    }
    public grcdc.kyjom wusdk() {
      return link.wusdk();
    }
    public grcdc.kyjom xjest() {
      return link.xjest();
    }
  }
}
