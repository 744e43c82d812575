/*
 * Keeps one in-memory file or folder entry: the item it stands for, its info, details and
 * properties, an optional content stream and a list of child nodes. The lookup key is computed
 * from the item's path once, in the constructor, so a node cannot change path; a move is done by
 * building a new node with CloneTo. Properties, content and the child list are created empty on
 * first read. Dispose releases the content stream, and most accessors throw
 * ObjectDisposedException after that.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace grcdc
{
	// represents a file or folder stored in a virtual volume

	internal class MemoryVfsNode : IDisposable
	{
		bool disposed;

		// metadata
		egrue properties; // set of properties stored with the VFS item
		Stream content;
		readonly xtecu item;
		bool isLive;

		jpzxs info;
		mcied details;
		/// <summary>
		/// Fixed at construction from the item's path; it is the node's key in the provider's
		/// dictionary.
		/// </summary>
		readonly string key;

		List<MemoryVfsNode> children;


		public MemoryVfsNode(xtecu item, bool isLive=true)
		{
			this.item=item;
			this.isLive=isLive;

			details=item.xynoo;
			info=item.hbwjw;

			key=GetKey(this.item.tsopm);
			children=null;

		}


		public jpzxs Info
		{
			get
			{
				ThrowIfDisposed();

				return info;
			}
			set
			{
				ThrowIfDisposed();

				info=value;
			}
		}

		public bool IsLive
		{
			get
			{
				ThrowIfDisposed();

				return isLive;
			}
			set
			{
				ThrowIfDisposed();

				isLive=value;
			}
		}

		public xtecu Item
		{
			get
			{
				ThrowIfDisposed();

				return item;
			}
		}

		public string Key
		{
			get
			{
				ThrowIfDisposed();

				return key;
			}
		}

		public Stream Content
		{
			get
			{
				ThrowIfDisposed();

				// Reading Content on a node with no stream creates an empty qvphl; use HasContent
				// to test for a stream without creating one.
				if(content==null)
				{
                    content = new qvphl();
				}

				return content; 
			}
			set
			{
				ThrowIfDisposed();

				// Assigning the instance already held does nothing.
				if(object.ReferenceEquals(value, content)) return;

				content=value;
			}
		}

		public bool HasContent => content != null;

		public bool IsItemMarked()
		{
			return Item.kccut;

		}

		public bool HasChildren
		{
			get
			{
				ThrowIfDisposed();

				// Tests the field before Children so that asking does not allocate an empty list.
				return children!=null && Children.Count>0;
			}
		}

		public mcied Details
		{
			get
			{
				ThrowIfDisposed();

				return details;
			}
			set
			{
				ThrowIfDisposed();

				details=value;
			}
		}

		public egrue Properties
		{
			get
			{
				ThrowIfDisposed();

				if(properties==null)
				{
					properties=new egrue();
				}

				return properties;
			}
		}


		public List<MemoryVfsNode> Children
		{
			get
			{
				ThrowIfDisposed();

				if(children==null)
				{
					children = new List<MemoryVfsNode>();
				}

				return children;
			
			}
		}


		/// <summary>
		/// Info, details and properties are shared by reference with the new node, while the
		/// content stream is handed over and cleared here, so disposing this node afterwards leaves
		/// the moved stream open. Children are not copied; the caller copies them.
		/// </summary>
		public MemoryVfsNode CloneTo(xtecu target, bool isLive=true)
		{
			var r=new MemoryVfsNode(target, isLive);

			r.info			= this.info;
			r.details		= this.details;
			r.properties	= this.properties;

			r.content	= this.content;
			this.content=null;

			return r;
		}

		public void Dispose()
		{
			// Repeated calls do nothing after the first.
			if(disposed==true) return;

			Dispose(true);

			disposed=true;
		}

		/// <summary>
		/// Copies from the source's current position to its end, then rewinds the copy so the next
		/// reader starts at offset 0.
		/// </summary>
		public void CopyContentFrom(Stream source)
		{
            var copy = new qvphl();

            source.CopyTo(copy);
            copy.Position = 0;
			
			this.Content=copy;
		}

		public static string GetKey(figwy path)
		{
			return tpxuw.pdwau(path.sdrqv);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Runs at most once: it returns early when there is no stream, otherwise disposes it
			// and breaks.
			while(disposing)
			{
				if(content==null) return;

				content.Dispose();

				break;
			}
		}


		void ThrowIfDisposed()
		{
			if(disposed==true)
			    throw new ObjectDisposedException(GetType().FullName);
		}
	}
}
