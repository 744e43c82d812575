/*
 * Keeps a thread-safe map from link paths to link nodes, plus a cache of link nodes grouped by
 * their parent directory path, and rewrites paths that run through a registered link. Resolve
 * calls FindClosest to pick the registered link path that EZ accepts for the given path, then
 * replaces that prefix with the link target's path. Add fills both maps, while Update and Remove
 * change only the link map.
 */
namespace Rebex.IO.FileSystem.Internal
{
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Linq;
	using System;

	/// <summary>
	/// Represents target node aggregator.
	/// </summary>
	internal class TargetNodeAggregator
	{
		readonly ConcurrentDictionary<RN, KN> _sLinks;
		readonly ConcurrentDictionary<RN, ConcurrentBag<HN>> _sPerDirectoryLinkCache;

		public TargetNodeAggregator()
		{
			_sLinks = new ConcurrentDictionary<RN, KN>();
			_sPerDirectoryLinkCache = new ConcurrentDictionary<RN, ConcurrentBag<HN>>();
		}

		public Tuple<bool, RN> Resolve(RN fullPath)
		{
			var p = this.FindClosest(fullPath);
			// A path equal to the link path itself counts as unresolved and is returned unchanged.
			bool isResolved = RN.GZ(p, (RN)null) && (!p.Equals(fullPath));

			var ret = fullPath;
			if (isResolved)
			{
				var target = this._sLinks[p].NN;

				// If the link is linking to a folder (e.g. /Mount/Root),
				// it means we want the Mount folder, then add the rest
				var relPath = fullPath.FE.Skip(p.CE());
				// The segments of fullPath beyond the first CE() of the link path are appended to
				// the target's path.
				ret = RN.YZ(target.UG, relPath.ToArray());
			}
			return Tuple.Create(isResolved, ret);
		}

		RN FindClosest(RN path)
		{
			// Ordering by ascending CE() makes the candidate with the smallest CE() win; with no
			// candidate the result is null.
			var res = this._sLinks.Keys.Where(path.EZ).OrderBy(LevelOfDepthExtractor).FirstOrDefault();

			return res;

			// Local functions
			int LevelOfDepthExtractor(RN item) { return item.CE(); }
		}

		public void Update(HN node, RN oldPath, HN newNode)
		{
			// Only symlink nodes are tracked, so other nodes leave the map untouched.
			if (!node.FG)
			{
				return;
			}

			KN link;
			var r = this._sLinks.TryRemove(oldPath, out link);
			var a = this._sLinks.TryAdd(newNode.UG, newNode as KN);
		}

		public void Add(HN newNode)
		{
			var x = this._sLinks.TryAdd(newNode.UG, newNode as KN);
			this.AddPerDirectoryEntry(newNode);
		}

		private void AddPerDirectoryEntry(HN linkNode)
		{
			var parent = linkNode.UG.KE;

			ConcurrentBag<HN> links;
			this._sPerDirectoryLinkCache.TryGetValue(parent, out links);

			links = links ?? new ConcurrentBag<HN>();
			links.Add(linkNode);
			// If the parent key already exists, UpdateFunction stores a new bag holding the union
			// of the stored bag and this one, which drops duplicate entries.
			var added = this._sPerDirectoryLinkCache.AddOrUpdate(parent, links, UpdateFunction);

			// Local functions
			ConcurrentBag<HN> UpdateFunction(RN key, ConcurrentBag<HN> value)
			{ return new ConcurrentBag<HN>(value.Union(links)); }
		}

		public HN Find(RN path)
		{
			KN node;
			this._sLinks.TryGetValue(path, out node);

			return node;
		}

		public void Remove(HN linkNode)
		{
			KN link;
			var rem = this._sLinks.TryRemove(linkNode.UG, out link);
		}

		public bool Contains(RN path)
		{
			return this._sLinks.ContainsKey(path);
		}

		/// <summary>Returns link nodes related to the given directory.</summary>
		/// <param name="dir">The node (directory) to query.</param>
		public IEnumerable<HN> GetLinkNodesRelatedToDirectory(HN dir)
		{
			ConcurrentBag<HN> result;

			this._sPerDirectoryLinkCache.TryGetValue(dir.UG, out result);
			var a = result as IEnumerable<HN>;

			// A directory with no cached entry yields an empty sequence rather than null.
			return a ?? Enumerable.Empty<HN>();
		}
	}
}
