/*
 * Generic delegate that maps one TArg argument to a TResult, shaped like a one-argument Func.
 */
#nullable enable

namespace ntcst {
internal delegate 
TResult kekcc<TArg, TResult>
(TArg arg);

}
