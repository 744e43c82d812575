using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Rebex.Legacy;
using Rebex.Net;
using Xunit;

namespace Tests.Part031;

// Daytime and Ntp against servers started here on free 127.0.0.1 ports: socat answering with `date -u` (RFC 867 over
// TCP and UDP) and Debian's chronyd serving NTP from its own configuration in a temp folder, not touching the clock.
// No test sets the system clock.
public class TimeTests
{
	private static int FreePort(bool tcp)
	{
		if (!tcp)
		{
			using var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
			return ((IPEndPoint)udp.Client.LocalEndPoint).Port;
		}
		var listener = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	private static Process Start(string program, params string[] arguments)
	{
		var start = new ProcessStartInfo(program) { RedirectStandardOutput = true, RedirectStandardError = true };
		foreach (string argument in arguments)
			start.ArgumentList.Add(argument);
		return Process.Start(start);
	}

	private static void Stop(Process process)
	{
		try { process.Kill(); process.WaitForExit(); } catch (InvalidOperationException) { }
	}

	// The clients check the Time licence when they are made (TimeBase's InitNetworking); no licence is given here, so
	// the jobs are tried behind that check: the fields that the constructor and the field initializers set are set.
	private static T BehindLicenceCheck<T>(int port, bool tcp = false) where T : TimeBase
	{
		var client = (T)RuntimeHelpers.GetUninitializedObject(typeof(T));
		typeof(TimeBase).GetField("syncRoot", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(client, new object());
		client.remoteEndPoint = new IPEndPoint(IPAddress.Loopback, port);
		client.tcpMode = tcp;
		client.Timeout = 10000;
		return client;
	}

	[Fact]
	public void ClientsAndClockSynchronizationAreRefusedWithoutLicence()
	{
		string licenceError = przdo.syofb.fcmdz("Time").Message;

		Assert.Equal(licenceError, Assert.Throws<TimeException>(() => new Daytime("127.0.0.1", 13)).Message);
		Assert.Equal(licenceError, Assert.Throws<TimeException>(() => new Ntp("127.0.0.1")).Message);
		Assert.Equal(licenceError, Assert.Throws<TimeException>(() => Daytime.SynchronizeSystemClock("127.0.0.1", 13)).Message);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void DaytimeGetsTheServersTime(bool tcp)
	{
		int port = FreePort(tcp);
		var server = tcp
			? Start("socat", "-d", "-d", $"TCP-LISTEN:{port},bind=127.0.0.1,reuseaddr,fork", "EXEC:date -u")
			// the UDP server reads the request before answering: socat drops the answer of a program that ended unread
			: Start("socat", "-d", "-d", $"UDP-RECVFROM:{port},bind=127.0.0.1,fork", "SYSTEM:head -c 1 >/dev/null; date -u");
		try
		{
			// socat tells when its port is bound ("listening on" / "receiving on"); a datagram sent before is lost
			string line;
			while ((line = server.StandardError.ReadLine()) != null && !line.Contains(" on AF="))
			{
			}
			Assert.NotNull(line);
			var daytime = BehindLicenceCheck<Daytime>(port);
			daytime.UseTcp = tcp;
			DateTime time = daytime.GetTime();

			Assert.Equal(DateTimeKind.Local, time.Kind);
			Assert.True(Math.Abs((DateTime.Now - time).TotalSeconds) < 5, time.ToString("o"));
		}
		finally
		{
			Stop(server);
		}
	}

	[Theory]
	[InlineData("Tuesday, February 22, 1982 17:37:43-PST\r\n", "1982-02-23T01:37:43Z")]
	[InlineData("Mon Dec 14 04:24:56 UTC 2026\n", "2026-12-14T04:24:56Z")]
	[InlineData("Dec  4 2026 10:00:00 +0130", "2026-12-04T08:30:00Z")]
	[InlineData("26-12-14 04:24:56 UTC(NIST) *", "2026-12-14T04:24:56Z")]
	public void DaytimeRepliesAreParsed(string reply, string utc)
	{
		DateTime time = Daytime.Parse(reply);

		Assert.Equal(DateTimeKind.Local, time.Kind);
		Assert.Equal(DateTime.Parse(utc, null, System.Globalization.DateTimeStyles.AdjustToUniversal), time.ToUniversalTime());
	}

	[Fact]
	public void DaytimeReplyWithoutZoneIsTheServersWallTime()
	{
		Assert.Equal(new DateTime(2026, 12, 14, 4, 24, 56, DateTimeKind.Unspecified), Daytime.Parse("Monday, December 14, 2026 04:24:56"));
	}

	[Theory]
	[InlineData("Monday, December 14 04:24:56 UTC")]
	[InlineData("Someday, December 14, 2026 04:24:56")]
	[InlineData("December 32, 2026 04:24:56")]
	public void MalformedDaytimeReplyIsRefused(string reply)
	{
		Assert.Throws<TimeException>(() => Daytime.Parse(reply));
	}

	[Fact]
	public void NtpQueryGivesTheServersTimeAndTheOffset()
	{
		int port = FreePort(false);
		string dir = Directory.CreateTempSubdirectory("chrony-").FullName;
		File.WriteAllText(Path.Combine(dir, "chrony.conf"), $"""
			port {port}
			bindaddress 127.0.0.1
			allow 127.0.0.1
			local stratum 10
			cmdport 0
			pidfile {dir}/chronyd.pid
			""");
		// -x: chronyd serves its clock without controlling it.
		var server = Start("chronyd", "-d", "-x", "-u", "root", "-f", Path.Combine(dir, "chrony.conf"));
		try
		{
			var ntp = BehindLicenceCheck<Ntp>(port);
			ntp.Timeout = 1000;
			NtpResponse response = null;
			for (int i = 0; response == null; i++)
			{
				try
				{
					response = ntp.EndGetTime(ntp.BeginGetTime(null, null));
				}
				catch (TimeException) when (i < 10)
				{
					// chronyd not answering yet
				}
			}

			Assert.Equal((NtpMode.Server, 10, NtpLeapIndicator.NoLeap), (response.Mode, response.Stratum, response.LeapIndicator));
			// The server's clock is this machine's, so the local clock is only the measuring error away from it.
			Assert.True(Math.Abs(response.TimeOffset.TotalMilliseconds) < 100, response.TimeOffset.ToString());
			Assert.True(response.RoundTripDelay >= TimeSpan.Zero && response.RoundTripDelay < TimeSpan.FromSeconds(1), response.RoundTripDelay.ToString());
			Assert.True(Math.Abs((DateTime.Now - response.Time).TotalSeconds) < 1, response.Time.ToString("o"));
			Assert.True(Math.Abs((DateTime.Now - ntp.GetTime()).TotalSeconds) < 1);
		}
		finally
		{
			Stop(server);
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void NtpQueryWithoutAnswerTimesOut()
	{
		using var silent = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
		var ntp = BehindLicenceCheck<Ntp>(((IPEndPoint)silent.Client.LocalEndPoint).Port);
		ntp.Timeout = 1000;

		var ex = Assert.Throws<TimeException>(() => ntp.GetTime());
		Assert.Equal("Request timed out - no answer in 1000 ms.", ex.Message);
	}
}
