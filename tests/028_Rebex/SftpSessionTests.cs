using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Rebex;
using Rebex.Commands;
using Rebex.IO;
using Rebex.Net.Protocols;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Servers.Providers;
using Xunit;

namespace Tests.Part028;

// Drives an SFTP session (LFM) over the given file system with SFTP v3 packets, as an SSH channel hands them in.
internal sealed class SftpSessionClient : IDisposable
{
	private readonly Channel channel = new Channel();

	private readonly BZA session;

	private int lastId;

	public SftpSessionClient(SPA fileSystem)
	{
		session = new LFM(new Host(fileSystem), fileSystem);
		session.QF(channel, null);
		session.NF();
		Assert.Equal(2, Send(1, w => w.UInt(3))[4]); // SSH_FXP_VERSION
	}

	public void Dispose() => session.EF();

	public sealed class Host : HZA
	{
		private readonly SPA fileSystem;

		public Host(SPA fileSystem) => this.fileSystem = fileSystem;

		string HZA.O(UFM setting, string defaultValue) => defaultValue;
		SPA HZA.C() => fileSystem;
		string HZA.T() => "/";
		object HZA.J => null;
		string HZA.Q => "alice";
		bool HZA.N(TNA context, JNA output, string name, CommandLineParser parser, out int exitCode, out CNA command)
		{
			exitCode = 0;
			command = null;
			return false;
		}
		Encoding HZA.Z() => Encoding.UTF8;
		void HZA.DD(UEA channel, Exception error) => throw new Xunit.Sdk.XunitException(error.ToString());
		void HZA.FD(LogLevel level, string format, params object[] args) { }
	}

	// Each packet that the session sends arrives in one call.
	private sealed class Channel : UEA
	{
		public readonly BlockingCollection<byte[]> Sent = new BlockingCollection<byte[]>();

		bool UEA.VD => false;
		int UEA.RD => 65536;
		int UEA.UD => 65536;
		int UEA.XD(byte[] data, int offset, int count)
		{
			Sent.Add(data.AsSpan(offset, count).ToArray());
			return count;
		}
		void UEA.BD() { }
		void UEA.LD(int? exitCode) { }
		void UEA.GD() { }
		string UEA.KD => "SSH-2.0-OpenSSH_9.2p1";
	}

	public sealed class Writer
	{
		public readonly List<byte> Bytes = new List<byte>();

		public Writer UInt(uint value)
		{
			Bytes.AddRange(new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
			return this;
		}

		public Writer Long(ulong value) => UInt((uint)(value >> 32)).UInt((uint)value);

		public Writer String(byte[] value)
		{
			UInt((uint)value.Length);
			Bytes.AddRange(value);
			return this;
		}

		public Writer String(string value) => String(Encoding.UTF8.GetBytes(value));
	}

	public static uint UInt(byte[] packet, int offset) => (uint)(packet[offset] << 24 | packet[offset + 1] << 16 | packet[offset + 2] << 8 | packet[offset + 3]);

	/// <summary>Sends one request (with a new request id unless it is the init) and returns the reply.</summary>
	public byte[] Send(byte type, Action<Writer> body)
	{
		var packet = new Writer();
		packet.Bytes.Add(type);
		if (type != 1)
			packet.UInt((uint)++lastId);
		body(packet);
		var framed = new Writer().UInt((uint)packet.Bytes.Count);
		framed.Bytes.AddRange(packet.Bytes);
		session.PF(framed.Bytes.ToArray(), 0, framed.Bytes.Count);
		Assert.True(channel.Sent.TryTake(out byte[] reply, 10000), "no reply");
		return reply;
	}

	/// <summary>The status code of an SSH_FXP_STATUS reply.</summary>
	public static uint Status(byte[] reply)
	{
		Assert.Equal(101, reply[4]);
		return UInt(reply, 9);
	}

	public byte[] Open(string path, uint flags)
	{
		byte[] reply = Send(3, w => w.String(path).UInt(flags).UInt(0));
		Assert.Equal(102, reply[4]); // SSH_FXP_HANDLE
		return reply.AsSpan(13, (int)UInt(reply, 9)).ToArray();
	}
}

// The SFTP session serving a user's folder.
public sealed class SftpSessionTests : IDisposable
{
	private readonly string root = Directory.CreateTempSubdirectory("028-sftp-").FullName;

	private readonly SftpSessionClient client;

	public SftpSessionTests() => client = new SftpSessionClient(new LocalFolderFileSystem(root));

	public void Dispose()
	{
		client.Dispose();
		Directory.Delete(root, true);
	}

	[Fact]
	public void PathAboveTheRootStaysInTheUsersFolder()
	{
		byte[] file = client.Open("/../up.txt", 0x02 | 0x08 | 0x10); // write, create, truncate; ".." stays at the root
		Assert.Equal(0u, SftpSessionClient.Status(client.Send(6, w => w.String(file).Long(0).String("hello"))));
		Assert.Equal(0u, SftpSessionClient.Status(client.Send(4, w => w.String(file))));
		Assert.Equal("hello", File.ReadAllText(Path.Combine(root, "up.txt")));
	}

	[Fact]
	public void ModificationTimeSetByTheClientIsTheOneItReadsBack()
	{
		File.WriteAllText(Path.Combine(root, "a.txt"), "a");
		uint accessTime = 1500000000, modificationTime = 1600000000;

		// SETSTAT with ACMODTIME
		Assert.Equal(0u, SftpSessionClient.Status(client.Send(9, w => w.String("/a.txt").UInt(0x08).UInt(accessTime).UInt(modificationTime))));
		Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(modificationTime).UtcDateTime, File.GetLastWriteTimeUtc(Path.Combine(root, "a.txt")));

		byte[] attributes = client.Send(17, w => w.String("/a.txt")); // STAT
		Assert.Equal(105, attributes[4]); // SSH_FXP_ATTRS: flags, size, permissions, atime, mtime
		Assert.Equal(0x0Du, SftpSessionClient.UInt(attributes, 9));
		Assert.Equal(accessTime, SftpSessionClient.UInt(attributes, 25));
		Assert.Equal(modificationTime, SftpSessionClient.UInt(attributes, 29));
	}
}
