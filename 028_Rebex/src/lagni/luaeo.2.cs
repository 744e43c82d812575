/*
 * Handles three FTP server commands for one session: passive and extended passive data-port setup,
 * STAT, and directory listings. Passive setup opens a listening socket on a port from the
 * configured range, tells the client where to connect, and stores the pending data-connection task
 * in gtrbt.tbtxh. STAT reports transfer progress while a transfer runs, and otherwise reports
 * session settings or the status of one path. Listings resolve a path, get a data channel and
 * register the listing task through gtrbt.ityee. gtrbt holds the shared transfer state, and zdygd
 * is the reply builder reused by STAT.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers;
namespace lagni
{
	internal partial class luaeo : qcfml, ibsms, yrtwy, coqri
	{
		private async Task HandlePassiveAsync(string command, bool extended, string argument)
		{
			await ltlue.qmzbh(this.caqrl(false), false);
			// When fckqk yields false this method returns without sending any reply of its own.
			if (!await ltlue.aratg<bool>(this.fckqk(), false))
			{
				return;
			}
			// fkcyi is the restart offset that STAT shows as REST. A pending offset rejects the
			// passive command, and the offset is reset to zero.
			if (this.gtrbt.fkcyi > 0L)
			{
				this.gtrbt.fkcyi = 0L;
				await ltlue.qmzbh(this.zcmuo(adrad, new object[]
				{
					command
				}), false);
				return;
			}
			// vvljj is only set by "EPSV ALL" below. After that, plain PASV is refused and EPSV
			// still works.
			if (this.vvljj && !extended)
			{
				await ltlue.qmzbh(this.cfzeu(xbixc), false);
				return;
			}
			string text = argument;
			if (extended)
			{
				// "1" needs an IPv4 control connection and "2" an IPv6 one. "ALL" replies at once
				// without opening a socket. An empty argument accepts either family, and anything
				// else gets 522.
				switch (text)
				{
				case "1":
					if (this.kqryf.ryzbl.AddressFamily != AddressFamily.InterNetwork)
					{
						await ltlue.qmzbh(this.cfzeu("522 Network protocol not supported. Use (2)."), false);
						return;
					}
					break;
				case "2":
					if (this.kqryf.ryzbl.AddressFamily != AddressFamily.InterNetworkV6)
					{
						await ltlue.qmzbh(this.cfzeu("522 Network protocol not supported. Use (1)."), false);
						return;
					}
					break;
				case "ALL":
					this.vvljj = true;
					await ltlue.qmzbh(this.cfzeu("200 EPSV OK."), false);
					return;
				case "":
					break;
				default:
					await ltlue.qmzbh(this.cfzeu("522 Network protocol not supported. Use one of (1,2)."), false);
					return;
				}
			}
			else
			{
				if (text.Length > 0)
				{
					await ltlue.qmzbh(this.cfzeu(gcwin), false);
					return;
				}
				// The 227 reply can only carry four comma-separated octets, so an IPv6 control
				// connection is refused here.
				if (this.kqryf.ryzbl.AddressFamily == AddressFamily.InterNetworkV6)
				{
					await ltlue.qmzbh(this.cfzeu(pjbda), false);
					return;
				}
			}
			// The data socket uses the same address family as the control connection's local
			// address.
			this.aorvo = new Socket(this.kqryf.ryzbl.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			this.fgduz("{0}::binding.", new object[]
			{
				command
			});
			PortRange portRange = this.sceuc.FtpDataPortRange ?? PortRange.Any;
			// A result of zero or less means no port could be bound, so bhbwj(false) is called
			// before the 550 reply.
			int port = portRange.eujwt(this.aorvo, this.kqryf.ryzbl.Address);
			if (port <= 0)
			{
				this.bhbwj(false);
				await ltlue.qmzbh(this.cfzeu("550 No free port available."), false);
				return;
			}
			this.qipma("{0}::listening({1}).", new object[]
			{
				command,
				this.aorvo.LocalEndPoint
			});
			// The backlog of 1 allows a single pending data connection.
			this.aorvo.Listen(1);
			if (this.kqryf.pudbq)
			{
				await ltlue.qmzbh(this.kqryf.telcv(), false);
			}
			if (extended)
			{
				// The EPSV reply carries only the port. The client reuses the control-connection
				// address.
				await ltlue.qmzbh(this.zcmuo("229 Entering Extended Passive Mode (|||{0}|)", new object[]
				{
					port
				}), false);
			}
			else
			{
				IPAddress address = this.sceuc.FtpServerAddress ?? this.kqryf.ryzbl.Address;
				// The optional callback may replace the announced endpoint. If it throws, the
				// socket is closed and 550 is sent. A null task is not awaited, and a null
				// EndPoint keeps the computed address and port.
				Func<FtpGetServerEndPointArgs, Task> func = this.sceuc.FtpGetServerEndPoint;
				if (func != null)
				{
					FtpGetServerEndPointArgs args = new FtpGetServerEndPointArgs(this.zkrnl, new IPEndPoint(address, port));
					try
					{
						Task task = func(args);
						if (task != null)
						{
							await ltlue.qmzbh(task, false);
						}
					}
					catch (Exception ex)
					{
						this.bhbwj(false);
						this.esaln(LogLevel.Error, "An error occurred in custom PASV handler: {0}", ex, false);
						await ltlue.qmzbh(this.cfzeu("550 Port resolution failure."), false);
						return;
					}
					IPEndPoint ipendPoint = args.EndPoint;
					if (ipendPoint != null)
					{
						address = ipendPoint.Address;
						port = ipendPoint.Port;
					}
				}
				await ltlue.qmzbh(this.trmop("227 Entering Passive Mode ({0},{1},{2})", address.ToString().Replace('.', ','), port >> 8, port & 255), false);
			}
			// lxvmc is the flag that STAT prints as PROT P or C.
			this.gtrbt.tbtxh = this.fkejc(mvzne.embfh, this.gtrbt.lxvmc, null);
		}

		private async Task HandleStatusAsync(string argument)
		{
			// Any kind other than fmqgx is treated as a running transfer, so STAT reports its
			// progress and takes no argument.
			if (this.gtrbt.ghfpo != nfmrj.fmqgx)
			{
				if (!string.IsNullOrEmpty(argument))
				{
					await ltlue.qmzbh(this.cfzeu("501 'STAT' arguments not allowed during data transfer."), false);
					return;
				}
				gggax gtrbt = this.gtrbt.gpprq;
				if (gtrbt == null)
				{
					throw new InvalidOperationException("Data transfer does not have associated channel.");
				}
				// ccudk is called before each multiline reply is built into zdygd.
				this.zdygd.ccudk();
				switch (this.gtrbt.ghfpo)
				{
				case nfmrj.siszm:
					this.zdygd.hoxro("212-Listing progress:");
					this.zdygd.luifu(" Listing: {0}", new object[]
					{
						this.gtrbt.Item
					});
					this.zdygd.luifu(" Items processed: {0}", new object[]
					{
						this.gtrbt.ndylx
					});
					this.zdygd.luifu(" Bytes sent: {0}", new object[]
					{
						gtrbt.pjuxx
					});
					this.zdygd.hoxro("212 End.");
					break;
				case nfmrj.tiwsv:
					this.zdygd.hoxro("213-File upload progress:");
					this.zdygd.luifu(" File: {0}", new object[]
					{
						this.gtrbt.Item
					});
					this.zdygd.luifu(" Bytes received: {0}", new object[]
					{
						gtrbt.ndhfo
					});
					this.zdygd.hoxro("213 End.");
					break;
				case nfmrj.kkhnt:
					this.zdygd.hoxro("213-File download progress:");
					this.zdygd.luifu(" File: {0}", new object[]
					{
						this.gtrbt.Item
					});
					this.zdygd.luifu(" Bytes sent: {0}", new object[]
					{
						gtrbt.pjuxx
					});
					this.zdygd.hoxro("213 End.");
					break;
				default:
					throw new InvalidOperationException("Unexpected transfer kind.");
				}
				await ltlue.qmzbh(this.pvogs(this.zdygd), false);
				return;
			}
			// With no transfer and no argument, the reply lists session settings. PBSZ is always
			// reported as 0.
			if (string.IsNullOrEmpty(argument))
			{
				this.zdygd.ccudk();
				this.zdygd.hoxro("211-Server status:");
				this.zdygd.luifu(" MLST: {0}", new object[]
				{
					gzsfi.vsexj(this.gtrbt.guuzl)
				});
				this.zdygd.luifu(" TYPE: {0}", new object[]
				{
					omicm.zrlpt(this.gtrbt.mkrht)
				});
				this.zdygd.luifu(" MODE: {0}", new object[]
				{
					omicm.yhala(this.gtrbt.njtwj)
				});
				this.zdygd.luifu(" REST: {0}", new object[]
				{
					this.gtrbt.fkcyi
				});
				this.zdygd.hoxro(" PBSZ: 0");
				this.zdygd.luifu(" PROT: {0}", new object[]
				{
					(!this.gtrbt.lxvmc) ? 'C' : 'P'
				});
				this.zdygd.hoxro("211 End.");
				await ltlue.qmzbh(this.pvogs(this.zdygd), false);
				return;
			}
			string text2 = this.yreqt(this.edpjf, argument);
			vhaib vhaib = this.oisio.sbhrh(text2);
			if (vhaib == null)
			{
				await ltlue.qmzbh(this.cfzeu(ascmi), false);
				return;
			}
			vhaib vhaib2 = null;
			pbwiq pbwiq = null;
			bool flag = true;
			try
			{
				// A file is opened and passed as pbwiq, while a directory is passed as vhaib2. The
				// header and "212 End." lines go into zdygd, which knisn receives.
				if (vhaib.ywgga == ItemType.File)
				{
					pbwiq = this.oisio.wueww(text2, null);
				}
				else
				{
					vhaib2 = vhaib;
				}
				this.zdygd.ccudk();
				this.zdygd.luifu("212-Status of {0}:", new object[]
				{
					text2
				});
				this.zdygd.hoxro("212 End.");
				Task<ctzno> task = this.knisn(this.kqryf, nzcmm.vretp, pbwiq, vhaib2, null, myoof.rndfo, this.zdygd);
				// Once knisn has returned its task, the finally block no longer calls ijxtb on
				// pbwiq.
				flag = false;
				await ltlue.aratg<ctzno>(task, false);
			}
			finally
			{
				if (flag)
				{
					this.ijxtb(pbwiq, false);
				}
			}
		}

		private async Task HandleListingAsync(nzcmm kind, string argument)
		{
			vhaib directory = null;
			pbwiq file = null;
			Regex filter = null;
			myoof options = myoof.rndfo;
			bool started = false;
			try
			{
				if (!await ltlue.aratg<bool>(this.jfidn(true), false))
				{
					return;
				}
				string path;
				// For ygkkz the whole argument is the path. Other kinds parse it with evxox for a
				// path, a filter and options, as allowed by FtpAllowListOptions.
				if (kind == nzcmm.ygkkz)
				{
					path = this.yreqt(this.edpjf, argument);
				}
				else
				{
					if (!mfyql.evxox(this.ekjyy, argument, this.sceuc.FtpAllowListOptions, out path, out filter, out options))
					{
						await ltlue.qmzbh(this.cfzeu(ttrrl), false);
						return;
					}
					// An empty parsed path lists the current directory edpjf.
					path = (string.IsNullOrEmpty(path) ? this.edpjf : this.yreqt(this.edpjf, path));
				}
				vhaib item = this.oisio.sbhrh(path);
				// Reasons to reject: the item is missing, it is neither a file nor a directory, or
				// it is a directory requested with ygkkz while xgpwr is off.
				if (item == null || ((item.ywgga != ItemType.File && item.ywgga != ItemType.Directory) || (item.ywgga == ItemType.Directory && kind == nzcmm.ygkkz && !this.sceuc.xgpwr)))
				{
					await ltlue.qmzbh(this.cfzeu("550 No such directory."), false);
					return;
				}
				if (item.ywgga == ItemType.File)
				{
					file = this.oisio.wueww(path, null);
				}
				else
				{
					directory = item;
				}
				if (!await ltlue.aratg<bool>(this.bdefk(), false))
				{
					return;
				}
				gggax channel = await ltlue.aratg<gggax>(this.dlolm(), false);
				// A null channel leaves started false, so the cleanup below runs.
				if (channel != null)
				{
					this.gtrbt.ityee(nfmrj.siszm, this.knisn(channel, kind, file, directory, filter, options, null), path);
					started = true;
				}
			}
			finally
			{
				// Any exit before the listing task is registered, whether an early reply, a null
				// channel or an exception, calls ijxtb on the file and awaits rlxec.
				if (!started)
				{
					this.ijxtb(file, started);
					await ltlue.qmzbh(this.rlxec(), false);
				}
			}
		}
	}
}
