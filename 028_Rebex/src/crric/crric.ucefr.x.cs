/*
 * Command handlers for a session, each answering through sylhv (a fixed reply) or rrkkb (a reply
 * with an argument). rbghb reads an address and port and stores a new object for that endpoint in
 * ydawl.xjszd, built with the ydawl.pjhuc flag that fbbxd switches. A positive number stored by
 * byhbg in ydawl.iaopx makes the next rbghb call reset it and return early.
 */
using System;
using ltcii;
using System.Net;
using spben;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Net.Sockets;
using Rebex.Net;

namespace crric
{
	internal partial class ucefr : ukwvv, IDisposable, vuwsp, kwugb
	{
		internal async System.Threading.Tasks.Task rbghb(string commandLine, bool extended, string command, string argument)
		{
			await svutl(false).ConfigureAwait(false);
			if (!await zgabl().ConfigureAwait(false))
			{
				return;
			}
			// The value is reset to zero, so only one rbghb call takes this early reply.
			if (ydawl.iaopx > 0L)
			{
				ydawl.iaopx = 0L;
				await rrkkb(cf.cu(223), command).ConfigureAwait(false);
				return;
			}
			if (mheix)
			{
				await sylhv(cf.cu(319)).ConfigureAwait(false);
				return;
			}
			IPAddress address;
			int port;
			// extended chooses which nwlok parser reads the argument; both failures give the same
			// reply.
			if (extended)
			{
				if (!nwlok.kkxlq(argument, out address, out port))
				{
					await sylhv(cf.cu(3724)).ConfigureAwait(false);
					return;
				}
			}
			else
			{
				if (!nwlok.lqwdx(argument, out address, out port))
				{
					await sylhv(cf.cu(3724)).ConfigureAwait(false);
					return;
				}
			}
			// Unless qofjv.qrjoz is set, an address that differs from the one in pcqxg.qxwkn is
			// answered with an error.
			if (!qofjv.qrjoz && !address.Equals(pcqxg.qxwkn.Address))
			{
				await sylhv(cf.cu(880)).ConfigureAwait(false);
				return;
			}
			if (pcqxg.xcmuu)
			{
				await pcqxg.pjkkh().ConfigureAwait(false);
			}
			await rrkkb(cf.cu(900), command).ConfigureAwait(false);
			// The endpoint is stored only after the reply is sent.
			ydawl.xjszd = wkmvf(vjqqh.wkcxy, ydawl.pjhuc, new IPEndPoint(address, port));
		}
		internal async System.Threading.Tasks.Task fbbxd(string commandLine, bool extended, string command, string argument)
		{
			if (pcqxg.auyjz)
			{
				string text = argument;
				if (text == cf.cu(941) || text == cf.cu(21010))
				{
					// A choice is refused when yphmk holds the matching wqskz value; an unknown
					// argument is echoed back in upper case.
					if (yphmk == wqskz.cjizo)
					{
						await sylhv(cf.cu(937)).ConfigureAwait(false);
						return;
					}
					ydawl.pjhuc = false;
				}
				else if (text == cf.cu(22893) || text == cf.cu(939))
				{
					if (yphmk == wqskz.rckkl)
					{
						await sylhv(cf.cu(975)).ConfigureAwait(false);
						return;
					}
					ydawl.pjhuc = true;
				}
				else
				{
					await rrkkb(cf.cu(997), argument.ToUpperInvariant()).ConfigureAwait(false);
					return;
				}
				await sylhv(cf.cu(1035)).ConfigureAwait(false);
			}
			else
			{
				if (rmnie == wqskz.rckkl)
				{
					await sylhv(cf.cu(904)).ConfigureAwait(false);
				}
				else
				{
					await sylhv(cf.cu(810)).ConfigureAwait(false);
				}
			}
		}
		internal async System.Threading.Tasks.Task oldig(string commandLine, bool extended, string command, string argument)
		{
			await rrkkb(cf.cu(1084), pzkiv.lwtxn(nimvt)).ConfigureAwait(false);
		}
		private async System.Threading.Tasks.Task jdwaz()
		{
			if (ydawl.esypc != null)
			{
				// A false result from trube skips the reply.
				if (!await trube().ConfigureAwait(false))
				{
					return;
				}
			}
			await sylhv(cf.cu(1116)).ConfigureAwait(false);
		}
		private async System.Threading.Tasks.Task byhbg(string command, string argument)
		{
			if (!telretro.TryParse(argument, out ydawl.iaopx))
			{
				await sylhv(cf.cu(3724)).ConfigureAwait(false);
				return;
			}
			await rrkkb(cf.cu(1097), ydawl.iaopx).ConfigureAwait(false);
		}
	}
}
