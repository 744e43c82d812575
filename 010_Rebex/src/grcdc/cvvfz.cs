/*
 * Keeps a virtual file system entirely in memory. Every MemoryVfsNode is in a dictionary keyed by
 * its path key and also in its parent node's Children list, so adds, removals and moves update
 * both. The constructor registers a root directory. Adding an item registers a new node and
 * attaches it to its parent. Moving or renaming rebuilds the whole subtree under new paths, drops
 * and disposes the old nodes, registers the new ones, and then passes the new items to aoank.
 * Lookups and listings skip nodes whose IsLive is false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace grcdc
{
	internal class cvvfz : yjzjo
	{
		public const string rlgvp = "RAM";
		private const string ProviderName = "MemoryVfsProvider";

		/// <summary>
		/// Register uses Add, so registering a second node under a key already present throws
		/// ArgumentException.
		/// </summary>
		readonly Dictionary<string, MemoryVfsNode> nodes;
		jwudm root;

		public cvvfz(string p0, params xtecu[] p1)
			:this(p0, null, p1)
		{
		}

		public cvvfz(params xtecu[] p0)
			:this(k.z(5939), null, p0)
		{
		}

		public cvvfz(string p0, enddm p1, params xtecu[] p2)
			:base(p0, p1, p2)
		{
			nodes=new Dictionary<string, MemoryVfsNode>();
			CreateRoot();
		}

		public cvvfz(string p0)
			:this(p0, null, yjzjo.btzdx)
		{
		}

		public cvvfz(string p0, enddm p1)
			:this(p0, p1, yjzjo.btzdx)
		{
		}

		public override string ToString()
		{
			return k.z(5903);
		}

		protected override jpzxs snwfz(xtecu p0)
		{
            return FindNode(p0)?.Info;
        }

		protected override mcied aqdxe(xtecu p0)
		{
            return FindNode(p0)?.Details;
        }

		protected override xtecu lfoxb(jwudm p0, jwudm p1)
		{
			return AddItem(p1);
		}

		protected override xtecu bqgco(xtecu p0, xtecu p1)
		{
			// Only items whose mltkx is this provider or bakil are moved here; any other item goes
			// to the base implementation.
			if(p0.mltkx==this || p0.mltkx==bakil)
			{
				MemoryVfsNode node=FindNode(p0);

				if(node==null)
				{
					throw new gukgo(p0.tsopm.sdrqv);
				}


				xtecu target=p0.cozfk(p1 as jwudm);

				return MoveNode(node, target);

			}
			else
			{
				return base.bqgco(p0, p1);
			}
		}

		protected override xtecu sfoku(jwudm p0, rojik p1)
		{
			return AddItem(p1);
		}

		protected override xtecu ribrx(jwudm p0, jzawt p1)
		{
			xtecu item=AddItem(p1);
			// The new item starts with the stream that tpxuw.akfio returns for the path of
			// p1.dxwdy.
			FindNode(item).Content=tpxuw.akfio(p1.dxwdy.tsopm);
			return item;
		}

	    protected override xtecu uqqym(string p0, jwudm p1)
        {
            MemoryVfsNode dir = FindNode(p1, true);

            if (dir is { HasChildren: true })
            {
                // Returns the first live child whose name matches p0, ignoring case; a missing or
                // non-live directory gives null.
                MemoryVfsNode match = dir.Children.Find(child => child.IsLive && child.Item.ppwcu.Equals(p0, StringComparison.OrdinalIgnoreCase));
                if (match != null)
                    return match.Item;
            }

            return null;
        }

		protected override IEnumerable<xtecu> jfedt(jwudm p0, zxeln p1)
		{
			MemoryVfsNode dir=FindNode(p0, true);

			if(dir==null || dir.HasChildren==false)
			{
				return new List<xtecu>();
			}
			else
			{
				// With mgdzc every live child is listed; otherwise a child is kept when its jeanm
				// shares at least one bit with p1. The query is lazy, so it reads Children only
				// when enumerated.
				if(p1!=zxeln.mgdzc)
				{
					return dir.Children
						.Where(p=>p.IsLive && (p.Item.jeanm&p1)!=0)
						.Select(p=>p.Item);
				}
				else
				{
					return dir.Children
						.Where(p=>p.IsLive)
						.Select(p=>p.Item);
				}
			}
		}

		protected override xtecu hhrtp(xtecu p0)
		{
            string key = MemoryVfsNode.GetKey(p0.tsopm);

            MemoryVfsNode node = FindNode(p0);
            if (node != null)
            {
                // The node is removed from both the dictionary and its parent's child list.
                nodes.Remove(key);

                RemoveFromParent(node);

                DisposeNode(p0);
            }

            return p0;
		}

		void DisposeNode(xtecu item)
		{
			MemoryVfsNode node=FindNode(item);

			if(node!=null)
			{
				node.Dispose();

			}
		}

		protected override bool jviuh(xtecu p0)
		{
			MemoryVfsNode node=FindNode(p0);

			if(node!=null)
			{
				return node.IsLive;

			}
			else
			{
				return false;
			}
		}

		protected override long uzywt(xtecu p0)
		{
            MemoryVfsNode node = FindNode(p0);
            // HasContent is checked first so that asking for a size does not create an empty
            // stream; no stream or Stream.Null gives 0.
            Stream content = node != null && node.HasContent ? node.Content : null;

            if (content != null && !content.Equals(Stream.Null))
                return content.Length;

			return 0;
		}

		protected override crhyx ugrfa(xtecu p0, itrlf p1)
		{
			var str=FindNode(p0).Content;
            // The node's own stream is rewound and wrapped, so every reader starts at offset 0.
            str.Position = 0;
			return crhyx.mdatb(str, p0, false);
		}

		protected override jwudm oywbr()
		{
			return root;
		}

		protected override xtecu tfkll(xtecu p0, string p1)
		{
            MemoryVfsNode node = FindNode(p0);

            if (node is null)
                throw new gukgo(p0.tsopm.sdrqv);

			xtecu renamed=CreateRenamed(p0, p1);
			return MoveNode(node, renamed);
		}
		
		protected override xtecu lqitu(xtecu p0, jpzxs p1)
		{
			var node=FindNode(p0);
			node.Info=p1;

			return node.Item;
		}
		
		protected override xtecu hsskn(xtecu p0, mcied p1)
		{
			var node=FindNode(p0);
			node.Details=p1;

			return node.Item;
		}

		protected override xtecu hgdku(xtecu p0, crhyx p1)
		{
			var node=FindNode(p0);
            // If the node already holds p1.wrbfi, that same stream is kept and rewound. Otherwise
            // the stream from etqrp is copied into a fresh qvphl, so the node owns its content.
            if (MustCopyContent(p1, node))
            {
                var stream = p1.etqrp();
                stream.Position = 0;
                node.CopyContentFrom(stream);
            }
            else
            {
                var stream = p1.wrbfi;
                stream.Position = 0;
                node.Content = stream;
            }

			return node.Item;
		}

		protected override object qwayq(xtecu p0, string p1)
		{
            MemoryVfsNode node = FindNode(p0);

            if (node != null)
            {
                Tuple<bool, object> value = node.Properties.ooojx(p1);
                if (value.Item1) return value.Item2;
			}

			return null;
		}

		protected override void bqnlk(bool p0)
		{
			if(p0)
			{
				// When disposing, every node and its stream is disposed and the dictionary cleared
				// before the base class runs.
				zbwcj.zsorp(nodes.Values, p=>p.Dispose());

				nodes.Clear();
			}

			base.bqnlk(p0);
		}


		protected override object wynpe(xtecu p0, string p1, object p2)
		{
			FindNode(p0)
				.Properties
				.irqli(p1, p2);

			return p2;
		}

		xtecu MoveNode(MemoryVfsNode source, xtecu target)
		{
			// The copy is made with IsLive false and is marked live only after registration.
			MemoryVfsNode copy=source.CloneTo(target, false);

			var added=new List<MemoryVfsNode>{copy};

			var removed=new List<MemoryVfsNode>();

			removed.Add(source);

			CopyChildren(source, copy, added, removed);

			RemoveFromParent(source);
			AddToParent(copy);

            // Old keys are removed before the new nodes are registered, so a target whose key
            // equals a source key does not hit a duplicate key in Register.
            foreach (var old in removed)
            {
                nodes.Remove(old.Key);
				old.Dispose();
            }

            foreach (var node in added)
			{
				Register(node);
				node.IsLive=true;

			}

			// Only the new items of the moved subtree are passed on, the top one first.
			aoank(added.Select(p=>p.Item).ToArray());

			return target;
		}

		void AddToParent(MemoryVfsNode node)
		{
            FindNode(node.Item.ejvae).Children.Add(node);
		}

        void RemoveFromParent(MemoryVfsNode node)
		{
            FindNode(node.Item.ejvae).Children.Remove(node);
        }

        struct NodePair
		{
			MemoryVfsNode source;
			MemoryVfsNode target;

			public NodePair(MemoryVfsNode source, MemoryVfsNode target)
			{
				this.source=source;
				this.target=target;
			}

			public MemoryVfsNode Source
			{
				get
				{
					return source;
				}
			}

			public MemoryVfsNode Target
			{
				get
				{
					return target;
				}
			}
        }

		/// <summary>
		/// Walks the old subtree breadth-first with a queue, cloning each child of a directory
		/// (cytuh) under its new parent. Every old node goes into removed and every clone into
		/// added.
		/// </summary>
		void CopyChildren(MemoryVfsNode source, MemoryVfsNode target, List<MemoryVfsNode> added, List<MemoryVfsNode> removed)
		{
			Queue<NodePair> queue=new Queue<NodePair>();
			queue.Enqueue(new NodePair(source, target));

			while(queue.Count>0)
			{
				var pair = queue.Dequeue();

				MemoryVfsNode oldNode=pair.Source;
				MemoryVfsNode newNode=pair.Target;

                if (newNode.Item.cytuh)
                {
				    var newDir=(newNode.Item as jwudm);

				    foreach(var oldChild in oldNode.Children)
				    {
					    var newChild=oldChild.CloneTo(oldChild.Item.cozfk(newDir), false);

					    newNode.Children.Add(newChild);

					    added.Add(newChild);
					    removed.Add(oldChild);
				    }

                    // Old and new children are paired by index. This works because each clone is a
                    // new node whose list starts empty and is filled in the same order as the old
                    // list.
                    for (int i=0; i<oldNode.Children.Count; i++)
					    queue.Enqueue(new NodePair(oldNode.Children[i], newNode.Children[i]));

				}


			}


		}

		void Register(MemoryVfsNode node)
		{
			nodes.Add(node.Key, node);
		}

		/// <summary>
		/// The root is registered in the dictionary but has no parent list to join.
		/// </summary>
		void CreateRoot()
		{
            // create a root directory for the VFS
            var rootDir = new bgnql(bilqk, null, this, null, true, null, null);
			var rootNode = new MemoryVfsNode(rootDir, true);
			
			Register(rootNode);
			
			root=rootDir;
		}
		
		
		xtecu AddItem(xtecu item)
		{
			var node=new MemoryVfsNode(item);

			Register(node); // add to persistence
			AddToParent(node); // add to parent

			return item;
		}
		
		MemoryVfsNode FindNode(xtecu item, bool liveOnly=false)
		{
            nodes.TryGetValue(MemoryVfsNode.GetKey(item.tsopm), out var node);

            // Without liveOnly a node is returned even when it is not live; with liveOnly a
            // non-live node gives null.
            if (!liveOnly || node == null || node.IsLive)
                return node;

            return null;
        }
		
		xtecu CreateRenamed(xtecu item, string newName)
		{
			// Builds a new item in the same parent with the same jeanm flags and a new, empty
			// egrue.
			return dfapz(item.jeanm, newName, item.ejvae as jwudm, new egrue());
		}
	

		bool MustCopyContent(crhyx source, MemoryVfsNode node)
		{
			// The comparison is by reference, since Stream has no == operator of its own.
			return (node.HasContent==false || node.Content!=source.wrbfi);
		}

	}
}
