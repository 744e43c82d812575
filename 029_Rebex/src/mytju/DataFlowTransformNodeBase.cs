/*
 * DataFlowPredicates provides one cached always-true predicate per input type.
 * DataFlowTransformNode stores either an async or a sync transform, chosen by which constructor
 * runs, and reports the choice through the fnrxx override. bgwdq calls the async function and
 * bsvbb calls the sync one, and each passes egyfn's agupr and bmsbu values together with the
 * transform state.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using mytju;

namespace mytju;

internal static class DataFlowPredicates
{
    public static class Always<T0>
    {
        /// <summary>
        /// Being static readonly per T0, every node that takes the default predicate shares this
        /// one delegate.
        /// </summary>
        public static readonly Func<T0, nhkzj, bool> True = (_, __) => true;
    }
}

internal class DataFlowTransformNode<T0, T1, T2> : utydf<T0, T1, T2>
{
    private readonly Func<T0, T2, nhkzj, Task<kizic<T2,T1>>> asyncTransformFunc;
    private readonly Func<T0, T2, nhkzj, kizic<T2,T1>> syncTransformFunc;
    /// <summary>
    /// Only one of the two function fields is set. bgwdq relies on isAsync being true and bsvbb on
    /// it being false.
    /// </summary>
    private readonly bool isAsync;

    /// <summary>
    /// Omitting the predicate substitutes Always.True, which returns true for every input.
    /// </summary>
    public DataFlowTransformNode(Func<T0, T2, nhkzj, Task<kizic<T2,T1>>> transformFunc, DataFlowNodeSettings dataFlowNodeSettings,
        params pqddq<T1>[] nextNodes)
        : this(transformFunc, dataFlowNodeSettings, DataFlowPredicates.Always<T0>.True, nextNodes)
    { }

    public DataFlowTransformNode(Func<T0, T2, nhkzj, Task<kizic<T2,T1>>> transformFunc, DataFlowNodeSettings dataFlowNodeSettings,
        Func<T0, nhkzj, bool> canAcceptInput, params pqddq<T1>[] nextNodes)
        : base(canAcceptInput, dataFlowNodeSettings, nextNodes)
    {
        // These checks run after the base constructor, so the base has already received
        // canAcceptInput before it is checked.
        if (transformFunc == null) throw new ArgumentNullException(global::fs.gh(34007));
        if (canAcceptInput == null) throw new ArgumentNullException(global::fs.gh(34550));

        asyncTransformFunc = transformFunc;
        isAsync = true;
    }

    public DataFlowTransformNode(Func<T0, T2, nhkzj, kizic<T2,T1>> transformFunc, DataFlowNodeSettings dataFlowNodeSettings,
        Func<T0, nhkzj, bool> canAcceptInput, params pqddq<T1>[] nextNodes)
        : base(canAcceptInput, dataFlowNodeSettings, nextNodes)
    {
        if (transformFunc == null) throw new ArgumentNullException(global::fs.gh(34007));
        if (canAcceptInput == null) throw new ArgumentNullException(global::fs.gh(34550));

        syncTransformFunc = transformFunc;
        isAsync = false;
    }

    protected override bool fnrxx => isAsync;

    protected async override Task<kizic<T2,T1>> bgwdq(egyfn<T0> state, T2 transformState)
    {
        return await asyncTransformFunc(state.agupr, transformState, state.bmsbu).ConfigureAwait(false);
    }

    protected override kizic<T2,T1> bsvbb(egyfn<T0> state, T2 transformState)
    {
        return syncTransformFunc(state.agupr, transformState, state.bmsbu);
    }
}
