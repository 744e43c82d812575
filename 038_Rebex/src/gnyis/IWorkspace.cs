/*
 * Workspace contract that joins property access, node resolution and disposal with node
 * operations, a Name, a settable Tag and an rhvcm Operations value. Most operations come in pairs,
 * one taking a yipyf node and one taking an ijjdd path: for example Rename and RenameAt, Delete
 * and DeleteAt, or GetLength and GetLengthAt. Every mutating member returns a yipyf, and GetPath
 * maps a node back to its path.
 */
namespace gnyis
{
    /// <summary>
    ///    Target workspace representation on the underlying implementation side.
    /// </summary>
    internal interface IWorkspace : IPropertyAccessor, wfffg, System.IDisposable, INodeResolver
    {
        string Name { get; }

        rhvcm Operations { get; }

        object Tag { get; set; }

        yipyf CreateFile(yipyf parent, yipyf node);

        yipyf CreateFileAt(ijjdd parent, yipyf node);

        yipyf Rename(yipyf node, string newName);

        yipyf RenameAt(ijjdd path, string newName);

        /// <summary>
        /// Moves have three forms: node to node, node to path (MoveTo) and path to node (MoveFrom).
        /// Unlike copies, there is no path-to-path move.
        /// </summary>
        yipyf Move(yipyf source, yipyf target);

        yipyf MoveTo(yipyf source, ijjdd target);

        yipyf MoveFrom(ijjdd source, yipyf target);

        /// <summary>
        /// Copies cover all four combinations: Copy goes node to node, CopyPaths path to path,
        /// CopyFrom path to node and CopyTo node to path.
        /// </summary>
        yipyf Copy(yipyf source, yipyf target);

        yipyf CopyPaths(ijjdd source, ijjdd target);

        yipyf CopyFrom(ijjdd source, yipyf target);

        yipyf CopyTo(yipyf source, ijjdd target);

        yipyf Delete(yipyf node);

        yipyf DeleteAt(ijjdd path);

        Rebex.IO.FileSystem.NodeContent GetContentAt(ijjdd path, Rebex.IO.FileSystem.NodeContentParameters parameters);

        Rebex.IO.FileSystem.NodeContent GetContent(yipyf node, Rebex.IO.FileSystem.NodeContentParameters parameters);

        yipyf SaveContentAt(ijjdd path, Rebex.IO.FileSystem.NodeContent content);

        yipyf SaveContent(yipyf node, Rebex.IO.FileSystem.NodeContent content);

        yipyf SetAttributes(yipyf node, Rebex.IO.FileSystem.NodeAttributes attributes);

        yipyf SetAttributesAt(ijjdd path, Rebex.IO.FileSystem.NodeAttributes attributes);

        long GetLength(yipyf node);

        long GetLengthAt(ijjdd path);

        Rebex.IO.FileSystem.NodeAttributes GetAttributes(yipyf node);

        Rebex.IO.FileSystem.NodeAttributes GetAttributesAt(ijjdd path);

        Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfo(yipyf node);

        Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfoAt(ijjdd path);

        yipyf SetTimeInfo(yipyf node, Rebex.IO.FileSystem.NodeTimeInfo timeInfo);

        yipyf SetTimeInfoAt(ijjdd path, Rebex.IO.FileSystem.NodeTimeInfo timeInfo);

        /// <summary>
        /// nodeType defaults to NodeType.All when omitted, and TNode must be a class implementing
        /// yipyf.
        /// </summary>
        System.Collections.Generic.IEnumerable<TNode> GetChildren<TNode>(yipyf parent, Rebex.IO.FileSystem.NodeType nodeType = Rebex.IO.FileSystem.NodeType.All) where TNode : class, yipyf;

        System.Collections.Generic.IEnumerable<TNode> GetChildrenAt<TNode>(ijjdd parent, Rebex.IO.FileSystem.NodeType nodeType = Rebex.IO.FileSystem.NodeType.All) where TNode : class, yipyf;

        ijjdd GetPath(yipyf node);
    }
}
