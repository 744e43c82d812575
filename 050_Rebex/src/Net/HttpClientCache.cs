using System;
using System.Collections.Generic;
using System.Threading;
using Rebex.Security.Tls;

namespace Rebex.Net
{
	/// <summary>
	/// Manages cached client instances.
	/// </summary>
	class HttpClientCache
	{
		/// <summary>
		/// Idle lifetime in milliseconds (50 seconds); also the delay before each cleanup pass, so
		/// a pass finds clients at least that old.
		/// </summary>
		public const int ClientTimeout = 50000;
		private readonly HttpRequestCreator creator;
		private readonly System.Collections.Generic.Dictionary<ISocketFactory, FactoryClients> factories;
		private readonly System.Collections.Generic.LinkedList<ClientQueue> ring;
		/// <summary>
		/// 1 while a cleanup pass is scheduled or running, 0 otherwise; switched only through
		/// Interlocked so at most one pass is pending.
		/// </summary>
		private int cleanerRunning;
		
		public HttpClientCache(HttpRequestCreator creator)
		{
			this.creator = creator;
			factories = new System.Collections.Generic.Dictionary<ISocketFactory, FactoryClients>();
			ring = new System.Collections.Generic.LinkedList<ClientQueue>();
		}

		/// <summary>
		/// Tries to get a cached client for the specified factory and key.
		/// </summary>
		public TOH GetClient(ISocketFactory fac, string key, Uri uri)
		{
			// A null key marks an uncachable client, so nothing is looked up.
			if (key != null)
			{
				FactoryClients c1;
				lock (factories)
				{
					if (!factories.TryGetValue(fac, out c1))
						return null;
				}

				ClientQueue c2;
				lock (c1)
				{
					if (!c1.TryGetValue(key, out c2))
						return null;
				}

				lock (c2)
				{
					// Expired or dead clients are dequeued and dropped here; only a live one
					// leaves the loop.
					while (c2.Count > 0)
					{
						// get cached client
						CachedClient cached = c2.Dequeue();
						TOH client = cached.GetClient();

						// is client alive?
						if (client != null)
							return client;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Caches the specified unused client.
		/// </summary>
		/// <param name="key">Client key or null for uncachable client.</param>
		public void PutClient(string key, TOH client)
		{
			// can not cache
			if (key == null) return;

			FactoryClients data;
			lock (factories)
			{
				// Lock order is always factories, then a FactoryClients, then the ring or a
				// ClientQueue; keep it to avoid deadlocks with Cleanup.
				data = GetOrAdd(client.QU);
			}

			ClientQueue data2;
			lock (data)
			{
				// A detached set has already been removed by Cleanup, so adding to it would lose
				// the client; the client is then not cached.
				if (data.Detached) return;
				data2 = GetOrAdd(data, key);
			}

			lock (data2)
			{
				if (data2.Detached) return;
				data2.Enqueue(new CachedClient(client));
			}

			ScheduleCleanup();
		}

		private FactoryClients GetOrAdd(ISocketFactory key)
		{
			FactoryClients ret;
			if (!factories.TryGetValue(key, out ret))
			{
				ret = new FactoryClients(key);
				factories.Add(key, ret);
			}

			return ret;
		}

		private ClientQueue GetOrAdd(FactoryClients parent, string key)
		{
			ClientQueue ret;
			if (!parent.TryGetValue(key, out ret))
			{
				// The ring lock keeps AddLast from racing with Cleanup's ring.Remove and its
				// ring.Last read.
				lock (ring)
				{
					// append
					ret = new ClientQueue(parent, key);
					parent.Add(key, ret);
					LinkedListNode<ClientQueue> node = ring.AddLast(ret);
				}
			}

			return ret;
		}

		private void ScheduleCleanup()
		{
			// Only the caller that flips 0 to 1 schedules a pass; concurrent PutClient calls share
			// it.
			if (0 == Interlocked.CompareExchange(ref cleanerRunning, 1, 0))
				CT.VV(new YI(Cleanup), new LI<Exception>(OnCleanupError), ClientTimeout);
		}

		private void Cleanup()
		{
			// current thread is the cleaner

			// get the copy of last item
			LinkedListNode<ClientQueue> anode;
			// Only the starting node is read under the lock; the walk runs from newest to oldest
			// through Previous.
			lock (ring)
			{
				anode = ring.Last;
			}

			// go through each cached subset of clients in the ring
			while (anode != null)
			{
				ClientQueue data = anode.Value;
				LinkedListNode<ClientQueue> next;

				lock (data)
				{
					// get the copy of next item
					next = anode;
					// Previous is taken before this node can be removed, since a removed node no
					// longer links to its neighbours.
					anode = anode.Previous;

					// go through each cached client
					while (data.Count > 0 && data.Peek().GetClient() == null)
						data.Dequeue();

					// remember if empty
					if (data.Count == 0)
						data.Detached = true;
				}

				// if empty then remove the data
				if (data.Detached)
				{
					// Removal goes queue, then factory entry, then the factory itself; each level
					// is detached under its own lock first so PutClient will not add to it
					// afterwards.
					FactoryClients fac = data.Owner;
					lock (fac)
					{
						lock (ring)
						{
							fac.Remove(data.Key);
							ring.Remove(next);
						}

						// remember emptiness
						if (fac.Count == 0)
							fac.Detached = true;
					}

					// if empty then remove the factory
					if (fac.Detached)
					{
						lock (factories)
							factories.Remove(fac.Key);
					}
				}
			}

			// make way for other thread (it's safe, we use two-phase synchronization)
			Interlocked.CompareExchange(ref cleanerRunning, 0, 1);

			// if ring is still not empty -> eventually recalled
			lock (ring)
			{
				// Scheduling again while anything is cached keeps the cleaner running until the
				// ring empties.
				if (ring.Count > 0)
					ScheduleCleanup();
			}
		}

		private void OnCleanupError(Exception ex)
		{
			creator.FM(LogLevel.Error, "HTTP",
				string.Format("Exception occurred while updating client cache. {0}", ex));
		}

		private class CachedClient
		{
			private TOH client;
			private int created;

			public CachedClient(TOH fac)
			{
				client = fac;
				created = Environment.TickCount;
			}

			public TOH GetClient()
			{
				if (client == null)
					return null;

				// TickCount wraps about every 24.9 days; the int subtraction still gives the right
				// elapsed time across one wrap.
				int lifespan = Environment.TickCount - created;
				// A client older than ClientTimeout or failing WV is disposed and never returned
				// again.
				if (lifespan > ClientTimeout || !client.WV())
				{
					// disposed
					client.Dispose();
					client = null;
				}

				return client;
			}
		}

		private class ClientQueue : System.Collections.Generic.Queue<CachedClient>
		{
			private FactoryClients owner;
			private string key;
			private bool detached;

			public ClientQueue(FactoryClients owner, string key)
			{
				Owner = owner;
				Key = key;
			}

			public FactoryClients Owner { get { return owner; } private set { owner = value; } }
			public string Key { get { return key; } private set { key = value; } }
			public bool Detached { get { return detached; } set { detached = value; } }
		}

		private class FactoryClients : System.Collections.Generic.Dictionary<string, ClientQueue>
		{
			private ISocketFactory key;
			private bool detached;

			public FactoryClients(ISocketFactory key)
			{
				Key = key;
			}

			public ISocketFactory Key { get { return key; } private set { key = value; } }
			public bool Detached { get { return detached; } set { detached = value; } }
		}

	}
}
