/*
 * Pools idle PipelinedWebRequest connections for reuse, keyed by socket factory and then by host
 * name, each host holding a queue of entries with the oldest first. Put stores a connection and
 * asks for a background sweep. TryGetClient dequeues until an entry is neither expired nor dead.
 * The sweep walks a flat list of host nodes and removes empty ones. Put retries whenever it meets
 * a detached node, so it never stores into one the sweep has unlinked.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Rebex.Net
{
	internal class ClientCache
	{
		private readonly object lockTree = new object();
		private readonly object lockList = new object();

		private readonly HttpRequestCreator owner;

		private Dictionary<ISocketFactory, RootNode> tree;
		private LinkedList<LeafNode> list;
		/// <summary>
		/// Zero when no sweep is queued or running and one otherwise; it is changed only through
		/// Interlocked.
		/// </summary>
		private int updating;

		public ClientCache(HttpRequestCreator owner)
		{
			this.owner = owner;
			this.tree = new Dictionary<ISocketFactory, RootNode>();
			this.list = new LinkedList<LeafNode>();
		}

		public PipelinedWebRequest TryGetClient(ISocketFactory socketFactory, string host, Uri uri)
		{
			// check arguments
			if (host == null)
			{
				return null;
			}

			RootNode root;
			lock (this.lockTree)
			{
				if (!this.tree.TryGetValue(socketFactory, out root))
				{
					return null;
				}
			}

			LeafNode node;
			lock (root)
			{
				if (!root.TryGetValue(host, out node))
				{
					return null;
				}
			}

			lock (node)
			{
				while (node.Count > 0)
				{
					LeafEntry entry = node.Dequeue();

					// Expired or dead entries are disposed inside Dequeue and return null; either
					// way the entry has left the queue, so a returned connection is no longer
					// cached.
					PipelinedWebRequest request = entry.Dequeue(owner.Settings.HttpSessionCacheTimeout);
					if (request != null)
					{
						return request;
					}
				}
			}

			// client not found
			return null;
		}

		public void Put(string hostName, PipelinedWebRequest request)
		{
			if (hostName == null)
			{
				return;
			}

			// The sweep may detach a node between lookups; sleeping 1 ms lets it finish unlinking,
			// and the next pass creates a fresh node.
			while (true)
			{
				RootNode root;
				lock (this.lockTree)
				{
					root = GetRootNode(request.SocketFactory);
				}

				LeafNode node;
				lock (root)
				{
					if (root.Detached)
					{
						Thread.Sleep(1);
						continue;
					}

					node = GetLeafNode(root, hostName);
				}

				lock (node)
				{
					if (node.Detached)
					{
						Thread.Sleep(1);
						continue;
					}

					node.Enqueue(new LeafEntry(request));
				}
				break;
			}

			CheckState();
		}

		private RootNode GetRootNode(ISocketFactory socketFactory)
		{
			RootNode node;
			if (!this.tree.TryGetValue(socketFactory, out node))
			{
				node = new RootNode(socketFactory);
				this.tree.Add(socketFactory, node);
			}

			return node;
		}

		/// <summary>
		/// Caller must hold the root lock; the new node joins both the root and the sweep list
		/// under lockList.
		/// </summary>
		private LeafNode GetLeafNode(RootNode parent, string hostName)
		{
			LeafNode node;
			if (!parent.TryGetValue(hostName, out node))
			{
				lock (this.lockList)
				{
					node = new LeafNode(parent, hostName);
					parent.Add(hostName, node);

					// this line changes node and has to be under the lock:
					LinkedListNode<LeafNode> backLink = this.list.AddLast(node);
				}
			}

			return node;
		}

		private void CheckState()
		{
			// Only the caller that changes the flag from 0 to 1 queues a sweep, so at most one is
			// pending or running.
			int currentValue = Interlocked.CompareExchange(ref this.updating, 1, 0);

			// we can enter only if someone else is not inside (updating is zero)
			if (currentValue == 0)
			{
				ObjectHelpers.QueueUserWorkItem(
					                      UpdateState
					                      , null
					                      , owner.Settings.HttpSessionCacheTimeout);
			}
		}

		private void UpdateState()
		{
			try
			{
				HandleCacheUpdate();
			}
			catch (Exception ex)
			{
				owner.Log(LogLevel.Error, "HTTP", string.Format("Exception occurred while updating client cache. {0}", ex));

				Clear();
			}
			finally
			{
				// finish updating
				int prevValue = Interlocked.CompareExchange(ref this.updating, 0, 1);

				// it is possible someone has just tried to update and thought you were busy. Let's check...			
				lock (this.lockList)
				{
					// A Put during the sweep saw the flag set and queued nothing, so another sweep
					// is requested while any host node remains.
					if (this.list.Count > 0)
					{
						CheckState();
					}
				}
			}
		}

		/// <summary>
		/// Walks from the newest host node back to the oldest, dropping expired or dead entries
		/// from the head of each queue until a live one is found.
		/// </summary>
		private void HandleCacheUpdate()
		{
			LinkedListNode<LeafNode> cur;
			LinkedListNode<LeafNode> next;

			lock (this.lockList)
			{
				cur = this.list.Last;
			}

			while (cur != null)
			{
				LeafNode node = cur.Value;
				next = cur.Previous;

				lock (node)
				{
					while (node.Count > 0)
					{
						LeafEntry entry = node.Peek();

						PipelinedWebRequest request = entry.Dequeue(owner.Settings.HttpSessionCacheTimeout);
						if (request != null)
						{
							// do not remove this connection
							break;
						}
						node.Dequeue();
					}
					if (node.Count == 0)
					{
						// Set while the node lock is held, so a Put waiting on that lock sees it
						// and retries.
						node.Detached = true;
					}
				}

				if (node.Detached)
				{
					RootNode root = node.Owner;
					lock (root)
					{
						lock (this.lockList)
						{
							// this actually changes contents of the list, root and its child, so all is under the lock
							root.Remove(node.Key);
							this.list.Remove(cur);
						}

						// this does not change this child node, so ponly the lock on root is OK
						if (root.Count == 0)
						{
							root.Detached = true;
						}
					}
					// The factory node leaves the tree after its lock is released; a Put that
					// reaches it meanwhile sees Detached and retries.
					if (root.Detached)
					{
						lock (this.lockTree)
						{
							this.tree.Remove(root.Key);
						}
					}
				}

				cur = next;
			}
		}

		/// <summary>
		/// Swaps in empty structures under both list locks, then disposes the old nodes'
		/// connections and marks the nodes detached so that concurrent Puts retry; errors are only
		/// logged.
		/// </summary>
		private void Clear()
		{
			try
			{
				Dictionary<ISocketFactory, RootNode> oldTree = this.tree;
				LinkedList<LeafNode> oldList = this.list;

				// clear the structures as quickly as possible without lock on anything else
				lock (this.lockTree)
				{
					lock (this.lockList)
					{
						this.tree = new Dictionary<ISocketFactory, RootNode>();
						this.list = new LinkedList<LeafNode>();
					}
				}

				foreach (LeafNode node in oldList)
				{
					lock (node)
					{
						foreach (LeafEntry entry in node)
						{
							entry.Dispose();
						}

						node.Detached = true;
						node.Clear();
					}
				}

				oldList.Clear();
				oldTree.Clear();
			}
			catch (Exception ex)
			{
				owner.Log(LogLevel.Error, "HTTP", string.Format("Exception occurred while discarding client cache. {0}", ex));
			}
		}

		/// <summary>
		/// Holds one cached connection plus the Environment.TickCount value from when it was
		/// stored.
		/// </summary>
		private class LeafEntry : IDisposable
		{
			private PipelinedWebRequest value;
			private int time;

			public LeafEntry(PipelinedWebRequest value)
			{
				this.value = value;
				this.time = Environment.TickCount;
			}

			public void Dispose()
			{
				if (this.value != null)
				{
					value.Dispose();
					this.value = null;
				}
			}

			/// <summary>
			/// Returns the connection without clearing it when it is fresh and alive; otherwise it
			/// disposes the connection and returns null on this and later calls.
			/// </summary>
			public PipelinedWebRequest Dequeue(int timeout)
			{
				if (this.value == null)
				{
					return null;
				}

				// In the default unchecked context this stays correct across a TickCount wrap: a
				// value stored at 2147483000 and read 1000 ms later as -2147483296 gives 1000.
				int tickDiff = Environment.TickCount - time;
				PipelinedWebRequest request;

				if (tickDiff > timeout || this.value.IsAlive() == false)
				{
					value.Dispose();
					this.value = null;
				}

				request = this.value;
				return request;
			}
		}

		/// <summary>
		/// Queue of entries for one host; Owner and Key let the sweep remove it from its factory
		/// node.
		/// </summary>
		private class LeafNode : Queue<LeafEntry>
		{
			private RootNode owner;
			private string key;
			private bool deleted;

			public LeafNode(RootNode owner, string key)
			{
				this.Owner = owner;
				this.Key = key;
			}

			public RootNode Owner
			{
				get { return this.owner; }
				private set { this.owner = value; }
			}

			public string Key
			{
				get { return this.key; }
				private set { this.key = value; }
			}

			public bool Detached
			{
				get { return this.deleted; }
				set { this.deleted = value; }
			}
		}

		private class RootNode : Dictionary<string, LeafNode>
		{
			private ISocketFactory socketFactory;
			private bool deleted;

			public RootNode(ISocketFactory socketFactory)
			{
				this.Key = socketFactory;
			}

			public ISocketFactory Key
			{
				get { return this.socketFactory; }
				private set { this.socketFactory = value; }
			}

			public bool Detached
			{
				get { return this.deleted; }
				set { this.deleted = value; }
			}
		}
	}
}
