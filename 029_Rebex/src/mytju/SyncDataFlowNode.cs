/*
 * Builds nodes from synchronous delegates. Action overloads create kdnjn with
 * DataFlowNodeSettings.Default unless settings are given, and with an always-true predicate unless
 * one is given. Transform overloads use DataFlowTransformNode's synchronous constructor and adapt
 * simpler function shapes to the (input, state, nhkzj) form.
 */
using System;
using mytju;

namespace mytju;

internal static class SyncDataFlowNode
{
    public static irgzm<TInput, wskxt> FromAction<TInput>(Action<TInput, nhkzj> action, DataFlowNodeSettings settings,
        Func<TInput, nhkzj, bool> canAcceptInput)
    {
        return new kdnjn<TInput>(action, settings, canAcceptInput);
    }

    public static irgzm<TInput, wskxt> FromAction<TInput>(Action<TInput, nhkzj> action, DataFlowNodeSettings settings)
    {
        return new kdnjn<TInput>(action, settings, DataFlowPredicates.Always<TInput>.True);
    }

    public static irgzm<TInput, wskxt> FromAction<TInput>(Action<TInput> action)
    {
        // Drops the nhkzj argument, and the inline true-returning lambda makes a new delegate
        // instead of sharing Always.True.
        return new kdnjn<TInput>((i, _) => action(i),
                DataFlowNodeSettings.Default, (i, _) => true
        );
    }

    public static irgzm<TInput, wskxt> FromAction<TInput>(Action<TInput, nhkzj> action)
    {
        return new kdnjn<TInput>(action, DataFlowNodeSettings.Default, DataFlowPredicates.Always<TInput>.True);
    }
        
    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput, TState>(
        Func<TInput, TState, nhkzj, kizic<TState,TOutput>> transformFunc,
        Func<TInput, nhkzj, bool> canAcceptInput,
        params pqddq<TOutput>[] nextNodes)
    {
        return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, DataFlowNodeSettings.Default, canAcceptInput, nextNodes);
    }

    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput, TState>(
        Func<TInput, kizic<TState,TOutput>> transformFunc,
        Func<TInput, nhkzj, bool> canAcceptInput,
        params pqddq<TOutput>[] nextNodes)
    {
        // Ignores the incoming state and nhkzj, so transformFunc's returned kizic alone sets the
        // next state.
        return new DataFlowTransformNode<TInput, TOutput, TState>(
            (input, _, __) => transformFunc(input),
            DataFlowNodeSettings.Default,
            canAcceptInput, nextNodes);
    }

    /// <summary>
    /// TState appears in no parameter, so callers must give all three type arguments explicitly.
    /// </summary>
    public static irgzm<TInput, TOutput> FromFunction<TInput, TOutput, TState>(
        Func<TInput, TOutput> function,
        DataFlowNodeSettings settings,
        Func<TInput, nhkzj, bool> canAcceptInput,
        params pqddq<TOutput>[] nextNodes)
    {
        // Carries the incoming state through unchanged. For example, state s with function x => x
        // + 1 on input 4 gives palrn(s, 5).
        return new DataFlowTransformNode<TInput, TOutput, TState>((
            input,
            state,
            _) => vqujx.palrn(state, function(input)), settings, canAcceptInput, nextNodes);
    }
}
