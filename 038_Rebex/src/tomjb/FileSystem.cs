/*
 * Declares a node model for file trees, in which nodes expose names, paths, attributes and
 * children and return an INode from their changing calls. It also declares lookup by path, named
 * value access, property bags, item sets, and a lower layer of file and directory handles reached
 * through IFileSystemApi.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace tomjb;

/// <summary>
/// Because INode is IEnumerable&lt;INode&gt;, a foreach over a node itself yields INode items,
/// alongside GetChildren. Mutators return INode rather than void, which lets calls be chained.
/// </summary>
internal interface INode : IEnumerable<INode>
{
	zhnxh Scope { get; }
	string Name { get; }
	string FullName { get; }
	string Extension { get; }
	tzikj Path { get; }
	NodeType NodeType { get; }
	INode Parent { get; }
	bool IsFile { get; }
	bool IsDirectory { get; }
	bool Exists { get; }
	bool IsRoot { get; }
	long Length { get; }
	NodeAttributes Attributes { get; }
	NodeTimeInfo TimeInfo { get; }
	bool IsReadOnly { get; }
	/// <summary>
	/// Tag is a settable object with no type constraint.
	/// </summary>
	object Tag { get; set; }
	uocrh FileSystem { get; }
	IEnumerable<INode> GetChildren();
	IEnumerable<INode> GetChildren(NodeType nodeType);
	NodeContent GetContent(NodeContentParameters parameters);
	INode Delete();
	INode Create();
	INode Rename(string newName);
	INode CopyTo(INode target);
	INode MoveTo(INode target);
	INode SetContent(NodeContent content);
	INode SetAttributes(NodeAttributes attributes);
	INode SetTimeInfo(NodeTimeInfo timeInfo);
	bool Refresh();
	INode AttachTo(IDirectoryNode parent);
	bool HasMatch(Func<INode, bool> predicate);
}

internal interface ILinkNode : INode
{
	INode Target { get; }
	INode ResolveTarget();
	kpyub GetLinkInfo();
	kpyub GetTargetInfo();
}

internal interface IDirectoryNode : INode
{
	IEnumerable<IDirectoryNode> GetDirectories();
	IEnumerable<voqij> GetFiles();
	INode Add(INode node);
	zhnxh GetScope();
}

internal interface INodeLookup
{
	IEnumerable<INode> GetNodes(IEnumerable<tzikj> paths);
	/// <summary>
	/// The generic overloads constrain TNode to class and INode, so the result is typed directly as
	/// the requested node interface.
	/// </summary>
	IEnumerable<TNode> GetNodes<TNode>(IEnumerable<tzikj> paths) where TNode : class, INode;
	INode GetNode(tzikj path);
	TNode GetNode<TNode>(tzikj path) where TNode : class, INode;
	bool Exists(tzikj path);
	bool Contains(INode node);
	IDirectoryNode GetRoot();
}

internal interface IValueAccessor
{
	T GetValue<T>(object owner, string name);
	void SetValue<T>(object owner, string name, T value);
}

internal interface INodeValueAccessor : IValueAccessor
{
	INode SetNodeValue<T>(INode node, string name, T value);
}

internal interface IPropertyStore
{
	object GetValue(string name);
	void SetValue(string name, object value);
}

internal interface IPropertyBag
{
	object this[string key] { get; }
	ICollection<string> Keys { get; }
	ICollection<object> Values { get; }
	bool ContainsKey(string key);
	/// <summary>
	/// IPropertyBag does not extend IEnumerable, but its public GetEnumerator still lets foreach
	/// iterate it as KeyValuePair&lt;string, object&gt; items.
	/// </summary>
	IEnumerator<KeyValuePair<string, object>> GetEnumerator();
}

internal interface IPropertiesOwner
{
	IPropertyBag Properties { get; }
}

internal interface IFileSystemItemSet
{
	void Add(FileSystemItem item);
	void Remove(FileSystemItem item);
	bool Contains(FileSystemItem item);
	bool Contains(string path);
}

internal interface IFileSystemHandle
{
	void Close(bool force);
	void SetInfo(fftlw info);
}

internal interface IDirectoryHandle : IFileSystemHandle
{
	fftlw ReadEntry();
}

internal interface IFileHandle : IFileSystemHandle
{
	long Position { get; }
	int Read(byte[] buffer, int offset, int count);
	void Write(byte[] buffer, int offset, int count);
	/// <summary>
	/// Seek takes the origin first and the offset second, the reverse of Stream.Seek, so arguments
	/// copied from stream code must be swapped.
	/// </summary>
	long Seek(SeekPosition origin, long offset);
	void Flush();
}

internal interface IAsyncFileHandle : zwcpk
{
	long Seek(SeekPosition origin, long offset);
	/// <summary>
	/// ReadAsync returns a ValueTask&lt;int&gt;, which must be awaited at most once, while
	/// WriteAsync and FlushAsync return a Task.
	/// </summary>
	ValueTask<int> ReadAsync(byte[] buffer, int offset, int count);
	Task WriteAsync(byte[] buffer, int offset, int count);
	Task FlushAsync();
}

internal interface IFileSystemApi
{
	IDirectoryHandle OpenDirectory(string path, string pattern);
	/// <summary>
	/// Access is a FileAccessFlags set, in which ReadWrite (3) equals Read|Write.
	/// </summary>
	IFileHandle OpenFile(string path, zakvl mode, FileAccessFlags access);
	void CreateDirectory(string path);
	void DeleteDirectory(string path);
	void DeleteFile(string path);
	fftlw GetInfo(string path);
	void SetInfo(string path, fftlw info);
	void Rename(string oldPath, string newPath);
	void CreateLink(string linkPath, string targetPath);
	miohf GetVolumeInfo();
}

internal interface IFileSystemApiProvider
{
	IFileSystemApi FileSystem { get; }
}
