/*
 * Runs a method or delegate on a reusable background thread and reports on it through the
 * IAsyncResult pattern. Z hands Run to the private AsyncMethodRunner pool, which reuses an idle
 * worker or starts a new one. Run stores the return value or the thrown exception, marks
 * completion, signals the wait handle and calls the callback. AB blocks on that handle and returns
 * the outcome, once per instance. Workers that get no work for 30 seconds leave the shared list
 * and end.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
namespace Rebex
{
   internal class VSB : IAsyncResult, IDisposable
   {
      /// <summary>
      /// Acts only on explicit disposal; once the handle is null, V is true and later calls return
      /// at once, so repeated disposal does nothing.
      /// </summary>
      protected virtual void T(bool disposing)
      {
         if (!disposing)
         {
            return;
         }
         if (V)
         {
            return;
         }
         waitHandle.Close();
         waitHandle = null;
      }
      /// <summary>
      /// The method called is the delegate type's Invoke, with the delegate itself as target, so
      /// the parameters must match the delegate's signature; no count check is made here.
      /// </summary>
      public VSB(string methodName, Delegate funcToAsynchronouslyCall, AsyncCallback asyncCallback, object state, params object[] parameters)
      {
         this.methodName = methodName;
         method = funcToAsynchronouslyCall.GetType().GetMethod("Invoke");
         target = funcToAsynchronouslyCall;
         callback = asyncCallback;
         this.state = state;
         this.parameters = parameters;
      }
      public VSB(object target, MethodInfo method, AsyncCallback asyncCallback, object state, params object[] parameters)
      {
         methodName = method.Name;
         this.method = method;
         this.target = target;
         callback = asyncCallback;
         this.state = state;
         this.parameters = parameters;
         // Rejects a mismatched argument count before any thread is used; for example, a
         // two-parameter method given three arguments throws NotSupportedException.
         if (this.method.GetParameters().Length != this.parameters.Length)
         {
            string message = string.Format(CultureInfo.InvariantCulture, "Unable to asynchronously call non-existent method {0}.", new object[]
            {
               methodName
            });
            throw new NotSupportedException(message);
         }
      }
      public object AsyncState
      {
         get
         {
            return state;
         }
      }
      public WaitHandle AsyncWaitHandle
      {
         get
         {
            return waitHandle;
         }
      }
      public bool CompletedSynchronously
      {
         get
         {
            return false;
         }
      }
      public bool IsCompleted
      {
         get
         {
            // Comparing with 0 and writing 0 back leaves the flag unchanged, which makes this an
            // atomic read of the value Run sets.
            return Interlocked.CompareExchange(ref completed, 0, 0) != 0;
         }
      }
      public Thread U
      {
         get
         {
            return thread;
         }
      }
      public bool V
      {
         get
         {
            // After T(true) the handle is null, so AsyncWaitHandle also returns null.
            return waitHandle == null;
         }
      }
      internal string W
      {
         get
         {
            return methodName;
         }
      }
      public void Z()
      {
         // U holds the chosen pool thread, which may be reused from an earlier call.
         thread = AsyncMethodRunner.Start(Run);
      }
      public object AB(object target, MethodInfo method)
      {
         // Matching name, return type and target rejects a result from another Begin method with
         // ArgumentException, before any waiting.
         if (this.method.Name != method.Name || this.method.ReturnType != method.ReturnType || this.target != target)
         {
            string message = string.Format(CultureInfo.InvariantCulture, "The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.", new object[]
            {
               method.Name
            });
            throw new ArgumentException(message);
         }
         return AB();
      }
      public object AB(object target)
      {
         return AB();
      }
      /// <summary>
      /// A failure comes back as the Exception object instead of being thrown, so callers must test
      /// the type of the returned value.
      /// </summary>
      public object AB()
      {
         // Exchange lets only the first caller pass; a second call, even from another thread, sees
         // 1 and throws.
         if (Interlocked.Exchange(ref ended, 1) != 0)
         {
            string message = string.Format(CultureInfo.InvariantCulture, "End{0} can only be called once for each asynchronous operation.", new object[]
            {
               methodName
            });
            throw new InvalidOperationException(message);
         }
         // A disposed instance has no handle, so no wait is done.
         if (waitHandle != null)
         {
            waitHandle.WaitOne();
            waitHandle.Close();
         }
         if (exception != null)
         {
            return exception;
         }
         return result;
      }
      private void Run()
      {
         try
         {
            try
            {
               result = method.Invoke(target, parameters);
            }
            catch (Exception ex)
            {
               // Reflection wraps exceptions thrown by the invoked method in
               // TargetInvocationException; keeping the inner one gives callers the original
               // exception.
               if (ex is TargetInvocationException && ex.InnerException != null)
               {
                  exception = ex.InnerException;
               }
               else
               {
                  exception = ex;
               }
            }
         }
         finally
         {
            // Completion is marked before the handle is set, so a thread woken by the handle
            // already sees IsCompleted true; the callback then runs on the worker thread.
            Interlocked.Exchange(ref completed, 1);
            waitHandle.Set();
            if (callback != null)
            {
               callback(this);
            }
         }
      }
      public void Dispose()
      {
         T(true);
         GC.SuppressFinalize(this);
      }

      private readonly object target;

      private readonly string methodName;

      private readonly MethodInfo method;

      private readonly object[] parameters;

      private readonly AsyncCallback callback;

      private readonly object state;

      private Thread thread;

      private object result;

      private Exception exception;

      private int completed;

      private int ended;

      private ManualResetEvent waitHandle = new ManualResetEvent(false);

      /// <summary>
      /// Every access to Workers and to each Worker's Work field is made under SyncRoot, and a null
      /// Work marks an idle worker.
      /// </summary>
      private static class AsyncMethodRunner
      {
         public static Thread Start(ThreadStart funcToAsynchronouslyCall)
         {
            object syncRoot;
            bool lockTaken = false;
            Thread result;
            Monitor.Enter(syncRoot = SyncRoot, ref lockTaken);
            try
            {
               // FindIdleWorker takes SyncRoot again; Monitor locks are reentrant, so this does
               // not block.
               Worker idleWorker = FindIdleWorker();
               Worker worker;
               if (idleWorker == null)
               {
                  worker = new Worker();
                  Workers.Add(worker);
                  // The thread starts while SyncRoot is held, so its FindWorker call waits until
                  // Work is assigned and the lock is released.
                  worker.Thread.Start();
               }
               else
               {
                  worker = idleWorker;
               }
               worker.Work = funcToAsynchronouslyCall;
               // Work is assigned before the signal, so a woken worker reading Work under the lock
               // finds the job.
               worker.Signal.Set();
               result = worker.Thread;
            }
            finally
            {
               if (lockTaken)
               {
                  Monitor.Exit(syncRoot);
               }
            }
            return result;
         }
         private static Worker FindWorker(Thread thread)
         {
            Worker found = null;
            object syncRoot;
            bool lockTaken = false;
            Monitor.Enter(syncRoot = SyncRoot, ref lockTaken);
            try
            {
               for (int i = 0; i < Workers.Count; i++)
               {
                  Worker worker = Workers[i];
                  if (worker.Thread == thread)
                  {
                     found = worker;
                     break;
                  }
               }
            }
            finally
            {
               if (lockTaken)
               {
                  Monitor.Exit(syncRoot);
               }
            }
            return found;
         }
         private static Worker FindIdleWorker()
         {
            Worker found = null;
            object syncRoot;
            bool lockTaken = false;
            Monitor.Enter(syncRoot = SyncRoot, ref lockTaken);
            try
            {
               for (int i = 0; i < Workers.Count; i++)
               {
                  Worker worker = Workers[i];
                  if (worker.Work == null)
                  {
                     found = worker;
                     break;
                  }
               }
            }
            finally
            {
               if (lockTaken)
               {
                  Monitor.Exit(syncRoot);
               }
            }
            return found;
         }
         private static void WorkerLoop()
         {
            // Start adds the entry before starting the thread, so each thread finds its own Worker
            // here.
            Worker worker = FindWorker(Thread.CurrentThread);
            if (worker == null)
            {
               return;
            }
            while (true)
            {
               // The wait result is ignored; Work, read under the lock, decides whether to run or
               // to exit.
               worker.Signal.WaitOne(30000, false);
               object syncRoot;
               bool lockTaken = false;
               ThreadStart threadStart;
               Monitor.Enter(syncRoot = SyncRoot, ref lockTaken);
               try
               {
                  threadStart = worker.Work;
                  // A null Work here means the wait timed out idle, so the worker leaves the list
                  // and the thread ends; checking under the lock still picks up a job assigned
                  // just as the timeout ran out.
                  if (threadStart == null)
                  {
                     worker.Signal.Close();
                     Workers.Remove(worker);
                     break;
                  }
               }
               finally
               {
                  if (lockTaken)
                  {
                     Monitor.Exit(syncRoot);
                  }
               }
               // The job runs outside the lock so other callers can use the pool in the meantime.
               threadStart();
               object resetRoot;
               bool resetLockTaken = false;
               Monitor.Enter(resetRoot = SyncRoot, ref resetLockTaken);
               try
               {
                  // Clearing Work makes the worker eligible for FindIdleWorker, and the reset
                  // makes the next wait block until new work arrives or 30 seconds pass.
                  worker.Work = null;
                  worker.Signal.Reset();
               }
               finally
               {
                  if (resetLockTaken)
                  {
                     Monitor.Exit(resetRoot);
                  }
               }
            }
         }

         private static readonly object SyncRoot = new object();

         private static readonly List<Worker> Workers = new List<Worker>();

         private class Worker : IDisposable
         {
            public Worker()
            {
               Thread = new Thread(WorkerLoop);
               Signal = new ManualResetEvent(false);
               // As a background thread, an idle worker does not keep the process alive.
               Thread.IsBackground = true;
               Thread.Name = "Asynchronous method runner";
            }
            public void Dispose()
            {
               if (Signal != null)
               {
                  Signal.Close();
               }
               GC.SuppressFinalize(this);
            }

            public readonly Thread Thread;

            public ThreadStart Work;

            public readonly ManualResetEvent Signal;
         }
      }
   }
}
