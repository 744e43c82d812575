/*
 * Builds dataflow nodes from delegates. Action overloads wrap a handler returning bjepk into a
 * phwei node whose output type is nomlr, and transform overloads wrap a function into a waxgt
 * node, handing it the given next nodes. Action and transform overloads without a kpuzs argument
 * pass the shared kpuzs.vroxz instance. Transforms that carry no TState are adapted by ekjhi into
 * the stateful shape with TState fixed to object, using one private sentinel object as the state.
 * ppcrx builds a logging action node, and smhdh and scvhx build a wsjvu node from a node-creating
 * delegate.
 */
namespace verwq {
internal static class ddhho {
/// <summary>
/// The handler takes only the input, and no predicate is passed, so input filtering is left to this
/// two-argument phwei constructor.
/// </summary>
public static verwq.rdjqj<TInput, verwq.nomlr> xyhgy<TInput>(System.Func<TInput, verwq.bjepk> action, verwq.kpuzs dataFlowNodeSettings) {
return (verwq.rdjqj<TInput, verwq.nomlr>)(new verwq.phwei<TInput>(action, dataFlowNodeSettings));
}
/// <summary>
/// gpqow and udrbk build the same node from the same arguments in a different parameter order;
/// their predicate also receives the jaoyx value that travels with each input.
/// </summary>
public static verwq.rdjqj<TInput, verwq.nomlr> gpqow<TInput>(System.Func<TInput, verwq.bjepk> action, System.Func<TInput, verwq.jaoyx, bool> canAcceptInput, verwq.kpuzs dataFlowNodeSettings) {
return (verwq.rdjqj<TInput, verwq.nomlr>)(new verwq.phwei<TInput>(action, dataFlowNodeSettings, canAcceptInput));
}
/// <summary>
/// Same as gpqow except that the predicate sees only the input value; C# overload resolution picks
/// the phwei constructor by this delegate type.
/// </summary>
public static verwq.rdjqj<TInput, verwq.nomlr> rupkh<TInput>(System.Func<TInput, verwq.bjepk> action, verwq.kpuzs dataFlowNodeSettings, System.Func<TInput, bool> canAcceptInput) {
return (verwq.rdjqj<TInput, verwq.nomlr>)(new verwq.phwei<TInput>(action, dataFlowNodeSettings, canAcceptInput));
}
/// <summary>
/// The handler also receives the jaoyx value carried with the input; no predicate is passed.
/// </summary>
public static verwq.rdjqj<TInput, verwq.nomlr> upzrt<TInput>(System.Func<TInput, verwq.jaoyx, verwq.bjepk> action, verwq.kpuzs dataFlowNodeSettings) {
return (verwq.rdjqj<TInput, verwq.nomlr>)(new verwq.phwei<TInput>(action, dataFlowNodeSettings));
}
/// <summary>
/// huhas and gpvvp differ only in whether the predicate receives the jaoyx value.
/// </summary>
public static verwq.rdjqj<TInput, verwq.nomlr> huhas<TInput>(System.Func<TInput, verwq.jaoyx, verwq.bjepk> action, verwq.kpuzs dataFlowNodeSettings, System.Func<TInput, bool> canAcceptInput) {
return (verwq.rdjqj<TInput, verwq.nomlr>)(new verwq.phwei<TInput>(action, dataFlowNodeSettings, canAcceptInput));
}
public static verwq.rdjqj<TInput, verwq.nomlr> gpvvp<TInput>(System.Func<TInput, verwq.jaoyx, verwq.bjepk> action, verwq.kpuzs dataFlowNodeSettings, System.Func<TInput, verwq.jaoyx, bool> canAcceptInput) {
return (verwq.rdjqj<TInput, verwq.nomlr>)(new verwq.phwei<TInput>(action, dataFlowNodeSettings, canAcceptInput));
}
public static verwq.rdjqj<TInput, verwq.nomlr> udrbk<TInput>(System.Func<TInput, verwq.bjepk> action, verwq.kpuzs dataFlowNodeSettings, System.Func<TInput, verwq.jaoyx, bool> canAcceptInput) {
return (verwq.rdjqj<TInput, verwq.nomlr>)(new verwq.phwei<TInput>(action, dataFlowNodeSettings, canAcceptInput));
}
/// <summary>
/// Each overload from here to qtuzc mirrors one above with kpuzs.vroxz as settings; that is one
/// static instance, so all these nodes share one settings object, which outside code cannot change
/// because kpuzs has private setters.
/// </summary>
public static verwq.rdjqj<TInput, verwq.nomlr> milir<TInput>(System.Func<TInput, verwq.bjepk> action) {
return verwq.ddhho.xyhgy<TInput>(action, verwq.kpuzs.vroxz);
}
public static verwq.rdjqj<TInput, verwq.nomlr> hywwh<TInput>(System.Func<TInput, verwq.bjepk> action, System.Func<TInput, verwq.jaoyx, bool> canAcceptInput) {
return (verwq.rdjqj<TInput, verwq.nomlr>)(verwq.ddhho.gpqow<TInput>(action, canAcceptInput, verwq.kpuzs.vroxz));
}
public static verwq.rdjqj<TInput, verwq.nomlr> ymawc<TInput>(System.Func<TInput, verwq.bjepk> action, System.Func<TInput, bool> canAcceptInput) {
return (verwq.rdjqj<TInput, verwq.nomlr>)(verwq.ddhho.rupkh<TInput>(action, verwq.kpuzs.vroxz, canAcceptInput));
}
public static verwq.rdjqj<TInput, verwq.nomlr> rdkrx<TInput>(System.Func<TInput, verwq.jaoyx, verwq.bjepk> action) {
return verwq.ddhho.upzrt<TInput>(action, verwq.kpuzs.vroxz);
}
public static verwq.rdjqj<TInput, verwq.nomlr> drgos<TInput>(System.Func<TInput, verwq.jaoyx, verwq.bjepk> action, System.Func<TInput, bool> canAcceptInput) {
return (verwq.rdjqj<TInput, verwq.nomlr>)(verwq.ddhho.huhas<TInput>(action, verwq.kpuzs.vroxz, canAcceptInput));
}
public static verwq.rdjqj<TInput, verwq.nomlr> qtuzc<TInput>(System.Func<TInput, verwq.jaoyx, verwq.bjepk> action, System.Func<TInput, verwq.jaoyx, bool> canAcceptInput) {
return (verwq.rdjqj<TInput, verwq.nomlr>)(verwq.ddhho.gpvvp<TInput>(action, verwq.kpuzs.vroxz, canAcceptInput));
}
/// <summary>
/// Base stateful transform: transformFunc gets the input and a TState and asynchronously returns a
/// tkfag holding a TState and the output. When no next nodes are given, params supplies an empty
/// array, and it is handed unchanged to waxgt.
/// </summary>
public static verwq.rdjqj<TInput, TOutput> odozu<TInput, TOutput, TState>(System.Func<TInput, TState, verwq.kpqvs<verwq.tkfag<TState, TOutput>>> transformFunc, verwq.kpuzs dataFlowNodeSettings, params verwq.vkjqa<TOutput>[] nextNodes) {
return new verwq.waxgt<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, nextNodes);
}
public static verwq.rdjqj<TInput, TOutput> leral<TInput, TOutput>(System.Func<TInput, verwq.kpqvs<TOutput>> transformFunc, verwq.kpuzs dataFlowNodeSettings, params verwq.vkjqa<TOutput>[] nextNodes) {
// ekjhi adapts the stateless function with TState = object, so each result carries the private
// sentinel oyzqg as its state rather than anything the caller supplies.
return (verwq.rdjqj<TInput, TOutput>)(verwq.ddhho.odozu<TInput, TOutput, object>(verwq.ddhho.ekjhi<TInput, TOutput>(transformFunc), dataFlowNodeSettings, nextNodes));
}
/// <summary>
/// jxltt and uoysx differ only in the predicate's delegate shape, which selects the waxgt
/// constructor.
/// </summary>
public static verwq.rdjqj<TInput, TOutput> jxltt<TInput, TOutput, TState>(System.Func<TInput, TState, verwq.kpqvs<verwq.tkfag<TState, TOutput>>> transformFunc, verwq.kpuzs dataFlowNodeSettings, System.Func<TInput, verwq.jaoyx, bool> canAcceptInput, params verwq.vkjqa<TOutput>[] nextNodes) {
return new verwq.waxgt<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, canAcceptInput, nextNodes);
}
public static verwq.rdjqj<TInput, TOutput> uoysx<TInput, TOutput, TState>(System.Func<TInput, TState, verwq.kpqvs<verwq.tkfag<TState, TOutput>>> transformFunc, verwq.kpuzs dataFlowNodeSettings, System.Func<TInput, bool> canAcceptInput, params verwq.vkjqa<TOutput>[] nextNodes) {
return new verwq.waxgt<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, canAcceptInput, nextNodes);
}
/// <summary>
/// From here the function also receives a jaoyx value; waxgt calls it with the input package's
/// itvsk value, the state and the package's ldvmk value. This overload reaches the constructor that
/// substitutes xgese.zoyze&lt;TInput&gt;.dogwy, so every input is accepted.
/// </summary>
public static verwq.rdjqj<TInput, TOutput> qszdg<TInput, TOutput, TState>(System.Func<TInput, TState, verwq.jaoyx, verwq.kpqvs<verwq.tkfag<TState, TOutput>>> transformFunc, verwq.kpuzs dataFlowNodeSettings, params verwq.vkjqa<TOutput>[] nextNodes) {
return new verwq.waxgt<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, nextNodes);
}
/// <summary>
/// Goes through the waxgt constructor that throws ArgumentNullException for a null transformFunc or
/// canAcceptInput.
/// </summary>
public static verwq.rdjqj<TInput, TOutput> vcwpa<TInput, TOutput, TState>(System.Func<TInput, TState, verwq.jaoyx, verwq.kpqvs<verwq.tkfag<TState, TOutput>>> transformFunc, verwq.kpuzs dataFlowNodeSettings, System.Func<TInput, verwq.jaoyx, bool> canAcceptInput, params verwq.vkjqa<TOutput>[] nextNodes) {
return new verwq.waxgt<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, canAcceptInput, nextNodes);
}
public static verwq.rdjqj<TInput, TOutput> ndxtt<TInput, TOutput, TState>(System.Func<TInput, TState, verwq.jaoyx, verwq.kpqvs<verwq.tkfag<TState, TOutput>>> transformFunc, verwq.kpuzs dataFlowNodeSettings, System.Func<TInput, bool> canAcceptInput, params verwq.vkjqa<TOutput>[] nextNodes) {
return new verwq.waxgt<TInput, TOutput, TState>(transformFunc, dataFlowNodeSettings, canAcceptInput, nextNodes);
}
/// <summary>
/// The overloads from here to eiupb repeat the ones above with the shared kpuzs.vroxz settings.
/// </summary>
public static verwq.rdjqj<TInput, TOutput> vxacq<TInput, TOutput, TState>(System.Func<TInput, TState, verwq.kpqvs<verwq.tkfag<TState, TOutput>>> transformFunc, params verwq.vkjqa<TOutput>[] nextNodes) {
return new verwq.waxgt<TInput, TOutput, TState>(transformFunc, verwq.kpuzs.vroxz, nextNodes);
}
public static verwq.rdjqj<TInput, TOutput> mlkfo<TInput, TOutput>(System.Func<TInput, verwq.kpqvs<TOutput>> transformFunc, params verwq.vkjqa<TOutput>[] nextNodes) {
return (verwq.rdjqj<TInput, TOutput>)(verwq.ddhho.odozu<TInput, TOutput, object>(verwq.ddhho.ekjhi<TInput, TOutput>(transformFunc), verwq.kpuzs.vroxz, nextNodes));
}
public static verwq.rdjqj<TInput, TOutput> fgnuy<TInput, TOutput, TState>(System.Func<TInput, TState, verwq.kpqvs<verwq.tkfag<TState, TOutput>>> transformFunc, System.Func<TInput, verwq.jaoyx, bool> canAcceptInput, params verwq.vkjqa<TOutput>[] nextNodes) {
return new verwq.waxgt<TInput, TOutput, TState>(transformFunc, verwq.kpuzs.vroxz, canAcceptInput, nextNodes);
}
/// <summary>
/// cvbbl and jhbay forward to fgnuy and wdltz with TState = object once ekjhi has wrapped the
/// function.
/// </summary>
public static verwq.rdjqj<TInput, TOutput> cvbbl<TInput, TOutput>(System.Func<TInput, verwq.kpqvs<TOutput>> transformFunc, System.Func<TInput, verwq.jaoyx, bool> canAcceptInput, params verwq.vkjqa<TOutput>[] nextNodes) {
return (verwq.rdjqj<TInput, TOutput>)(verwq.ddhho.fgnuy<TInput, TOutput, object>(verwq.ddhho.ekjhi<TInput, TOutput>(transformFunc), canAcceptInput, nextNodes));
}
public static verwq.rdjqj<TInput, TOutput> wdltz<TInput, TOutput, TState>(System.Func<TInput, TState, verwq.kpqvs<verwq.tkfag<TState, TOutput>>> transformFunc, System.Func<TInput, bool> canAcceptInput, params verwq.vkjqa<TOutput>[] nextNodes) {
return new verwq.waxgt<TInput, TOutput, TState>(transformFunc, verwq.kpuzs.vroxz, canAcceptInput, nextNodes);
}
public static verwq.rdjqj<TInput, TOutput> jhbay<TInput, TOutput>(System.Func<TInput, verwq.kpqvs<TOutput>> transformFunc, System.Func<TInput, bool> canAcceptInput, params verwq.vkjqa<TOutput>[] nextNodes) {
return (verwq.rdjqj<TInput, TOutput>)(verwq.ddhho.wdltz<TInput, TOutput, object>(verwq.ddhho.ekjhi<TInput, TOutput>(transformFunc), canAcceptInput, nextNodes));
}
/// <summary>
/// Like qszdg, this reaches the waxgt constructor that substitutes the accept-all dogwy predicate.
/// </summary>
public static verwq.rdjqj<TInput, TOutput> faray<TInput, TOutput, TState>(System.Func<TInput, TState, verwq.jaoyx, verwq.kpqvs<verwq.tkfag<TState, TOutput>>> transformFunc, params verwq.vkjqa<TOutput>[] nextNodes) {
return new verwq.waxgt<TInput, TOutput, TState>(transformFunc, verwq.kpuzs.vroxz, nextNodes);
}
public static verwq.rdjqj<TInput, TOutput> wnwcl<TInput, TOutput, TState>(System.Func<TInput, TState, verwq.jaoyx, verwq.kpqvs<verwq.tkfag<TState, TOutput>>> transformFunc, System.Func<TInput, verwq.jaoyx, bool> canAcceptInput, params verwq.vkjqa<TOutput>[] nextNodes) {
return new verwq.waxgt<TInput, TOutput, TState>(transformFunc, verwq.kpuzs.vroxz, canAcceptInput, nextNodes);
}
public static verwq.rdjqj<TInput, TOutput> eiupb<TInput, TOutput, TState>(System.Func<TInput, TState, verwq.jaoyx, verwq.kpqvs<verwq.tkfag<TState, TOutput>>> transformFunc, System.Func<TInput, bool> canAcceptInput, params verwq.vkjqa<TOutput>[] nextNodes) {
return new verwq.waxgt<TInput, TOutput, TState>(transformFunc, verwq.kpuzs.vroxz, canAcceptInput, nextNodes);
}
/// <summary>
/// Builds an action node with default settings that writes each value's ToString text to log at
/// Debug level under "TLS". An exception from that step, including the NullReferenceException that
/// a null value causes, is written at Error level instead. Either way the handler returns
/// wmimx.vbzpz.
/// </summary>
public static verwq.rdjqj<object, verwq.nomlr> ppcrx(verwq.bizis log) {
return (verwq.rdjqj<object, verwq.nomlr>)(verwq.ddhho.milir((System.Func<object, verwq.bjepk>)((object value) => {
 try {
log.kqers(Rebex.LogLevel.Debug, "TLS", value.ToString());
} catch (System.Exception ex) {
log.kqers(Rebex.LogLevel.Error, "TLS", ex.ToString());
}return verwq.wmimx.vbzpz;
})));
}
/// <summary>
/// Passes an amfmj built around a node-creating delegate to a new wsjvu node; unlike smhdh, it does
/// no null check.
/// </summary>
public static verwq.rdjqj<TInput, TOutput> scvhx<TInput, TOutput>(verwq.amfmj<verwq.rdjqj<TInput, TOutput>> nodeCreator) {
return new verwq.wsjvu<TInput, TOutput>(nodeCreator);
}
public static verwq.rdjqj<TInput, TOutput> smhdh<TInput, TOutput>(System.Func<verwq.rdjqj<TInput, TOutput>> nodeCreator) {
// A null delegate is rejected before wrapping; the exception reports the parameter name
// "creatorFunc".
if (nodeCreator == null) {
throw new System.ArgumentNullException("creatorFunc");
}
return verwq.ddhho.scvhx<TInput, TOutput>(new verwq.amfmj<verwq.rdjqj<TInput, TOutput>>(nodeCreator));
}
/// <summary>
/// Adapts a stateless async transform to the stateful shape. The incoming state is ignored, the
/// function's result is awaited through emxwl.wnrdn with false as its second argument, and the
/// output is paired with oyzqg. For example, a function that turns 3 into a kpqvs yielding "3"
/// gives a wrapper whose awaited tkfag holds oyzqg and "3".
/// </summary>
static internal System.Func<TInput, object, verwq.kpqvs<verwq.tkfag<object, TOutput>>> ekjhi<TInput, TOutput>(System.Func<TInput, verwq.kpqvs<TOutput>> transformFunc) {
return async (TInput input, object state) => {
// transformFunc runs each time the wrapper is invoked, once per input, and not when ekjhi itself
// is called.
TOutput output = await verwq.emxwl.wnrdn<TOutput>(transformFunc(input), false);
return verwq.jwref.uppql<TOutput, object>(verwq.ddhho.oyzqg, output);
}
;
}
/// <summary>
/// One object shared by every wrapper that ekjhi or eonwc builds, across all TInput and TOutput
/// pairs; it only fills the state slot, and nothing in this class reads it back.
/// </summary>
static private readonly object oyzqg = new object();
/// <summary>
/// Synchronous counterpart of ekjhi: it calls transformFunc directly and pairs the result with
/// oyzqg, ignoring the incoming state; nothing in this class calls it.
/// </summary>
static internal System.Func<TInput, object, verwq.tkfag<object, TOutput>> eonwc<TInput, TOutput>(System.Func<TInput, TOutput> transformFunc) {
return (TInput input, object state) => {
TOutput result = transformFunc(input);
var outputStateTuple = verwq.jwref.uppql<TOutput, object>(verwq.ddhho.oyzqg, result);
return outputStateTuple;
}
;
}
}
}
