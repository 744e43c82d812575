/*
 * Callers on any thread add actions, and whichever thread calls ExecutePending runs them in
 * first-in, first-out order. Each caller gets a wait handle that is signaled when its action has
 * finished. The lock covers only queue access, so actions run outside it and may enqueue more
 * work, which the same loop then picks up.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace ityul
{
    /// <summary>
    /// Gwarantuje wykonanie zlecen w tej samej kolejnosci w jakiej byly zlecone
    /// i poczeaka, az wszystkie zlecenia zostana wykonane.
    /// </summary>
    class OrderedActionQueue
    {
        Queue<QueuedAction> queue;

        public OrderedActionQueue()
        {
            this.queue = new Queue<QueuedAction>();
        }

        /// <summary>
        /// Loops until the queue is empty. If an action throws, its handle is still set, the
        /// exception escapes, and the remaining items stay queued for the next call.
        /// </summary>
        public void ExecutePending()
        {
            while (true)
            {
                QueuedAction item;

                lock (queue)
                {
                    if (queue.Count == 0)
                        break;

                    item = queue.Dequeue();
                }

                item.Execute();
            }
        }

        public WaitHandle Enqueue(Action action)
        {
            QueuedAction item;

            lock (queue)
            {
                item = new QueuedAction(action);
                queue.Enqueue(item);
            }

            return item.CompletedHandle;
        }

        class QueuedAction
        {
            private readonly Action action;
            /// <summary>
            /// A ManualResetEvent stays signaled once set, so waiting after completion returns at
            /// once.
            /// </summary>
            private readonly ManualResetEvent completed;

            public QueuedAction(Action action)
            {
                this.action = action;
                this.completed = new ManualResetEvent(false);
            }

            public void Execute()
            {
                try
                {
                    action();
                }
                finally
                {
                    completed.Set();
                }
            }

            public WaitHandle CompletedHandle
            {
                get { return this.completed; }
            }
        }
    }
}
