using System;
using System.Threading.Tasks;

namespace tyfsv
{
    /// <summary>
    /// Prepares and transforms one incoming input (input) to zero, one or more others (outputs) and forwards all outputs to all to configured NEXT nodes.
    /// </summary>
    /// <typeparam name="T0">The type of the input.</typeparam>
    /// <typeparam name="T1">The type of the output.</typeparam>
    /// <typeparam name="T2">The type of the node state.</typeparam>
    internal class juzml<T0, T1, T2> : axaxk<T0, T1, T2>
    {
        /// <summary>
        /// Exactly one of the two delegate fields is set, depending on which constructor ran;
        /// isAsyncTransform records which one.
        /// </summary>
        private readonly Func<T0, T2, ihktj, Task<dwjnc<T2, T1>>> asyncTransformFunc;
        private readonly Func<T0, T2, ihktj, dwjnc<T2, T1>> syncTransformFunc;
        private readonly bool isAsyncTransform;

        /// <summary>
        /// Initializes a new instance of the <see cref="juzml{T0, T1, T2}" /> class with the configured NEXT nodes, their synchronization and transform function.
        /// </summary>
        /// <param name="transformFunc">
        /// Function that asynchronously transforms the given input to zero, one or more outputs or the exception (ERROR).
        /// </param>
        /// <param name="dataFlowNodeSettings">The settings of the node and its connected output nodes.</param>
        /// <param name="nextNodes">List of all nodes that are connected to this node's output (NEXT nodes) and that form a data flow graph.</param>
        /// <exception cref="System.ArgumentNullException">transformFunc</exception>
        /// <exception cref="ArgumentNullException">transformFunc</exception>
        public juzml(Func<T0, T2, ihktj, Task<dwjnc<T2, T1>>> transformFunc, sbnuc dataFlowNodeSettings, params aqwxx<T1>[] nextNodes)
            : this(transformFunc, dataFlowNodeSettings, lodxw.fitsl<T0>.ptlgy, nextNodes)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="juzml{T0, T1, T2}" /> class with the configured NEXT nodes, their synchronization and transform function.
        /// </summary>
        /// <param name="transformFunc">
        /// Function that asynchronously transforms the given input to zero, one or more outputs or the exception (ERROR).
        /// </param>
        /// <param name="dataFlowNodeSettings">The settings of the node and its connected output nodes.</param>
        /// <param name="canAcceptInput">Predicate that determines whether the specified input can be accepted for processing.</param>
        /// <param name="nextNodes">List of all nodes that are connected to this node's output (NEXT nodes) and that form a data flow graph.</param>
        /// <exception cref="System.ArgumentNullException">
        /// transformFunc
        /// or
        /// canAcceptInput
        /// </exception>
        /// <exception cref="System.ArgumentNullException">transformFunc
        /// or
        /// canAcceptInput</exception>
        public juzml(Func<T0, T2, ihktj, Task<dwjnc<T2, T1>>> transformFunc, sbnuc dataFlowNodeSettings, Func<T0, ihktj, bool> canAcceptInput, params aqwxx<T1>[] nextNodes)
            : base(canAcceptInput, dataFlowNodeSettings, nextNodes)
        {
            // The predicate is checked after the base constructor has already received it.
            if (transformFunc == null)
                throw new ArgumentNullException("transformFunc");

            if (canAcceptInput == null)
                throw new ArgumentNullException("canAcceptInput");

            // syncTransformFunc stays null here, so dtooq must never be called on this instance.
            asyncTransformFunc = transformFunc;
            // The base class presumably reads jshwb to choose between ryfbu and dtooq.
            isAsyncTransform = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="juzml{T0, T1, T2}" /> class with the configured NEXT nodes, their synchronization and transform function.
        /// </summary>
        /// <param name="transformFunc">
        /// Function that synchronously transforms the given input to zero, one or more outputs or the exception (ERROR).
        /// </param>
        /// <param name="dataFlowNodeSettings">The settings of the node and its connected output nodes.</param>
        /// <param name="canAcceptInput">Predicate that determines whether the specified input can be accepted for processing.</param>
        /// <param name="nextNodes">List of all nodes that are connected to this node's output (NEXT nodes) and that form a data flow graph.</param>
        /// <exception cref="System.ArgumentNullException">
        /// transformFunc
        /// or
        /// canAcceptInput
        /// </exception>
        /// <exception cref="System.ArgumentNullException">transformFunc
        /// or
        /// canAcceptInput</exception>
        public juzml(Func<T0, T2, ihktj, dwjnc<T2, T1>> transformFunc, sbnuc dataFlowNodeSettings, Func<T0, ihktj, bool> canAcceptInput, params aqwxx<T1>[] nextNodes)
            : base(canAcceptInput, dataFlowNodeSettings, nextNodes)
        {
            if (transformFunc == null)
                throw new ArgumentNullException("transformFunc");

            if (canAcceptInput == null)
                throw new ArgumentNullException("canAcceptInput");

            // asyncTransformFunc stays null here, so ryfbu must never be called on this instance.
            syncTransformFunc = transformFunc;
            isAsyncTransform = false;
        }

        /// <summary>
        /// Gets a value indicating whether the node supports asynchronous transform.
        /// </summary>
        /// <value><c>true</c> if the node supports asynchronous transform; otherwise, <c>false</c>.</value>
        protected override bool jshwb
        {
            get { return isAsyncTransform; }
        }

        /// <summary>
        /// Transforms the specified asynchronously.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <param name="state">State of node.</param>
        protected override async Task<dwjnc<T2, T1>> ryfbu(gbgjn<T0> input, T2 state)
        {
            // Unwraps the input into its value and its ihktj before calling the transform;
            // ConfigureAwait(false) avoids resuming on the caller's context.
            var output = await asyncTransformFunc(input.qvzer, state, input.gqscc).ConfigureAwait(false);
            return output;
        }

        /// <summary>
        /// Transforms the specified synchronously.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <param name="state">The state.</param>
        protected override dwjnc<T2, T1> dtooq(gbgjn<T0> input, T2 state)
        {
            // If this instance was built with the async constructor, this call throws a
            // NullReferenceException.
            var output = syncTransformFunc(input.qvzer, state, input.gqscc);
            return output;
        }
    }
}
