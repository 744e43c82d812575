namespace Rebex.IO.FileSystem.Utils
{
    /// <summary>
    /// Controls recursion in provider's method.
    /// </summary>
    internal interface IRecursionBreaker<T> : IRecursionBreaker
    {
        /// <summary>
        /// Returns a flag telling the caller to break the call, paired with the value to return
        /// when it does.
        /// </summary>
        JUM<T> GetResult();
    }
}
