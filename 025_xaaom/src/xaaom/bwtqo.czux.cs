/*
 * Queues actions from any thread and runs them when a caller drains the queue; each enqueue
 * returns a wait handle that is signaled once that action has run.
 */
using System;
using System.Collections.Generic;
using System.Threading;
namespace xaaom
{
  internal class bwtqo
  {
    private class QueuedAction
    {
      private readonly System.Action action;
      private readonly ManualResetEvent completedEvent;
      public QueuedAction(System.Action action)
        : base()
      {
        this.action = action;
        this.completedEvent = new ManualResetEvent(false);
      }
      public void Execute()
      {
        try
        {
          this.action.Invoke();
        }
        finally
        {
          // Signaled in finally so waiters wake even when the action throws; the exception still
          // propagates out of Execute.
          this.completedEvent.Set();
        }
      }
      public WaitHandle Completed
      {
        get
        {
          return completedEvent;
        }
      }
    }
    private Queue<QueuedAction> queue;
    public bwtqo()
            : base()
    {
      queue = new Queue<QueuedAction>();
    }
    /// <summary>
    /// Dequeues under the lock but runs each action outside it, so an action may enqueue more work,
    /// which this loop also runs before it stops on an empty queue.
    /// </summary>
    public void pkbpl()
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
    public WaitHandle rcdiz(System.Action action)
    {
      QueuedAction command;
      lock (queue)
      {
        command = new QueuedAction(action);
        queue.Enqueue(command);
      }
      return command.Completed;
    }
  }
}
