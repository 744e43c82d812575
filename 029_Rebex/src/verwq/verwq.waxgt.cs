using System;
namespace verwq
{
    /// <summary>
    /// Data processing node that transforms each data input into an output.
    /// </summary>
    /// <typeparam name="TInput">Input data type.</typeparam>
    /// <typeparam name="TOutput">Output data type.</typeparam>
    /// <typeparam name="TState">Internal node state (invisible to other nodes).</typeparam>
    internal partial class waxgt<TInput, TOutput, TState> : zmrmd<TInput, TOutput, TState>
    {
        private readonly Func<TInput, TState, jaoyx, kpqvs<tkfag<TState, TOutput>>> transformFuncAsync;
        private readonly Func<TInput, TState, jaoyx, tkfag<TState, TOutput>> transformFunc;
        private readonly bool isAsync;

        #region Creators (with overloads for optional parameters)

        /// <summary>
        /// Async processing function accepting every input. TState input internal node state is carried to its output.
        /// </summary>
        public waxgt(Func<TInput, TState, jaoyx, kpqvs<tkfag<TState, TOutput>>> transformFunc,
            kpuzs dataFlowNodeSettings, params vkjqa<TOutput>[] nextNodes)
            : this(transformFunc, dataFlowNodeSettings, xgese.zoyze<TInput>.dogwy, nextNodes)
        {
        }

        /// <summary>
        /// Async processing function. TState input internal node state is carried to its output.
        /// </summary>
        public waxgt(Func<TInput, TState, jaoyx, kpqvs<tkfag<TState, TOutput>>> transformFunc,
            kpuzs dataFlowNodeSettings, Func<TInput, jaoyx, bool> canAcceptInput, params vkjqa<TOutput>[] nextNodes)
            : base(canAcceptInput, dataFlowNodeSettings, nextNodes)
        {
            // Both null checks run only after the base constructor has already received
            // canAcceptInput.
            if (transformFunc == null)
                throw new ArgumentNullException("transformFunc");

            if (canAcceptInput == null)
                throw new ArgumentNullException("canAcceptInput");

            // Only one of the two delegates is ever set; isAsync records which one, and the other
            // stays null.
            this.transformFuncAsync = transformFunc;
            this.isAsync = true;
        }

        /// <summary>
        /// Non-async processing function. TState input internal node state is carried to its output.
        /// </summary>
        public waxgt(Func<TInput, TState, jaoyx, tkfag<TState, TOutput>> transformFunc,
            kpuzs dataFlowNodeSettings, Func<TInput, jaoyx, bool> canAcceptInput, params vkjqa<TOutput>[] nextNodes)
            : base(canAcceptInput, dataFlowNodeSettings, nextNodes)
        {
            if (transformFunc == null)
                throw new ArgumentNullException("transformFunc");

            if (canAcceptInput == null)
                throw new ArgumentNullException("canAcceptInput");

            this.transformFunc = transformFunc;
            this.isAsync = false;
        }

        #endregion

        /// <summary>
        /// Lets the base class pick yeicv or srgky; calling the wrong one would hit a null
        /// delegate.
        /// </summary>
        protected override bool scoum
        {
            get { return isAsync; }
        }

        /// <summary>
        /// Valid only when isAsync is true, because transformFuncAsync is set only by the async
        /// constructors.
        /// </summary>
        protected override kpqvs<tkfag<TState, TOutput>> yeicv(wkyoa<TInput> inputPackage, TState state)
        {
            return transformFuncAsync(inputPackage.itvsk, state, inputPackage.ldvmk);
        }

        /// <summary>
        /// Valid only when isAsync is false.
        /// </summary>
        protected override tkfag<TState, TOutput> srgky(wkyoa<TInput> inputPackage, TState state)
        {
            return transformFunc(inputPackage.itvsk, state, inputPackage.ldvmk);
        }
    }

}
