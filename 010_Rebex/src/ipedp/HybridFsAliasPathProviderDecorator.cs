/*
 * Wraps a source and options through its base type, hands path handling in obtpl to yxeew.urmcb
 * with itself attached, and reports a fixed name.
 */
using Rebex.IO.FileSystem;
using Rebex;

namespace ipedp {
  class HybridFsAliasPathProviderDecorator : flbsp {
    const string DecoratorName="HybridFsAliasPathProviderDecorator";
    public HybridFsAliasPathProviderDecorator(rgcur source,fqqwn options):base(source,options){}
    public override string gkirx {
      get {
        // luvoo runs on every read, before rrwng is fetched.
        luvoo();
        return ytfry.anyva.rrwng;
      }
    }
    protected override hfqcw obtpl(hfqcw path, kkbzo mode) =>
      yxeew.urmcb(path,mode,this);
    public override string ToString() =>
      DecoratorName;
  }
}
