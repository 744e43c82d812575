/*
 * Exposes a lazily built inner virtual file system as a node-based file system. Most interface
 * members and every event are passed straight to the inner instance, while the public methods turn
 * NodePath and string paths into the inner path type and turn inner nodes back into NodeBase
 * objects. The inner instance is created on first access through qvbpp, by a factory that also
 * sets its fojxa to this wrapper. Static factories build that inner system from a drive name and
 * settings, from a mounted layout, from an existing wwtzl, or from a read-only or read-write
 * provider. In the provider case, a pending record in shared static state lets the provider's root
 * directory be linked back to the new wrapper while it is being built. The notifier, feature
 * object and provider are created on demand and kept in holders, and disposal disposes the inner
 * system and any notifier that was created.
 */
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace sjqkt {
 internal sealed class jyykh:iylxz, wwtzl, ftkuq, gbwxv, ylroc, IDisposable, yopcn, rmsxd {
  /// <summary>
  /// Message of the FileSystemException that GetRootDirectory throws when the provider returns no
  /// root directory.
  /// </summary>
  internal const string uexgl="Root directory is null. Method VirtualReadOnlyRFileSystemImplementor.CreateRootDirectory should return valid root.";
  internal const string ctemd="One of the methods ConvertToRFileSystem/CreateReadOnlyFileSystem must be called only once for every instance of the implementor.";
  private const string DisplayName="RFileSystem";
  /// <summary>
  /// Separate key types, passed to Format, keep mounted-drive and standard-drive name generation
  /// distinct.
  /// </summary>
  private static readonly ategr mountedDriveKey;
  private static readonly zjwkz standardDriveKey;
  /// <summary>
  /// Shared generator that lawee, npvkk and wmjxu call with one of the two marker keys to get a
  /// drive name when the caller supplies none.
  /// </summary>
  private static readonly IValueFormatter driveNameGenerator;
  /// <summary>
  /// Static, so one pending slot is shared by every instance. It is read and written only through
  /// oyned.
  /// </summary>
  private static readonly kdarw<sqxqz>pendingInitialization;
  /// <summary>
  /// Passed as the key alongside OnDispose to poodf.sapbz when Dispose runs.
  /// </summary>
  private readonly Guid instanceId;
  private readonly jvkis<FileSystemNotifier>notifierHolder;
  private readonly jvkis<fmoea>featureHolder;
  /// <summary>
  /// Filled on the first read of qvbpp. Every forwarded member, event accessor and DisposeCore
  /// reads qvbpp, so whichever of them runs first also runs the factory.
  /// </summary>
  private readonly Lazy<wwtzl>innerFileSystem;
  private readonly jvkis<FileSystemProvider>providerHolder;
  /// <summary>
  /// Exposed as avqct. The constructors store the value returned by rqwzr, taken from either the
  /// default settings or the caller's settings.
  /// </summary>
  private FileSystemProviderSettings settings;
  static jyykh() {
   mountedDriveKey=new ategr();
   standardDriveKey=new zjwkz();
   driveNameGenerator=new raerp();
   pendingInitialization=new kdarw<sqxqz>();
  }
  /// <summary>
  /// Only captures the factory and does not run it, so the inner file system is not created until
  /// first use. A null provider is replaced by an eigxn that reaches this instance through a Lazy
  /// rather than taking it directly.
  /// </summary>
  internal jyykh(Func<wwtzl>vfsProviderFunc, FileSystemProvider provider) {
   if(vfsProviderFunc==null) {
    throw new ArgumentNullException("vfsProviderFunc");
   }
   // The factory's result has its fojxa pointed at this wrapper before it is returned, so the
   // inner system can reach the object in front of it. budig, Wrap and FromProvider all produce
   // their wrappers through this path.
   innerFileSystem=new Lazy<wwtzl>(() => {
    wwtzl inner=vfsProviderFunc();
    ((ftkuq)inner).fojxa=(object)this;
    return inner;
   });
   featureHolder=new jvkis<fmoea>();
   notifierHolder=new jvkis<FileSystemNotifier>();
   instanceId=Guid.NewGuid();
   providerHolder=new jvkis<FileSystemProvider>();
   providerHolder.clusm(provider??new eigxn(new Lazy<jyykh>(() => this)));
   // Starts from the default settings. The three-argument constructor overwrites this value after
   // the chained call returns.
   avqct=FileSystemProviderSettings.Default.rqwzr();
  }
  /// <summary>
  /// The chained two-argument constructor runs first, so the default settings are already stored
  /// when the null check here throws.
  /// </summary>
  internal jyykh(Func<wwtzl>vfsProviderFunc, FileSystemProvider provider, FileSystemProviderSettings settings):this(vfsProviderFunc, provider) {
   if(settings==null) {
    throw new ArgumentNullException("settings");
   }
   avqct=settings.rqwzr();
  }
  /// <summary>
  /// Read from the inner system's pjpqy. ToInternalPath uses it as the first part of every internal
  /// path, so reading it creates the inner system if needed.
  /// </summary>
  public string irsvj {
   get {
    return ((ftkuq)qvbpp).pjpqy;
   }
  }
  internal wwtzl qvbpp {
   get {
    return innerFileSystem.Value;
   }
  }
  /// <summary>
  /// Builds a notifier when the holder reads null and offers it with a predicate that accepts only
  /// while the current value is null. It then returns the holder's value rather than the local
  /// object, so a caller gets whichever notifier the holder kept.
  /// </summary>
  internal FileSystemNotifier ryvva {
   get {
    if(notifierHolder.cdsul==null) {
     FileSystemNotifier notifier=new FileSystemNotifier(this);
     notifierHolder.ripui(notifier, (current, candidate) =>current==null);
    }
    return notifierHolder.cdsul;
   }
  }
  public FileSystemProviderSettings avqct {
   get {
    return settings;
   }
   private set {
    settings=value;
   }
  }
  /// <summary>
  /// Read-once slot: the getter returns the pending record and clears it, so a second read returns
  /// null until a new value is set. FromProvider sets the slot before fetching the provider's root
  /// and clears it again in a finally block.
  /// </summary>
  internal static sqxqz oyned {
   get {
    sqxqz pending=pendingInitialization.ruiok;
    pendingInitialization.ruiok=(sqxqz)null;
    return pending;
   }
   set {
    pendingInitialization.ruiok=value;
   }
  }
  /// <summary>
  /// The constructor places a non-null provider in the holder. The eigxn fallback here is built
  /// only when the holder reads null, and it uses the same keep-only-if-empty predicate as the
  /// notifier.
  /// </summary>
  internal FileSystemProvider cizep {
   get {
    if(providerHolder.cdsul==null) {
     providerHolder.ripui((FileSystemProvider)new eigxn(new Lazy<jyykh>(GetSelf)), (current, candidate) =>current==null);
    }
    return providerHolder.cdsul;
   }
   set {
    providerHolder.clusm(value);
   }
  }
  /// <summary>
  /// Built once on demand from a sugkw over the inner system, following the same keep-if-empty
  /// pattern as the notifier.
  /// </summary>
  fmoea rmsxd.tbwrd {
   get {
    if(featureHolder.cdsul==null) {
     fmoea feature=ifanl.pwrww(new sugkw(qvbpp));
     featureHolder.ripui(feature, (current, candidate) =>current==null);
    }
    return featureHolder.cdsul;
   }
  }
  /// <summary>
  /// From here on, interface members pass their arguments unchanged to the inner system, cast to
  /// the interface being implemented. Nothing is checked or translated at this layer.
  /// </summary>
  T gbwxv.bnzbg<T>(object owner, string key) {
   return ((gbwxv)qvbpp).bnzbg<T>(owner, key);
  }
  void gbwxv.ewstz<T>(object owner, string key, T value) {
   ((gbwxv)qvbpp).ewstz<T>(owner, key, value);
  }
  tgzxp ylroc.wgtli(string name, jmdqe directory, akaso options) {
   return ((ylroc)qvbpp).wgtli(name, directory, options);
  }
  cvtbz ylroc.ecyga(string name, jmdqe directory, akaso options) {
   return ((ylroc)qvbpp).ecyga(name, directory, options);
  }
  jmdqe ylroc.ooxxd(string name, jmdqe directory, akaso options) {
   return ((ylroc)qvbpp).ooxxd(name, directory, options);
  }
  IEnumerable<atzyw> yopcn.efzac(IEnumerable<kpyfk>paths) {
   return ((yopcn)qvbpp).efzac(paths);
  }
  IEnumerable<TNode> yopcn.hrwjv<TNode>(IEnumerable<kpyfk>paths) {
   return ((yopcn)qvbpp).hrwjv<TNode>(paths);
  }
  atzyw yopcn.huirn(kpyfk path) {
   return ((yopcn)qvbpp).huirn(path);
  }
  TNode yopcn.wyvno<TNode>(kpyfk path) {
   return ((yopcn)qvbpp).wyvno<TNode>(path);
  }
  bool yopcn.gclwv(kpyfk path) {
   return ((yopcn)qvbpp).gclwv(path);
  }
  bool yopcn.bfwov(atzyw node) {
   return ((yopcn)qvbpp).bfwov(node);
  }
  string ftkuq.pjpqy {
   get {
    return ((ftkuq)qvbpp).pjpqy;
   }
  }
  dulfy ftkuq.vtiyi {
   get {
    return ((ftkuq)qvbpp).vtiyi;
   }
  }
  object ftkuq.fojxa {
   get {
    return ((ftkuq)qvbpp).fojxa;
   }
   set {
    ((ftkuq)qvbpp).fojxa=value;
   }
  }
  jmdqe yopcn.axkal() {
   return ((yopcn)qvbpp).axkal();
  }
  atzyw ftkuq.wtipf(atzyw first, atzyw second) {
   return ((ftkuq)qvbpp).wtipf(first, second);
  }
  atzyw ftkuq.lomcb(kpyfk first, atzyw second) {
   return ((ftkuq)qvbpp).lomcb(first, second);
  }
  atzyw ftkuq.ggjnx(atzyw node, string name) {
   return ((ftkuq)qvbpp).ggjnx(node, name);
  }
  atzyw ftkuq.ahdbm(kpyfk path, string name) {
   return ((ftkuq)qvbpp).ahdbm(path, name);
  }
  atzyw ftkuq.ywkxb(atzyw first, atzyw second) {
   return ((ftkuq)qvbpp).ywkxb(first, second);
  }
  atzyw ftkuq.juqqo(atzyw first, kpyfk second) {
   return ((ftkuq)qvbpp).juqqo(first, second);
  }
  atzyw ftkuq.jeaxf(kpyfk first, atzyw second) {
   return ((ftkuq)qvbpp).jeaxf(first, second);
  }
  atzyw ftkuq.xuuwm(atzyw first, atzyw second) {
   return ((ftkuq)qvbpp).xuuwm(first, second);
  }
  atzyw ftkuq.ghqoy(kpyfk first, kpyfk second) {
   return ((ftkuq)qvbpp).ghqoy(first, second);
  }
  atzyw ftkuq.wigdn(kpyfk first, atzyw second) {
   return ((ftkuq)qvbpp).wigdn(first, second);
  }
  atzyw ftkuq.gnkuv(atzyw first, kpyfk second) {
   return ((ftkuq)qvbpp).gnkuv(first, second);
  }
  atzyw ftkuq.tarnp(atzyw node) {
   return ((ftkuq)qvbpp).tarnp(node);
  }
  atzyw ftkuq.wwpjs(kpyfk path) {
   return ((ftkuq)qvbpp).wwpjs(path);
  }
  NodeContent ftkuq.acumm(kpyfk path, NodeContentParameters parameters) {
   return ((ftkuq)qvbpp).acumm(path, parameters);
  }
  NodeContent ftkuq.cebkl(atzyw node, NodeContentParameters parameters) {
   return ((ftkuq)qvbpp).cebkl(node, parameters);
  }
  atzyw ftkuq.uzolq(kpyfk path, NodeContent content) {
   return ((ftkuq)qvbpp).uzolq(path, content);
  }
  atzyw ftkuq.voxwb(atzyw node, NodeContent content) {
   return ((ftkuq)qvbpp).voxwb(node, content);
  }
  atzyw ftkuq.pkghe(atzyw node, NodeAttributes attributes) {
   return ((ftkuq)qvbpp).pkghe(node, attributes);
  }
  atzyw ftkuq.tyhni(kpyfk path, NodeAttributes attributes) {
   return ((ftkuq)qvbpp).tyhni(path, attributes);
  }
  long ftkuq.tfjac(atzyw node) {
   return ((ftkuq)qvbpp).tfjac(node);
  }
  long ftkuq.vlgff(kpyfk path) {
   return ((ftkuq)qvbpp).vlgff(path);
  }
  NodeAttributes ftkuq.uscng(atzyw node) {
   return ((ftkuq)qvbpp).uscng(node);
  }
  NodeAttributes ftkuq.bzbhg(kpyfk path) {
   return ((ftkuq)qvbpp).bzbhg(path);
  }
  NodeTimeInfo ftkuq.lwhdc(atzyw node) {
   return ((ftkuq)qvbpp).lwhdc(node);
  }
  NodeTimeInfo ftkuq.prrak(kpyfk path) {
   return ((ftkuq)qvbpp).prrak(path);
  }
  atzyw ftkuq.xqbbf(atzyw node, NodeTimeInfo timeInfo) {
   return ((ftkuq)qvbpp).xqbbf(node, timeInfo);
  }
  atzyw ftkuq.betdp(kpyfk path, NodeTimeInfo timeInfo) {
   return ((ftkuq)qvbpp).betdp(path, timeInfo);
  }
  IEnumerable<TNode> ftkuq.lbwgt<TNode>(atzyw parent, NodeType nodeType) {
   return ((ftkuq)qvbpp).lbwgt<TNode>(parent, nodeType);
  }
  IEnumerable<TNode> ftkuq.eqcib<TNode>(kpyfk parentPath, NodeType nodeType) {
   return ((ftkuq)qvbpp).eqcib<TNode>(parentPath, nodeType);
  }
  kpyfk ftkuq.xmcob(atzyw node) {
   return ((ftkuq)qvbpp).xmcob(node);
  }
  /// <summary>
  /// Each event accessor adds or removes the handler directly on the inner system, so the inner
  /// system raises the handlers with its own event data. Subscribing alone forces the inner system
  /// to be created.
  /// </summary>
  event EventHandler<vwgpy<object>> wwtzl.tlqof {
   add {
    qvbpp.tlqof+=value;
   }
   remove {
    qvbpp.tlqof-=value;
   }
  }
  event EventHandler<ValueEventArgs<jmdqe>> wwtzl.rkyck {
   add {
    qvbpp.rkyck+=value;
   }
   remove {
    qvbpp.rkyck-=value;
   }
  }
  event EventHandler<ValueEventArgs<jmdqe>> wwtzl.jdecz {
   add {
    qvbpp.jdecz+=value;
   }
   remove {
    qvbpp.jdecz-=value;
   }
  }
  event EventHandler<vwgpy<IEnumerable<kpyfk>>> wwtzl.atnbc {
   add {
    qvbpp.atnbc+=value;
   }
   remove {
    qvbpp.atnbc-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<IEnumerable<kpyfk>, IEnumerable<atzyw>>>> wwtzl.glnmj {
   add {
    qvbpp.glnmj+=value;
   }
   remove {
    qvbpp.glnmj-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<IEnumerable<kpyfk>, IEnumerable<atzyw>>>> wwtzl.vqenk {
   add {
    qvbpp.vqenk+=value;
   }
   remove {
    qvbpp.vqenk-=value;
   }
  }
  event EventHandler<vwgpy<kpyfk>> wwtzl.cjsfe {
   add {
    qvbpp.cjsfe+=value;
   }
   remove {
    qvbpp.cjsfe-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<kpyfk, atzyw>>> wwtzl.aouiu {
   add {
    qvbpp.aouiu+=value;
   }
   remove {
    qvbpp.aouiu-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<kpyfk, atzyw>>> wwtzl.qprzh {
   add {
    qvbpp.qprzh+=value;
   }
   remove {
    qvbpp.qprzh-=value;
   }
  }
  event EventHandler<vwgpy<atzyw>> wwtzl.ahtwx {
   add {
    qvbpp.ahtwx+=value;
   }
   remove {
    qvbpp.ahtwx-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, bool>>> wwtzl.pbowb {
   add {
    qvbpp.pbowb+=value;
   }
   remove {
    qvbpp.pbowb-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, bool>>> wwtzl.shgns {
   add {
    qvbpp.shgns+=value;
   }
   remove {
    qvbpp.shgns-=value;
   }
  }
  event EventHandler<vwgpy<atzyw>> wwtzl.gtlyt {
   add {
    qvbpp.gtlyt+=value;
   }
   remove {
    qvbpp.gtlyt-=value;
   }
  }
  event EventHandler<ValueEventArgs<atzyw>> wwtzl.fcnfl {
   add {
    qvbpp.fcnfl+=value;
   }
   remove {
    qvbpp.fcnfl-=value;
   }
  }
  event EventHandler<ValueEventArgs<atzyw>> wwtzl.beqiv {
   add {
    qvbpp.beqiv+=value;
   }
   remove {
    qvbpp.beqiv-=value;
   }
  }
  event EventHandler<vwgpy<Tuple<string, atzyw>>> wwtzl.oibhk {
   add {
    qvbpp.oibhk+=value;
   }
   remove {
    qvbpp.oibhk-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<string, atzyw>>> wwtzl.fkdlm {
   add {
    qvbpp.fkdlm+=value;
   }
   remove {
    qvbpp.fkdlm-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, atzyw>>> wwtzl.lgzol {
   add {
    qvbpp.lgzol+=value;
   }
   remove {
    qvbpp.lgzol-=value;
   }
  }
  event EventHandler<vwgpy<atzyw>> wwtzl.ghhpy {
   add {
    qvbpp.ghhpy+=value;
   }
   remove {
    qvbpp.ghhpy-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, kpyfk>>> wwtzl.smgss {
   add {
    qvbpp.smgss+=value;
   }
   remove {
    qvbpp.smgss-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, kpyfk>>> wwtzl.rdtql {
   add {
    qvbpp.rdtql+=value;
   }
   remove {
    qvbpp.rdtql-=value;
   }
  }
  event EventHandler<vwgpy<Tuple<atzyw, atzyw>>> wwtzl.ruifb {
   add {
    qvbpp.ruifb+=value;
   }
   remove {
    qvbpp.ruifb-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<kpyfk, atzyw, atzyw>>> wwtzl.jtzxy {
   add {
    qvbpp.jtzxy+=value;
   }
   remove {
    qvbpp.jtzxy-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, atzyw>>> wwtzl.jattz {
   add {
    qvbpp.jattz+=value;
   }
   remove {
    qvbpp.jattz-=value;
   }
  }
  event EventHandler<vwgpy<Tuple<atzyw, atzyw>>> wwtzl.zdzoa {
   add {
    qvbpp.zdzoa+=value;
   }
   remove {
    qvbpp.zdzoa-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, atzyw>>> wwtzl.cvxrh {
   add {
    qvbpp.cvxrh+=value;
   }
   remove {
    qvbpp.cvxrh-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, atzyw>>> wwtzl.vkygn {
   add {
    qvbpp.vkygn+=value;
   }
   remove {
    qvbpp.vkygn-=value;
   }
  }
  event EventHandler<vwgpy<atzyw>> wwtzl.gpzzm {
   add {
    qvbpp.gpzzm+=value;
   }
   remove {
    qvbpp.gpzzm-=value;
   }
  }
  event EventHandler<ValueEventArgs<atzyw>> wwtzl.juxzk {
   add {
    qvbpp.juxzk+=value;
   }
   remove {
    qvbpp.juxzk-=value;
   }
  }
  event EventHandler<ValueEventArgs<atzyw>> wwtzl.lckym {
   add {
    qvbpp.lckym+=value;
   }
   remove {
    qvbpp.lckym-=value;
   }
  }
  event EventHandler<vwgpy<Tuple<atzyw, NodeContent>>> wwtzl.ozvro {
   add {
    qvbpp.ozvro+=value;
   }
   remove {
    qvbpp.ozvro-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, NodeContent>>> wwtzl.dvvzg {
   add {
    qvbpp.dvvzg+=value;
   }
   remove {
    qvbpp.dvvzg-=value;
   }
  }
  event EventHandler<ValueEventArgs<atzyw>> wwtzl.jartx {
   add {
    qvbpp.jartx+=value;
   }
   remove {
    qvbpp.jartx-=value;
   }
  }
  event EventHandler<vwgpy<Tuple<atzyw, NodeAttributes>>> wwtzl.gapbw {
   add {
    qvbpp.gapbw+=value;
   }
   remove {
    qvbpp.gapbw-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, NodeAttributes>>> wwtzl.mtkgl {
   add {
    qvbpp.mtkgl+=value;
   }
   remove {
    qvbpp.mtkgl-=value;
   }
  }
  event EventHandler<ValueEventArgs<atzyw>> wwtzl.ymcve {
   add {
    qvbpp.ymcve+=value;
   }
   remove {
    qvbpp.ymcve-=value;
   }
  }
  event EventHandler<vwgpy<Tuple<atzyw, string>>> wwtzl.svsfc {
   add {
    qvbpp.svsfc+=value;
   }
   remove {
    qvbpp.svsfc-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, string, object>>> wwtzl.dskmv {
   add {
    qvbpp.dskmv+=value;
   }
   remove {
    qvbpp.dskmv-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, string, object>>> wwtzl.cmgbh {
   add {
    qvbpp.cmgbh+=value;
   }
   remove {
    qvbpp.cmgbh-=value;
   }
  }
  event EventHandler<vwgpy<Tuple<atzyw, string, object>>> wwtzl.rrzzn {
   add {
    qvbpp.rrzzn+=value;
   }
   remove {
    qvbpp.rrzzn-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, string, object>>> wwtzl.mouyy {
   add {
    qvbpp.mouyy+=value;
   }
   remove {
    qvbpp.mouyy-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, string>>> wwtzl.qyarl {
   add {
    qvbpp.qyarl+=value;
   }
   remove {
    qvbpp.qyarl-=value;
   }
  }
  event EventHandler<vwgpy<Tuple<atzyw, NodeTimeInfo>>> wwtzl.wlutt {
   add {
    qvbpp.wlutt+=value;
   }
   remove {
    qvbpp.wlutt-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, NodeTimeInfo>>> wwtzl.jvsep {
   add {
    qvbpp.jvsep+=value;
   }
   remove {
    qvbpp.jvsep-=value;
   }
  }
  event EventHandler<ValueEventArgs<atzyw>> wwtzl.xqfun {
   add {
    qvbpp.xqfun+=value;
   }
   remove {
    qvbpp.xqfun-=value;
   }
  }
  event EventHandler<vwgpy<atzyw>> wwtzl.uform {
   add {
    qvbpp.uform+=value;
   }
   remove {
    qvbpp.uform-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, long>>> wwtzl.vjfnx {
   add {
    qvbpp.vjfnx+=value;
   }
   remove {
    qvbpp.vjfnx-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, long>>> wwtzl.aslrb {
   add {
    qvbpp.aslrb+=value;
   }
   remove {
    qvbpp.aslrb-=value;
   }
  }
  event EventHandler<vwgpy<atzyw>> wwtzl.zmnbl {
   add {
    qvbpp.zmnbl+=value;
   }
   remove {
    qvbpp.zmnbl-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, NodeAttributes>>> wwtzl.rnpam {
   add {
    qvbpp.rnpam+=value;
   }
   remove {
    qvbpp.rnpam-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, NodeAttributes>>> wwtzl.yczem {
   add {
    qvbpp.yczem+=value;
   }
   remove {
    qvbpp.yczem-=value;
   }
  }
  event EventHandler<vwgpy<atzyw>> wwtzl.gezdc {
   add {
    qvbpp.gezdc+=value;
   }
   remove {
    qvbpp.gezdc-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, NodeTimeInfo>>> wwtzl.biwio {
   add {
    qvbpp.biwio+=value;
   }
   remove {
    qvbpp.biwio-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, NodeTimeInfo>>> wwtzl.nejqk {
   add {
    qvbpp.nejqk+=value;
   }
   remove {
    qvbpp.nejqk-=value;
   }
  }
  event EventHandler<vwgpy<atzyw>> wwtzl.wtpub {
   add {
    qvbpp.wtpub+=value;
   }
   remove {
    qvbpp.wtpub-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, NodeType, IEnumerable<atzyw>>>> wwtzl.ddqda {
   add {
    qvbpp.ddqda+=value;
   }
   remove {
    qvbpp.ddqda-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, NodeType, IEnumerable<atzyw>>>> wwtzl.bhble {
   add {
    qvbpp.bhble+=value;
   }
   remove {
    qvbpp.bhble-=value;
   }
  }
  event EventHandler<vwgpy<Tuple<atzyw, NodeContentParameters>>> wwtzl.hwghf {
   add {
    qvbpp.hwghf+=value;
   }
   remove {
    qvbpp.hwghf-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, NodeContentParameters, NodeContent>>> wwtzl.yplgm {
   add {
    qvbpp.yplgm+=value;
   }
   remove {
    qvbpp.yplgm-=value;
   }
  }
  event EventHandler<ValueEventArgs<Tuple<atzyw, NodeContentParameters, NodeContent>>> wwtzl.zadqm {
   add {
    qvbpp.zadqm+=value;
   }
   remove {
    qvbpp.zadqm-=value;
   }
  }
  /// <summary>
  /// Disposal runs through poodf.sapbz keyed by instanceId, which leads to OnDispose and then
  /// DisposeCore. Both the state passed in and the state returned are twpyb.kouae.
  /// </summary>
  public void Dispose() {
   poodf.sapbz<twpyb, twpyb>(OnDispose, (object)instanceId).Invoke(twpyb.kouae);
  }
  /// <summary>
  /// Rejects a null or empty path with ArgumentException and resolves the rest through tpyhr. Any
  /// result that is not a DirectoryNode, null included, becomes a MissingNodeException carrying the
  /// string path. The directory builds its own file system, and the jyykh is taken from it through
  /// lssat.
  /// </summary>
  public jyykh jlhzl(NodePath directory) {
   if(NodePath.IsNullOrEmpty(directory)) {
    throw new ArgumentException("directory");
   }
   DirectoryNode directoryNode=tpyhr(directory) as DirectoryNode;
   if(directoryNode==null) {
    throw new MissingNodeException(directory.StringPath);
   }
   return ((zjubh)directoryNode.CreateFileSystem()).lssat<jyykh>();
  }
  public IEnumerable<NodeBase> urtcr(IEnumerable<kpyfk>paths) {
   if(paths==null) {
    throw new ArgumentNullException("paths");
   }
   // Copied into an array so the sequence is enumerated once and can be indexed when results are
   // paired.
   kpyfk[] pathArray=paths.ToArray<kpyfk>();
   // An empty input returns at once without calling the inner system.
   if(!((IEnumerable<kpyfk>)pathArray).Any()) {
    return Enumerable.Empty<NodeBase>();
   }
   // Nodes are paired with paths by position, so node i is built against pathArray[i]. The final
   // ToArray runs every CreateNode call before the method returns.
   return ((yopcn)qvbpp).efzac((IEnumerable<kpyfk>)pathArray).Select<atzyw, NodeBase>((node, index) =>CreateNode(pathArray[index], node)).ToArray<NodeBase>();
  }
  public IEnumerable<NodeBase> erlno(IEnumerable<string>paths) {
   if(paths==null) {
    throw new ArgumentNullException("paths");
   }
   // ParsePath resolves each string against the inner root path. Selection is lazy, but the array
   // copy in urtcr parses all strings before any inner lookup.
   return urtcr(paths.Select<string, kpyfk>(ParsePath));
  }
  /// <summary>
  /// Translates the path, looks the node up in the inner system and passes both to CreateNode,
  /// which may rebuild the node against the requested path.
  /// </summary>
  public NodeBase tpyhr(NodePath path) {
   kpyfk internalPath=ToInternalPath(path);
   atzyw node=((yopcn)qvbpp).huirn(internalPath);
   return CreateNode(internalPath, node);
  }
  public bool ljqzi(NodePath path) {
   kpyfk internalPath=ToInternalPath(path);
   return ((yopcn)qvbpp).gclwv(internalPath);
  }
  /// <summary>
  /// Calls vwytx on the node, so a null node is not accepted here.
  /// </summary>
  public bool mtfzz(NodeBase node) {
   return ((yopcn)qvbpp).bfwov(node.vwytx());
  }
  /// <summary>
  /// Wraps the inner system's root entry as a DirectoryNode through rpqnd.wzffd.
  /// </summary>
  public DirectoryNode soctc() {
   return rpqnd.wzffd<DirectoryNode>(((yopcn)qvbpp).axkal());
  }
  public override string ToString() {
   return DisplayName;
  }
  /// <summary>
  /// Returns the jyykh that the provider holds in its lazy gxzfw, so building the wrapper is left
  /// to the provider.
  /// </summary>
  public static jyykh fpkme(ReadOnlyFileSystemProvider provider) {
   return provider.gxzfw.Value;
  }
  public static jyykh yrnvb(ReadWriteFileSystemProvider provider) {
   return provider.gxzfw.Value;
  }
  /// <summary>
  /// Wraps an existing wwtzl without a provider, so the default eigxn is used. That wwtzl has its
  /// fojxa pointed at the new wrapper when the wrapper first reads it.
  /// </summary>
  public static jyykh budig(wwtzl fileSystem) {
   return new jyykh(() =>fileSystem, null);
  }
  /// <summary>
  /// Null settings fall back to the defaults, and the drive name comes from the generator using the
  /// standard-drive key.
  /// </summary>
  public static jyykh lawee(FileSystemProviderSettings settings) {
   settings=settings??FileSystemProviderSettings.Default;
   return CreateStandard(driveNameGenerator.Format<zjwkz>(standardDriveKey), settings);
  }
  /// <summary>
  /// Same as lawee, but with a caller-supplied drive name passed through as given.
  /// </summary>
  public static jyykh nzssw(string driveName, FileSystemProviderSettings settings) {
   settings=settings??FileSystemProviderSettings.Default;
   return CreateStandard(driveName, settings);
  }
  /// <summary>
  /// Mounted system with a generated name and default settings, with fromSettings false.
  /// </summary>
  public static jyykh npvkk() {
   return skqid(driveNameGenerator.Format<ategr>(mountedDriveKey));
  }
  public static jyykh skqid(string driveName) {
   return CreateMounted(driveName, FileSystemProviderSettings.Default, false);
  }
  /// <summary>
  /// Uses settings.DriveName when it is not empty and a generated mounted name otherwise. It passes
  /// fromSettings true, which ends up in the cgghr option.
  /// </summary>
  public static jyykh wmjxu(FileSystemProviderSettings settings) {
   settings=settings??FileSystemProviderSettings.Default;
   return CreateMounted((string.IsNullOrEmpty(settings.DriveName)?driveNameGenerator.Format<ategr>(mountedDriveKey):settings.DriveName), settings, true);
  }
  /// <summary>
  /// Builds everything inside the factory, so nothing exists until first use: a bqzsd over an empty
  /// ktibi, which is then passed through cjzkp.driro. EnableRegistrationAsDrive is read from the
  /// settings argument, while driro and the constructor receive the rqwzr result.
  /// </summary>
  private static jyykh CreateMounted(string driveName, FileSystemProviderSettings settings, bool fromSettings=false) {
   FileSystemProviderSettings settingsCopy=settings.rqwzr();
   return new jyykh(() =>{
    fzrrn options=new fzrrn(){cgghr=fromSettings, vdpbv=settings.EnableRegistrationAsDrive};
    wwtzl inner=new bqzsd(driveName, new ktibi(Enumerable.Empty<ftkuq>()), options);
    inner=cjzkp.driro(settingsCopy, inner);
    return inner;
   }, null, settingsCopy);
  }
  /// <summary>
  /// Requests for FileSystemNotifier get the lazily created notifier. All other types go to the
  /// base lssat.
  /// </summary>
  public override TInterface lssat<TInterface>() {
   if(typeof(TInterface)==typeof(FileSystemNotifier)) {
    return ryvva as TInterface;
   }
   return base.lssat<TInterface>();
  }
  /// <summary>
  /// The flag decides whether FromProvider wraps the provider's inner system with ajxuz.fyqda
  /// (true) or passes it through unchanged (false).
  /// </summary>
  internal static jyykh vzemz(ReadOnlyFileSystemProvider provider, FileSystemProviderSettings settings) {
   return FromProvider(provider, true, settings);
  }
  internal static jyykh zghnm(ReadWriteFileSystemProvider provider, FileSystemProviderSettings settings) {
   return FromProvider(provider, false, settings);
  }
  /// <summary>
  /// Combines this system's pjpqy value with the path after uxpcc and awcpp to form the inner path.
  /// </summary>
  private kpyfk ToInternalPath(NodePath path) {
   return kpyfk.muiid(irsvj, path.uxpcc().awcpp());
  }
  /// <summary>
  /// Reading qvbpp runs the factory if the inner system was never created, so disposing an unused
  /// wrapper builds the inner system and then disposes it. The notifier is disposed only if one was
  /// created.
  /// </summary>
  private void DisposeCore() {
   ((IDisposable)qvbpp).Dispose();
   if(notifierHolder.cdsul!=null) {
    notifierHolder.cdsul.Dispose();
   }
  }
  /// <summary>
  /// The root node's xximb, used by ParsePath as the base for string paths.
  /// </summary>
  private kpyfk GetRootPath() {
   return ((atzyw)((yopcn)qvbpp).axkal()).xximb;
  }
  /// <summary>
  /// Turns an inner node into a NodeBase, possibly rebuilding it against the requested path when
  /// the resulting path does not match.
  /// </summary>
  private NodeBase CreateNode(kpyfk path, atzyw node) {
   atzyw current=node;
   // Nodes flagged ijzeq are replaced first, through rpqnd.zaits, with the requested path.
   if(current.ijzeq) {
    current=rpqnd.zaits(current, path, this);
   }
   // Captured before conversion because only nodes that carried a cfopz value can be rebuilt
   // below.
   bool hasTag=current.cfopz!=null;
   NodeBase result=rpqnd.thyxc<NodeBase>(current, this);
   NodePath actualPath=result.Path;
   NodePath requestedPath=path.sitpn();
   // Rebuilds only when the node was tagged, its path differs from the requested one, and the file
   // names still match ignoring case. For example, a request for Dir/Report.TXT that yields a
   // tagged node at dir/report.txt is rebuilt if NodePath.Equals calls them different, whereas a
   // result named other.txt is kept as it is.
   if(IsPathMismatch(hasTag, actualPath, requestedPath)&&!IsFileNameMismatch(actualPath, requestedPath)) {
    current=rpqnd.zaits(current, path, this);
    // cfopz is cleared before the second conversion, so the rebuilt node no longer counts as
    // tagged.
    current.cfopz=null;
    result=rpqnd.thyxc<NodeBase>(current, this);
   }
   return result;
  }
  private static bool IsPathMismatch(bool hasTag, NodePath actualPath, NodePath requestedPath) {
   return hasTag&&!actualPath.Equals(requestedPath);
  }
  private static bool IsFileNameMismatch(NodePath actualPath, NodePath requestedPath) {
   return !actualPath.FileName.Equals(requestedPath.FileName, StringComparison.OrdinalIgnoreCase);
  }
  /// <summary>
  /// dmnbd is always ydebe.yyifp, while strict checks and drive registration come from the
  /// settings.
  /// </summary>
  private static aeczn CreateOptions(FileSystemProviderSettings settings) {
   return new aeczn(){dmnbd=ydebe.yyifp, scgaw=settings.EnableStrictChecks, dyhtt=settings.EnableRegistrationAsDrive};
  }
  /// <summary>
  /// Unlike CreateMounted, this builds the inner system immediately: a dtkie, then qxhyy on it,
  /// then driro and Wrap. Only the fojxa assignment waits for first access.
  /// </summary>
  private static jyykh CreateStandard(string driveName, FileSystemProviderSettings settings) {
   FileSystemProviderSettings settingsCopy=settings.rqwzr();
   aeczn options=CreateOptions(settingsCopy);
   wwtzl inner=new dtkie(driveName, options);
   ((efvtg)(object)inner).qxhyy();
   inner=cjzkp.driro(settingsCopy, inner);
   return Wrap(inner);
  }
  /// <summary>
  /// ajxuz.vaken runs here, outside the factory, so the factory just hands back the already wrapped
  /// instance.
  /// </summary>
  private static jyykh Wrap(wwtzl fileSystem) {
   wwtzl wrapped=ajxuz.vaken(fileSystem);
   return new jyykh(() =>wrapped, null);
  }
  /// <summary>
  /// The factory asks the provider, through gfsnj, to build its system with a single transform:
  /// fyqda in read-only mode, identity otherwise. The settings go through rqwzr before being
  /// stored.
  /// </summary>
  private static jyykh FromProvider(ReadOnlyFileSystemProvider provider, bool readOnly, FileSystemProviderSettings settings) {
   jyykh fileSystem=new jyykh(() =>provider.gfsnj(new Func<wwtzl, wwtzl>[]{readOnly?(Func<wwtzl, wwtzl>)(inner =>ajxuz.fyqda(inner)):(inner =>inner)}), provider, settings.rqwzr());
   // Publishes the wrapper and the provider's hvvqe action in the shared slot, so they are present
   // while GetRootDirectory calls the provider.
   oyned=new sqxqz(){gdflc=fileSystem, dpasx=provider.hvvqe};
   try {
    DirectoryNode root=GetRootDirectory(provider);
    // A root without a bahyb gets the pending wrapper. Reading oyned here also clears the slot.
    if(root.bahyb==null) {
     root.bahyb=oyned.gdflc;
    }
   }
   finally {
    // Clears the slot even when fetching the root throws, so no later reader picks up this
    // wrapper.
    oyned=null;
   }
   return fileSystem;
  }
  /// <summary>
  /// A null provider throws ArgumentNullException, and a provider whose qkikh returns null throws
  /// FileSystemException with the uexgl text.
  /// </summary>
  private static DirectoryNode GetRootDirectory(ReadOnlyFileSystemProvider provider) {
   if(provider==null) {
    throw new ArgumentNullException("readOnlyFileSystemProvider");
   }
   DirectoryNode root=provider.qkikh();
   if(root==null) {
    throw new FileSystemException("Root directory is null. Method VirtualReadOnlyRFileSystemImplementor.CreateRootDirectory should return valid root.");
   }
   return root;
  }
  /// <summary>
  /// Used as the Lazy factory in cizep so the fallback eigxn can get this instance when it asks for
  /// it.
  /// </summary>
  private jyykh GetSelf() {
   return this;
  }
  private twpyb OnDispose(twpyb state) {
   DisposeCore();
   return twpyb.kouae;
  }
  /// <summary>
  /// Resolves a string path against the current root path through lbviy.erumy, reading the root
  /// from the inner system on each call.
  /// </summary>
  private kpyfk ParsePath(string path) {
   return lbviy.erumy(path, GetRootPath());
  }
  private class ategr {
   public ategr() {
   }
  }
  private class zjwkz {
   public zjwkz() {
   }
  }
  /// <summary>
  /// Pending-initialization record that holds the wrapper under construction and the provider's
  /// hvvqe node action, passed between FromProvider and the provider through oyned.
  /// </summary>
  internal class sqxqz {
   private jyykh fileSystem;
   private Action<atzyw>nodeAction;
   public jyykh gdflc {
    get {
     return fileSystem;
    }
    set {
     fileSystem=value;
    }
   }
   public Action<atzyw>dpasx {
    get {
     return nodeAction;
    }
    set {
     nodeAction=value;
    }
   }
   public sqxqz() {
   }
  }
 }
}
