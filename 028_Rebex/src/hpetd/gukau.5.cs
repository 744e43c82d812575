/*
 * Opens a listening TCP socket in the same address family as jtyji.gospz and replies with the port
 * to connect to, in either an extended form or a plain form. It also answers a second command with
 * one of three replies, chosen by state. Replies go out through hsinz, qeysk and sitou. The
 * passive path stores the listening socket in dmmdh and the result of navrk in xugjz, so the later
 * connection handling can use them.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
namespace hpetd
{
    partial class gukau : lkhdb, IDisposable, gorxr, qzcbq
    {
        async Task hihya(string commandName, bool extended, string argument)
        {
            await pracq(false).ConfigureAwait(false);
            // Everything below runs only when plepf reports true; otherwise the command gets no
            // reply here.
            if (await plepf().ConfigureAwait(false))
            {
                // A positive fkxgk is reset to zero and answered with an error naming the command,
                // so only the first such command after it was set is rejected.
                if (fkxgk > 0)
                {
                    fkxgk = 0;
                    await qeysk(ca.cp(3635), commandName).ConfigureAwait(false);
                }
                else if (ijlsv && !extended)
                    await hsinz(ca.cp(3667)).ConfigureAwait(false);
                else
                {
                    // The argument is trimmed, so an argument of only whitespace counts as empty.
                    string mode = argument.Trim();
                    if (extended)
                    {
                        // For the extended form, each recognised argument must match jtyji.gospz's
                        // address family; an empty argument accepts whichever family it has.
                        if (mode == ca.cp(23765))
                        {
                            if (jtyji.gospz.AddressFamily != AddressFamily.InterNetwork)
                            {
                                await hsinz(ca.cp(2465)).ConfigureAwait(false);
                                return;
                            }
                        }
                        else if (mode == ca.cp(23767))
                        {
                            if (jtyji.gospz.AddressFamily != AddressFamily.InterNetworkV6)
                            {
                                await hsinz(ca.cp(2444)).ConfigureAwait(false);
                                return;
                            }
                        }
                        else if (mode == "")
                        {
                        }
                        else if (mode == ca.cp(2493))
                        {
                            // This argument sets ijlsv and replies without opening a socket, so
                            // later plain-form commands are refused at the check above.
                            ijlsv = true;
                            await hsinz(ca.cp(2523)).ConfigureAwait(false);
                            return;
                        }
                        else
                        {
                            await hsinz(ca.cp(2504)).ConfigureAwait(false);
                            return;
                        }
                    }
                    else if (mode.Length > 0)
                    {
                        await hsinz(ca.cp(4674)).ConfigureAwait(false);
                        return;
                    }
                    else if (jtyji.gospz.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        await hsinz(ca.cp(2334)).ConfigureAwait(false);
                        return;
                    }
                    // Creating server socket
                    dmmdh = new Socket(jtyji.gospz.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    feibi(ca.cp(2406), commandName);
                    // Binding uses nvopp.bllco when it is set, otherwise the default bvkxk.nfvkw;
                    // on failure jwutj(false) runs before the error reply.
                    if (!(nvopp.bllco ?? bvkxk.nfvkw).svrhy(dmmdh, jtyji.gospz.Address))
                    {
                        jwutj(false);
                        await hsinz(ca.cp(2388)).ConfigureAwait(false);
                        return;
                    }
                    drlev(ca.cp(2224), commandName, dmmdh.LocalEndPoint);
                    // A backlog of one is enough for the single incoming data connection.
                    dmmdh.Listen(1);
                    if (jtyji.rnfei)
                    {
                        await jtyji.mmgpq().ConfigureAwait(false);
                    }
                    int port = ((IPEndPoint)dmmdh.LocalEndPoint).Port;
                    if (extended)
                        await qeysk(ca.cp(2215), port).ConfigureAwait(false);
                    else
                    {
                        // The advertised address is nvopp.cggog if set, else the local address; an
                        // optional nvopp.zievx callback may replace it with a public address.
                        IPAddress address = nvopp.cggog ?? jtyji.gospz.Address;
                        var addressTask = nvopp.zievx?.Invoke(bxnhi, address);
                        if(addressTask != null)
                        {
                            IPAddress publicAddress = await addressTask.ConfigureAwait(false);
                            if (publicAddress != null)
                            {
                                // A non-IPv4 result from the callback is only logged, and the
                                // earlier address is kept.
                                if (publicAddress.AddressFamily != AddressFamily.InterNetwork)
                                {
                                    vglud(ca.cp(2290), publicAddress);
                                } else
                                {
                                    address = publicAddress;
                                }
                            }
                        }
                        // Dots become commas and the port is split into two bytes: port 50000
                        // gives 195 (50000>>8) and 80 (50000&0xff), since 195*256+80 is 50000.
                        await sitou(ca.cp(2270), address.ToString().Replace('.',','),port>>8,port&0xff).ConfigureAwait(false);
                    }
                    xugjz = navrk(rzeoy.yvqki, xzvjy, null);
                }
            }
        }
        async Task hoqmb(string argument)
        {
            // When jtyji.iaobc is set, the reply depends on whether the argument equals the
            // expected string; otherwise it depends on whether vecqe equals smalc.nooce.
            if (jtyji.iaobc)
            {
                if (argument == ca.cp(23113))
                {
                    await hsinz(ca.cp(2144)).ConfigureAwait(false);
                }
                else {
                    await hsinz(ca.cp(2129)).ConfigureAwait(false);
                }

            }
            else if (vecqe == smalc.nooce)
            {
                await hsinz(ca.cp(2086)).ConfigureAwait(false);
            }
            else
                await hsinz(ca.cp(2053)).ConfigureAwait(false);
        }
    }
}
