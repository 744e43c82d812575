/*
 * Extension helpers over mjaeq nodes turn a node into a NodeBase, cached in the node's mccqt and
 * built from a per-NodeType factory table in which links take their target's type. They also wrap
 * nodes through kbwxy.ekpmi, with a chain of lazily resolved parent wrappers, unwrap efgxi
 * decorators, and walk ancestors up to a stop path.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rebex;
using Rebex.IO.FileSystem;

namespace draralor
{
  internal static class qgkqf
  {
    public static T dnbcf<T>(this mjaeq vfsNode, puudv fsNodeFactory)
      where T : NodeBase
    {
      if (vfsNode == null)
        throw new ArgumentNullException("vfsNode");

      // A node is built only when none is cached, and it is written back to mccqt so later calls
      // reuse it; a cached value that is not a T makes the final cast return null.
      var cached = vfsNode.mccqt;
      if (cached == null)
        cached = CreateFsNode(vfsNode, fsNodeFactory) as T;

      vfsNode.mccqt = cached;
      return vfsNode.mccqt as T;
    }

    public static T qourj<T>(this mjaeq vfsNode)
      where T : NodeBase
    {
      // A null node gives null; the factory comes from the provider's pstmz and is null when that
      // is not a puudv.
      return vfsNode != null
        ? dnbcf<T>(vfsNode, vfsNode.ceqlv.pstmz as puudv)
        : null;
    }

    public static mjaeq bjiiy(this mjaeq node, dxtkw path, arifr parent)
    {
      return occqq(node, path, parent, null, false);
    }

    public static mjaeq occqq(this mjaeq node, dxtkw path, arifr parent, vnyuc vfsProvider, bool flag)
    {
      if (node == null)
        throw new ArgumentNullException("node");

      return kbwxy.ekpmi(node, path, parent, vfsProvider, flag);
    }

    public static mjaeq xmgua(this mjaeq node, mjaeq parent)
    {
      if (node == null)
        return null;

      // Only a kbwxy parent causes wrapping: the node is re-wrapped at the parent's path extended
      // by its own name, with the flag set to true. Any other parent returns the node unchanged.
      var wrappedParent = parent as kbwxy;
      return wrappedParent != null
        ? kbwxy.ekpmi(node, wrappedParent.uspbh.keqdo(node.fdaag), wrappedParent, null, true)
        : node;
    }

    public static mjaeq lyfvb(this mjaeq node)
    {
      if (node == null)
        return null;

      // Only efgxi decorators are unwrapped, here through kijcf and in nuxzl through kcopc; any
      // other node passes through as is.
      var decorator = node as efgxi;
      return decorator != null
        ? decorator.kijcf()
        : node;
    }

    public static mjaeq nuxzl(this mjaeq node)
    {
      if (node == null)
        return null;

      var decorator = node as efgxi;
      return decorator != null
        ? decorator.kcopc()
        : node;
    }

    private static NodeBase CreateFsNode(mjaeq vfsNode, puudv fsNodeFactory)
    {
      // The dictionary indexer throws KeyNotFoundException for a NodeType without an entry; only
      // Directory, File and Link have one.
      return nodeFactories[vfsNode.ghuit](vfsNode, fsNodeFactory, vfsNode.fdaag);
    }

    /// <summary>
    /// Adds a node under the given path, creating wrappers for all parent directories in between.
    /// </summary>
    /// <param name="node">
    /// <see cref="mjaeq" /> to add.
    /// </param>
    /// <param name="path">Path of the added node.</param>
    /// <param name="vfsProvider">Provider the parent nodes are resolved from.</param>
    /// <returns>
    /// The wrapped node, or null when <paramref name="node" /> is null.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// Thrown when <paramref name="vfsProvider" /> is a null reference (Nothing in Visual Basic).
    /// </exception>
    public static mjaeq mokxg(this mjaeq node, dxtkw path, vnyuc vfsProvider)
    {
      if (vfsProvider == null)
        throw new ArgumentNullException("vfsProvider");

      if (node == null)
        return null;

      arifr parent = null;
      var paths = path.mcnph;
      // One wrapper is made for each parentPath from libhu(i), and each new wrapper takes the
      // previous one as its parent, so the chain is built top-down.
      for (var i = 0; i < paths.qjbtf(); ++i)
      {
        var parentPath = paths.libhu(i);
        // parentPath is declared inside the loop, so each lambda captures its own value; the
        // provider lookup runs only when erhzu invokes the lambda.
        parent = (arifr)occqq(
          new erhzu(() =>
          {
            var parentWrapperNode = ((tlcfs)vfsProvider).rqbum(parentPath);
            if (parentWrapperNode.lshrr)
              parentWrapperNode = ((xupth)parentWrapperNode).nszct(); //resolve link to its target

            // A parent that is not an arifr, even after link resolution, becomes null here.
            return parentWrapperNode as arifr;
          },
          () => vfsProvider),
        parentPath, parent, vfsProvider, true);
      }

      // The node is wrapped last, under the innermost parent wrapper, or under null when the loop
      // made none.
      return occqq(node, path, parent, vfsProvider, true);
    }

    /// <summary>
    /// Enumerates the node and its ancestors up to the given path.
    /// </summary>
    public static IEnumerable<mjaeq> kabuc(this mjaeq node, dxtkw stopPath = null)
    {
      stopPath = stopPath ?? dxtkw.njbtq;

      var current = node;
      // The starting node is always yielded, even if its path equals stopPath; the check applies
      // only to ancestors, and the ancestor at stopPath is excluded.
      yield return current;

      for (current = current.ztjlc; current != null; current = current.ztjlc)
      {
        if (current.uspbh.Equals(stopPath))
          yield break;

        yield return current;
      }
    }

    public static bool bysxc(this mjaeq node)
    {
      var decorator = node as efgxi;
      // Only decorators can report true, reading the flag from bizwj under the mount-context key.
      return decorator != null && decorator.bizwj.nvsmb<bool>(node, "___Rebex.MountContext");
    }

    public static dxtkw rhgct(this mjaeq node)
    {
      var decorator = node as efgxi;
      return decorator != null
        ? decorator.ziuiu()
        : efpve.gxpbz(node);
    }

    private static readonly Dictionary<NodeType, Func<mjaeq, puudv, string, NodeBase>> nodeFactories
     = new Dictionary<NodeType, Func<mjaeq, puudv, string, NodeBase>>
      {
        { NodeType.Directory, (vfsNode, factory, name) => CreateDirectoryNode(vfsNode, factory, name) },
        { NodeType.File, (vfsNode, factory, name) => CreateFileNode(vfsNode, factory, name) },
        { NodeType.Link, (vfsNode, factory, name) => CreateLinkNode(vfsNode, factory, name) }
      };

    private static NodeBase CreateDirectoryNode(mjaeq vfsNode, puudv fsNodeFactory, string name)
    {
      return new DirectoryNode(vfsNode, fsNodeFactory, name);
    }

    private static NodeBase CreateFileNode(mjaeq vfsNode, puudv fsNodeFactory, string name)
    {
      return new FileNode(vfsNode, fsNodeFactory, name);
    }

    private static NodeBase CreateLinkNode(mjaeq vfsNode, puudv fsNodeFactory, string name)
    {
      // The link node and its name are what get passed on, but the resolved target's type picks
      // the factory, so a link to a file yields a FileNode. nszct throws FileSystemException when
      // resolution fails.
      var target = ((xupth)vfsNode).nszct();
      return nodeFactories[target.ghuit](vfsNode, fsNodeFactory, name);
    }
  }
}
