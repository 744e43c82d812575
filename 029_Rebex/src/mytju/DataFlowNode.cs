/*
 * Builds data-flow nodes from delegates through static factory methods. FromAction overloads put a
 * Task-returning action into a kdnjn node with wskxt output, and FromTransform overloads put a
 * state-passing function and any next nodes into a DataFlowTransformNode. Overloads that take no
 * settings fill in DataFlowNodeSettings.Default. A plain Func<TInput, Task<TOutput>> is adapted by
 * WrapAsyncFunction into the state-passing shape, with the shared emptyState object as the state.
 * Deferred wraps a node factory in flekv, and CreateLoggingNode builds an action node that passes
 * each item's text to a qbtxe.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using mytju;
using static System.Linq.Expressions.Expression;

namespace mytju;

internal static class DataFlowNode
{
    /// <summary>
    /// One shared instance that both wrappers use as the outgoing state, so every wrapped call
    /// returns the same object as its state.
    /// </summary>
    private static readonly object emptyState = new object();

    /// <summary>
    /// Every FromAction overload constructs kdnjn directly. They differ only in the action shape
    /// (with or without nhkzj) and the predicate shape (none, Func&lt;TInput,bool&gt; or
    /// Func&lt;TInput,nhkzj,bool&gt;).
    /// </summary>
    public static irgzm<TInput, wskxt> FromAction<TInput>(Func<TInput, Task> action, DataFlowNodeSettings settings)
    {
        return new kdnjn<TInput>(action, settings);
    }

    /// <summary>
    /// The predicate comes before settings here. The parameter order is the only thing that
    /// separates this overload from the one taking settings first with the same predicate type.
    /// </summary>
    public static irgzm<TInput, wskxt> FromAction<TInput>(Func<TInput, Task> action, Func<TInput, nhkzj, bool> canAcceptInput, DataFlowNodeSettings settings)
    {
        return new kdnjn<TInput>(action, settings, canAcceptInput);
    }

    public static irgzm<TInput, wskxt> FromAction<TInput>(Func<TInput, Task> action, DataFlowNodeSettings settings, Func<TInput, bool> canAcceptInput)
    {
        return new kdnjn<TInput>(action, settings, canAcceptInput);
    }

    public static irgzm<TInput, wskxt> FromAction<TInput>(Func<TInput, nhkzj, Task> action, DataFlowNodeSettings settings)
    {
        return new kdnjn<TInput>(action, settings);
    }

    public static irgzm<TInput, wskxt> FromAction<TInput>(Func<TInput, nhkzj, Task> action, DataFlowNodeSettings settings, Func<TInput, bool> canAcceptInput)
    {
        return new kdnjn<TInput>(action, settings, canAcceptInput);
    }

    public static irgzm<TInput, wskxt> FromAction<TInput>(Func<TInput, nhkzj, Task> action, DataFlowNodeSettings settings, Func<TInput, nhkzj, bool> canAcceptInput)
    {
        return new kdnjn<TInput>(action, settings, canAcceptInput);
    }

    public static irgzm<TInput, wskxt> FromAction<TInput>(Func<TInput, Task> action, DataFlowNodeSettings settings, Func<TInput, nhkzj, bool> canAcceptInput)
    {
        return new kdnjn<TInput>(action, settings, canAcceptInput);
    }
    
    /// <summary>
    /// The settings-free overloads pass DataFlowNodeSettings.Default. Default uses edacy.rulkn,
    /// which is not the edacy.jlcrr that the parameterless settings constructor uses.
    /// </summary>
    public static irgzm<TInput, wskxt> FromAction<TInput>(Func<TInput, Task> action)
    {
        return FromAction(action, DataFlowNodeSettings.Default);
    }

    /// <summary>
    /// Goes to the predicate-before-settings overload, while the rest of this group pass settings
    /// first.
    /// </summary>
    public static irgzm<TInput, wskxt> FromAction<TInput>(Func<TInput, Task> action, Func<TInput, nhkzj, bool> canAcceptInput)
    {
        return FromAction(action, canAcceptInput, DataFlowNodeSettings.Default);
    }

    public static irgzm<TInput, wskxt> FromAction<TInput>(Func<TInput, Task> action, Func<TInput, bool> canAcceptInput)
    {
        return FromAction(action, DataFlowNodeSettings.Default, canAcceptInput);
    }

    public static irgzm<TInput, wskxt> FromAction<TInput>(Func<TInput, nhkzj, Task> action)
    {
        return FromAction(action, DataFlowNodeSettings.Default);
    }

    public static irgzm<TInput, wskxt> FromAction<TInput>(Func<TInput, nhkzj, Task> action, Func<TInput, bool> canAcceptInput)
    {
        return FromAction(action, DataFlowNodeSettings.Default, canAcceptInput);
    }

    public static irgzm<TInput, wskxt> FromAction<TInput>(Func<TInput, nhkzj, Task> action, Func<TInput, nhkzj, bool> canAcceptInput)
    {
        return FromAction(action, DataFlowNodeSettings.Default, canAcceptInput);
    }
    
    /// <summary>
    /// Every FromTransform overload ends in a DataFlowTransformNode. nextNodes is a params array,
    /// so a caller that passes no next nodes forwards an empty array.
    /// </summary>
    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput, TState>(Func<TInput, TState, Task<kizic<TState,TOutput>>> transformFunc, DataFlowNodeSettings settings, params pqddq<TOutput>[] nextNodes)
    {
        return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, settings, nextNodes);
    }

    /// <summary>
    /// Adapts a stateless async function by fixing TState to object and wrapping it with
    /// WrapAsyncFunction, which ignores the incoming state.
    /// </summary>
    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput>(Func<TInput, Task<TOutput>> function, DataFlowNodeSettings settings, params pqddq<TOutput>[] nextNodes)
    {
        return FromTransform<TInput, TOutput, object>(WrapAsyncFunction(function), settings, nextNodes);
    }

    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput, TState>(Func<TInput, TState, Task<kizic<TState, TOutput>>> transformFunc, DataFlowNodeSettings settings, Func<TInput, nhkzj, bool> canAcceptInput, params pqddq<TOutput>[] nextNodes)
    {
        return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, settings, canAcceptInput, nextNodes);
    }

    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput, TState>(Func<TInput, TState, Task<kizic<TState, TOutput>>> transformFunc, DataFlowNodeSettings settings, Func<TInput, bool> canAcceptInput, params pqddq<TOutput>[] nextNodes)
    {
        return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, settings, canAcceptInput, nextNodes);
    }

    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput, TState>(Func<TInput, TState, nhkzj, Task<kizic<TState, TOutput>>> transformFunc, DataFlowNodeSettings settings, params pqddq<TOutput>[] nextNodes)
    {
        return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, settings, nextNodes);
    }

    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput, TState>(
        Func<TInput, TState, nhkzj, Task<kizic<TState, TOutput>>> transformFunc,
        DataFlowNodeSettings settings,
        Func<TInput, nhkzj, bool> canAcceptInput,
        params pqddq<TOutput>[] nextNodes)
    {
        return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, settings, canAcceptInput, nextNodes);
    }

    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput, TState>(
        Func<TInput, TState, nhkzj, Task<kizic<TState, TOutput>>> transformFunc,
        DataFlowNodeSettings settings,
        Func<TInput, bool> canAcceptInput,
        params pqddq<TOutput>[] nextNodes)
    {
        return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, settings, canAcceptInput, nextNodes);
    }

    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput, TState>(Func<TInput, TState, Task<kizic<TState, TOutput>>> transformFunc, params pqddq<TOutput>[] nextNodes)
    {
        return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, DataFlowNodeSettings.Default, nextNodes);
    }

    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput>(Func<TInput, Task<TOutput>> function, params pqddq<TOutput>[] nextNodes)
    {
        return FromTransform<TInput, TOutput, object>(WrapAsyncFunction(function), DataFlowNodeSettings.Default, nextNodes);
    }

    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput, TState>(
        Func<TInput, TState, Task<kizic<TState, TOutput>>> transformFunc,
        Func<TInput, nhkzj, bool> canAcceptInput,
        params pqddq<TOutput>[] nextNodes)
    {
        return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, DataFlowNodeSettings.Default, canAcceptInput, nextNodes);
    }

    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput>(
        Func<TInput, Task<TOutput>> function,
        Func<TInput, nhkzj, bool> canAcceptInput,
        params pqddq<TOutput>[] nextNodes)
    {
        return FromTransform<TInput, TOutput, object>(WrapAsyncFunction(function), canAcceptInput, nextNodes);
    }

    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput, TState>(
        Func<TInput, TState, Task<kizic<TState, TOutput>>> transformFunc,
        Func<TInput, bool> canAcceptInput,
        params pqddq<TOutput>[] nextNodes)
    {
        return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, DataFlowNodeSettings.Default, canAcceptInput, nextNodes);
    }

    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput>(
        Func<TInput, Task<TOutput>> function,
        Func<TInput, bool> canAcceptInput,
        params pqddq<TOutput>[] nextNodes)
    {
        return FromTransform<TInput, TOutput, object>(WrapAsyncFunction(function), canAcceptInput, nextNodes);
    }

    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput, TState>(Func<TInput, TState, nhkzj, Task<kizic<TState, TOutput>>> transformFunc, params pqddq<TOutput>[] nextNodes)
    {
        return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, DataFlowNodeSettings.Default, nextNodes);
    }

    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput, TState>(
        Func<TInput, TState, nhkzj, Task<kizic<TState, TOutput>>> transformFunc,
        Func<TInput, nhkzj, bool> canAcceptInput,
        params pqddq<TOutput>[] nextNodes)
    {
        return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, DataFlowNodeSettings.Default, canAcceptInput, nextNodes);
    }

    public static irgzm<TInput, TOutput> FromTransform<TInput, TOutput, TState>(
        Func<TInput, TState, nhkzj, Task<kizic<TState, TOutput>>> transformFunc,
        Func<TInput, bool> canAcceptInput,
        params pqddq<TOutput>[] nextNodes)
    {
        return new DataFlowTransformNode<TInput, TOutput, TState>(transformFunc, DataFlowNodeSettings.Default, canAcceptInput, nextNodes);
    }

    /// <summary>
    /// The action returns hhlvk.rkqps directly and contains no await.
    /// </summary>
    public static irgzm<object, wskxt> CreateLoggingNode(
        qbtxe logger
        )
    {
        return FromAction<object>(_ =>
        {
            try
            {
                // A null item makes _.ToString() throw NullReferenceException. That exception, or
                // any from this first yvtjl call, is caught and its text is passed to yvtjl under
                // alrkb.wwnxo instead. An exception from the second call leaves the action.
                logger.yvtjl(alrkb.evlqw, global::fs.gh(3465), _.ToString());
            }
            catch (Exception ex)
            {
                logger.yvtjl(alrkb.wwnxo, global::fs.gh(3465), ex.ToString());
            }

            return hhlvk.rkqps;
        });
    }

    public static irgzm<TInput, TOutput> Deferred<TInput, TOutput>(Lazy<irgzm<TInput, TOutput>> func)
    {
        return new flekv<TInput, TOutput>(func);
    }

    public static irgzm<TInput, TOutput> Deferred<TInput, TOutput>(Func<irgzm<TInput, TOutput>> func)
    {
        // The check runs before the Lazy is built, so the ArgumentNullException comes from this
        // method with its own argument text.
        if (func == null) throw new ArgumentNullException(global::fs.gh(33827));

        // Lazy<T>(Func<T>) uses ExecutionAndPublication mode. func therefore runs at most once
        // even under concurrent first reads, and an exception it throws is cached and rethrown on
        // later reads.
        return new flekv<TInput, TOutput>(new Lazy<irgzm<TInput, TOutput>>(func));
    }

    internal static Func<TInput, object, Task<kizic<object, TOutput>>> WrapAsyncFunction<TInput, TOutput>(Func<TInput, Task<TOutput>> function)
    {
        // Discards the incoming state and pairs the awaited result with emptyState. For example,
        // function x => Task.FromResult(x * 2) with input 3 yields palrn(emptyState, 6).
        return async (x, _) => vqujx.palrn<TOutput, object>(emptyState, await function(x).ConfigureAwait(false));
    }

    internal static Func<TInput, object, kizic<object, TOutput>> WrapFunction<TInput, TOutput>(Func<TInput, TOutput> function)
    {
        // Synchronous counterpart of WrapAsyncFunction. An exception from function propagates
        // straight out of the returned delegate.
        return (x, _) => vqujx.palrn<TOutput, object>(emptyState, function(x));
    }
}
