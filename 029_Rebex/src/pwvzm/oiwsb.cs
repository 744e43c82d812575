/*
 * Runs a named background thread that waits on its owner's signal and, when signaled, asks the
 * owner through doqtt whether to keep going. The owner is held only by a weak reference, so the
 * thread does not keep it alive. The loop ends when doqtt returns false, the owner is collected,
 * or the stop flag is set by Dispose or the finalizer. The thread starts only when xardr is
 * called.
 */
using System;
using System.Threading;

namespace pwvzm
{
    internal class oiwsb : IDisposable
    {
        private class Watcher
        {
            internal readonly bblsx signal;
            internal readonly System.WeakReference ownerReference;
            internal readonly System.Threading.Thread thread;
            internal volatile bool stopped;

            public Watcher(pbcnb owner, string name)
            {
                signal = owner.mcojf;
                ownerReference = new WeakReference(owner, false);
                thread = new Thread(Run);
                thread.Name = name;
                thread.IsBackground = true;
            }

            public void Start()
            {
                thread.Start();
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(
                System.Runtime.CompilerServices.
                    MethodImplOptions.NoInlining)]
            private bool CheckOwner()
            {
                var owner = ownerReference.Target as pbcnb;
                if (owner == null) return false;
                return owner.doqtt();
            }

            private void Run()
            {
                while (!stopped) {
                    bool signaled;
                    try {
                        signaled = signal.bidiw(5000000, ozckm.udwke);
                    } catch {
                        // A failing wait is treated as a final signal: the owner is checked once
                        // more and then the loop ends.
                        signaled = true;
                        stopped = true;
                    }
                    if (signaled) {
                        if (!CheckOwner()) break;
                    } else {
                        // On timeout the owner is only checked for being alive; doqtt is not
                        // called.
                        if (!ownerReference.IsAlive) break;
                    }
                }
            }
        }

        private readonly int threadId;
        private readonly Watcher watcher;

        public oiwsb(pbcnb owner, string name)
        {
            watcher = new Watcher(owner, name);
            threadId = watcher.thread.ManagedThreadId;
        }

        public void xardr()
        {
            watcher.Start();
        }

        ~oiwsb()
        {
            Release(false);
        }

        public void Dispose()
        {
            Release(true);
            GC.SuppressFinalize(this);
        }

        private void Release(bool disposing)
        {
            var current = watcher;
            // Setting the flag does not interrupt a wait in progress; the thread exits on its next
            // pass.
            if (current != null) current.stopped = true;
        }

        public int bmwdp
        {
            get { return threadId; }
        }
    }
}
