using System.Diagnostics;

namespace idwzl
{
    /// <summary>
    /// Dynamically turns ON/OFF the break on double-success tasks.
    /// </summary>
    /// <exclude/>
    [DebuggerStepThrough()]
    internal class qrwez
    {
        private static readonly object syncRoot = new object();

        #region Always break on double success switching

        /// <summary>
        /// Sets behavior when a task is completed for the second time. On completion
        /// of the second task the exception is thrown by default. In some unit tests
        /// we want to change this behavior - to ignore it - so the test could verify
        /// occurence of the double-success and received exception.
        /// <para>Do not surround test code which uses <see cref="uybxl{T0}"/> class
        /// with a try/catch block and check for the exception. Lot of them are created
        /// by the system internally. Alone, without surrounding <see cref="asttk"/>
        /// and <see cref="lijjc"/>, it doesn't make
        /// a bugcheck.</para>
        /// </summary>
        public static void asttk()
        {
            // Both the flag and its follow-up call sit under one lock so the switch and its
            // matching undo stay paired.
            lock (syncRoot)
            {
                dwxsl.kuzba = true;
                dwxsl.uufgb();
            }
        }

        /// <summary>
        /// Restores default double-success behavior.
        /// </summary>
        public static void lijjc()
        {
            lock (syncRoot)
            {
                // Must be called after asttk to restore the default, or later tests keep the
                // relaxed behaviour.
                dwxsl.kuzba = false;
                dwxsl.grxau();
            }
        }

        #endregion Always break on double success switching
    }
}
