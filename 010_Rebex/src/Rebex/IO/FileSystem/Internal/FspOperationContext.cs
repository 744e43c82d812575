using System;
using Rebex.IO.FileSystem.Providers;
using Rebex.IO.FileSystem.Providers.VfsDecorations;
using Rebex.IO.FileSystem.Utils.SP;

namespace Rebex.IO.FileSystem.Internal
{
    [Serializable]
    sealed class FspOperationContext : IDisposable
    {
        /// <summary>root operation in logical stack</summary>
        public bool IsRootOperation { get; private set; }

        /// <summary>is root operation somewhere in stack</summary>
        bool _hasRootOperationInStack;

        public bool HasRootOperationInStack
        {
            get { return _hasRootOperationInStack; }
            private set { _hasRootOperationInStack = value; }
        }

        const string CALL_CONTEXT_KEY = "FspOperationContext_Key";
        static ICallContextProvider _callContextProvider;

        FspOperationContext(
            bool isRootOperation, bool throwIfMissingNode, FspOperationContext previousContext, bool hasRootOperationInStack
        )
        {
            IsRootOperation = isRootOperation;
            PreviousContext = previousContext;
            ThrowIfMissingNode = throwIfMissingNode;
            // A context created while any ancestor had a root keeps the flag, so it propagates
            // down the whole chain even through non-root contexts.
            HasRootOperationInStack = IsRootOperation || hasRootOperationInStack;
        }

        static FspOperationContext()
        {
            _callContextProvider = new DefaultCallContextProvider();
        }

        /// <summary>
        /// Determines whether the current thread is already executing within a file system operation context.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the current thread is operating within a file system operation context; otherwise, <c>false</c>.
        /// </value>
        public static bool RunningInContext
        {
            get { return (Current != null); }
        }

        /// <summary>
        /// Gets the FSP operation context in process context
        /// </summary>
        public static FspOperationContext Current
        {
            get { return GetCurrentFspContext(); }
        }

        /// <summary>
        /// Gets the previous FSP operation in the logical chain of operations
        /// </summary>
        public FspOperationContext PreviousContext { get; private set; }

        /// <summary>
        /// Gets the call context provider
        /// </summary>
        public static ICallContextProvider CallContextProvider
        {
            get { return _callContextProvider; }
            set
            {
                // Null is ignored so the provider is never unset; the previous provider stays in
                // effect.
                if (value == null) return;

                _callContextProvider = value;
            }
        }

        /// <summary>
        /// Whether the FSP operation is throwing an error if a node is not found by the directory path
        /// </summary>
        public bool ThrowIfMissingNode { get; private set; }

        /// <summary>
        /// Disposes the current context and restores the previous context
        /// </summary>
        public void Dispose()
        {
            // Restores the parent rather than clearing the slot, so contexts must be disposed in
            // reverse creation order or a later context is dropped from the chain.
            _callContextProvider.SetData(CALL_CONTEXT_KEY, PreviousContext);
        }

        /// <summary>
        /// Clones the specified context for offloading logical + process operation
        /// </summary>
        /// <param name="context">Context to clone</param>
        /// <returns>Cloned context</returns>
        public static FspOperationContext CloneContext(FspOperationContext context)
        {
            // Null input yields null and leaves the current context untouched.
            if (context == null) return null;

            // The clone keeps the source's flags but chains to whatever context is current here,
            // not to the source's parent, so disposing it returns to the local chain.
            var operationContext =
                new FspOperationContext(context.IsRootOperation, context.ThrowIfMissingNode, GetCurrentFspContext(), context.HasRootOperationInStack);

            SetCurrentContext(operationContext);

            return operationContext;
        }

        /// <summary>
        /// Creates a new FspOperationContext instance which becomes a root operation in the logical stack
        /// </summary>
        /// <returns>FspOperationContext instance</returns>
        public static FspOperationContext CreateRootContext()
        {
            var currentContext = Current;
            var operationContext = new FspOperationContext(
                true, (currentContext == null) || currentContext.ThrowIfMissingNode, currentContext, true
            );

            SetCurrentContext(operationContext);

            return operationContext;
        }

        /// <summary>
        /// Creates a new FspOperationContext instance which becomes a regular operation in the logical stack
        /// </summary>
        /// <returns>FspOperationContext instance</returns>
        public static FspOperationContext CreateContext()
        {
            var currentContext = Current;
            var operationContext = new FspOperationContext(
                false, (currentContext == null) || currentContext.ThrowIfMissingNode, currentContext, IsRootOperationInStack()
            );

            SetCurrentContext(operationContext);

            return operationContext;
        }

        /// <summary>
        /// Creates a new FspOperationContext instance which becomes a root operation in the logical stack only in
        /// case that the current operation is a root operation. Regardless, it will throw
        /// if some node is not found.
        /// </summary>
        /// <returns>FspOperationContext instance</returns>
        public static FspOperationContext CreateThrowingRootContext()
        {
            var currentContext = Current;
            var operationContext = new FspOperationContext(
                IsRootInStack(currentContext), true, currentContext, IsRootOperationInStack()
            );

            SetCurrentContext(operationContext);

            return operationContext;
        }

        private static bool IsRootInStack(FspOperationContext context)
        {
            return (context != null) && context.IsRootOperation;
        }

        /// <summary>
        /// Creates a new FspOperationContext instance which becomes a root operation in the logical stack only in
        /// case that the current operation is a root operation.
        /// </summary>
        /// <returns>FspOperationContext instance</returns>
        public static FspOperationContext CreateRootContextSafe()
        {
            var currentContext = Current;
            var operationContext = new FspOperationContext(
                IsRootInStack(currentContext),
                false,
                currentContext,
                IsRootOperationInStack()
            );

            SetCurrentContext(operationContext);

            return operationContext;
        }

        /// <summary>
        /// Creates a new FspOperationContext instance which becomes either a regular or a root operation in the logical stack
        /// depending on the current state of the stack. If a root operation is absent in the stack, a root
        /// operation will be created. Otherwise, a regular one.
        /// </summary>
        /// <returns>FspOperationContext instance</returns>
        public static FspOperationContext CreateRootOrRegularContext()
        {
            // Checks the whole chain, not just the current context, so a root is created at most
            // once per logical call chain.
            var isRootMissing = IsRootOperationMissingInStack();
            return (isRootMissing) ? CreateRootContext() : CreateContext();
        }

        private static bool IsRootOperationMissingInStack()
        {
            return !IsRootOperationInStack();
        }

        private static FspOperationContext GetCurrentFspContext()
        {
            // Reads through the property, so a replaced provider is used from then on; contexts
            // stored in the old provider are not seen.
            return CallContextProvider.GetData<FspOperationContext>(CALL_CONTEXT_KEY);
        }

        private static bool IsRootOperationInStack()
        {
            var currentContext = Current;
            return (currentContext != null) && currentContext.HasRootOperationInStack;
        }

        private static void SetCurrentContext(FspOperationContext context)
        {
            CallContextProvider.SetData(CALL_CONTEXT_KEY, context);
        }
    }
}
