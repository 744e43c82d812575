using System.Collections.Generic;
using System.IO;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Net.Servers.Providers;
using Xunit;

namespace Tests.Part028;

// The file server's events on a user's file system (DAM): a handler denies a path, and an upload is reported.
public sealed class FileServerTests
{
	[Fact]
	public void DeniedPathIsRefusedAndAllowedUploadIsReported()
	{
		string root = Directory.CreateTempSubdirectory("028-fileserver-").FullName;
		var server = new FileServer();
		var user = new ServerUser("alice", "secret", root);
		var uploads = new List<string>();
		server.PathAccessAuthorization += (sender, e) => { if (e.Path.StartsWith("/private")) e.Deny(); };
		server.FileUploaded += (sender, e) => uploads.Add(e.User.Name + " " + e.Path + " " + e.BytesTransferred);
		try
		{
			using var client = new SftpSessionClient(new DAM(server, new LocalFolderFileSystem(user.VirtualRoot), "SFTP", user, new SftpSessionClient.Host(null)));

			// SSH_FXP_OPEN for write and create: permission denied (3)
			Assert.Equal(3u, SftpSessionClient.Status(client.Send(3, w => w.String("/private.txt").UInt(0x02 | 0x08).UInt(0))));
			Assert.False(File.Exists(Path.Combine(root, "private.txt")));

			byte[] file = client.Open("/up.txt", 0x02 | 0x08 | 0x10);
			Assert.Equal(0u, SftpSessionClient.Status(client.Send(6, w => w.String(file).Long(0).String("hello"))));
			Assert.Equal(0u, SftpSessionClient.Status(client.Send(4, w => w.String(file))));
			Assert.Equal(new[] { "alice /up.txt 5" }, uploads);
		}
		finally
		{
			Directory.Delete(root, true);
		}
	}
}
