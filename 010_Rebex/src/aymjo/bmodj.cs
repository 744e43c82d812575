using System;

namespace aymjo
{
    /// <summary>
    /// Disposable contract; it is the base of vtgxn, which adds Call.
    /// </summary>
    internal interface bmodj : IDisposable
    {
        void Enter();
        void Leave();
        int GetCallCount();
        void Break();
        void Break(string description);
        bool IsRecursive();
    }
}
