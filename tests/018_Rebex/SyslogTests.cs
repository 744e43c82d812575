using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex;
using Rebex.Net;
using Xunit;

namespace Tests.Part018;

// The Syslog client against Debian's rsyslogd, started on free 127.0.0.1 ports with its own configuration in a temp
// folder; rsyslogd writes each message it reads as "host|app|procid|msgid|facility|severity|text".
public sealed class RsyslogServer : IDisposable
{
	private readonly Process process;
	private readonly string dir;

	public int UdpPort { get; }
	public int TcpPort { get; }
	private string LogPath => Path.Combine(dir, "out.log");

	public RsyslogServer()
	{
		dir = Directory.CreateTempSubdirectory("rsyslog-").FullName;
		using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
			UdpPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		TcpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		File.WriteAllText(Path.Combine(dir, "rsyslog.conf"), $"""
			global(workDirectory="{dir}")
			module(load="imudp")
			module(load="imtcp")
			template(name="fields" type="string" string="%hostname%|%app-name%|%procid%|%msgid%|%syslogfacility%|%syslogseverity%|%msg%\n")
			input(type="imudp" address="127.0.0.1" port="{UdpPort}")
			input(type="imtcp" address="127.0.0.1" port="{TcpPort}")
			*.* action(type="omfile" file="{LogPath}" template="fields")
			""");
		var start = new ProcessStartInfo("rsyslogd") { RedirectStandardOutput = true, RedirectStandardError = true };
		foreach (string argument in new[] { "-n", "-f", Path.Combine(dir, "rsyslog.conf"), "-i", Path.Combine(dir, "rsyslogd.pid") })
			start.ArgumentList.Add(argument);
		process = Process.Start(start);
		for (int i = 0; ; i++)
		{
			try
			{
				using var probe = new TcpClient();
				probe.Connect(IPAddress.Loopback, TcpPort);
				break;
			}
			catch (SocketException) when (i < 100)
			{
				Thread.Sleep(100);
			}
		}
	}

	// The lines logged so far, waiting until there are at least count of them.
	public string[] Lines(int count)
	{
		for (int i = 0; i < 100; i++)
		{
			if (File.Exists(LogPath))
			{
				string[] lines = File.ReadAllLines(LogPath);
				if (lines.Length >= count)
					return lines;
			}
			Thread.Sleep(100);
		}
		return File.Exists(LogPath) ? File.ReadAllLines(LogPath) : Array.Empty<string>();
	}

	public void Dispose()
	{
		try { process.Kill(); process.WaitForExit(); } catch (InvalidOperationException) { }
		Directory.Delete(dir, true);
	}
}

public class SyslogTests
{
	private static SyslogMessage Message(string text) => new SyslogMessage(text)
	{
		Hostname = "host1",
		ApplicationName = "app1",
		ProcessId = "77",
		MessageId = "ID1",
		Facility = SyslogFacility.Mail,
		Severity = SyslogSeverity.Warning,
	};

	[Theory]
	[InlineData(TransportProtocol.Udp)]
	[InlineData(TransportProtocol.Tcp)]
	public void SyslogSendsMessagesThatTheServerLogs(TransportProtocol protocol)
	{
		using var server = new RsyslogServer();
		var syslog = new Syslog(protocol, "127.0.0.1", protocol == TransportProtocol.Udp ? server.UdpPort : server.TcpPort);
		// Two messages on one connection: over TCP each is framed by its own length prefix.
		syslog.Send(Message("first message"));
		syslog.Send(Message("second one"));
		syslog.Close();

		Assert.Equal(new[] { "host1|app1|77|ID1|2|4|first message", "host1|app1|77|ID1|2|4|second one" }, server.Lines(2));
	}

	[Fact]
	public void BsdFormIsReadByTheServer()
	{
		using var server = new RsyslogServer();
		using (var udp = new UdpClient())
		{
			byte[] bsd = Message("in the old form").Encode(SyslogMessageFormat.Bsd);
			udp.Send(bsd, bsd.Length, new IPEndPoint(IPAddress.Loopback, server.UdpPort));
		}

		Assert.Equal(new[] { "host1|app1|77|-|2|4| in the old form" }, server.Lines(1));
	}

	private static SyslogMessage Parse(SyslogMessageFormat format, byte[] data)
	{
		Assert.True(SyslogMessageParser.Create(format).TryParse(new BufferSlice<byte>(data, 0, data.Length), null, out var message));
		return message;
	}

	[Theory]
	[InlineData(SyslogMessageFormat.Modern)]
	[InlineData(SyslogMessageFormat.Bsd)]
	public void EncodedMessageIsParsedBack(SyslogMessageFormat format)
	{
		byte[] data = Message("text ü").Encode(format, Encoding.UTF8);

		foreach (var parser in new[] { format, SyslogMessageFormat.AutoDetect })
		{
			var parsed = Parse(parser, data);
			Assert.Equal(format, parsed.Format);
			Assert.Equal((SyslogFacility.Mail, SyslogSeverity.Warning), (parsed.Facility, parsed.Severity));
			Assert.Equal(("host1", "app1", "77"), (parsed.Hostname, parsed.ApplicationName, parsed.ProcessId));
			Assert.Equal(format == SyslogMessageFormat.Modern ? "ID1" : null, parsed.MessageId);
			// The RFC 5424 form marks UTF-8 text with a BOM; the BSD form's text is read as the parser's encoding.
			Assert.Equal(format == SyslogMessageFormat.Modern ? "text ü" : "text Ã¼", parsed.Text);
			Assert.True(Math.Abs((DateTime.Now - parsed.Timestamp.Value).TotalMinutes) < 2);
		}
	}

	[Fact]
	public void LegacyAndPlainFormsAreParsed()
	{
		var legacy = Parse(SyslogMessageFormat.AutoDetect, Message("no header").Encode(SyslogMessageFormat.Legacy));
		Assert.Equal((SyslogMessageFormat.Legacy, SyslogFacility.Mail, SyslogSeverity.Warning, "no header"), (legacy.Format, legacy.Facility, legacy.Severity, legacy.Text));

		var plain = Parse(SyslogMessageFormat.AutoDetect, Message("just text").Encode(SyslogMessageFormat.Plain));
		Assert.Equal((SyslogMessageFormat.Plain, SyslogFacility.Undefined, SyslogSeverity.Undefined, "just text"), (plain.Format, plain.Facility, plain.Severity, plain.Text));
	}

	[Fact]
	public void ModernTimestampWithAZoneIsReadAsUniversalTime()
	{
		var parsed = Parse(SyslogMessageFormat.Modern, Encoding.ASCII.GetBytes("<13>1 2026-03-01T12:00:00.5+02:00 h a - - - text"));

		Assert.Equal(new DateTime(2026, 3, 1, 10, 0, 0, DateTimeKind.Utc).AddMilliseconds(500), parsed.Timestamp.Value.ToUniversalTime());
		Assert.Equal((null, "text"), (parsed.ProcessId, parsed.Text));
	}

	[Theory]
	[InlineData(SyslogMessageFormat.Modern, "<13>Mar  1 12:00:00 h a: text")]
	[InlineData(SyslogMessageFormat.Modern, "<13>1 2026-03-01 h a - - - text")]
	[InlineData(SyslogMessageFormat.Bsd, "<13>1 2026-03-01T12:00:00Z h a - - - text")]
	[InlineData(SyslogMessageFormat.Legacy, "<x3>text")]
	[InlineData(SyslogMessageFormat.Legacy, "<>text")]
	public void MalformedMessageIsRefused(SyslogMessageFormat format, string text)
	{
		byte[] data = Encoding.ASCII.GetBytes(text);

		Assert.False(SyslogMessageParser.Create(format).TryParse(new BufferSlice<byte>(data, 0, data.Length), null, out _));
	}

	[Fact]
	public void EncodeRefusesTheServerOnlyFormat()
	{
		Assert.Throws<ArgumentException>(() => Message("x").Encode(SyslogMessageFormat.AutoDetect));
	}
}
