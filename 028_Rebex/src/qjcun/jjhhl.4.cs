/*
 * Handles several FTP control commands for a server session: a command whose verb and argument are
 * split and dispatched on the verb, a password step that authenticates a pending user name, and
 * opening a passive data listener. Replies go through sbeyw, either as a fixed reply or as one
 * formatted with a value.
 */
namespace qjcun
{
	using global::System;
	using global::System.Net;
	using global::System.Net.Sockets;
	using global::System.Runtime.InteropServices;
	using global::System.Text;
	using global::System.Threading;
	using global::System.Threading.Tasks;
	using global::Rebex.Net.Servers.Ftp;

	internal partial class jjhhl : vmrdb, IDisposable, vjesc, ujltf
	{
		private async Task cjpml(string command)
		{
			// Only the first space splits, so the argument keeps any later spaces. A command with
			// no space gets an empty argument.
			int spaceIndex = command.IndexOf(' ');
			string verb;
			string argument;
			if (spaceIndex >= 0)
			{
				verb = command.Substring(0, spaceIndex).ToUpperInvariant();
				argument = command.Substring(spaceIndex + 1);
			}
			else
			{
				verb = command.ToUpperInvariant();
				argument = "";
			}
			if (verb == bt.cj(21812) || verb == bt.cj(21811))
			{
				if (zfefw.ytgxp(argument, bt.cj(21817)) || argument == "")
				{
					// The chained assignment gives both xaxyh.mkqhm and sbeyw.kbwqu the same
					// value.
					xaxyh.mkqhm = sbeyw.kbwqu = eqlcr.ohkjv;
					await sbeyw.xoyho(bt.cj(21818)).ConfigureAwait(false);
				}
				else if (zfefw.ytgxp(argument, bt.cj(21790)))
				{
					xaxyh.mkqhm = sbeyw.kbwqu = wwyqo.fyerh;
					// The reply depends on whether eqlcr.bgesi accepts the value that was just
					// stored.
					if (eqlcr.bgesi(xaxyh.mkqhm))
					{
						await sbeyw.xoyho(bt.cj(21786)).ConfigureAwait(false);
					}
					else
					{
						await sbeyw.xoyho(bt.cj(22215)).ConfigureAwait(false);
					}
				}
				else
				{
					await sbeyw.usaht(bt.cj(22234), verb).ConfigureAwait(false);
				}
			}
			else if (verb == bt.cj(8370))
			{
				// The parsed argument is kept in wzbwg and echoed back in its formatted form.
				wzbwg = xfoee.sqbvr(argument);
				await sbeyw.usaht(bt.cj(22203), xfoee.famjv(wzbwg)).ConfigureAwait(false);
			}
			else if (verb == "")
			{
				await sbeyw.xoyho(bt.cj(22147)).ConfigureAwait(false);
			}
			else
			{
				await sbeyw.usaht(bt.cj(22174), verb).ConfigureAwait(false);
			}
		}

		private async Task ltjwx(string password)
		{
			if (wyboi)
			{
				await sbeyw.xoyho(bt.cj(22084)).ConfigureAwait(false);
			}
			else if (hgvzn == null)
			{
				// If hgvzn is null, there is no pending user name, so nothing is authenticated.
				await sbeyw.xoyho(bt.cj(22054)).ConfigureAwait(false);
			}
			else
			{
				try
				{
					gllqn = egvwk.syywd(tzyds, hgvzn, password);
					// A null result from egvwk.syywd means the credentials were rejected.
					if (gllqn == null)
					{
						await sbeyw.xoyho(bt.cj(22079)).ConfigureAwait(false);
					}
					else
					{
						lbhci = egvwk.wqnxr(tzyds, gllqn);
						duiot = egvwk.uvbdr(tzyds, gllqn, lbhci);
						hmayp = duiot.auhmn();
						await sbeyw.usaht(bt.cj(22035), hgvzn).ConfigureAwait(false);
					}
				}
				finally
				{
					// This runs on success, on rejection, and on an exception. A further password
					// therefore needs a new user name first.
					hgvzn = null;
					dmrjt(FtpState.Running);
				}
			}
		}

		private async Task egueb(string commandName, bool extended, [Optional] string argument)
		{
			// Any earlier listener is closed before a new one is created.
			if (whzww != null)
			{
				hdvov(bt.cj(22517), commandName);
				kgsxw(false);
			}
			// A nonzero zxkmc is cleared and the command is refused.
			if (zxkmc > 0L)
			{
				zxkmc = 0L;
				await sbeyw.usaht(bt.cj(22483), commandName).ConfigureAwait(false);
				return;
			}
			// Once the protocol branch below sets cosll, only the extended form is accepted.
			if (cosll && !extended)
			{
				await sbeyw.xoyho(bt.cj(22387)).ConfigureAwait(false);
				return;
			}
			string protocol = argument.Trim();
			if (!extended && protocol.Length > 0)
			{
				await sbeyw.xoyho(bt.cj(22332)).ConfigureAwait(false);
				return;
			}
			if (protocol == bt.cj(7645))
			{
				if (zcchi.iesjd.AddressFamily != AddressFamily.InterNetwork)
				{
					await sbeyw.xoyho(bt.cj(22294)).ConfigureAwait(false);
					return;
				}
				whzww = new Socket(zcchi.iesjd.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			}
			else if (protocol == bt.cj(7647))
			{
				if (zcchi.iesjd.AddressFamily != AddressFamily.InterNetworkV6)
				{
					await sbeyw.xoyho(bt.cj(20730)).ConfigureAwait(false);
					return;
				}
				whzww = new Socket(zcchi.iesjd.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			}
			else if (protocol == "")
			{
				whzww = new Socket(zcchi.iesjd.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			}
			else if (protocol == bt.cj(22282))
			{
				cosll = true;
				return;
			}
			else
			{
				await sbeyw.xoyho(bt.cj(20654)).ConfigureAwait(false);
				return;
			}
			hdvov(bt.cj(20581), commandName);
			// Port 0 lets the operating system pick a free port on the control connection's local
			// address.
			whzww.Bind(new IPEndPoint(zcchi.iesjd.Address, 0));
			bbags(bt.cj(20587), commandName, whzww.LocalEndPoint);
			// The backlog is 1, so one data connection is expected.
			whzww.Listen(1);
			mdjjs = heept.kcieh;
			int port = ((IPEndPoint)whzww.LocalEndPoint).Port;
			if (extended)
			{
				await sbeyw.usaht(bt.cj(20550), port).ConfigureAwait(false);
			}
			else
			{
				// The port is sent as two bytes. For example, 50000 becomes 195 and 80.
				await sbeyw.vyuhj(bt.cj(20533), zcchi.iesjd.Address.ToString().Replace('.', ','), port / 256, port % 256).ConfigureAwait(false);
			}
		}

		private async Task qmuzehc(string argument)
		{
			if (!zcchi.dtfcc)
			{
				await sbeyw.xoyho(bt.cj(20509)).ConfigureAwait(false);
			}
			else if (!(argument == bt.cj(6953)))
			{
				await sbeyw.xoyho(bt.cj(20987)).ConfigureAwait(false);
			}
			else
			{
				await sbeyw.xoyho(bt.cj(20970)).ConfigureAwait(false);
			}
		}
	}
}
