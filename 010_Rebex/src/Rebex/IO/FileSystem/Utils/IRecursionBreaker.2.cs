using System;

namespace Rebex.IO.FileSystem.Utils
{
    /// <summary>
    /// Tracks the recursion depth of a method.
    /// </summary>
    internal interface IRecursionBreaker : IDisposable
    {
        /// <summary>
        /// Enter and Leave move a depth counter; callers must pair them to keep the depth accurate.
        /// </summary>
        void Enter();

        void Leave();

        int GetDepth();

        void ThrowIfRecursive();

        void ThrowIfRecursive(string message);

        bool IsRecursive();
    }
}
