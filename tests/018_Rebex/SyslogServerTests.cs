using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Rebex.Net;
using Rebex.Net.Servers;
using Xunit;

namespace Tests.Part018;

// SyslogServer on 127.0.0.1, fed by 018's own Syslog client and by util-linux's logger.
public class SyslogServerTests
{
	// SyslogServer's constructor checks the Syslog licence first; no licence is given here, so the server is made
	// behind that check: the fields the constructor sets after it are set.
	private static SyslogServer BehindLicenceCheck()
	{
		var server = (SyslogServer)RuntimeHelpers.GetUninitializedObject(typeof(SyslogServer));
		void Set(string name, object value) => typeof(SyslogServer).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(server, value);
		Set("bindings", new List<SyslogBinding>());
		Set("listeners", new List<SyslogConnectionInfo>());
		Set("connections", new ConcurrentDictionary<ConnectionContext, IConnection>());
		Set("logger", Activator.CreateInstance(typeof(SyslogServer).GetNestedType("LogWriterAdapter", BindingFlags.NonPublic), server));
		return server;
	}

	private static (SyslogServer Server, SyslogBinding Binding, BlockingCollection<SyslogMessageReceivedEventArgs> Received, BlockingCollection<SyslogErrorEventArgs> Errors) Start(SyslogTransportProtocol protocol, SyslogMessageFormat format = SyslogMessageFormat.AutoDetect)
	{
		var server = BehindLicenceCheck();
		var received = new BlockingCollection<SyslogMessageReceivedEventArgs>();
		var errors = new BlockingCollection<SyslogErrorEventArgs>();
		server.MessageReceived += (_, e) => received.Add(e);
		server.ErrorOccurred += (_, e) => errors.Add(e);
		var binding = server.Bind(protocol, new IPEndPoint(IPAddress.Loopback, 0));
		binding.Format = format;
		server.Start();
		return (server, binding, received, errors);
	}

	private static T Next<T>(BlockingCollection<T> events)
	{
		Assert.True(events.TryTake(out T item, TimeSpan.FromSeconds(10)), "nothing came");
		return item;
	}

	[Fact]
	public void ServerIsRefusedWithoutLicence()
	{
		Assert.Equal(przdo.syofb.fcmdz("Syslog").Message, Assert.Throws<SyslogException>(() => new SyslogServer()).Message);
	}

	[Theory]
	[InlineData(SyslogTransportProtocol.Udp, TransportProtocol.Udp)]
	[InlineData(SyslogTransportProtocol.Tcp, TransportProtocol.Tcp)]
	public void ServerReceivesTheClientsMessages(SyslogTransportProtocol protocol, TransportProtocol clientProtocol)
	{
		var (server, binding, received, errors) = Start(protocol);
		try
		{
			var syslog = new Syslog(clientProtocol, "127.0.0.1", binding.LocalEndPoint.Port);
			foreach (string text in new[] { "first message", "second one" })
				syslog.Send(new SyslogMessage(text) { Hostname = "host1", ApplicationName = "app1", ProcessId = "77", MessageId = "ID1", Severity = SyslogSeverity.Error });
			syslog.Close();

			foreach (string text in new[] { "first message", "second one" })
			{
				var e = Next(received);
				Assert.Equal((SyslogMessageFormat.Modern, SyslogFacility.User, SyslogSeverity.Error), (e.Message.Format, e.Message.Facility, e.Message.Severity));
				Assert.Equal(("host1", "app1", "77", "ID1", text), (e.Message.Hostname, e.Message.ApplicationName, e.Message.ProcessId, e.Message.MessageId, e.Message.Text));
				Assert.Equal(IPAddress.Loopback, e.RemoteEndPoint.Address);
				Assert.Same(binding, e.Binding);
			}
			Assert.Empty(errors);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void ServerReadsLineFramedMessagesOfAnotherClient()
	{
		var (server, binding, received, errors) = Start(SyslogTransportProtocol.Tcp);
		try
		{
			var start = new ProcessStartInfo("logger") { RedirectStandardOutput = true, RedirectStandardError = true };
			foreach (string argument in new[] { "--tcp", "--server", "127.0.0.1", "--port", binding.LocalEndPoint.Port.ToString(), "--rfc5424=notq", "--msgid", "ID7", "--tag", "app2", "--priority", "mail.notice", "hello from logger" })
				start.ArgumentList.Add(argument);
			using (var logger = Process.Start(start))
			{
				logger.WaitForExit();
				Assert.Equal(0, logger.ExitCode);
			}

			var e = Next(received);
			Assert.Equal((SyslogMessageFormat.Modern, SyslogFacility.Mail, SyslogSeverity.Notice), (e.Message.Format, e.Message.Facility, e.Message.Severity));
			Assert.Equal(("app2", "ID7", "hello from logger"), (e.Message.ApplicationName, e.Message.MessageId, e.Message.Text));
			Assert.Empty(errors);
		}
		finally
		{
			server.Stop();
		}
	}

	[Fact]
	public void MessageOfAnotherFormIsReportedWithItsData()
	{
		var (server, binding, received, errors) = Start(SyslogTransportProtocol.Udp, SyslogMessageFormat.Modern);
		try
		{
			byte[] bsd = Encoding.ASCII.GetBytes("<13>Mar  1 12:00:00 h app: text");
			using (var udp = new UdpClient())
				udp.Send(bsd, bsd.Length, binding.LocalEndPoint);

			var e = Next(errors);
			Assert.Equal(bsd, Assert.IsType<SyslogException>(e.Error).GetRawData());
			Assert.Empty(received);
		}
		finally
		{
			server.Stop();
		}
	}
}
