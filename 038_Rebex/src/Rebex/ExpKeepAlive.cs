/*
 * Sets or clears the Experimental flag and runs its matching hook under one shared lock, so
 * concurrent Enable and Disable calls never interleave a flag write with the other call's hook.
 */
using System.Diagnostics;

namespace Rebex
{
    [DebuggerStepThrough]
    internal class ExpKeepAlive
    {
        static readonly object _lock = new object();

        public static void Enable()
        {
            lock (_lock)
            {
                Experimental.Enabled = true;
                Experimental.OnEnable();
            }
        }

        public static void Disable()
        {
            lock (_lock)
            {
                Experimental.Enabled = false;
                Experimental.OnDisable();
            }
        }
    }
}
