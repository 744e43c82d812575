/*
 * Runs a named background thread that polls the owner's socket in a loop. Whenever a poll signals,
 * the thread asks the owner, held only through a weak reference, whether to continue by calling
 * llalp. fopuo starts the thread, and Dispose only sets the volatile stopped flag, which the loop
 * reads between polls.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;

namespace beldadex
{
	internal class agwze : IDisposable
	{
		private readonly int threadId;

		private readonly Worker worker;

		public agwze(wpwxs owner, string name)
		{
			this.worker = new Worker(owner, name);
			this.threadId = this.worker.thread.ManagedThreadId;
		}

		public void fopuo()
		{
			this.worker.Start();
		}

		public void Dispose()
		{
			Worker worker = this.worker;
			if (!(worker == null))
			{
				worker.stopped = true;
			}
		}

		public int twujx
		{
			get
			{
				return this.threadId;
			}
		}

		private class Worker
		{
			internal readonly gwbka socket;

			internal readonly WeakReference ownerReference;

			internal readonly Thread thread;

			internal volatile bool stopped;

			public Worker(wpwxs owner, string name)
			{
				this.socket = owner.hcjuu;
				this.ownerReference = new WeakReference(owner);
				this.thread = new Thread(new ThreadStart(this.Run));
				this.thread.Name = name;
				this.thread.IsBackground = true;
			}

			public void Start()
			{
				this.thread.Start();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool CheckOwner()
			{
				return this.ownerReference.Target is wpwxs owner && owner.llalp();
			}

			private void Run()
			{
				while (!this.stopped)
				{
					bool flag;
					try
					{
						// Each poll waits up to 5 seconds, which bounds how long Dispose or owner
						// collection takes to end the loop; a throwing poll counts as signalled
						// and stops the loop after one owner check.
						flag = this.socket.Poll(5000000, qmqlm.uxvci);
					}
					catch
					{
						flag = true;
						this.stopped = true;
					}
					if (flag)
					{
						if (!this.CheckOwner())
						{
							break;
						}
					}
					else if (!this.ownerReference.IsAlive)
					{
						break;
					}
				}
			}
		}
	}
}
