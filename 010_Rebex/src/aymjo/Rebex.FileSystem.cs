/*
 * Implements an abstract node of a virtual file-system tree whose name, type and root flag are
 * fixed at construction. Its provider and parent are kept together in an immutable NodeState that
 * is swapped atomically with Interlocked.CompareExchange. Attribute and time-info reads and writes
 * go through one of two shared accessors: a local one backed by the node's own fields and property
 * bag, or a provider one that forwards to the provider. RefreshAccessor chooses between them from
 * the root flag, the attached flag and vcuui. Most other operations are single calls delegated to
 * the current provider, and the full path is asked of the provider on demand and then cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;
using Rebex;
using System.Collections;
namespace aymjo
{
  internal abstract class rcfdu : aymjo.ghsrh, System.Collections.Generic.IEnumerable<aymjo.ghsrh>, System.Collections.IEnumerable, aymjo.jvasb, aymjo.tyzyh
  {
  /// <summary>
  /// Used as the ArgumentException message when the constructor is given NodeType.None.
  /// </summary>
  public const string htnjo = "Invalid node type";
  /// <summary>
  /// Local copy of the attributes, read and written by LocalPropertyAccessor; the provider accessor
  /// ignores it.
  /// </summary>
  private readonly aymjo.qjcda<Rebex.IO.FileSystem.NodeAttributes> attributes;
  private readonly System.Boolean isRoot;
  private readonly System.String name;
  private readonly aymjo.qjcda<aymjo.wqmsy> path;
  private readonly aymjo.qjcda<Rebex.IO.FileSystem.NodeTimeInfo> timeInfo;
  private readonly Rebex.IO.FileSystem.NodeType nodeType;
  private aymjo.kqgtg propertyAccessor;
  /// <summary>
  /// True until RefreshAccessor has made a non-root, non-provider choice; while true, every read of
  /// mcvtc re-runs RefreshAccessor.
  /// </summary>
  private System.Boolean accessorPending;
  /// <summary>
  /// Set only by qvhbu. Once true, RefreshAccessor picks the provider accessor even when vcuui is
  /// false.
  /// </summary>
  private System.Boolean attached;
  /// <summary>
  /// Replaced as a whole, never mutated, so the provider and parent read through GetState always
  /// belong to the same snapshot.
  /// </summary>
  private aymjo.rcfdu.NodeState state;
  private aymjo.qgalv properties;
  private System.Object tag;
  /// <summary>
  /// Shared sentinel passed as both value and comparand in GetState, so that call never changes the
  /// field.
  /// </summary>
  private static readonly aymjo.rcfdu.NodeState emptyState;
  private static readonly aymjo.kqgtg localAccessor;
  private static readonly aymjo.kqgtg providerAccessor;
  protected abstract aymjo.ghsrh mgoiu(aymjo.onxet p0);
  /// <summary>
  /// Name validation uses the provider's neuad, or an empty string when there is no provider. A
  /// null parent is replaced by the wajfh.xzvra placeholder, which IsDetached later detects. A
  /// missing provider is taken from the parent, or a new svrjv is created when neither is given.
  /// </summary>
  protected rcfdu(System.String nodeName, Rebex.IO.FileSystem.NodeType nodeType, aymjo.ghsrh parent, aymjo.ejbpv provider, Rebex.IO.FileSystem.NodeAttributes attributes = default(Rebex.IO.FileSystem.NodeAttributes), System.Boolean isRoot = default(System.Boolean), Rebex.IO.FileSystem.NodeTimeInfo timeInfo = default(Rebex.IO.FileSystem.NodeTimeInfo), System.Object tag = default(System.Object))
  {
  if (nodeType == Rebex.IO.FileSystem.NodeType.None)
  {
  throw new System.ArgumentException(aymjo.rcfdu.htnjo, "nodeType");
  }
  var providerName = provider != null ? provider.neuad : null;
  if (providerName == null)
  {
  providerName = string.Empty;
  }
  var validation = aymjo.hkvtd.wdjhy(nodeName, providerName);
  if (!(System.Boolean)validation)
  {
  throw new System.ArgumentException(validation.yulda, "nodeName");
  }
  var parentOrNull = parent;
  if (parent == null)
  {
  parentOrNull = aymjo.wajfh.xzvra;
  }
  var resolvedParent = aymjo.cuplv.gcdls(parentOrNull);
  var resolvedProvider = provider;
  if (provider == null)
  {
  resolvedProvider = parent != null ? resolvedParent.mpmlb : null;
  if (resolvedProvider == null)
  {
  resolvedProvider = new aymjo.svrjv();
  }
  }
  var nodeAttributes = attributes;
  if (attributes == null)
  {
  nodeAttributes = new Rebex.IO.FileSystem.NodeAttributes(System.IO.FileAttributes.Normal);
  }
  this.attributes = new aymjo.qjcda<Rebex.IO.FileSystem.NodeAttributes>(nodeAttributes);
  this.nodeType = nodeType;
  this.name = nodeName;
  this.isRoot = isRoot;
  this.pbczb = tag;
  // A root node always becomes a Share with no parent, whatever type and parent were passed.
  if (isRoot)
  {
  this.nodeType = Rebex.IO.FileSystem.NodeType.Share;
  resolvedParent = null;
  }
  // The state field is still null here, so this compare-exchange against null always installs the
  // first state.
  this.TrySetState(new aymjo.rcfdu.NodeState(resolvedProvider, resolvedParent), null);
  var nodeTimeInfo = timeInfo;
  if (timeInfo == null)
  {
  nodeTimeInfo = new Rebex.IO.FileSystem.NodeTimeInfo(default(System.Nullable<System.DateTime>), default(System.Nullable<System.DateTime>), default(System.Nullable<System.DateTime>));
  }
  this.timeInfo = new aymjo.qjcda<Rebex.IO.FileSystem.NodeTimeInfo>(nodeTimeInfo);
  this.path = new aymjo.qjcda<aymjo.wqmsy>(aymjo.wqmsy.toauf);
  // The accessor is chosen lazily on first use of mcvtc, after subclass construction, because
  // vcuui calls into the provider.
  this.accessorPending = true;
  this.attached = false;
  this.svezz = new aymjo.qgalv();
  }
  /// <summary>
  /// Active accessor, refreshed before it is returned while a choice is still pending.
  /// </summary>
  protected aymjo.kqgtg mcvtc { get {
  if (accessorPending)
  {
  RefreshAccessor();
  }
  return propertyAccessor;
  } }
  public aymjo.qgalv svezz { get {
  return properties;
  } set {
  this.properties = value;
  } }
  /// <summary>
  /// Runs the psjdw hook, then marks the node attached so RefreshAccessor can switch it to the
  /// provider accessor.
  /// </summary>
  void aymjo.jvasb.qvhbu()
  {
  psjdw();
  attached = true;
  RefreshAccessor();
  }
  void aymjo.jvasb.blsxm()
  {
  bjzne();
  RefreshAccessor();
  }
  /// <summary>
  /// Delegates to rocgr, which swaps the provider and clears the cached path.
  /// </summary>
  void aymjo.jvasb.wmdky(aymjo.ejbpv provider)
  {
  rocgr(provider);
  }
  /// <summary>
  /// Runs the cmfgq hook, then resets the cached path to wqmsy.toauf so the next cwevv read asks
  /// the provider again.
  /// </summary>
  void aymjo.jvasb.xsnnd()
  {
  cmfgq();
  path.vfeav(aymjo.wqmsy.toauf);
  }
  public aymjo.ejbpv mpmlb { get {
  return GetProvider();
  } }
  public Rebex.IO.FileSystem.NodeAttributes fjpyn { get {
  return ((aymjo.cjebi)mcvtc).tqpjr<Rebex.IO.FileSystem.NodeAttributes>(this, "___Rebex.Vfs_Attributes___");
  } }
  public System.String esmam { get {
  return cwevv.gcmwf;
  } }
  /// <summary>
  /// When the stored path reports ivors, the path is computed by the provider's qcgog, stored, and
  /// the stored value returned; otherwise the cached value is used without a provider call.
  /// </summary>
  public aymjo.wqmsy cwevv { get {
  if (path.oglss.ivors)
  {
  var computedPath = mpmlb.qcgog(this);
  SetPath(computedPath);
  return path.oglss;
  }
  return path.oglss;
  } }
  public System.Boolean pwnwa { get {
  return !vcuui();
  } }
  /// <summary>
  /// The three flag checks test single NodeType bits with a bitwise AND, so a combined type can
  /// satisfy more than one of them.
  /// </summary>
  public System.Boolean gvuww { get {
  return (eozae & Rebex.IO.FileSystem.NodeType.Share) == Rebex.IO.FileSystem.NodeType.Share;
  } }
  public System.Boolean jlxur { get {
  return (eozae & Rebex.IO.FileSystem.NodeType.Drive) == Rebex.IO.FileSystem.NodeType.Drive;
  } }
  public System.Boolean qidfh { get {
  return (eozae & Rebex.IO.FileSystem.NodeType.Special) == Rebex.IO.FileSystem.NodeType.Special;
  } }
  public System.Boolean lvorp { get {
  return isRoot;
  } }
  public System.Int64 urvlq { get {
  return mpmlb.lueqy(this);
  } }
  public System.String gxlco { get {
  return name;
  } }
  public Rebex.IO.FileSystem.NodeTimeInfo rmved { get {
  return ((aymjo.cjebi)mcvtc).tqpjr<Rebex.IO.FileSystem.NodeTimeInfo>(this, "___Rebex.Vfs____DateTimeInfo");
  } }
  public aymjo.ghsrh pgiqu { get {
  return GetState().Parent;
  } }
  public System.String xyttl { get {
  return mpmlb.neuad;
  } }
  public Rebex.IO.FileSystem.NodeType eozae { get {
  return nodeType;
  } }
  public System.Object pbczb { get {
  return tag;
  } set {
  tag = value;
  } }
  /// <summary>
  /// Refuses detached non-root nodes. The accessor is refreshed after the provider call because the
  /// result of vcuui can change once ieclj has run.
  /// </summary>
  public aymjo.ghsrh tyjpo()
  {
  if (IsDetached())
  {
  throw new Rebex.IO.FileSystem.FileSystemException("Operation on detached (lazy) node is not valid.");
  }
  var result = mpmlb.ieclj(pgiqu, this);
  RefreshAccessor();
  return result;
  }
  public aymjo.ghsrh ompsa()
  {
  return mpmlb.phbex(this);
  }
  /// <summary>
  /// A detached node is always false and a root node always true; otherwise the answer comes from
  /// the provider cast to cukxo.
  /// </summary>
  public System.Boolean vcuui()
  {
  if (IsDetached())
  {
  return false;
  }
  return lvorp || ((aymjo.cukxo)mpmlb).hfrbv(this);
  }
  /// <summary>
  /// If tzhox accepts the new parent, the same instance is kept with its path cleared; otherwise
  /// the subclass builds a new node through mgoiu, and the result is null when that node is not an
  /// rcfdu.
  /// </summary>
  public aymjo.ghsrh gsjfl(aymjo.onxet newParent)
  {
  if (tzhox(newParent))
  {
  ResetPath();
  return this;
  }
  return mgoiu(newParent) as aymjo.rcfdu;
  }
  public Rebex.IO.FileSystem.NodeContent wrnrp(Rebex.IO.FileSystem.NodeContentParameters contentParameters)
  {
  return mpmlb.wokcz(this, contentParameters);
  }
  public aymjo.ghsrh leqtt(aymjo.ghsrh target)
  {
  return mpmlb.zrnxd(this, target);
  }
  public aymjo.ghsrh frbmv(aymjo.ghsrh target)
  {
  return mpmlb.jdtbk(this, target);
  }
  public aymjo.ghsrh okvub(System.String newName)
  {
  return mpmlb.pxpdx(this, newName);
  }
  /// <summary>
  /// The local copy is written first whenever the check holds, and then the active accessor writes
  /// too. The result is the node itself for the local accessor, or whatever the provider's idpdj
  /// returns.
  /// </summary>
  public aymjo.ghsrh pzsot(Rebex.IO.FileSystem.NodeAttributes newAttributes)
  {
  if (IsAccessorCurrent())
  {
  aymjo.rcfdu.localAccessor.uhrqo(this, "___Rebex.Vfs_Attributes___", newAttributes);
  }
  return mcvtc.uhrqo(this, "___Rebex.Vfs_Attributes___", newAttributes);
  }
  public aymjo.ghsrh gkwvu(Rebex.IO.FileSystem.NodeContent content)
  {
  return mpmlb.zfyyp(this, content);
  }
  public aymjo.ghsrh yscct(Rebex.IO.FileSystem.NodeTimeInfo newTimeInfo)
  {
  if (IsAccessorCurrent())
  {
  aymjo.rcfdu.localAccessor.uhrqo(this, "___Rebex.Vfs____DateTimeInfo", newTimeInfo);
  }
  return mcvtc.uhrqo(this, "___Rebex.Vfs____DateTimeInfo", newTimeInfo);
  }
  /// <summary>
  /// Pre-order depth-first walk. Enumerable.All short-circuits, so the first false from the visitor
  /// stops the whole traversal and is returned.
  /// </summary>
  public System.Boolean snnoa(System.Func<aymjo.ghsrh, System.Boolean> visitor)
  {
  if (visitor == null)
  {
  throw new System.ArgumentNullException("visitor");
  }
  if (visitor(this) == false)
  {
  return false;
  }
  return this.vzyxt().All(child => child.snnoa(visitor));
  }
  public System.Collections.Generic.IEnumerable<aymjo.ghsrh> vzyxt()
  {
  // Passes the complement of NodeType.None as the type filter given to the provider's child
  // listing.
  return mpmlb.tqxpu<aymjo.ghsrh>(this, ~Rebex.IO.FileSystem.NodeType.None);
  }
  public System.Collections.Generic.IEnumerable<aymjo.ghsrh> blaij(Rebex.IO.FileSystem.NodeType type)
  {
  return mpmlb.tqxpu<aymjo.ghsrh>(this, type);
  }
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
  {
  return this.GetEnumerator();
  }
  public System.Collections.Generic.IEnumerator<aymjo.ghsrh> GetEnumerator()
  {
  return this.vzyxt().GetEnumerator();
  }
  /// <summary>
  /// Unlike cwevv, a computed path here comes from zbont.cfkuh and is not stored in the cache.
  /// </summary>
  aymjo.wqmsy aymjo.tyzyh.lsxrp()
  {
  var currentPath = path.oglss;
  if (currentPath.ivors == false)
  {
  return currentPath;
  }
  return aymjo.zbont.cfkuh(this);
  }
  aymjo.cjebi aymjo.tyzyh.xddxv { get {
  return aymjo.rcfdu.localAccessor;
  } }
  aymjo.ghsrh aymjo.tyzyh.ezoli()
  {
  return this;
  }
  aymjo.ghsrh aymjo.tyzyh.cccbr()
  {
  return this;
  }
  /// <summary>
  /// The while acts as a single null check. Beyond reference equality, two rcfdu nodes are equal
  /// when their path, attributes and time info are all equal, which may mean calls to the provider.
  /// </summary>
  public override System.Boolean Equals(System.Object obj)
  {
  while (obj == null)
  {
  return false;
  }
  if (this == obj)
  {
  return true;
  }
  var other = obj as aymjo.rcfdu;
  if (other == null)
  {
  return false;
  }
  return this.ehkeg(other);
  }
  /// <summary>
  /// Hashes only the path, which agrees with Equals because equal nodes must have equal paths.
  /// </summary>
  public override System.Int32 GetHashCode()
  {
  return this.cwevv.GetHashCode();
  }
  public override System.String ToString()
  {
  return aymjo.yvbhm.fpssw("Path: {0}, Type: {1}", this.cwevv, this.eozae);
  }
  protected virtual void cmfgq()
  {
  }
  protected virtual void psjdw()
  {
  }
  /// <summary>
  /// If another thread changed the state in the meantime, the swap does nothing, but the path is
  /// still reset.
  /// </summary>
  protected virtual void rocgr(aymjo.ejbpv provider)
  {
  var currentState = GetState();
  var newState = new aymjo.rcfdu.NodeState(provider, currentState.Parent);
  this.TrySetState(newState, currentState);
  this.ResetPath();
  }
  /// <summary>
  /// For an attached node this only compares the current parent with newParent. A detached node
  /// instead adopts newParent and its provider, and on a successful swap the provider it had before
  /// is disposed as IDisposable.
  /// </summary>
  protected virtual System.Boolean tzhox(aymjo.ghsrh newParent)
  {
  var currentState = GetState();
  if (currentState.Parent != aymjo.wajfh.xzvra)
  {
  return currentState.Parent.Equals(newParent);
  }
  var newState = new aymjo.rcfdu.NodeState(newParent.mpmlb, newParent);
  var replaced = this.TrySetState(newState, currentState);
  if (replaced == true)
  {
  ((System.IDisposable)currentState.Provider).Dispose();
  }
  return replaced;
  }
  protected System.Boolean ehkeg(aymjo.rcfdu other)
  {
  return cwevv.Equals(other.cwevv) && fjpyn.Equals(other.fjpyn) && rmved.Equals(other.rmved);
  }
  protected virtual void bjzne()
  {
  }
  private void SetPath(aymjo.wqmsy newPath)
  {
  path.qhggb(newPath);
  }
  /// <summary>
  /// mcvtc refreshes the accessor before it returns, so this normally holds unless another thread
  /// replaces the accessor in between.
  /// </summary>
  private System.Boolean IsAccessorCurrent()
  {
  return mcvtc == propertyAccessor;
  }
  /// <summary>
  /// Returns true only when the field still held expectedState, and that is the only case in which
  /// newState is installed.
  /// </summary>
  private System.Boolean TrySetState(aymjo.rcfdu.NodeState newState, aymjo.rcfdu.NodeState expectedState)
  {
  return System.Threading.Interlocked.CompareExchange(ref this.state, newState, expectedState) == expectedState;
  }
  /// <summary>
  /// Compare-exchange with emptyState as both value and comparand can only write back what is
  /// already there, so it acts as an atomic read of the state.
  /// </summary>
  private aymjo.rcfdu.NodeState GetState()
  {
  return System.Threading.Interlocked.CompareExchange(ref this.state, aymjo.rcfdu.emptyState, aymjo.rcfdu.emptyState);
  }
  /// <summary>
  /// Roots always use the local accessor. The provider accessor, once installed, is never replaced.
  /// Otherwise the local accessor is kept only while the node is neither attached nor reported by
  /// vcuui, for example a freshly built node with attached false and vcuui false reads its own
  /// fields.
  /// </summary>
  private void RefreshAccessor()
  {
  var currentAccessor = propertyAccessor;
  if (lvorp)
  {
  this.TrySetAccessor(aymjo.rcfdu.localAccessor, currentAccessor);
  return;
  }
  if (providerAccessor == currentAccessor)
  {
  return;
  }
  var newAccessor = attached == false && vcuui() == false ? aymjo.rcfdu.localAccessor : aymjo.rcfdu.providerAccessor;
  this.TrySetAccessor(newAccessor, currentAccessor);
  accessorPending = false;
  }
  /// <summary>
  /// The result is ignored, so a concurrent change by another thread wins over this one.
  /// </summary>
  private void TrySetAccessor(aymjo.kqgtg newAccessor, aymjo.kqgtg expectedAccessor)
  {
  System.Threading.Interlocked.CompareExchange(ref this.propertyAccessor, newAccessor, expectedAccessor);
  }
  private aymjo.ejbpv GetProvider()
  {
  return GetState().Provider;
  }
  /// <summary>
  /// Detached means a non-root node whose parent is still the placeholder set in the constructor.
  /// </summary>
  private System.Boolean IsDetached()
  {
  return lvorp == false && pgiqu.Equals(aymjo.wajfh.xzvra);
  }
  /// <summary>
  /// Stores a path made from an empty string, so the next cwevv read checks ivors again before
  /// using the cache.
  /// </summary>
  private void ResetPath()
  {
  path.vfeav((aymjo.wqmsy)(System.String.Empty));
  }
  static rcfdu()
  {
  aymjo.rcfdu.emptyState = new aymjo.rcfdu.NodeState();
  aymjo.rcfdu.localAccessor = new aymjo.rcfdu.LocalPropertyAccessor();
  aymjo.rcfdu.providerAccessor = new aymjo.rcfdu.ProviderPropertyAccessor();
  }
  /// <summary>
  /// Routes the two well-known keys to the provider's dedicated getters and setters and passes any
  /// other key to the provider as a cjebi.
  /// </summary>
  private class ProviderPropertyAccessor : aymjo.kqgtg, aymjo.cjebi
  {
  public T tqpjr<T>(System.Object node, System.String key)
  {
  return (T)aymjo.rcfdu.ProviderPropertyAccessor.GetValue<T>(node as aymjo.rcfdu, key);
  }
  public void smoei<T>(System.Object node, System.String key, T value)
  {
  this.SetValue(node as aymjo.ghsrh, key, value);
  }
  public aymjo.ghsrh uhrqo<T>(aymjo.ghsrh node, System.String key, T value)
  {
  return this.SetValue(node, key, value);
  }
  private static System.Object GetValue<T>(aymjo.ghsrh node, System.String key)
  {
  var provider = node.mpmlb;
  if (key == "___Rebex.Vfs_Attributes___")
  {
  return provider.qyqlm(node);
  }
  if (key == "___Rebex.Vfs____DateTimeInfo")
  {
  return provider.lichs(node);
  }
  return ((aymjo.cjebi)provider).tqpjr<T>(node, key);
  }
  /// <summary>
  /// Attribute and time writes return the node the provider gives back, and any other key returns
  /// null after smoei.
  /// </summary>
  private aymjo.ghsrh SetValue(aymjo.ghsrh node, System.String key, System.Object value)
  {
  var provider = (node as aymjo.rcfdu).mpmlb;
  if (key == "___Rebex.Vfs_Attributes___")
  {
  return provider.idpdj(node, (Rebex.IO.FileSystem.NodeAttributes)value);
  }
  if (key == "___Rebex.Vfs____DateTimeInfo")
  {
  return provider.vthza(node, (Rebex.IO.FileSystem.NodeTimeInfo)value);
  }
  ((aymjo.cjebi)provider).smoei(node, key, value);
  return null;
  }
  }
  /// <summary>
  /// Reads and writes the owning rcfdu's attributes and time fields directly; other keys go to the
  /// node's svezz property bag.
  /// </summary>
  private class LocalPropertyAccessor : aymjo.kqgtg, aymjo.cjebi
  {
  public T tqpjr<T>(System.Object node, System.String key)
  {
  var treeNode = node as aymjo.ghsrh;
  var owner = aymjo.cuplv.gcdls(treeNode) as aymjo.rcfdu;
  // A key missing from the property bag yields default(T), since qsfcs returns a found flag and a
  // value.
  System.Object value = default(T);
  if (key == "___Rebex.Vfs_Attributes___")
  {
  value = owner.attributes.oglss;
  }
  else if (key == "___Rebex.Vfs____DateTimeInfo")
  {
  value = owner.timeInfo.oglss;
  }
  else
  {
  var lookup = treeNode.svezz.qsfcs(key);
  value = lookup.Item1 ? lookup.Item2 : value;
  }
  return (T)value;
  }
  public void smoei<T>(System.Object node, System.String key, T value)
  {
  this.SetValue(node, key, value);
  }
  public aymjo.ghsrh uhrqo<T>(aymjo.ghsrh node, System.String key, T value)
  {
  this.SetValue(node, key, value);
  return node;
  }
  private void SetValue(System.Object node, System.String key, System.Object value)
  {
  var treeNode = node as aymjo.ghsrh;
  // The loop never repeats: each branch breaks after one write.
  while (true)
  {
  var owner = aymjo.cuplv.gcdls(treeNode) as aymjo.rcfdu;
  if (key != "___Rebex.Vfs_Attributes___")
  {
  if (key != "___Rebex.Vfs____DateTimeInfo")
  {
  treeNode.svezz.tpuyf(key, value);
  break;
  }
  owner.timeInfo.qhggb((Rebex.IO.FileSystem.NodeTimeInfo)value);
  break;
  }
  owner.attributes.qhggb((Rebex.IO.FileSystem.NodeAttributes)value);
  break;
  }
  }
  }
  /// <summary>
  /// Provider and parent are set only in the constructor, so an instance never changes after it is
  /// published.
  /// </summary>
  private class NodeState
  {
  private aymjo.ejbpv provider;
  private aymjo.ghsrh parent;
  public NodeState(aymjo.ejbpv provider, aymjo.ghsrh parent)
  {
  this.Provider = provider;
  this.Parent = parent;
  }
  public NodeState() : this(default(aymjo.ejbpv), default(aymjo.ghsrh))
  {
  }
  public aymjo.ejbpv Provider { get {
  return provider;
  } private set {
  this.provider = value;
  } }
  public aymjo.ghsrh Parent { get {
  return parent;
  } private set {
  this.parent = value;
  } }
  }
  }
}
