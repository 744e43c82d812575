/*
 * Async helpers for an FTP server session. They negotiate TLS on the control channel and track the
 * session state, stream a source or a directory listing to a channel, write replies, and check the
 * data-protection policy. State is moved through awgeg. Replies go through the shared writer
 * gdqqd. Listings go either to the control channel fayki or to a separate data channel. Reply
 * failures are always logged through djtru; they are then either rethrown as a handled
 * FtpSessionException or reported as a false result.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Text.RegularExpressions;

using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Ftp;

namespace lwble
{
    partial class lxfyv : sobix, IDisposable, ycvwz, lwuvk
    {
        /// <summary>
        /// The state becomes NegotiatingTls before the handshake starts, Running after it succeeds,
        /// and EndingSession if it fails. Failure is logged and returned as false rather than
        /// thrown, so the caller decides how to end the session.
        /// </summary>
        internal async Task<bool> NegotiateTlsAsync()
        {
            awgeg(FtpState.NegotiatingTls);

            try
            {
                await fayki.sgoxq(jjvgy).ConfigureAwait(false);
                awgeg(FtpState.Running);
                return true;
            }
            catch (Exception e)
            {
                awgeg(FtpState.EndingSession);
                djtru(e, cf.cu(659), qdrxw.byiae, false);
                return false;
            }
        }

        /// <summary>
        /// The completed flag turns true only after the closing call on the channel returns its
        /// result. The finally block passes the flag to avxqg, so cleanup can tell a finished
        /// transfer from one cut short by an exception.
        /// </summary>
        internal async Task<gbzbd> SendStreamAsync(ryksw channel, srepn source)
        {
            bool completed = false;
            try
            {
                niutc.izbte(channel.tigzj, cf.cu(881));
                long transferred = 0L;
                // A progress report may be logged once vpdid.wiwmv passes this threshold, which
                // starts 60000 ahead of the current reading.
                long nextReport = vpdid.wiwmv + 60000L;
                ArraySegment<byte> buffer = pjimj(bvphh);
                int count;
                // The loop ends when trefu returns zero or less. Only the first count bytes of the
                // reused buffer are sent each time.
                while ((count = source.trefu(buffer.Array, 0, buffer.Count)) > 0)
                {
                    await channel.fpxfy(tagad.wpxpd<byte>(buffer, count)).ConfigureAwait(false);
                    transferred += count;
                    // Reports are logged only at Info level. The counter is reset, so each report
                    // gives the bytes sent since the previous one. The deadline moves by a fixed
                    // step, not from the current time: for example, a start at 1000 gives 61000,
                    // and a report at 70000 sets 121000.
                    if (cluzi.krrzo(channel.tigzj, qdrxw.Info) && vpdid.wiwmv > nextReport)
                    {
                        niutc.jbwdb(channel.tigzj, cf.cu(840), transferred, channel.tvbst);
                        transferred = 0L;
                        nextReport += 60000L;
                    }
                }
                niutc.hrloq(channel.tigzj, cf.cu(689), channel.tvbst);
                gbzbd result = await channel.xxtqu(true, null).ConfigureAwait(false);
                completed = true;
                return result;
            }
            finally
            {
                avxqg(source, completed);
            }
        }

        internal async Task WriteResponseLineAsync(string line)
        {
            try
            {
                await gdqqd.nvgjb(line).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                djtru(e, cf.cu(753), qdrxw.byiae, false);
                throw new FtpSessionException(ngxyy.fauht, e, false) { Handled = true };
            }
        }

        /// <summary>
        /// The listing goes to the control channel when channel is the same object as fayki. In
        /// that case the transfer-start log is skipped, formatters get isControlChannel, and no
        /// channel close happens.
        /// </summary>
        internal async Task<gbzbd> SendListingAsync(ryksw channel, iatat framing, ryyzk entries, psgls singleEntry, Regex filter, ykhdd format)
        {
            bool isControlChannel = ReferenceEquals(channel, fayki);
            bool completed = false;
            try
            {
                // Framing is accepted only when its btida is 2. Items 0 and 1 are then written
                // before and after the entries.
                if (framing != null && framing.btida != 2)
                {
                    throw new InvalidOperationException(cf.cu(726));
                }
                if (!isControlChannel)
                {
                    niutc.izbte(channel.tigzj, cf.cu(881));
                }
                cwqgu writer = new cwqgu(channel, gdqqd.ybqlv);
                DateTime now = DateTime.Now;
                iatat buffer = hxfwi();
                StringBuilder scratch = new StringBuilder();

                if (framing != null)
                {
                    buffer.xgwmz(framing[0]);
                }
                // With entries null, singleEntry is listed once. Otherwise ntdeb is called until
                // it returns null.
                psgls entry = entries == null ? singleEntry : entries.ntdeb();
                while (entry != null)
                {
                    // Two fixed names, and any name rejected by filter, are skipped. The next
                    // entry must be fetched before continue, or the loop would never advance.
                    if (entry.dvmzy == cf.cu(27282) || entry.dvmzy == cf.cu(27280) || (filter != null && !(filter.IsMatch(entry.dvmzy))))
                    {
                        entry = entries == null ? null : entries.ntdeb();
                        continue;
                    }
                    switch (format)
                    {
                        case ykhdd.xyqtx:
                            buffer.xgwmz(niutc.lwrac(entry, now, rrnty, isControlChannel, scratch));
                            break;
                        case ykhdd.qfxux:
                            buffer.xgwmz(niutc.mueze(entry, izwnh.yekxm, isControlChannel, scratch));
                            break;
                        case ykhdd.uunil:
                            // For names accepted by gdnfo.wgkul, only the name is written, with a
                            // prefix added on the control channel.
                            if (gdnfo.wgkul(entry.dvmzy))
                            {
                                buffer.xgwmz((isControlChannel ? cf.cu(27647) + entry.dvmzy : entry.dvmzy));
                            }
                            else
                            {
                                buffer.xgwmz(niutc.tqvce(entry, isControlChannel, scratch));
                            }
                            break;
                        default:
                            // A format value with no case aborts the listing with a session
                            // exception.
                            throw new FtpSessionException(cf.cu(573), true);
                    }
                    ++izwnh.nauzq;

                    // The buffer is flushed once it reaches wadze and then cleared, so a large
                    // directory is sent in pieces.
                    if (buffer.vciaw >= wadze)
                    {
                        await writer.ydgeo(buffer, !isControlChannel).ConfigureAwait(false);
                        buffer.zfxra();
                    }
                    entry = entries == null ? null : entries.ntdeb();
                }
                if (framing != null)
                {
                    buffer.xgwmz(framing[1]);
                }
                // A final write happens only when something is left in the buffer, which can
                // include only the closing frame.
                if (buffer.vciaw > 0)
                {
                    await writer.ydgeo(buffer, !isControlChannel).ConfigureAwait(false);
                }
                // The control channel returns a fixed result; a data channel returns whatever
                // xxtqu gives when it finishes.
                gbzbd result = isControlChannel ? gbzbd.sdgpi : await channel.xxtqu(true, null).ConfigureAwait(false);
                completed = true;
                return result;
            }
            finally
            {
                // aiuev receives the completed flag in the same way avxqg does for streamed data.
                aiuev(entries, completed);
            }
        }

        internal async Task WriteResponseAsync(string code, string message)
        {
            try
            {
                await gdqqd.yaprf(code, message).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                djtru(e, cf.cu(753), qdrxw.byiae, false);
                throw new FtpSessionException(ngxyy.fauht, e, false) { Handled = true };
            }
        }

        internal async Task WriteResponseBufferAsync(iatat data)
        {
            try
            {
                await gdqqd.ydgeo(data, false).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                djtru(e, cf.cu(753), qdrxw.byiae, false);
                throw new FtpSessionException(ngxyy.fauht, e, false) { Handled = true };
            }
        }

        /// <summary>
        /// Unlike WriteResponseLineAsync, a failure here is logged and returned as false instead of
        /// being thrown.
        /// </summary>
        internal async Task<bool> TryWriteResponseLineAsync(string line)
        {
            try
            {
                await gdqqd.nvgjb(line).ConfigureAwait(false);
                return true;
            }
            catch (Exception e)
            {
                djtru(e, cf.cu(753), qdrxw.byiae, false);
                return false;
            }
        }

        internal async Task<bool> TryWriteDirectoryReplyAsync()
        {
            try
            {
                // With no gijzx value a fixed reply line is sent; otherwise a code is sent with
                // gijzx as the message.
                if (string.IsNullOrEmpty(gijzx))
                {
                    await gdqqd.nvgjb(cf.cu(531)).ConfigureAwait(false);
                }
                else
                {
                    await gdqqd.yaprf(cf.cu(631), gijzx).ConfigureAwait(false);
                }
                return true;
            }
            catch (Exception e)
            {
                djtru(e, cf.cu(627), qdrxw.byiae, false);
                return false;
            }
        }

        /// <summary>
        /// The sudto policy is checked against izwnh.rjpwg. cugso requires it to be true and wmywk
        /// requires it to be false, while azeut always passes. Any other policy value fails with
        /// its own message.
        /// </summary>
        internal async Task<bool> CheckDataProtectionAsync()
        {
            string message;
            switch (sudto)
            {

                case remov.cugso:
                    if (izwnh.rjpwg)
                    {
                        return true;
                    }
                    message = cf.cu(595);
                    break;
                case remov.azeut:
                    return true;

                case remov.wmywk:
                    if (!izwnh.rjpwg)
                    {
                        return true;
                    }
                    message = cf.cu(401);
                    break;

                default:
                    message = cf.cu(476);
                    break;
            }
            // Every failing case sends its message through zbuax and returns false.
            await zbuax(message).ConfigureAwait(false);
            return false;
        }
    }
}
