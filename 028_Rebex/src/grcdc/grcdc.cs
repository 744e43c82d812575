/*
 * Holds four pieces of per-server and per-session bookkeeping: a lock-guarded FTP lifecycle state,
 * a one-shot timer that enforces idle and transfer timeouts, a staged login record, and a pool of
 * keys grouped by size. The timeout monitor's timer is created disabled, so nothing fires until
 * Start or a transfer call reschedules it. Each timer tick works out the time left and re-arms the
 * timer for that delay. Login stages advance either username, then pending user, then completion,
 * or straight to authenticated through Authenticate. KeyPool creates and stores a key the first
 * time a size is requested, then hands out stored keys in rotation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net.Servers.Ftp;
namespace grcdc {
internal class ServerStateTracker {
private readonly object syncRoot;
private Rebex.Net.Servers.Ftp.FtpState state;
public FtpState State { get { return state; } }
/// <summary>
/// Relies on the enum's ordering, so every state declared at or after Closing counts as closing.
/// </summary>
public bool IsClosing { get { return state >= FtpState.Closing; } }
public ServerStateTracker() {
syncRoot=new object();
state=FtpState.Initializing;
}
/// <summary>
/// Returns false and leaves the state unchanged when the move is refused. Closed is final, Closing
/// may only move to Closed, and Starting is accepted only from Initializing.
/// </summary>
public bool TrySetState(FtpState newState) {
lock(syncRoot) {
if(state==FtpState.Closed)return false;
if(state==FtpState.Closing&&newState!=FtpState.Closed)return false;
if(newState==FtpState.Starting&&state!=FtpState.Initializing)
return false;
state=newState;
return true;
}
}
}
internal class SessionTimeoutMonitor:stzhq, IDisposable {
private readonly Timer timer;
private readonly DateTime startTime;
private readonly long startTicks;
private readonly npqak disposed;
private readonly npqak transferActive;
private readonly long idleTimeout;
private readonly long transferTimeout;
private readonly Action<psqll> timeoutCallback;
private readonly Action<string, Exception> errorCallback;
private long lastCommandActivity;
private long lastTransferActivity;
private bool idleTimedOut;
private bool transferTimedOut;
private int errorCount;
public bool IsIdleTimedOut { get { return idleTimedOut; } }
public bool IsTransferTimedOut { get { return transferTimedOut; } }
public SessionTimeoutMonitor(Action<psqll> onTimeout,long idleTimeoutMs,long transferTimeoutMs,Action<string,Exception> onError) {
// Due time and period of -1 keep the timer disabled until SetTimer arms it.
timer=new Timer(OnTimer, null, -1, -1);
startTime=DateTime.UtcNow;
startTicks=lqvle.ixnsv;
idleTimeout=idleTimeoutMs;
transferTimeout=transferTimeoutMs;
timeoutCallback=onTimeout;
errorCallback=onError;
disposed=new npqak();
transferActive=new npqak();
}
/// <summary>
/// Treats the lqvle.ixnsv values as milliseconds: the later activity mark, minus the value captured
/// at construction, is added to the construction time in UTC.
/// </summary>
public DateTime dtwir { get { long latest=Math.Max(lastCommandActivity,lastTransferActivity); return startTime.AddMilliseconds(latest-startTicks); } }
public void Start() { lastCommandActivity=lastTransferActivity=lqvle.ixnsv; Reschedule(); }
public void BeginTransfer() { lastTransferActivity=lqvle.ixnsv; transferActive.uryzj(); transferTimedOut=false; Reschedule(); }
public void EndTransfer() { transferActive.umapr(); transferTimedOut=false; Reschedule(); }
public void ClearIdleTimeout() { idleTimedOut=false; }
/// <summary>
/// Uses the transfer limit while transferActive.fuwal is set, and otherwise the idle limit measured
/// from the later of the two activity marks. With a 60000 idle limit and activity 45000 earlier, it
/// returns 15000; a limit of zero or less yields long.MaxValue, meaning no deadline.
/// </summary>
private long GetRemainingTime() {
long elapsed;
if(transferActive.fuwal) {
elapsed=lqvle.ixnsv-lastTransferActivity;
if(transferTimeout>0)return transferTimeout-elapsed;
return long.MaxValue;
}
elapsed=lqvle.ixnsv-Math.Max(lastCommandActivity,lastTransferActivity);
if(idleTimeout>0)return idleTimeout-elapsed;
return long.MaxValue;
}
private void OnTimer(object state) {
long remaining=0;
try {
remaining=GetRemainingTime();
if(remaining<=0) {
if(transferActive.fuwal) {
transferTimedOut=true;
// Resetting the activity mark before the callback makes the next GetRemainingTime return a full
// period, so the callback fires once per expired period rather than on every re-arm.
MarkActivity(psqll.cdkyd);
timeoutCallback(psqll.cdkyd);
}
else {
idleTimedOut=true;
MarkActivity(psqll.aenci);
timeoutCallback(psqll.aenci);
}
remaining=GetRemainingTime();
}
} catch(ObjectDisposedException) {
return;
} catch(Exception e) {
errorCount++;
errorCallback(cf.cu(4656),e);
}
finally {
SetTimer(remaining);
}
}
public void MarkActivity(psqll kind) { if(kind==psqll.cdkyd)lastTransferActivity=lqvle.ixnsv; else lastCommandActivity=lqvle.ixnsv; }
private void Reschedule() {
// After more than ten errors the monitor stops re-arming, and the timer keeps whatever schedule it
// last had.
if(disposed.fuwal||errorCount>10)return;
long remaining=0;
try {
remaining=GetRemainingTime();
} catch(Exception e) {
errorCount++;
errorCallback(cf.cu(5095),e);
}
finally {
SetTimer(remaining);
}
}
/// <summary>
/// Arms a single shot with no period. long.MaxValue disables the timer, and delays under 100 are
/// raised to 100, so an expired deadline such as 40 or -5 is retried after 100.
/// </summary>
private void SetTimer(long dueTime) {
if(disposed.fuwal||errorCount>10)return;
try {
if(dueTime==long.MaxValue)timer.Change(-1,-1);
else if(dueTime<100)timer.Change(100,-1);
else timer.Change(dueTime,-1);
} catch(ObjectDisposedException) {
} catch(Exception e) {
errorCount++;
errorCallback(cf.cu(5000),e);
}
}
/// <summary>
/// Only the call for which disposed.uryzj() returns true disposes the timer.
/// </summary>
public void Dispose() { if(!disposed.uryzj())return; timer.Dispose(); }
}
internal class LoginState {
private zgjgo stage;
private string userName;
private rspmx user;
private System.Func<string, System.Threading.Tasks.Task<bool?>> passwordCheck;
private string tag;
private string detail;
public zgjgo Stage {
get { return stage; }
private set { stage=value; }
}
public string UserName {
get { return userName; }
private set { userName=value; }
}
public rspmx User {
get { return user; }
private set { user=value; }
}
public System.Func<string, System.Threading.Tasks.Task<bool?>> PasswordCheck {
get { return passwordCheck; }
private set { passwordCheck=value; }
}
public string Tag {
get { return tag; }
private set { tag=value; }
}
public string Detail {
get { return detail; }
private set { detail=value; }
}
public bool IsAuthenticated { get { return Stage==zgjgo.tkcxi; } }
public void Reset() {
Stage=zgjgo.none;
UserName=null;
User=null;
PasswordCheck=null;
Tag=null;
Detail=null;
}
/// <summary>
/// Valid only from the none stage. Reset must be called before a second username can be accepted.
/// </summary>
internal void SetUserName(string name) {
if(Stage!=zgjgo.none)
throw new System.InvalidOperationException(cf.cu(5044));
Stage=zgjgo.mlmpd;
UserName=name;
}
/// <summary>
/// Requires a username to have been set first. It stores the user and the password check for a
/// later CompleteAuthentication.
/// </summary>
internal void SetPendingUser(rspmx pendingUser, System.Func<string, System.Threading.Tasks.Task<bool?>> check, string tagValue, string detailValue) {
if(pendingUser==null) {
throw new System.ArgumentNullException(cf.cu(4953));
}
if(Stage!=zgjgo.mlmpd)
throw new System.InvalidOperationException(cf.cu(4964));
Stage=zgjgo.hrivf;
User=pendingUser;
PasswordCheck=check;
Tag=tagValue;
Detail=detailValue;
}
internal void CompleteAuthentication() {
if(Stage!=zgjgo.hrivf||User==null)
throw new System.InvalidOperationException(cf.cu(4874));
Stage=zgjgo.tkcxi;
}
/// <summary>
/// Skips the password stage. It is accepted before or after a username, but not once a user is
/// pending or already authenticated.
/// </summary>
internal void Authenticate(rspmx authenticatedUser) {
if(authenticatedUser==null) {
throw new System.ArgumentNullException(cf.cu(4953));
}
if(Stage!=zgjgo.none&&Stage!=zgjgo.mlmpd)
throw new System.InvalidOperationException(cf.cu(4919));
Stage=zgjgo.tkcxi;
User=authenticatedUser;
}
}
public class KeyPool {
private int minKeySize;
private int maxKeySize;
private Dictionary<int, List<mleht>> keysBySize;
private int[] allowedSizes;
private int nextIndex;
public KeyPool() {
minKeySize=512;
maxKeySize=4096;
keysBySize=new Dictionary<int, List<mleht>>();
UpdateAllowedSizes();
}
public void SetKeySizeRange(int minSize, int maxSize) {
if(minSize<512)
throw new InvalidOperationException(cf.cu(5320));
if(maxSize<minSize)
throw new InvalidOperationException(cf.cu(5320));
if(maxSize>4096)
throw new InvalidOperationException(cf.cu(5320));
minKeySize=minSize;
maxKeySize=maxSize;
UpdateAllowedSizes();
}
public void GetKeySizeRange(out int minSize, out int maxSize) {
minSize=minKeySize;
maxSize=maxKeySize;
}
/// <summary>
/// Filters the fixed 512-step list from 512 to 4096 through IsSizeAllowed. With a range of 1024 to
/// 2048, the result is 1024, 1536 and 2048.
/// </summary>
private void UpdateAllowedSizes() {
List<int> sizes=new List<int>();
int[] candidates=new int[] { 512, 1024, 1536, 2048, 2560, 3072, 3584, 4096 };
foreach(int size in candidates) {
if(IsSizeAllowed(size))
sizes.Add(size);
}
allowedSizes=sizes.ToArray();
}
public bool IsSizeAllowed(int size) {
// A size with its low nine bits clear is a multiple of 512. For example, 1536&511 is 0 and is then
// range-checked, while 1000&511 is 488 and is rejected.
switch(size&511) {
case 0:
if(size<minKeySize)
return false;
if(size>maxKeySize)
return false;
return true;
}
return false;
}
public int[] GetSizesInRange(int minSize, int maxSize) {
List<int> result=new List<int>();
foreach(int size in allowedSizes) {
if(size>=minSize&&size<=maxSize)
result.Add(size);
}
return result.ToArray();
}
private void ValidateSize(int size) {
switch(size&511) {
case 0:
if(size<minKeySize)
throw new InvalidOperationException(cf.cu(5284));
if(size>maxKeySize)
throw new InvalidOperationException(cf.cu(5298));
break;
default:
throw new InvalidOperationException(cf.cu(5344));
}
}
/// <summary>
/// On the first request for a size, a key is generated, stored through AddKey and returned. Later
/// requests rotate through the stored keys with one counter shared by all sizes. For example, with
/// 3 keys and the counter at 7, the key at index 1 is returned.
/// </summary>
public mleht GetKey(int size) {
ValidateSize(size);
List<mleht> keys;
keysBySize.TryGetValue(size, out keys);
if(keys==null) {
mleht newKey=epbvs.vglxt(size);
AddKey(newKey);
return newKey;
}
return keys[nextIndex++%keys.Count];
}
public void Clear() {
keysBySize.Clear();
}
/// <summary>
/// The key is stored under the size the loader reports, not a size given by the caller. A key that
/// fails to load becomes an InvalidOperationException that wraps the cryptographic error.
/// </summary>
public void AddKey(mleht key) {
using(epbvs loader=new epbvs()) {
try {
loader.owmzx(key);
} catch(CryptographicException e) {
throw new InvalidOperationException(cf.cu(5185), e);
}
int size=loader.iknuk;
AddKeyOfSize(key, size);
}
}
internal void AddKeyOfSize(mleht key, int size) {
// Validation against the current range happens on insert, so narrowing the range later does not
// remove keys that are already stored.
ValidateSize(size);
List<mleht> keys;
keysBySize.TryGetValue(size, out keys);
if(keys==null) {
keys=new List<mleht>();
keysBySize.Add(size, keys);
}
keys.Add(key);
}
}
}
