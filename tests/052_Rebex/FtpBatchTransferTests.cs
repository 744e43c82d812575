using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;
using Rebex.Net.Servers.Core;
using Xunit;
using FtpMode = Rebex.SftpServer.Config.RuntimeConfig.FtpMode;

namespace Tests.Part052;

// The FTP client's batch transfer of a folder tree (Ftp.PutFiles/GetFiles on the batch engine BatchTransferEngine)
// against the project's own FTP server (028's FtpModule) on 127.0.0.1.
public class FtpBatchTransferTests : IDisposable
{
	private readonly string root = Directory.CreateTempSubdirectory("ftp-server-").FullName;
	private readonly string local = Directory.CreateTempSubdirectory("ftp-local-").FullName;
	private readonly FileServer server = new FileServer();
	private readonly Rebex.Net.Ftp ftp = BehindLicenceCheck.NewFtp();

	public FtpBatchTransferTests()
	{
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		server.Users["alice"] = new ServerUser("alice", "secret", root);
		server.Bind(new IPEndPoint(IPAddress.Loopback, port), new FtpModule(FtpMode.ExplicitPlain));
		server.Start();
		ftp.Connect("127.0.0.1", port);
		ftp.Login("alice", "secret");
	}

	public void Dispose()
	{
		ftp.Dispose();
		server.Stop();
		Directory.Delete(root, true);
		Directory.Delete(local, true);
	}

	private string Write(string relative, string text)
	{
		string path = Path.Combine(local, relative);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, text);
		return path;
	}

	[Fact]
	public void UploadsAndDownloadsAFolderTree()
	{
		Write("tree/a.txt", "alpha");
		Write("tree/sub/b.txt", "beta");
		Write("tree/sub/deeper/c.txt", "gamma");
		Directory.CreateDirectory(Path.Combine(local, "tree", "empty"));
		var progress = new List<FtpBatchTransferProgressEventArgs>();
		ftp.BatchTransferProgress += (sender, e) => progress.Add(e);

		ftp.PutFiles(Path.Combine(local, "tree"), "/", FtpBatchTransferOptions.Recursive, FtpActionOnExistingFiles.ThrowException);
		Assert.Equal("alpha", File.ReadAllText(Path.Combine(root, "tree", "a.txt")));
		Assert.Equal("gamma", File.ReadAllText(Path.Combine(root, "tree", "sub", "deeper", "c.txt")));
		Assert.True(Directory.Exists(Path.Combine(root, "tree", "empty")));
		var last = progress[^1];
		Assert.Equal((3, 3, 14L, FtpTransferState.Uploading), (last.FilesTotal, last.FilesTransferred, last.BytesTotal, last.State));

		progress.Clear();
		ftp.GetFiles("/tree", Path.Combine(local, "down"), FtpBatchTransferOptions.Recursive, FtpActionOnExistingFiles.ThrowException);
		Assert.Equal("beta", File.ReadAllText(Path.Combine(local, "down", "tree", "sub", "b.txt")));
		Assert.Equal("gamma", File.ReadAllText(Path.Combine(local, "down", "tree", "sub", "deeper", "c.txt")));
		Assert.True(Directory.Exists(Path.Combine(local, "down", "tree", "empty")));
		Assert.Equal((3, 3, FtpTransferState.Downloading), (progress[^1].FilesTotal, progress[^1].FilesTransferred, progress[^1].State));

		// without Recursive only the folder's own files go
		ftp.GetFiles("/tree", Path.Combine(local, "flat"), FtpBatchTransferOptions.Default, FtpActionOnExistingFiles.ThrowException);
		Assert.Equal(new[] { "a.txt" }, Array.ConvertAll(Directory.GetFileSystemEntries(Path.Combine(local, "flat", "tree")), Path.GetFileName));
	}

	[Fact]
	public void ExistingFilesAreRefusedSkippedOverwrittenOrRenamedAsChosen()
	{
		Directory.CreateDirectory(Path.Combine(root, "up"));
		File.WriteAllText(Path.Combine(root, "up", "a.txt"), "old");
		string source = Write("a.txt", "new!");

		var refused = Assert.Throws<FtpBatchTransferException>(() => ftp.PutFiles(source, "/up", FtpBatchTransferOptions.Default, FtpActionOnExistingFiles.ThrowException));
		Assert.Equal(FtpBatchTransferProblemType.FileExists, refused.ProblemType);

		ftp.PutFiles(source, "/up", FtpBatchTransferOptions.Default, FtpActionOnExistingFiles.SkipAll);
		Assert.Equal("old", File.ReadAllText(Path.Combine(root, "up", "a.txt")));

		ftp.PutFiles(source, "/up", FtpBatchTransferOptions.Default, FtpActionOnExistingFiles.OverwriteDifferentSize);
		Assert.Equal("new!", File.ReadAllText(Path.Combine(root, "up", "a.txt")));

		// the problem event chooses: a new name for the upload
		ftp.BatchTransferProblemDetected += (sender, e) =>
		{
			Assert.Equal((4L, 4L), (e.LocalFileLength, e.RemoteFileLength));
			e.Action = FtpBatchTransferAction.Rename;
			e.NewName = "b.txt";
		};
		ftp.PutFiles(source, "/up", FtpBatchTransferOptions.Default, FtpActionOnExistingFiles.ThrowException);
		Assert.Equal("new!", File.ReadAllText(Path.Combine(root, "up", "b.txt")));
	}

	[Fact]
	public void LinksAreSkippedRefusedOrFollowedUntilTheyLoop()
	{
		Write("l/a.txt", "a");
		Write("target.txt", "linked");
		File.CreateSymbolicLink(Path.Combine(local, "l", "file-link.txt"), Path.Combine(local, "target.txt"));
		Directory.CreateSymbolicLink(Path.Combine(local, "l", "loop"), Path.Combine(local, "l"));
		string source = Path.Combine(local, "l");

		ftp.PutFiles(source, "/", FtpBatchTransferOptions.Recursive | FtpBatchTransferOptions.SkipLinks, FtpActionOnExistingFiles.ThrowException);
		Assert.Equal(new[] { "a.txt" }, Array.ConvertAll(Directory.GetFileSystemEntries(Path.Combine(root, "l")), Path.GetFileName));

		var detected = Assert.Throws<FtpBatchTransferException>(() => ftp.PutFiles(source, "/", FtpBatchTransferOptions.Recursive | FtpBatchTransferOptions.ThrowExceptionOnLinks, FtpActionOnExistingFiles.OverwriteAll));
		Assert.Equal(FtpBatchTransferProblemType.LinkDetected, detected.ProblemType);

		// followed: the file link is transferred as its file; the folder link leads back into itself
		var loop = Assert.Throws<FtpBatchTransferException>(() => ftp.PutFiles(source, "/", FtpBatchTransferOptions.Recursive, FtpActionOnExistingFiles.OverwriteAll));
		Assert.Equal(FtpBatchTransferProblemType.InfiniteLoopDetected, loop.ProblemType);
		ftp.BatchTransferProblemDetected += (sender, e) => e.Action = FtpBatchTransferAction.Skip;
		ftp.PutFiles(source, "/", FtpBatchTransferOptions.Recursive, FtpActionOnExistingFiles.OverwriteAll);
		Assert.Equal("linked", File.ReadAllText(Path.Combine(root, "l", "file-link.txt")));
		Assert.Equal("a", File.ReadAllText(Path.Combine(root, "l", "loop", "a.txt")));
	}

	[Fact]
	public void MaskTransfersTheMatchingFilesIntoTheTargetFolder()
	{
		Write("m/one.txt", "1");
		Write("m/two.log", "2");
		Write("m/sub/three.txt", "3");
		Directory.CreateDirectory(Path.Combine(root, "masked"));

		ftp.PutFiles(Path.Combine(local, "m", "*.txt"), "/masked", FtpBatchTransferOptions.Default, FtpActionOnExistingFiles.ThrowException);
		Assert.Equal(new[] { "one.txt" }, Array.ConvertAll(Directory.GetFileSystemEntries(Path.Combine(root, "masked")), Path.GetFileName));

		ftp.GetFiles("/masked/*.txt", Path.Combine(local, "got"), FtpBatchTransferOptions.Default, FtpActionOnExistingFiles.ThrowException);
		Assert.Equal("1", File.ReadAllText(Path.Combine(local, "got", "one.txt")));
	}
}
