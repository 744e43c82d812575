using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace ntcst {
   // Watches a socket on a background thread and notifies the owner when the socket becomes readable.
   // The owner is only held by a weak reference, so it can be garbage collected.
   internal class SocketWatcher : IDisposable {
      readonly int threadId;
      readonly WatcherState state;

      public SocketWatcher(wdpzy owner, string threadName) {
         state = new WatcherState(owner, threadName);
         // Read before the thread starts, so ThreadId is valid right after construction.
         threadId = state.thread.ManagedThreadId;
      }

      public void Start() {
         state.StartThread();
      }

      public void Dispose() {
         // Only sets the flag and does not wait. The loop ends at its next check of stopRequested.
         var current = state;
         if (current != null)
            current.stopRequested = true;
      }

      public int ThreadId {
         get { return threadId; }
      }

      /// <summary>
      /// This object is shared between watcher thread and the owner thread.
      /// </summary>
      class WatcherState {

         /// <summary>
         /// The socket is held strongly but the owner only weakly. The running thread keeps this
         /// object reachable, so a strong owner reference would keep the owner alive.
         /// </summary>
         internal readonly iohti socket;
         // Holds the owner so that it can be garbage collected if not used anymore.
         internal readonly WeakReference ownerReference;

         internal readonly Thread thread;
         // This flag can be set by the owner. It tells the watcher thread to finish.
         internal volatile bool stopRequested;

         public WatcherState(wdpzy owner, string threadName) {
            socket = owner.siplb;
            ownerReference = new WeakReference(owner, false);
            thread = new Thread(Run);
            thread.Name = threadName;
            // Runs in the background, so the watcher never keeps the process running.
            thread.IsBackground = true;
         }

         public void StartThread() {
            thread.Start();
         }

         // Retrieves the owner from WeakReference and notifies it.
         // Not inlined so that no stack reference to the owner prevents its collection.
         [MethodImpl(MethodImplOptions.NoInlining)]
         bool NotifyOwner() {
            wdpzy owner = ownerReference.Target as wdpzy;
            if (owner == null)
               return false;
            return owner.radub();
         }

         void Run() {
            while (!stopRequested) {
               bool readable;
               try {
                  readable = socket.vglht(5000000, qnrvu.rjzta);
               }
               catch {
                  // A failed wait counts as readable and ends the loop, so the owner still gets
                  // one last notification.
                  readable = true;
                  stopRequested = true;
               }
               if (readable) {
                  // if the owner is gone or doesn't need more notifications, there is no reason to continue.
                  if (!NotifyOwner())
                     break;
               }
               else {
                  // if the poll timed out, stop when the owner has been collected
                  if (!ownerReference.IsAlive) {
                     break;
                  }
               }
            }
         }
      }
   }

}
