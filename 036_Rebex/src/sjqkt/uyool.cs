using Rebex.IO.Compression;
using System;
using System.Collections.Generic;

namespace sjqkt{
	//
	// defines structure for archive items
	//
	internal class uyool{
		oihxa owner;
		noncb root;
		Dictionary<string, flzfj> items;
		/// <summary>
		/// Counts extra entries that share a path. items keeps only one node per path.
		/// </summary>
		Dictionary<string, int> duplicates;

		/// Creates a new instance of the class with initial values.
		public uyool(oihxa archive){
			this.owner = archive;
			// Path lookup is case-sensitive or case-insensitive depending on the archive option.
			this.items = new Dictionary<string, flzfj>(archive.ztpjn.Options.mwosk ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase);
			this.duplicates = new Dictionary<string, int>(this.items.Comparer);
			this.root = new noncb(null, archive.dowtu);
		}

		public void zvvdw(){
			this.items.Clear();
			this.duplicates.Clear();
			this.root.gbfgm();
		}

		void addDuplicate(string path){
			int count;
			if(this.duplicates.TryGetValue(path, out count))
				this.duplicates[path] = count + 1;
			else
				this.duplicates[path] = 1;
		}

		/// <summary>
		/// Adds an entry to the tree. For a path that is already taken, a directory entry replaces
		/// a file entry, and a second directory entry merges into the existing one. The call
		/// returns null when that existing directory has bzjug set.
		/// </summary>
		public ZipItem boyog(pmhxj info){
			flzfj node;
			noncb parent = this.getParent(info);
			if(info.tcoeb != ArchiveItemType.Directory){
				node = new lmktr(parent, new ZipItem(info));
				parent.azxli(node);
				if(this.items.ContainsKey(info.bcxtt))
					this.addDuplicate(info.bcxtt);
				else
					this.items[info.bcxtt] = node;
			}
			else if(this.items.TryGetValue(info.bcxtt, out node)){
				if(node.Item.IsDirectory){
					if(node.Item.jrlzm.bzjug)
						return null;
					info.euuvy = node;
					node.Item.tkclr(info);
				}
				else{
					node = new noncb(parent, new ZipItem(info));
					this.addDuplicate(info.bcxtt);
					this.items[info.bcxtt] = node;
					parent.azxli(node);
				}
			}
			else{
				node = new noncb(parent, new ZipItem(info));
				this.items[info.bcxtt] = node;
				parent.azxli(node);
			}
			return node.Item;
		}

		/// <summary>
		/// Returns the parent directory node. A missing parent directory is created through the
		/// owner. The new time spreads upward until it reaches an ancestor that is already as new,
		/// or one with bzjug set.
		/// </summary>
		noncb getParent(pmhxj info){
			if(info.euuvy != null && info.euuvy.dthsn != null)
				return info.euuvy.dthsn;
			DateTime time = info.jwscd;
			int slash = info.bcxtt.LastIndexOf('/');
			flzfj node;
			if(slash < 0){
				bool update = true;
				if(this.root.bgjot != 0){
					DateTime? rootTime = this.root.Item.LastWriteTime;
					// A root without children takes the new time. A root with children is updated
					// only if its time is older.
					update = rootTime.HasValue ? rootTime.GetValueOrDefault() < time : false;
				}
				if(update)
					this.root.Item.jrlzm.jwscd = time;
				return this.root;
			}
			string dirPath = info.bcxtt.Substring(0, slash);
			// A file at the parent path does not count as a directory, so a directory entry is
			// created.
			if(!this.items.TryGetValue(dirPath, out node) || node is lmktr){
				string dirName = info.fjqbz.Substring(0, slash);
				pmhxj dirInfo = this.owner.nhhtz.tmeij(dirName, new kiofh(time));
				this.owner.jgppb(dirInfo);
				return dirInfo.euuvy as noncb;
			}
			noncb parent = (noncb)node;
			do{
				if(node.Item.jrlzm.bzjug)
					break;
				DateTime? lastWrite = node.Item.LastWriteTime;
				if(lastWrite.HasValue ? lastWrite.GetValueOrDefault() >= time : false)
					break;
				node.Item.jrlzm.jwscd = time;
				node = node.dthsn;
			} while(node != null);
			return parent;
		}

		//
		// breaks the link between zipitem (zipitemstructure) and structure item in
		// the tree structure
		//
		void unlink(flzfj node, string path){
			// When the node removed is the one held in items, another node with the same path
			// takes its place, if there is one.
			if(object.ReferenceEquals(this.items[path], node)){
				int count;
				if(this.duplicates.TryGetValue(path, out count)){
					this.items[path] = node.dthsn.zynly(path, node);
					if(count == 1)
						this.duplicates.Remove(path);
					else
						this.duplicates[path] = count - 1;
				}
				else
					this.items.Remove(path);
			}
			else{
				// Otherwise the node was only counted as a duplicate.
				int otherCount = this.duplicates[path];
				if(otherCount == 1)
					this.duplicates.Remove(path);
				else
					this.duplicates[path] = otherCount - 1;
			}
		}

		//
		// removes given item
		// if the given item is a dir, all inner items are removed as well
		//
		public void xfumj(pmhxj info){
			flzfj node = info.euuvy;
			this.unlink(node, info.bcxtt);
			this.removeChildren(node);
			// The node is unlinked from its parent last. The dthsn setter does this through juqlh.
			node.dthsn = null;
		}

		//
		// removes directory contents from the dictionary, all contained items are removed as well, because
		// the directory item structure is used for removing
		//
		void removeChildren(flzfj node){
			// Recursive: a directory removes its whole subtree from both lookups.
			noncb dir = node as noncb;
			if(dir != null)
				for(int i = 0; i < dir.bgjot; i++){
					this.items.Remove(dir[i].Item.jrlzm.bcxtt);
					this.duplicates.Remove(dir[i].Item.jrlzm.bcxtt);
					if(dir[i].Item.IsDirectory)
						this.removeChildren(dir[i]);
				}
		}

		//
		// moves zipitem to the new path. it re-registers the node (and its children) under
		// their paths and links the node to the new parent directory
		//
		public void gikud(pmhxj info){
			flzfj node = info.euuvy;
			// The node is registered under its new path before being moved to the new parent. A
			// directory takes over the path from a file entry.
			this.relink(node);
			node.dthsn = this.getParent(info);
		}

		void relink(flzfj node){
			string path = node.Item.jrlzm.bcxtt;
			if(this.items.ContainsKey(path)){
				this.addDuplicate(path);
				if(node.Item.IsDirectory)
					this.items[path] = node;
			}
			else
				this.items[path] = node;

			noncb dir = node as noncb;
			if(dir != null)
				for(int i = 0; i < dir.bgjot; i++)
					this.relink(dir[i]);
		}

		//
		// returns zipitem collection with all items contained in the given path
		// throws if the path doesn't exist or is not a directory
		//
		public ZipItemCollection bhplc(string path){
			string normalized = bbpfj.cgjty(this.owner.ztpjn.Options, path, false);
			if(normalized.Length == 0)
				return this.root.dftrw;
			flzfj node;
			if(!this.items.TryGetValue(normalized, out node))
				throw new ZipException(okgsh.hbwtj("Could not find a part of the archive path ('{0}').", path), ArchiveProblemType.ItemNotFound);
			noncb dir = node as noncb;
			if(dir == null)
				throw new ZipException(okgsh.hbwtj("Specified path is not a directory '{0}'.", path), ArchiveProblemType.InvalidPath);
			return dir.dftrw;
		}

		//
		// returns zipitem object identified by the path
		// if path refers to a file, the file item is returned
		// if path refers to directory, the diritem is returned
		//
		public ZipItem oxdup(string path){
			string normalized = bbpfj.cgjty(this.owner.ztpjn.Options, path, false);
			if(normalized.Length == 0)
				return this.root.Item;
			flzfj node;
			return this.items.TryGetValue(normalized, out node) ? node.Item : null;
		}

		//
		// contains/abstracts zipitem and zipitemstructure
		//
		internal abstract class flzfj{
			protected ZipItem item;
			protected noncb parent;

			/// Gets the item
			public ZipItem Item {
				get {return this.item;}
			}

			//
			// gets or sets parent directory (zipitemstructure)
			// if the parent is set to null, the item is released from the parent node structure
			//
			public noncb dthsn {
				get {return this.parent;}
				set {
					// Setting null detaches the node. It expects a current parent to be present.
					if(value == null)
						this.parent.juqlh(this);
					else{
						if(this.parent != null)
							this.parent.juqlh(this);
						value.azxli(this);
					}
					this.parent = value;
				}
			}

			/// Creates a new instance of the class with initial values.
			public flzfj(noncb parentNode, ZipItem zipItem){
				this.parent = parentNode;
				this.item = zipItem;
				zipItem.jrlzm.euuvy = this;
			}

			/// Returns a string that represents the current object.
			public override string ToString(){
				return this.item.ToString();
			}
		}

		//
		// contains archive file structure and item
		//
		internal class lmktr : flzfj{
			/// Creates a new instance of the class with initial values.
			public lmktr(noncb parentNode, ZipItem zipItem) : base(parentNode, zipItem){
			}
		}

		//
		// contains archive directory, its structure and item
		//
		internal class noncb : flzfj{
			List<flzfj> children;
			ZipItemCollection childItems;

			/// Creates a new instance of the class with initial values.
			public noncb(noncb parentNode, ZipItem zipItem) : base(parentNode, zipItem){
			}

			public int bgjot {
				get {return this.children != null ? this.children.Count : 0;}
			}

			public flzfj this[int idx] {
				get {return this.children[idx];}
			}

			public ZipItemCollection dftrw {
				get {
					// Built on first use, and kept up to date afterwards by azxli and juqlh.
					if(this.childItems == null){
						if(this.children == null)
							this.childItems = ZipItemCollection.dugqb(this.item.jrlzm.xgazj.azkzh.Options.mwosk);
						else{
							this.childItems = ZipItemCollection.ybfkz(this.children.Count, this.item.jrlzm.xgazj.azkzh.Options.mwosk);
							for(int i = 0; i < this.children.Count; i++)
								this.childItems.zevpa(this.children[i].Item);
						}
					}
					return this.childItems;
				}
			}

			public void azxli(flzfj node){
				if(this.childItems != null)
					this.childItems.zevpa(node.Item);
				if(this.children == null)
					this.children = new List<flzfj>();
				this.children.Add(node);
			}

			public void juqlh(flzfj node){
				if(this.childItems != null)
					this.childItems.xywfa(node.Item);
				this.children.Remove(node);
			}

			/// <summary>
			/// Finds the other child that has the same path. It throws if there is none.
			/// </summary>
			public flzfj zynly(string path, flzfj excluded){
				for(int i = 0; i < this.children.Count; i++)
					if(string.Equals(this.children[i].Item.jrlzm.bcxtt, path,
							this.item.jrlzm.xgazj.azkzh.Options.mwosk
								? StringComparison.Ordinal
								: StringComparison.OrdinalIgnoreCase)
							&& !object.ReferenceEquals(this.children[i], excluded))
						return this.children[i];
				throw new ZipException("Cannot perform operation. No such child node.", ArchiveProblemType.InternalError);
			}

			public void gbfgm(){
				if(this.children != null)
					this.children.Clear();
				if(this.childItems != null)
					this.childItems.whlhm();
			}
		}
	}
}
