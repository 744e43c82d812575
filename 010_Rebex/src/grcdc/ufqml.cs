/*
 * Tracks link nodes by their own path, and the children of each parent path, in two concurrent
 * dictionaries, so that paths can be redirected through links and a node's children listed. Adding
 * a node registers it as a link when it is a jzawt and appends it to its parent's child list, and
 * removing it does the reverse. ruryv redirects a path into the target of the matching link with
 * the smallest qntoa.
 */
using System.Linq;

namespace grcdc {
  internal class ufqml {
    /// <summary>
    /// Only nodes that are jzawt are stored here, keyed by their own path.
    /// </summary>
    private readonly System.Collections.Concurrent.ConcurrentDictionary<grcdc.figwy, grcdc.jzawt> links;

    /// <summary>
    /// Child lists keyed by parent path; AddToParent may replace a stored list with a merged one.
    /// </summary>
    private readonly System.Collections.Concurrent.ConcurrentDictionary<figwy, pddfp<xtecu>> childrenByPath;

    public ufqml() {
      this.links = new System.Collections.Concurrent.ConcurrentDictionary<grcdc.figwy, grcdc.jzawt>();
      this.childrenByPath = new System.Collections.Concurrent.ConcurrentDictionary<figwy, pddfp<xtecu>>();
    }

    public System.Tuple<bool, grcdc.figwy> ruryv(grcdc.figwy path) {
      grcdc.figwy linkPath = FindLinkRoot(path);
      // A path equal to the link's own path is not rewritten; with no matching link the input path
      // is returned unchanged.
      bool rewritten = linkPath != null ? !linkPath.Equals(path) : false;
      grcdc.figwy result = path;
      if (rewritten) {
        grcdc.xtecu linkTarget = links[linkPath].dxwdy;
        // Drops as many leading segments as linkPath.qntoa() reports and appends the rest to the
        // target's path; if that gives 2 for a link at /a/b targeting /x, then /a/b/c/d becomes
        // /x/c/d.
        System.Collections.Generic.IEnumerable<string> remainingSegments = path.terve.Skip(linkPath.qntoa());
        result = grcdc.figwy.zlrlr(linkTarget.tsopm, remainingSegments.ToArray());
      }
      return System.Tuple.Create(rewritten, result);
    }

    private grcdc.figwy FindLinkRoot(grcdc.figwy path) {
      // Among registered link paths accepted by path.tlxcz, takes the one with the smallest qntoa;
      // returns null when none match.
      return links.Keys.Where(path.tlxcz).OrderBy(key => key.qntoa()).FirstOrDefault();
    }

    public void skmni(grcdc.xtecu oldNode, grcdc.figwy path, xtecu newNode) {
      if (!oldNode.kccut) {
        return;
      }
      rvctk(oldNode);
      skfyb(newNode);
    }
    public void skfyb(xtecu node) {
      // TryAdd keeps an existing entry, so adding a second link at the same path leaves the first
      // one registered.
      if (node is jzawt link) this.links.TryAdd(node.tsopm, link);
      AddToParent(node);
    }

    private void AddToParent(grcdc.xtecu node) {
      grcdc.figwy parentPath = node.tsopm.hgsnh;
      pddfp<xtecu> children;
      this.childrenByPath.TryGetValue(parentPath, out children);
      // Starts a new list when the parent has none yet.
      children = children ?? new grcdc.pddfp<xtecu>();
      children.sqsbk(node);

      // If a list for this parent is already stored when AddOrUpdate runs, it is replaced by a
      // fresh list holding the union of both, with duplicates dropped by Union's equality.
      this.childrenByPath.AddOrUpdate(parentPath, children, (key, existing) => {
        var merged = new pddfp<xtecu>();
        merged.myvrs(children.Union(existing));
        return merged;
      });
    }
    public grcdc.xtecu lixwg(grcdc.figwy path) {
      grcdc.jzawt result;
      links.TryGetValue(path, out result);
      return result;
    }

    public void rvctk(grcdc.xtecu node) {
      grcdc.jzawt removed;
      this.links.TryRemove(node.tsopm, out removed);
      RemoveFromParent(node);
    }

    private void RemoveFromParent(grcdc.xtecu node) {
      var originalNode = node;
      var parentPath = originalNode.tsopm.hgsnh;
      pddfp<xtecu> children;

      do {
        // Returns silently when the parent has no child list.
        if (!this.childrenByPath.TryGetValue(parentPath, out children)) {
          return;
        }

        // Removes in place every child whose path equals the node's path; the matches are copied
        // with ToArray first so the list is not changed while it is being enumerated.
        grcdc.zbwcj.zsorp(children.Where(child => child.tsopm.Equals(originalNode.tsopm)).ToArray(), child => children.hmxah(child));
      } while (!this.childrenByPath.TryUpdate(parentPath, children, children));
    }
    public bool qefpf(grcdc.figwy path) {
      return links.ContainsKey(path);
    }

    public System.Collections.Generic.IEnumerable<xtecu> slusb(xtecu node) {
      // A node with no recorded children yields an empty sequence, never null.
      return (this.childrenByPath.TryGetValue(node.tsopm, out var children)
        ? children
        : null) ?? System.Linq.Enumerable.Empty<xtecu>();
    }
  }
}
