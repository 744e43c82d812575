namespace Rebex.IO.FileSystem.Utils
{
    /// <summary>
    /// A contract for breaking an infinite recursion
    /// </summary>
    interface IMethodRecursionBreaker : System.IDisposable
    {
        /// <summary>
        /// Increments the recursion count
        /// </summary>
        void IncrementRecursionCount();

        /// <summary>
        /// Decrements the recursion count
        /// </summary>
        void DecrementRecursionCount();

        /// <summary>
        /// Gets the current recursion count
        /// </summary>
        int GetRecursionCount();

        /// <summary>
        /// Throws an exception in case that IMethodRecursionBreaker.IsRecursiveCall() is TRUE.
        /// </summary>
        void ThrowIfRecursiveCall();

        /// <summary>
        /// Throws an exception in case that IMethodRecursionBreaker.IsRecursiveCall() is TRUE.
        /// In such case, the exceptionMessage is used as the exception message.
        /// </summary>
        /// <param name="exceptionMessage">Exception message to be used.</param>
        void ThrowIfRecursiveCall(string exceptionMessage);

        /// <summary>
        /// Indicates whether a recursion was detected.
        /// </summary>
        /// <returns>true/false</returns>
        bool IsRecursiveCall();
    }

    /// <summary>
    /// A contract for breaking an infinite recursion with some additional data available in the IMethodRecursionBreaker{T}.BreakRecursion method.
    /// </summary>
    /// <typeparam name="T">Return type</typeparam>
    interface IMethodRecursionBreaker<T> : IMethodRecursionBreaker
    {
        /// <summary>
        /// Tries to perform a method call or throws an exception in case that a recursion is detected.
        /// </summary>
        /// <returns>Context resulting from a method call</returns>
        BreakRecursionContext<T> BreakRecursion();
    }
}
