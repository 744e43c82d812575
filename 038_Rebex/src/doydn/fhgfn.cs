/*
 * A zckqy that also keeps a dqukd, rebuilt from dscdc once reading has finished.
 */
namespace doydn;
internal class fhgfn:zckqy {
private dqukd name;
public fhgfn() {}
public fhgfn(dqukd dn):base(dn.grkwq()) {
this.name=dn;
}
public dqukd hykgx {get {return name;}}
public override void zcczb() {
base.zcczb();
name=new dqukd(dscdc);
}
}
