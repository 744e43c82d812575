/*
 * Answers passive-mode data connection requests and the PBSZ command for one FTP session.
 * HandlePassiveAsync runs two awaited pre-checks, then validates the argument against the control
 * connection's address family. It opens a TCP listener of that family, binding it within the
 * configured data port range. It replies either 229 with only the port or 227 with address and
 * port, where a FtpGetServerEndPoint handler may replace both. Only after a successful reply does
 * it store the vcjkg result in iioau.cixes. HandleProtectionBufferSizeAsync accepts only the value
 * "0" once the ygyim.joogq condition holds.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;

namespace Rebex.FileServer
{
    internal partial class FtpClientSession : luupa, IAsyncDisposable, vicog, jshik
    {
        /// <summary>
        /// The extended flag selects the extended form, which takes "1", "2", "ALL" or an empty
        /// argument and replies 229. Otherwise the plain form, which takes no argument, replies
        /// 227.
        /// </summary>
        internal async Task HandlePassiveAsync(string command, bool extended, string argument)
        {
            await uzfnh(false).ConfigureAwait(false);
            // When nwppa yields false, this method sends no reply of its own.
            if (!await nwppa().ConfigureAwait(false))
                return;

            // A positive counter is reset to zero and answered through bspsh, and no listener is
            // created.
            if (iioau.uehgw > 0)
            {
                iioau.uehgw = 0;
                await bspsh(yljys, command).ConfigureAwait(false);
                return;
            }

            // Once "ALL" has set ujdzk, plain requests are refused for this session, while
            // extended requests still proceed.
            if (this.ujdzk && extended == false)
            {
                await fzmbp(cucdi).ConfigureAwait(false);
                return;
            }

            if (extended)
            {
                switch (argument)
                {
                    case "1":
                        {
                            // "1" requires an IPv4 control address and "2" an IPv6 one, and a
                            // mismatch names the other family in its 522 reply.
                            if (this.ygyim.tveah.AddressFamily != AddressFamily.InterNetwork)
                            {
                                await fzmbp("522 Network protocol not supported. Use (2).").ConfigureAwait(false);
                                return;
                            }

                            break;
                        }

                    case "2":
                        {
                            if (this.ygyim.tveah.AddressFamily != AddressFamily.InterNetworkV6)
                            {
                                await fzmbp("522 Network protocol not supported. Use (1).").ConfigureAwait(false);
                                return;
                            }

                            break;
                        }

                    case "ALL":
                        {
                            this.ujdzk = true;
                            await fzmbp("200 EPSV OK.").ConfigureAwait(false);
                            return;
                        }

                    // An empty argument adds no family constraint, so the listener simply follows
                    // the control connection's family.
                    case "":
                        break;

                    default:
                        {
                            await fzmbp("522 Network protocol not supported. Use one of (1,2).").ConfigureAwait(false);
                            return;
                        }
                }
            }
            else if (argument.Length > 0)
            {
                await fzmbp(rjfhi).ConfigureAwait(false);
                return;
            }
            else if (this.ygyim.tveah.AddressFamily == AddressFamily.InterNetworkV6)
            {
                // The 227 reply built below turns dots into commas, a layout that fits only a
                // dotted IPv4 address.
                await fzmbp(whfvg).ConfigureAwait(false);
                return;
            }

            // create a data channel listener
            this.eivnx = new Socket(this.ygyim.tveah.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            pgeac("{0}::binding.", command);
            // A null range falls back to PortRange.Any, and a result of zero or less from xmhky
            // means no port could be bound.
            var port_range = this.bpiec.FtpDataPortRange ?? PortRange.Any;
            var listening_port = port_range.xmhky(this.eivnx, this.ygyim.tveah.Address);
            if (listening_port <= 0)
            {
                this.vwjhr(false);
                await fzmbp("550 No free port available.").ConfigureAwait(false);
                return;
            }

            fgygq("{0}::listening({1}).", command, this.eivnx.LocalEndPoint);
            // The backlog of one allows a single pending data connection.
            this.eivnx.Listen(1);
            if (this.ygyim.rajiy)
            {
                await this.ygyim.ihxsj().ConfigureAwait(false);
            }

            if (extended)
            {
                // Only the port is sent, so port 50000 gives "(|||50000|)".
                await bspsh("229 Entering Extended Passive Mode (|||{0}|)", listening_port).ConfigureAwait(false);
            }
            else
            {
                // get and fire the GetServerEndPoint event
                var custom_ip_address = this.bpiec.FtpServerAddress ?? this.ygyim.tveah.Address;
                var get_server_end_point_event = this.bpiec.FtpGetServerEndPoint;
                if (get_server_end_point_event != null)
                {
                    var get_server_end_point_args = new FtpGetServerEndPointArgs(this.bjeoy, new IPEndPoint(custom_ip_address, listening_port));
                    try
                    {
                        // The handler may return a null task, which is skipped, and any exception
                        // it throws is logged and ends in a 550 reply.
                        var handler_task = get_server_end_point_event(get_server_end_point_args);
                        if (handler_task != null)
                            await handler_task.ConfigureAwait(false);
                    }
                    catch (Exception e)
                    {
                        this.vwjhr(false);
                        this.hsyai(LogLevel.Error, "An error occurred in custom PASV handler: {0}", e, false);
                        await fzmbp("550 Port resolution failure.").ConfigureAwait(false);
                        return;
                    }

                    // the event changed the address/port, use it to form PASV reply
                    var end_point = get_server_end_point_args.EndPoint;
                    // A null EndPoint keeps the address and port set above.
                    if (end_point != null)
                    {
                        custom_ip_address = end_point.Address;
                        listening_port = end_point.Port;
                    }
                }

                await lcxhl("227 Entering Passive Mode ({0},{1},{2})", custom_ip_address.ToString().Replace('.', ','), listening_port >> 8, listening_port & 255).ConfigureAwait(false);
            }

            // Every failure path returns before this line, so iioau.cixes is left unchanged there.
            iioau.cixes = vcjkg(mvwau.gvhyv, iioau.exmbl, null);
        }

        internal async Task HandleProtectionBufferSizeAsync(string argument)
        {
            // While ygyim.joogq is false, disabled protection gets 502 and any other setting gets
            // nmokh.
            if (!this.ygyim.joogq)
            {
                if (this.nostj == FtpProtection.Disabled)
                    await fzmbp("502 'PBSZ' command disabled.").ConfigureAwait(false);
                else
                    await fzmbp(nmokh).ConfigureAwait(false);
                return;
            }

            // Any argument other than "0", including an empty one, is answered with rjfhi.
            if (argument == "0")
                await fzmbp("200 PBSZ OK.").ConfigureAwait(false);
            else
                await fzmbp(rjfhi).ConfigureAwait(false);
        }
    }
}
