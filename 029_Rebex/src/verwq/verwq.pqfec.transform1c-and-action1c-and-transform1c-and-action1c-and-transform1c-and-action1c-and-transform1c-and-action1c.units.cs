/*
 * Builds action and transform nodes from synchronous delegates; overloads without a kpuzs argument
 * use the shared kpuzs.vroxz. Action overloads create phwei nodes, and all three transform
 * overloads create waxgt nodes through its non-async constructor, adapting simpler function shapes
 * with wrapping lambdas.
 */
namespace verwq {
internal static class pqfec {
public static verwq.rdjqj<TInput, verwq.nomlr> tfwcs<TInput>(System.Action<TInput, verwq.jaoyx> action, verwq.kpuzs dataFlowNodeSettings, System.Func<TInput, verwq.jaoyx, bool> canAcceptInput) {
return (verwq.rdjqj<TInput, verwq.nomlr>)(new verwq.phwei<TInput>(action, dataFlowNodeSettings, canAcceptInput));
}
public static verwq.rdjqj<TInput, verwq.nomlr> xknxo<TInput>(System.Action<TInput, verwq.jaoyx> action, verwq.kpuzs dataFlowNodeSettings) {
// The predicate is the cached accept-all xgese.zoyze<TInput>.dogwy, so no input is refused.
return (verwq.rdjqj<TInput, verwq.nomlr>)(new verwq.phwei<TInput>(action, dataFlowNodeSettings, verwq.xgese.zoyze<TInput>.dogwy));
}
public static verwq.rdjqj<TInput, verwq.nomlr> amwux<TInput>(System.Action<TInput> action) {
// The jaoyx argument is dropped; action is not null-checked here and is first dereferenced when
// the node invokes this wrapper.
System.Action<TInput, verwq.jaoyx> actionWrapper = (TInput inputValue, verwq.jaoyx logInfo) => action(inputValue);
// A fresh always-true predicate that behaves like dogwy.
return (verwq.rdjqj<TInput, verwq.nomlr>)(verwq.pqfec.tfwcs<TInput>(actionWrapper, verwq.kpuzs.vroxz, (TInput input, verwq.jaoyx logInfo) => true));
}
public static verwq.rdjqj<TInput, verwq.nomlr> dduak<TInput>(System.Action<TInput, verwq.jaoyx> action) {
return (verwq.rdjqj<TInput, verwq.nomlr>)(verwq.pqfec.xknxo<TInput>(action, verwq.kpuzs.vroxz));
}
public static verwq.rdjqj<TInput, TOutput> puqoi<TInput, TOutput, TState>(System.Func<TInput, TState, verwq.jaoyx, verwq.tkfag<TState, TOutput>> transformFunc, System.Func<TInput, verwq.jaoyx, bool> canAcceptInput, params verwq.vkjqa<TOutput>[] nextNodes) {
// Uses the waxgt constructor that throws ArgumentNullException for a null transformFunc or
// canAcceptInput.
return new verwq.waxgt<TInput, TOutput, TState>(transformFunc, verwq.kpuzs.vroxz, canAcceptInput, nextNodes);
}
public static verwq.rdjqj<TInput, TOutput> ngwxw<TInput, TOutput, TState>(System.Func<TInput, verwq.tkfag<TState, TOutput>> transformFunc, System.Func<TInput, verwq.jaoyx, bool> canAcceptInput, params verwq.vkjqa<TOutput>[] nextNodes) {
// The incoming state and jaoyx value are ignored; the node gets whatever TState transformFunc puts
// in its returned tkfag.
return (verwq.rdjqj<TInput, TOutput>)(new verwq.waxgt<TInput, TOutput, TState>((TInput input, TState state, verwq.jaoyx logInfo) => transformFunc(input), verwq.kpuzs.vroxz, canAcceptInput, nextNodes));
}
public static verwq.rdjqj<TInput, TOutput> zbuvg<TInput, TOutput, TState>(System.Func<TInput, TOutput> transformFunc, verwq.kpuzs dataFlowNodeSettings, System.Func<TInput, verwq.jaoyx, bool> canAcceptInput, params verwq.vkjqa<TOutput>[] nextNodes) {
// The state passes through unchanged. jwref.uppql pairs the incoming state with the output, so for
// state s, input 2 and a doubling function, the result holds s and 4.
return (verwq.rdjqj<TInput, TOutput>)(new verwq.waxgt<TInput, TOutput, TState>((TInput input, TState state, verwq.jaoyx logInfo) => verwq.jwref.uppql<TOutput, TState>(state, transformFunc(input)), dataFlowNodeSettings, canAcceptInput, nextNodes));
}
}
}
