/*
 * Packages the delegates of one operation and runs them in a fixed order: Prepare first, then the
 * core either directly or through swytz.edgtp.xgmcb when ShouldDefer returns true. The core raises
 * Starting and throws FileSystemOperationCanceledException if the request's exojy flag is set. It
 * then builds before-arguments from the request's irjol value, raises Before, and either executes
 * or takes the Before result. Finally it wraps the result in after-arguments and returns
 * GetAfterResult of them. Starting and After are raised only when jpmti.ofhut.oohya is true, while
 * Before is raised in every case.
 */
using System;
using Rebex;
using Rebex.IO.FileSystem;

namespace sjqkt
{
internal abstract partial class swytz : wwtzl, ftkuq, gbwxv, ylroc, System.IDisposable, yopcn, sbewc, efvtg, System.IEquatable<swytz>
{
public partial class jwcbk<T0, T1, T2, T3>
{
public jwcbk(
T3 defaultResult,
System.Action prepare,
vwgpy<T0> request,
System.Func<T0, ValueEventArgs<T1>> createBeforeArgs,
System.Func<ValueEventArgs<T1>, T3> getBeforeResult,
System.Func<T3, ValueEventArgs<T2>> createAfterArgs,
System.Func<ValueEventArgs<T2>, T3> getAfterResult,
System.Action<vwgpy<T0>> raiseStarting,
System.Action<ValueEventArgs<T1>> raiseBefore,
System.Action<ValueEventArgs<T2>> raiseAfter,
System.Func<T3, T3> execute,
System.Func<bool> shouldDefer = null)
{
DefaultResult = defaultResult;
Prepare = prepare;
Request = request;
CreateBeforeArgs = createBeforeArgs;
GetBeforeResult = getBeforeResult;
CreateAfterArgs = createAfterArgs;
GetAfterResult = getAfterResult;
RaiseStarting = raiseStarting;
RaiseBefore = raiseBefore;
RaiseAfter = raiseAfter;
Execute = execute;
// A null shouldDefer becomes a delegate returning false, so Run can call ShouldDefer without a
// null check and takes the direct path.
ShouldDefer = shouldDefer ?? (() => false);
}

public System.Func<bool> ShouldDefer
{
get { return fyghe; }
private set { fyghe = value; }
}

public T3 DefaultResult
{
get { return jpgis; }
private set { jpgis = value; }
}

public System.Action Prepare
{
get { return baxdx; }
set { baxdx = value; }
}

public vwgpy<T0> Request
{
get { return nixeo; }
private set { nixeo = value; }
}

public System.Func<T0, ValueEventArgs<T1>> CreateBeforeArgs
{
get { return imyyp; }
private set { imyyp = value; }
}

public System.Func<ValueEventArgs<T1>, T3> GetBeforeResult
{
get { return xvfco; }
private set { xvfco = value; }
}

public System.Func<T3, ValueEventArgs<T2>> CreateAfterArgs
{
get { return valuh; }
private set { valuh = value; }
}

public System.Func<ValueEventArgs<T2>, T3> GetAfterResult
{
get { return sonwf; }
private set { sonwf = value; }
}

public System.Action<vwgpy<T0>> RaiseStarting
{
get { return ofqmq; }
private set { ofqmq = value; }
}

public System.Action<ValueEventArgs<T1>> RaiseBefore
{
get { return iazmk; }
private set { iazmk = value; }
}

public System.Action<ValueEventArgs<T2>> RaiseAfter
{
get { return dinod; }
private set { dinod = value; }
}

public System.Func<T3, T3> Execute
{
get { return jtouo; }
private set { jtouo = value; }
}

public T3 kpfrn(swytz owner)
{
swytz.edgtp.jsvdu(owner);
prsoq guard = owner.dfhgn;
using (jpmti.jfldo())
{
bool raiseEvents = jpmti.ofhut.oohya;
// The flag read above selects which guard scope wraps the run, and the same value is passed down
// so InvokeCore decides on Starting and After from it rather than reading it again.
using (raiseEvents ? guard.ymclg(true) : guard.udszy())
{
return Run(raiseEvents, owner);
}
}
}

private T3 Run(bool raiseEvents, swytz owner)
{
Prepare();
if (!ShouldDefer())
{
return InvokeCore(raiseEvents);
}

return swytz.edgtp.xgmcb<T3>(owner, () => InvokeCore(raiseEvents));
}

private T3 InvokeCore(bool raiseEvents)
{
T3 result = DefaultResult;
vwgpy<T0> request = Request;
if (raiseEvents)
{
RaiseStarting(request);
if (request.exojy)
{
throw new FileSystemOperationCanceledException(prjzb);
}
}

ValueEventArgs<T1> beforeArgs = CreateBeforeArgs(request.irjol);
RaiseBefore(beforeArgs);
// When beforeArgs.IsChanged is set, the Before handler's result is used and Execute is skipped;
// otherwise Execute receives DefaultResult.
result = beforeArgs.IsChanged ? GetBeforeResult(beforeArgs) : Execute(result);
ValueEventArgs<T2> afterArgs = CreateAfterArgs(result);
if (raiseEvents)
{
RaiseAfter(afterArgs);
}

// Even when After is not raised, the result still passes through CreateAfterArgs and
// GetAfterResult before it reaches the caller.
return GetAfterResult(afterArgs);
}
}
}
}
