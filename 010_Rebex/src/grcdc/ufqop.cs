/*
 * Base for nodes that wrap another xtecu under their own path, parent and provider. Kind, flags,
 * enumeration and notifications come from the inner node, while path-based queries and most
 * operations go to the provider, with the wrapper itself as the argument. The static wynfk chooses
 * the concrete wrapper for a node's kind from a factory table, unwrapping an existing wrapper
 * first so that wrappers do not stack. fylad marks the path stale, and tsopm recomputes it from
 * the provider on its next read.
 */
namespace grcdc {
  internal abstract class ufqop : xtecu, System.Collections.Generic.IEnumerable<xtecu>, System.Collections.IEnumerable, yycgl, jtqgw, System.IEquatable<ufqop> {

    private readonly xtecu parent;

    private readonly yycgl notifier;

    private readonly jtqgw wrapper;
    private readonly xtecu inner;

    private readonly ecrjh provider;

    private bool pathInvalidated;
    private figwy path;

    private object tag;

    static ufqop() {
      // Maps each node kind to its wrapper's constructor; the node is cast with as, so a
      // mismatched type arrives as null (for xdxla the base constructor then throws
      // ArgumentNullException).
      factories = new System.Collections.Generic.Dictionary<grcdc.zxeln, System.Func<xtecu, figwy, xtecu, ecrjh, xtecu>>() {
        { zxeln.sikde, (xtecu node, figwy nodePath, xtecu nodeParent, ecrjh nodeProvider) => new wwwdj(node as jwudm, nodePath, nodeParent, nodeProvider) },
        { zxeln.xolff, (xtecu node, figwy nodePath, xtecu nodeParent, ecrjh nodeProvider) => new ebxtz(node as rojik, nodePath, nodeParent, nodeProvider) },
        { zxeln.gwtbo, (xtecu node, figwy nodePath, xtecu nodeParent, ecrjh nodeProvider) => new xdxla(node as jzawt, nodePath, nodeParent, nodeProvider) }
      };
    }

    protected ufqop(grcdc.xtecu inner, figwy path, xtecu parent, ecrjh provider) {
      if (inner == null) {
        throw new System.ArgumentNullException("Seelo");
      }
      if (path == null) {
        throw new System.ArgumentNullException("Wmped");
      }
      this.inner = inner;
      sejlp = path;
      this.parent = parent;
      // Without an explicit provider the parent's is inherited; with both null this line throws
      // NullReferenceException.
      this.provider = provider ?? parent.mltkx;
      // Notifications go to the inner node when it implements yycgl, otherwise to the dpnfq.advep
      // fallback, so the forwarding methods need no null check.
      notifier = inner as yycgl ?? grcdc.dpnfq.advep;
      // Null when inner is not itself a wrapper; jguae and bjglx check for that.
      wrapper = inner as jtqgw;
      pathInvalidated = false;
    }
    public figwy sejlp {
      get {
        return path;
      }
      private set {
        path = value;
      }
    }
    public xtecu bokom {
      get {
        return parent;
      }
    }
    public bool Equals(grcdc.ufqop other) {
      if ((object)other == null) {
        return false;
      }
      if (object.ReferenceEquals(this, other)) {
        return true;
      }
      // Two wrappers are equal when their cached paths are equal; this overload does not compare
      // runtime types.
      return object.Equals(sejlp, other.sejlp);
    }

    public void fhpgh() {
      notifier.fhpgh();
    }
    public void olqew() {
      notifier.olqew();
    }
    public void jhdcz(ecrjh target) {
      notifier.jhdcz(target);
    }
    public void fylad() {
      // Marks the cached path stale before forwarding, so the next tsopm read rebuilds it through
      // the provider.
      pathInvalidated = true;
      notifier.fylad();
    }

    public System.Collections.Generic.IEnumerator<xtecu> GetEnumerator() {
      return inner.GetEnumerator();
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return ((System.Collections.IEnumerable)inner).GetEnumerator();
    }
    public ecrjh mltkx {
      get {
        return provider;
      }
    }
    public string ywfwf {
      get {
        return provider.bilqk;
      }
    }
    public string ppwcu {
      // ppwcu, xxpsq and tlwpb read sejlp directly, so unlike tsopm they do not refresh a path
      // marked stale.
      get {
        return sejlp.nokvn;
      }
    }
    public string xxpsq {
      get {
        return sejlp.iyrrd;
      }
    }
    public figwy tsopm {
      get {
        // The flag is cleared before ewynh runs, so if ewynh throws, the old path stays and no
        // recomputation happens until the next fylad.
        bool invalidated = pathInvalidated;
        if (invalidated) {
          pathInvalidated = false;
          sejlp = mltkx.ewynh(this);
        }
        return sejlp;
      }
    }
    public grcdc.zxeln jeanm {
      get {
        return inner.jeanm;
      }
    }
    public xtecu ejvae {
      get {
        return bokom;
      }
    }
    public bool cytuh {
      get {
        return inner.cytuh;
      }
    }
    public bool tlwpb {
      get {
        return sejlp.wwvtt;
      }
    }
    public bool ztjqq {
      get {
        return inner.ztjqq;
      }
    }
    public bool kccut {
      get {
        return inner.kccut;
      }
    }
    public long wkugp {
      get {
        return mltkx.hzstr(this);
      }
    }
    public jpzxs hbwjw {
      get {
        return mltkx.eiquc(this);
      }
    }
    public mcied xynoo {
      get {
        return mltkx.vyxpf(this);
      }
    }
    public bool mxzhb {
      get {
        // Negation of gpewr, which asks the provider about this node.
        return !gpewr();
      }
    }
    public object etcel {
      get {
        return tag;
      }
      set {
        tag = value;
      }
    }
    public System.Collections.Generic.IEnumerable<xtecu> jbdex() {
      return mltkx.ypgba<xtecu>(this, grcdc.zxeln.eefka);
    }
    public System.Collections.Generic.IEnumerable<xtecu> cojaj(grcdc.zxeln kind) {
      return mltkx.ypgba<xtecu>(this, kind);
    }
    public grcdc.crhyx dwlim(grcdc.itrlf mode) {
      return mltkx.rgdwe(this, mode);
    }
    public grcdc.xtecu wemla() {
      // Hands the parent as well as this node to the provider's xyofy.
      return mltkx.xyofy(bokom, this);
    }
    public grcdc.xtecu vbylw() {
      return mltkx.exwmd(this);
    }
    public grcdc.xtecu kbbww(string name) {
      return mltkx.dcddu(this, name);
    }
    public grcdc.xtecu wnabk(grcdc.xtecu target) {
      return mltkx.tiwcg(this, target);
    }
    public grcdc.xtecu djtij(grcdc.xtecu target) {
      return mltkx.tzwuu(this, target);
    }
    public grcdc.xtecu cypdu(grcdc.crhyx content) {
      return mltkx.ghmme(this, content);
    }
    public grcdc.xtecu jlabb(grcdc.jpzxs attributes) {
      return mltkx.bcrdh(this, attributes);
    }
    public grcdc.xtecu aewrv(grcdc.mcied times) {
      return mltkx.vgxjq(this, times);
    }
    public bool gpewr() {
      // Throws InvalidCastException when the provider is not an rsesy.
      return ((grcdc.rsesy)mltkx).ztxuw(this);
    }
    public grcdc.xtecu cozfk(grcdc.jwudm newParent) {
      return this;
    }
    public bool uotxn(System.Func<xtecu, bool> predicate) {
      return inner.uotxn(predicate);
    }
    public figwy yipgp() {
      return hxnan.kakhp(this);
    }
    public grcdc.vwbjm jguae {
      get {
        if (wrapper != null) {
          return wrapper.jguae;
        }
        return null;
      }
    }
    public grcdc.xtecu bjglx() {
      // When inner is a wrapper its bjglx is used, which for nested ufqop wrappers recurses until
      // an inner node that is not a jtqgw is reached.
      if (wrapper != null) {
        return wrapper.bjglx();
      }
      return inner;
    }
    public grcdc.xtecu kqenp() {
      // Unlike bjglx, returns only the directly wrapped node, even if it is a wrapper itself.
      return inner;
    }
    public override bool Equals(object obj) {
      if (obj == null) {
        return false;
      }
      if ((object)this == obj) {
        return true;
      }
      // Requires identical runtime types, so wrappers of different kinds at the same path are
      // unequal here.
      if (obj.GetType() != GetType()) {
        return false;
      }
      return Equals((ufqop)obj);
    }
    public override string ToString() {
      return grcdc.xtexa.jtszp("{0} {1}", sejlp, jeanm);
    }
    public override int GetHashCode() {
      // The hash comes from the cached path, matching what Equals compares.
      return sejlp != null ? sejlp.GetHashCode() : 0;
    }
    public static bool operator ==(grcdc.ufqop left, grcdc.ufqop right) {
      return object.Equals(left, right);
    }
    public static bool operator !=(grcdc.ufqop left, grcdc.ufqop right) {
      return !object.Equals(left, right);
    }

    public static grcdc.xtecu wynfk(grcdc.xtecu node, figwy path, xtecu parent, ecrjh provider, bool force = false) {
      if (node == null) {
        throw new System.ArgumentNullException("alkciknanlipldcndeoa);");
      }
      if (path == null) {
        throw new System.ArgumentNullException("Wmped");
      }
      // Uses figwy's == against the root path; the root cannot be wrapped.
      var isRootPath = path == figwy.jhiaq;
      if (isRootPath) {
        throw new System.ArgumentException("Wmped");
      }
      // Without force, a node already at the requested path is returned as is.
      if (!force && node.tsopm == path) {
        return node;
      }
      var nodeWrapper = node as jtqgw;
      // An existing wrapper is replaced by its innermost node so that wrappers do not nest.
      var delegateObject = nodeWrapper != null
        ? nodeWrapper.bjglx()
        : node;
      // A kind other than the three in the table makes the dictionary lookup throw
      // KeyNotFoundException.
      return factories[node.jeanm].Invoke(delegateObject, path, parent, provider);
    }

    public grcdc.egrue uncxk {
      get {
        return inner.uncxk;
      }
    }

    private static readonly System.Collections.Generic.Dictionary<grcdc.zxeln, System.Func<xtecu, figwy, xtecu, ecrjh, xtecu>> factories;
  }

}
