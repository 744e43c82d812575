using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Experimental;
using Rebex.IO.FileSystem.Memory;
using Xunit;

namespace Tests.Part010;

public sealed class FileSystemProviderTests : IDisposable
{
	private readonly string folder = Directory.CreateTempSubdirectory("010-vfs-").FullName;

	public void Dispose() => Directory.Delete(folder, true);

	private static void Write(NodeBase file, string text)
	{
		using var content = NodeContent.CreateImmediateWriteContent(new MemoryStream(Encoding.UTF8.GetBytes(text)));
		file.SetContent(content);
	}

	private static string Read(NodeBase file)
	{
		using var content = file.GetContent(NodeContentParameters.ReadAccess);
		using var reader = new StreamReader(content.GetStream());
		return reader.ReadToEnd();
	}

	/// <summary>Create, write, list, read, rename and delete below the given directory of a provider.</summary>
	private void CreateListReadWriteRenameDelete(DirectoryNode parent)
	{
		var docs = (DirectoryNode)new DirectoryNode("docs", parent).Create();
		var file = new FileNode("a.txt", docs).Create();
		Write(file, "hello");

		Assert.Equal("hello", File.ReadAllText(Path.Combine(folder, "docs", "a.txt")));
		Assert.Equal(new[] { "a.txt" }, docs.GetChildren().Select(n => n.Name));
		Assert.Equal("hello", Read(docs.GetChild("a.txt")));
		Assert.Equal(5, docs.GetChild("a.txt").Length);

		var renamed = file.Rename("b.txt");
		Assert.Null(docs.GetChild("a.txt"));
		Assert.Equal("hello", Read(docs.GetChild("b.txt")));

		renamed.Delete();
		Assert.Empty(docs.GetChildren());
		Assert.False(File.Exists(Path.Combine(folder, "docs", "b.txt")));
	}

	[Fact]
	public void LocalProviderWorksOnItsFolder()
	{
		using var local = new LocalFileSystemProvider(folder);

		CreateListReadWriteRenameDelete(local.Root);
		Assert.True(local.GetNode("/docs").Exists());
	}

	[Fact]
	public void FspDecoratorWorksOnTheRealFileSystemItBuildsAtOnceAndDisposesIt()
	{
		var local = new LocalFileSystemProvider(folder);
		int made = 0;
		var decorator = new FspProviderDecorator(new Lazy<FileSystemDataSource>(() => { made++; return new FileSystemDataSource(local); }));

		Assert.Equal(1, made);
		CreateListReadWriteRenameDelete(decorator.Root);
		Assert.True(decorator.GetNode("/docs").IsDirectory);

		decorator.Dispose();
		Assert.True(local.IsDisposed);
	}

	[Fact]
	public void MountedProviderWorksThroughTheMountPointUntilUnmounted()
	{
		using var local = new LocalFileSystemProvider(folder);
		using var mounted = new MountCapableFileSystemProvider();
		DirectoryNode data = mounted.Mount("/data", local);

		Assert.Equal(new[] { "data" }, mounted.Root.GetChildren().Select(n => n.Name));
		CreateListReadWriteRenameDelete(data);

		mounted.Unmount("/data");
		Assert.Null(mounted.GetNode("/data"));
		Assert.True(Directory.Exists(Path.Combine(folder, "docs")));
	}

	[Fact]
	public void MemoryProviderKeepsATreeWhoseDirectoryRenameMovesItsFiles()
	{
		using var memory = new MemoryFileSystemProvider();
		var docs = (DirectoryNode)new DirectoryNode("docs", memory.Root).Create();
		Write(new FileNode("a.txt", docs).Create(), "hello");

		Assert.Equal(new[] { "docs" }, memory.Root.GetChildren().Select(n => n.Name));
		Assert.Equal("hello", Read(docs.GetChild("A.TXT")));
		Assert.Equal(5, docs.GetChild("a.txt").Length);

		var papers = (DirectoryNode)docs.Rename("papers");
		Assert.Null(memory.GetNode("/docs"));
		NodeBase moved = memory.GetNode("/papers/a.txt");
		Assert.Equal("hello", Read(moved));

		moved.Delete();
		Assert.Empty(papers.GetChildren());
	}

	[Fact]
	public void MemoryProviderDeletesADirectoryWithItsFilesSoTheyCanBeMadeAgain()
	{
		using var memory = new MemoryFileSystemProvider();
		var docs = (DirectoryNode)new DirectoryNode("docs", memory.Root).Create();
		var file = new FileNode("a.txt", docs).Create();
		Write(file, "old");

		docs.Delete();
		Assert.False(file.Exists());

		docs = (DirectoryNode)new DirectoryNode("docs", memory.Root).Create();
		Write(new FileNode("a.txt", docs).Create(), "new");
		Assert.Equal("new", Read(memory.GetNode("/docs/a.txt")));
	}

	/// <summary>One file, readme.txt, in the root: the way a caller fills in a predefined read-only provider.</summary>
	private sealed class OneFileProvider : PredefinedReadOnlyProvider
	{
		private static readonly byte[] Data = Encoding.UTF8.GetBytes("read me");

		protected override NodeTimeInfo GetDirectoryTimeInfo(DirectoryNode directory) => null;
		protected override NodeTimeInfo GetFileTimeInfo(FileNode file) => null;
		protected override NodeBase GetFileChild(string name, DirectoryNode parent) => new FileNode(name, parent);
		protected override DirectoryNode GetDirectoryChild(string name, DirectoryNode parent) => null;
		protected override IEnumerable<DirectoryNode> GetDirectoryNodes(DirectoryNode parent) => new DirectoryNode[0];
		protected override IEnumerable<FileNode> GetFileNodes(DirectoryNode parent) => parent.IsRoot ? new[] { new FileNode("readme.txt", parent) } : new FileNode[0];
		protected override bool FileNodeExists(NodePath path) => path.Name == "readme.txt";
		protected override bool DirectoryNodeExists(NodePath path) => path.IsRoot;
		protected override long GetFileLength(FileNode file) => Data.Length;
		protected override NodeContent GetFileContent(FileNode file, NodeContentParameters parameters) => NodeContent.CreateReadOnlyContent(new MemoryStream(Data));
	}

	[Fact]
	public void ReadOnlyProviderListsAndReadsButRefusesChanges()
	{
		using var provider = new OneFileProvider();

		Assert.Equal(new[] { "readme.txt" }, provider.Root.GetChildren().Select(n => n.Name));
		NodeBase readme = provider.GetNode("/readme.txt");
		Assert.True(readme.IsFile);
		Assert.Equal("read me", Read(readme));

		Assert.Throws<FileSystemIsReadOnlyException>(() => new FileNode("new.txt", provider.Root).Create());
		Assert.Throws<FileSystemIsReadOnlyException>(() => readme.Rename("other.txt"));
		Assert.Throws<FileSystemIsReadOnlyException>(() => readme.Delete());
	}

	/// <summary>A read-write predefined provider with an empty tree that records which write method each change reached.</summary>
	private sealed class RecordingProvider : PredefinedReadWriteProvider
	{
		public readonly List<string> Calls = new List<string>();

		private T Record<T>(string call, T node)
		{
			Calls.Add(call);
			return node;
		}

		protected override NodeTimeInfo GetDirectoryTimeInfo(DirectoryNode directory) => null;
		protected override NodeTimeInfo GetFileTimeInfo(FileNode file) => null;
		protected override NodeBase GetFileChild(string name, DirectoryNode parent) => null;
		protected override DirectoryNode GetDirectoryChild(string name, DirectoryNode parent) => null;
		protected override IEnumerable<DirectoryNode> GetDirectoryNodes(DirectoryNode parent) => new DirectoryNode[0];
		protected override IEnumerable<FileNode> GetFileNodes(DirectoryNode parent) => new FileNode[0];
		protected override bool FileNodeExists(NodePath path) => false;
		protected override bool DirectoryNodeExists(NodePath path) => path.IsRoot;
		protected override long GetFileLength(FileNode file) => 0;
		protected override NodeContent GetFileContent(FileNode file, NodeContentParameters parameters) => null;
		protected override DirectoryNode CreateDirectoryNode(DirectoryNode parent, DirectoryNode child) => Record("create directory", child);
		protected override FileNode CreateFileNode(DirectoryNode parent, FileNode child) => Record("create file", child);
		protected override DirectoryNode DeleteDirectoryNode(DirectoryNode directory) => Record("delete directory", directory);
		protected override FileNode DeleteFileNode(FileNode file) => Record("delete file", file);
		protected override DirectoryNode RenameDirectoryNode(DirectoryNode directory, string newName) => Record("rename directory " + newName, directory);
		protected override FileNode RenameFileNode(FileNode file, string newName) => Record("rename file " + newName, file);
		protected override FileNode SaveFileContent(FileNode file, NodeContent content) => Record("save file", file);
		protected override DirectoryNode SetDirectoryAttributes(DirectoryNode directory, NodeAttributes attributes) => Record("directory attributes", directory);
		protected override FileNode SetFileAttributes(FileNode file, NodeAttributes attributes) => Record("file attributes", file);
		protected override DirectoryNode SetDirectoryTimeInfo(DirectoryNode directory, NodeTimeInfo timeInfo) => Record("directory times", directory);
		protected override FileNode SetFileTimeInfo(FileNode file, NodeTimeInfo timeInfo) => Record("file times", file);
	}

	[Fact]
	public void ReadWritePredefinedProviderHandsEachChangeToItsMethodForTheNodeType()
	{
		using var provider = new RecordingProvider();
		var directory = new DirectoryNode("d", provider.Root);
		var file = new FileNode("f", directory);

		directory.Create();
		file.Create();
		Write(file, "x");
		file.Rename("g");
		directory.Rename("e");
		file.Delete();
		directory.Delete();

		Assert.Equal(new[] { "create directory", "create file", "save file", "rename file g", "rename directory e", "delete file", "delete directory" }, provider.Calls);
	}
}
