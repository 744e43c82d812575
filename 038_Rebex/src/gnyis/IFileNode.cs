/*
 * A node in a file system tree, with name and path forms, type, attributes, parent, children,
 * content, and operations to create, copy, move, rename and delete. The node is itself enumerable
 * over IFileNode. Every changing operation except Delete returns an IFileNode, so calls can be
 * chained.
 */
namespace gnyis;
internal interface IFileNode: System.Collections.Generic.IEnumerable<IFileNode>, System.Collections.IEnumerable
{
    kuvba FileSystem { get; }
    string Name { get; }
    string Path { get; }
    string FullPath { get; }
    ijjdd NodePath { get; }
    Rebex.IO.FileSystem.NodeType NodeType { get; }
    /// <summary>
    /// This is nullable, so code that walks upward must stop when it reaches null.
    /// </summary>
    IFileNode? Parent { get; }
    bool IsFile { get; }
    bool IsDirectory { get; }
    bool Exists { get; }
    bool IsRoot { get; }
    long Length { get; }
    Rebex.IO.FileSystem.NodeAttributes Attributes { get; }
    Rebex.IO.FileSystem.NodeTimeInfo? TimeInfo { get; }
    bool IsHidden { get; }
    /// <summary>
    /// The only settable member; it holds any object a caller wants to attach.
    /// </summary>
    object? Context { get; set; }
    kvxfp Options { get; }
    System.Collections.Generic.IEnumerable<IFileNode> GetChildren();
    System.Collections.Generic.IEnumerable<IFileNode> GetChildren(Rebex.IO.FileSystem.NodeType nodeType);
    Rebex.IO.FileSystem.NodeContent GetContent(Rebex.IO.FileSystem.NodeContentParameters parameters);
    IFileNode CreateDirectory();
    IFileNode CreateFile();
    /// <summary>
    /// The result is nullable, so callers must handle the case where no child has that name.
    /// </summary>
    IFileNode? GetChild(string name);
    IFileNode CopyTo(IFileNode target);
    IFileNode MoveTo(IFileNode target);
    IFileNode SetContent(Rebex.IO.FileSystem.NodeContent content);
    IFileNode SetAttributes(Rebex.IO.FileSystem.NodeAttributes attributes);
    IFileNode SetTimeInfo(Rebex.IO.FileSystem.NodeTimeInfo timeInfo);
    bool Delete();
    IFileNode Rename(ibooq newPath);
    bool Any(System.Func<IFileNode, bool> predicate);
}
