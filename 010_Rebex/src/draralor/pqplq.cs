using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Rebex;

namespace draralor
{
  /// <summary>
  /// Helper class that resolves gbibr.
  /// </summary>
  internal class pqplq
  {
    /// <summary>
    /// Lookup collection that stores symlinks by path.
    /// </summary>
    private readonly ConcurrentDictionary<dxtkw, xupth> linksByPath = new ConcurrentDictionary<dxtkw, xupth>();

    /// <summary>
    /// Lookup collection that stores all nodes that have links in its subtree.
    /// </summary>
    private readonly ConcurrentDictionary<dxtkw, ConcurrentBag<mjaeq>> linksBySubtree = new ConcurrentDictionary<dxtkw, ConcurrentBag<mjaeq>>();

    /// <summary>
    /// Returns path that was parsed.
    /// </summary>
    /// <param name="path">Path.</param>
    /// <returns>True if symlink is underground. Parsed path (if symlink didn't get parsed it's the original path).</returns>
    public Tuple<bool, dxtkw> tfnwa(dxtkw path)
    {
      // The shortest matching link path is used, so the outermost link on the path wins.
      var underground = FindClosestLink(path);
      // A path that is itself a link is not treated as lying under a link.
      var isUnderground = underground != null && !underground.Equals(path);
      var parsed = path;

      if (isUnderground)
      {
        // The indexer throws if the link is removed between the search and this lookup.
        var link = linksByPath[underground].evhri;

        // Segments below the link are moved onto the target path, e.g. link /a pointing to /x
        // turns /a/b/c into /x/b/c.
        var remainingSegments = path.dqbzm.Skip(underground.qjbtf());
        parsed = dxtkw.tsynx(link.uspbh, remainingSegments.ToArray());
      }

      return Tuple.Create(isUnderground, parsed);
    }

    /// <summary>
    /// Returns the link path that fits the given path, or null.
    /// </summary>
    /// <param name="path">Path.</param>
    /// <returns>Link path or null.</returns>
    private dxtkw FindClosestLink(dxtkw path)
    {
      return linksByPath.Keys.Where(path.dpvoo).OrderBy(x => x.qjbtf()).FirstOrDefault();
    }

    public void qshle(mjaeq node, dxtkw oldPath, mjaeq newNode)
    {
      // Non-link nodes are ignored, so moving a plain directory does not rewrite the links beneath
      // it.
      if (!node.lshrr)
        return;

      xupth removed;
      linksByPath.TryRemove(oldPath, out removed);
      // If newNode is not an xupth, a null entry is stored under its path.
      linksByPath.TryAdd(newNode.uspbh, newNode as xupth);
    }

    /// <summary>
    /// Adds link to the lookup and updates subtree info.
    /// </summary>
    public void wzagh(mjaeq link)
    {
      // TryAdd keeps an existing entry, so a second link at the same path does not replace the
      // first.
      linksByPath.TryAdd(link.uspbh, link as xupth);
      UpdateSubtreeInfo(link);
    }

    /// <summary>
    /// Updates symlink subtree info of all of the link's ancestors.
    /// </summary>
    private void UpdateSubtreeInfo(mjaeq link)
    {
      var parentPath = link.uspbh.mcnph;

      while (parentPath != null)
      {
        ConcurrentBag<mjaeq> old;
        // The bag is shared with the dictionary when present, so Add changes the stored bag in
        // place.
        linksBySubtree.TryGetValue(parentPath, out old);
        if (old == null)
          old = new ConcurrentBag<mjaeq>();

        old.Add(link);

        // On update a union is built as a new bag, which also removes duplicate links.
        linksBySubtree.AddOrUpdate(parentPath, old, (x, v) => new ConcurrentBag<mjaeq>(v.Union(old)));

        var next = parentPath.mcnph;
        if (next == null || next.Equals(parentPath))
          break;
        parentPath = next;
      }
    }

    public mjaeq zngxz(dxtkw path)
    {
      xupth result;
      linksByPath.TryGetValue(path, out result);
      return result;
    }

    public void evjxs(mjaeq link)
    {
      xupth removed;
      // The path lookup is cleared and the link is dropped from the subtree bags.
      linksByPath.TryRemove(link.uspbh, out removed);
      foreach (var pair in linksBySubtree)
        linksBySubtree.TryUpdate(pair.Key, new ConcurrentBag<mjaeq>(pair.Value.Where(x => !x.uspbh.Equals(link.uspbh))), pair.Value);
    }

    public bool osyss(dxtkw path)
    {
      return linksByPath.ContainsKey(path);
    }

    /// <summary>
    /// Broadens subtree. E.g. for node a and symlinks in a, b and b.x.x enumerates all of them.
    /// </summary>
    public IEnumerable<mjaeq> gpndu(mjaeq node)
    {
      ConcurrentBag<mjaeq> links;
      // An unknown path yields an empty sequence instead of null.
      return (linksBySubtree.TryGetValue(node.uspbh, out links) ? links : null) ?? Enumerable.Empty<mjaeq>();
    }
  }
}
