/*
 * Extension that wraps an action node, completion and error callbacks and wdkyo settings into a
 * new bknjm.
 */
namespace verwq {
internal static class bchpi {
public static verwq.bknjm<TInput> hdcle<TInput>(this verwq.rdjqj<TInput, verwq.nomlr> self, System.Func<verwq.bjepk> onComplete, System.Func<System.Exception, verwq.bjepk> onError, verwq.wdkyo parallelNodeSettings) {
return new verwq.bknjm<TInput>(self, onComplete, onError, parallelNodeSettings);
}
}
}
