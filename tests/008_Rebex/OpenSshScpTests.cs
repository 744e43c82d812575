using System;
using System.IO;
using Rebex.Net;
using Xunit;

namespace Tests.Part008;

// Scp against Debian's sshd and its scp (OpenSSH 8.0 and later refuse a folder sent as ".").
public class OpenSshScpTests
{
	[Fact]
	public void AFolderTreeIsUploadedToOpenSsh()
	{
		using var sshd = new Tests.Part028.OpenSshd();
		string tree = Directory.CreateDirectory(Path.Combine(sshd.Dir, "tree", "sub")).Parent.FullName;
		File.WriteAllText(Path.Combine(tree, "a.txt"), "first");
		File.WriteAllText(Path.Combine(tree, "sub", "b.txt"), "second");
		string up = Path.Combine(sshd.Dir, "up");
		using var scp = new Scp();
		scp.Connect("127.0.0.1", sshd.Port);
		scp.Login(Environment.UserName, sshd.Key);

		scp.Upload(tree, up);
		Assert.Equal("first", File.ReadAllText(Path.Combine(up, "a.txt")));
		Assert.Equal("second", File.ReadAllText(Path.Combine(up, "sub", "b.txt")));
	}
}
