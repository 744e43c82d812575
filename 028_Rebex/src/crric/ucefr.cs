/*
 * Handles a command that opens a listening TCP socket for one incoming connection and reports
 * where to connect, plus a second command whose reply depends only on the current state. pwyca
 * first runs svutl and zgabl, then checks the pending iaopx value, the mheix flag and the argument
 * against the control endpoint's address family. Only after all checks pass does it create and
 * bind the socket. It then sends the reply and finally stores the result of wkmvf in ydawl.xjszd.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace crric
{
	internal partial class ucefr : ukwvv, IDisposable, vuwsp, kwugb
	{
		private async Task pwyca(string commandName, bool extended, string argument)
		{
			await this.svutl(false).ConfigureAwait(false);
			if (!await this.zgabl().ConfigureAwait(false))
			{
				return;
			}
			// A nonzero iaopx is reset to zero before the command is refused, so the next command
			// starts from zero.
			if (this.ydawl.iaopx > 0L)
			{
				this.ydawl.iaopx = 0L;
				await this.rrkkb(cf.cu(223), commandName).ConfigureAwait(false);
				return;
			}
			// Once the extended form has set mheix, the plain form is refused from then on.
			if (this.mheix && !extended)
			{
				await this.sylhv(cf.cu(319)).ConfigureAwait(false);
				return;
			}
			if (extended)
			{
				// In the extended form, two argument values must match the control endpoint's IPv4
				// or IPv6 family. An empty argument passes, one other value sets mheix, and
				// anything else is refused.
				if (argument == cf.cu(22850))
				{
					if (this.pcqxg.dtznv.AddressFamily != AddressFamily.InterNetwork)
					{
						await this.sylhv(cf.cu(321)).ConfigureAwait(false);
						return;
					}
				}
				else if (argument == cf.cu(22848))
				{
					if (this.pcqxg.dtznv.AddressFamily != AddressFamily.InterNetworkV6)
					{
						await this.sylhv(cf.cu(402)).ConfigureAwait(false);
						return;
					}
				}
				else if (argument != "")
				{
					if (argument == cf.cu(325))
					{
						this.mheix = true;
						await this.sylhv(cf.cu(423)).ConfigureAwait(false);
						return;
					}
					await this.sylhv(cf.cu(424)).ConfigureAwait(false);
					return;
				}
			}
			else if (argument.Length > 0)
			{
				await this.sylhv(cf.cu(3724)).ConfigureAwait(false);
				return;
			}
			else if (this.pcqxg.dtznv.AddressFamily == AddressFamily.InterNetworkV6)
			{
				await this.sylhv(cf.cu(482)).ConfigureAwait(false);
				return;
			}
			this.hszzv = new Socket(this.pcqxg.dtznv.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			this.qpzct(cf.cu(522), commandName);
			// wcphy returns zero or less when binding fails, and the new socket is then released
			// through qcwdg.
			xjzko portBinder = this.qofjv.ktumn ?? xjzko.wslsq;
			int port = portBinder.wcphy(this.hszzv, this.pcqxg.dtznv.Address);
			if (port <= 0)
			{
				this.qcwdg(false);
				await this.sylhv(cf.cu(572)).ConfigureAwait(false);
				return;
			}
			this.xjvkt(cf.cu(592), commandName, this.hszzv.LocalEndPoint);
			this.hszzv.Listen(1);
			if (this.pcqxg.xcmuu)
			{
				await this.pcqxg.pjkkh().ConfigureAwait(false);
			}
			if (extended)
			{
				await this.rrkkb(cf.cu(589), port).ConfigureAwait(false);
			}
			else
			{
				// A resolver result may replace the address and port; a null task or null endpoint
				// keeps them. A non-IPv4 endpoint or an exception refuses the command.
				IPAddress address = this.qofjv.yjifu ?? this.pcqxg.dtznv.Address;
				Func<qktnv, IPEndPoint, Task<IPEndPoint>> endPointResolver = this.qofjv.zweyg;
				if (endPointResolver != null)
				{
					bool failed = false;
					try
					{
						Task<IPEndPoint> task = endPointResolver(this.uzglx, new IPEndPoint(address, port));
						IPEndPoint endPoint;
						if (task == null)
						{
							endPoint = null;
						}
						else
						{
							endPoint = await task.ConfigureAwait(false);
						}
						if (endPoint != null)
						{
							if (endPoint.AddressFamily == AddressFamily.InterNetwork)
							{
								address = endPoint.Address;
								port = endPoint.Port;
							}
							else
							{
								failed = true;
								this.qyhif(cf.cu(670), endPoint.Address);
							}
						}
					}
					catch (global::System.Exception ex)
					{
						failed = true;
						this.hrqmz(ozphu.cgral, cf.cu(698), ex, false);
					}
					if (failed)
					{
						this.qcwdg(false);
						await this.sylhv(cf.cu(716)).ConfigureAwait(false);
						return;
					}
				}
				await this.penxm(cf.cu(737), address.ToString().Replace('.', ','), port >> 8, port & 255).ConfigureAwait(false);
			}
			this.ydawl.xjszd = this.wkmvf(vjqqh.gdjfp, this.ydawl.pjhuc, null);
		}

		/// <summary>
		/// The reply comes from auyjz plus the argument when auyjz is set, and otherwise from
		/// whether rmnie equals rckkl.
		/// </summary>
		private async Task iovgc(string argument)
		{
			if (this.pcqxg.auyjz)
			{
				if (argument == cf.cu(24574))
				{
					await this.sylhv(cf.cu(847)).ConfigureAwait(false);
				}
				else
				{
					await this.sylhv(cf.cu(3724)).ConfigureAwait(false);
				}
			}
			else if (this.rmnie == wqskz.rckkl)
			{
				await this.sylhv(cf.cu(777)).ConfigureAwait(false);
			}
			else
			{
				await this.sylhv(cf.cu(810)).ConfigureAwait(false);
			}
		}
	}
}
