using ModuleShared;
using steamcmdplugin;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace GenericModule
{
	using static GenericModuleConfig;

	public class WakeupReasonEventArgs : EventArgs
	{
		public WakeupReasonEventArgs(SleepWakeupModes Reason) { WakeReason = Reason; }
		public SleepWakeupModes WakeReason { get; private set; }
	}

	/// <summary>
	/// Listens on the application's ports while the game is stopped: Wakes the server up when players try to join.
	/// </summary>
	public sealed class UniversalSleep : IDisposable
	{
		private readonly System.Net.IPAddress host;
		private readonly int queryPort;
		private readonly SleepWakeupModes wakeupMode;
		private readonly ILogger log;
		private readonly string replyCachePath;
		private readonly SteamQueryServer steamServer;
		private readonly UdpPacketWaiter udpServer;
		private int active;		 // nonzero while sleep mode is listening (servers stopped)
		private int capturing;		// reply trap active: the next runtime A2S_INFO reply is the live truth
		private bool missLogged;	 // log dedup for retry-until-captured (cleared on success)

		public bool IsActive => Volatile.Read(ref active) == 1;
		/// <summary>Sleep can be started: a usable reply is present (RAM/cache)</summary>
		public bool IsAvailable { get; private set; }
		/// <summary>A2S reply captured this module run (replay evidence: the app responded to real traffic)</summary>
		public bool CapturedThisRun { get; set; }

		/// <summary>
		/// Raised when client tried to interact with the server while it's sleeping.
		/// </summary>
		public event EventHandler<WakeupReasonEventArgs>? Wakeup;

		/// <summary>
		/// Raised once a reply to serve while sleeping is ready
		/// </summary>
		public event EventHandler<EventArgs>? SleepReady;

		public UniversalSleep(System.Net.IPAddress Host, int QueryPort, int UdpPort, SleepWakeupModes WakeupMode, ILogger log, string? ReplyCachePath = null)
		{
			host = Host;
			queryPort = QueryPort;
			wakeupMode = WakeupMode;
			this.log = log;
			replyCachePath = ReplyCachePath;

			if (QueryPort > 0)
			{
				steamServer = new SteamQueryServer(Host, QueryPort);
				// Replay source is always a reply the application actually produced: the
				// reply from a previous run. The first run learns it from traffic (trap).
				if (replyCachePath is not null
					&& File.Exists(replyCachePath)
					&& SteamQueryResponse.TryParse(File.ReadAllBytes(replyCachePath), out SteamQueryResponse? cached)
					&& SteamQueryResponse.WithNoPlayers(cached!.RawData) is not null)
				{
					steamServer.Responsedata = cached;
					IsAvailable = true;
				}

				// The query wakeup modes are exclusive in this order: a raw query packet beats a
				// full info query, which beats an intent.
				if (WakeupMode.HasFlag(SleepWakeupModes.OnSteamQueryUDPPacket))
				{
					steamServer.PacketReceived += Server_SteamQueryPacketReceived;
				}
				else if (WakeupMode.HasFlag(SleepWakeupModes.OnSteamQuery))
				{
					steamServer.ServerQueryReceived += Server_ServerQueryReceived;
				}
				else if (WakeupMode.HasFlag(SleepWakeupModes.OnSteamQueryIntent))
				{
					steamServer.IntentReceived += Server_IntentReceived;
				}
			}

			if (UdpPort > 0)
			{
				bool udpmode = WakeupMode.HasFlag(SleepWakeupModes.OnUDPPacket);
				// OnUDPPacket takes precedence: with both flags set, every datagram wakes and the
				// connect filter is not applied.
				bool snmode = !udpmode && WakeupMode.HasFlag(SleepWakeupModes.OnSteamNetworkingConnect);
				Func<byte[], bool>? filter = snmode ? UdpPacketWaiter.IsSteamNetworkingConnect : null;
				SleepWakeupModes reason = udpmode ? SleepWakeupModes.OnUDPPacket : SleepWakeupModes.OnSteamNetworkingConnect;
				// When the separate UDP port equals the query port, the query listener already
				// owns that socket, so wakeups hook its non-query packets instead of binding a
				// second listener.
				if (steamServer is not null && UdpPort == QueryPort)
				{
					// Sleep waits: connect datagrams arrive on the app's own query port
					if (udpmode || snmode)
					{
						steamServer.GamePacketReceived += (_, packet) =>
						{
							if (filter is null || filter(packet))
								Wakeup?.Invoke(this, new WakeupReasonEventArgs(reason));
						};
					}
				}
				else
				{
					udpServer = new UdpPacketWaiter(Host, UdpPort, filter);
					if (udpmode || snmode)
					{
						udpServer.UDPPacketReceived += (_, _) => Wakeup?.Invoke(this, new WakeupReasonEventArgs(reason));
					}
				}
				// Raw-game-port wakeup channels need no reply source
				bool udpAvailable = QueryPort == 0;
				if (!udpAvailable && WakeupMode is SleepWakeupModes.OnUDPPacket or SleepWakeupModes.OnSteamNetworkingConnect)
					udpAvailable = true;
				if (udpAvailable)
					IsAvailable = true;
			}
		}

		private void Server_ServerQueryReceived(object? sender, EventArgs e)
		{
			Wakeup?.Invoke(this, new WakeupReasonEventArgs(SleepWakeupModes.OnSteamQuery));
		}

		private void Server_IntentReceived(object? sender, EventArgs e)
		{
			Wakeup?.Invoke(this, new WakeupReasonEventArgs(SleepWakeupModes.OnSteamQueryIntent));
		}

		private void Server_SteamQueryPacketReceived(object? sender, EventArgs e)
		{
			Wakeup?.Invoke(this, new WakeupReasonEventArgs(SleepWakeupModes.OnSteamQueryUDPPacket));
		}

		private async Task<SteamQueryResponse?> QueryServerInfo()
		{
			// Connect: to ourselves (the instance is still running).
			// Dual-stack listener: try IPv6 loopback first, then IPv4 loopback.
			if (host.Equals(System.Net.IPAddress.IPv6Any))
			{
				return await SteamQueryClient.GetServerInfo(System.Net.IPAddress.IPv6Loopback, queryPort)
					?? await SteamQueryClient.GetServerInfo(System.Net.IPAddress.Loopback, queryPort);
			}
			else
			{
				return await SteamQueryClient.GetServerInfo(host.Equals(System.Net.IPAddress.Any) ? System.Net.IPAddress.Loopback : host, queryPort);
			}
		}

		public async Task<bool?> HasPlayersOnline()
		{
			if (steamServer is null)
			{
				return null; // Unknown: no query port to ask
			}
			var info = await QueryServerInfo();
			// Null means the query got no answer; bots alone do not count as players online.
			return info is null ? null : (bool?)(info.NumberOfPlayers > info.NumberOfBots);
		}

		/// <summary>
		/// Called once the application has ACTUALLY started (not when its
		/// start action just returned): while it runs, the reply trap learns
		/// the application's own truthful A2S_INFO reply.
		/// </summary>
		public async Task ServerStarted()
		{
			if (steamServer is not null)
			{
				// Retry until a usable reply shows up
				if (Interlocked.Exchange(ref capturing, 1) == 1)
					return; // a trap is already open this run
				try
				{
					var info = await QueryServerInfo();
					if (info is not null)
					{
						// Only a reply that can be replayed with no players is cached
						if (SteamQueryResponse.WithNoPlayers(info.RawData) is null)
						{
							log.Warning($"Sleep: A2S_INFO reply on port {queryPort} can't be replayed as-is; using a rebuilt reply.");
						}
						else if (replyCachePath is not null)
						{
							try { File.WriteAllBytes(replyCachePath, info.RawData); }
							catch (Exception ex) { log.Warning($"Sleep: couldn't save the A2S_INFO reply ({ex.Message}); starting asleep needs one run first."); }
						}
						// The recovery message is logged only after a miss was reported, so
						// repeated successes stay quiet.
						if (missLogged)
							log.Info($"Sleep: A2S_INFO reply captured on port {queryPort}; sleep available.");
						missLogged = false;
						// The served reply always reports an empty server, whatever the live one
						// showed when captured.
						info.NumberOfPlayers = 0;
						info.NumberOfBots = 0;
						steamServer.Responsedata = info;
						IsAvailable = true;
						CapturedThisRun = true;
						SleepReady?.Invoke(this, EventArgs.Empty);
						return;
					}
					if (!missLogged)
					{
						log.Warning($"Sleep: no usable A2S_INFO reply on port {queryPort}; retrying each minute while running.");
						missLogged = true;
					}
					return;
				}
				finally
				{
					// Reset even on exceptions so the next retry can open a new trap.
					Volatile.Write(ref capturing, 0);
				}
			}
			// No Source query port configured: no reply needed
			IsAvailable = true;
			CapturedThisRun = true;
			SleepReady?.Invoke(this, EventArgs.Empty);
		}

		public async Task<ActionResult> Sleep()
		{
			if (IsAvailable == false)
				return ActionResult.FailureReason("Sleep is not available (failed to query server data)");

			// Set before binding so a concurrent Stop can clear it; the loop checks IsActive and
			// gives up if that happened.
			if (Interlocked.Exchange(ref active, 1) == 1)
				return ActionResult.FailureReason("Sleep is already running.");
			bool allSuccess = false;
			// The game port may still be held for a moment after the application
			// stopped: retry for several seconds instead of failing at once.
			for (int attempt = 0; attempt < 10 && !allSuccess && IsActive; attempt++)
			{
				if (attempt > 0)
					await Task.Delay(500);
				bool steamInit = steamServer is null || await steamServer.InitAsync();
				bool udpInit = udpServer is null || await udpServer.InitAsync();
				allSuccess = steamInit && udpInit;
			}
			// Failed, or stopped meanwhile: release any listeners that did bind
			if (!allSuccess || !IsActive)
			{
				Stop();
				allSuccess = false;
			}

			return allSuccess ? ActionResult.Success : ActionResult.FailureReason("Couldn't listen on the application's ports (still in use?)");
		}

		public bool Stop()
		{
			// Listeners are shut down even when sleep was not active, so a half-finished Sleep
			// call releases its ports.
			bool wasSleeping = Interlocked.Exchange(ref active, 0) == 1;
			steamServer?.Shutdown();
			udpServer?.Shutdown();
			return wasSleeping;
		}

		public void Dispose()
		{
			steamServer?.Dispose();
			udpServer?.Dispose();
		}
	}
}
