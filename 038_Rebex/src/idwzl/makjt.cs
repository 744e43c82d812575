using System;
using System.Collections.Generic;
using System.Linq;

namespace idwzl
{
	/// <summary>
	/// Both workers and jobs are guarded by locking workers.
	/// </summary>
	internal class makjt : IDisposable
	{
		private const int DefaultMaxThreads = 10;

		private int minThreads;
		private readonly List<aomwe> workers;
		private readonly Queue<Action> jobs;
		private int maxThreads;

		public makjt()
		{
			this.workers = new List<aomwe> (DefaultMaxThreads);
			this.jobs = new Queue<Action> ();
			this.maxThreads = DefaultMaxThreads;
			this.Invalidate ();
		}

		/// <summary>
		/// Gets or sets a maximal number of worker threads for pool.
		/// </summary>
		/// <value>The maximum threads.</value>
		public int kzyln
		{
			get { return this.maxThreads; }
			set
			{
				// maxThreads must be at least 1. Lowering it below minThreads also lowers
				// minThreads, so min never exceeds max.
				if (value < 1)
					throw new ArgumentOutOfRangeException ();


				if (value < this.minThreads)
					this.minThreads = value;

				this.maxThreads = value;
				this.Invalidate ();
			}
		}

		/// <summary>
		/// Gets or sets a minimal number of worker threads for pool.
		/// </summary>
		/// <value>The minimum threads.</value>
		public int zoejl
		{
			get { return this.minThreads; }
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException ();

				// Raising minThreads above maxThreads also raises maxThreads.
				if (value > this.maxThreads)
					this.maxThreads = value;
				
				this.minThreads = value;
				this.Invalidate ();
			}
		}

		/// <summary>
		/// Gets the number of jobs in queue waiting to be processed.
		/// </summary>
		/// <value>The pending jobs.</value>
		public int vvvpg
		{
			get
			{
				lock (this.workers)
				{
					return (this.jobs.Count);
				}
			}
		}

		// Cleans worker thread pools and resets minimums and maximums
		public void Dispose ()
		{
			// With both limits at 0, every worker is stopped and none is started, so queued jobs
			// stay in the queue.
			this.minThreads = 0;
			this.maxThreads = 0;
			this.Invalidate ();
		}

		// Reconfigures the pool
		private void Invalidate ()
		{
			lock (this.workers)
			{
				// Tops up to minThreads, then dispatches queued jobs to the new workers.
				var add = this.minThreads - this.workers.Count;
				for (var i = 0; i < add; i++)
				{
					this.workers.Add (new aomwe (this.addls));
				}

				if (add > 0)
					addls ();
				// otherwise the extra threads will stuck in waiting

				for (var i = this.workers.Count - 1; i >= 0; i--)
				{
					if (this.workers.Count <= this.maxThreads)
						break;

					var bg = this.workers[i];
					if (!bg.adftx (false))
					{
						// cannot dispose - it's probably the running thread
						continue;
					}

					this.workers.RemoveAt (i);
				}

				// Any workers still over maxThreads are stopped by force from the end of the list.
				while (this.workers.Count > this.maxThreads)
				{
					var im1 = this.workers.Count - 1;
					var bg = this.workers[im1];
					bg.adftx (true);
					this.workers.RemoveAt (im1);
				}
			}
		}

		private void addls()
		{
			// async - new threads enters critic area after init
			lock (this.workers)
			{
				while (this.jobs.Count > 0)
				{
					// Peek rather than Dequeue, so a job no worker accepts stays queued for a
					// later addls call.
					var action = this.jobs.Peek ();
					// when an existing worker accepts the job, no new thread is started

					if (this.workers.Any (bw => bw.sgwry (action)))
					{
						this.jobs.Dequeue ();
						continue;
					}

					// if not - if running threads < max than start a new thread and run the job
					if (this.workers.Count >= this.maxThreads)
						break;


					// create and run an additional thread
					var newThread = new aomwe (this.addls);
					// A new worker must accept the job. Otherwise it would be added without any
					// work.
					if (!newThread.sgwry (action))
					{
						// never happens
						throw new InvalidOperationException ();
					}

					this.workers.Add (newThread);
					this.jobs.Dequeue();
				}
			}
		}

		/// <summary>
		/// Queues action for processing.
		/// </summary>
		public void vplso(Action action)
		{
			if (action == null)
				throw new ArgumentNullException ("action");


			lock (this.workers)
			{
				// Enqueue and dispatch share one lock. addls locks again on the same thread, which
				// Monitor allows.
				this.jobs.Enqueue (action);
				addls ();
			}
		}
	}
}
