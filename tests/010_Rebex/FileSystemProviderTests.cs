using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Experimental;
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
}
